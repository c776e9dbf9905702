/*
 * Implements the task window's toolbar actions and shared helpers: deleting tasks and groups,
 * saving the edited task, moving form data to and from a Task entity, and keeping the tvTasks tree
 * and the global group lists in step. Each action reads the selected node of tvTasks and calls a
 * Processo.Task business object to load, save or delete. In that tree, the node Name holds the
 * numeric code, Tag values 0 and 1 mark nodes that hold others (1 being a group), and 2 marks a
 * task. After a change the code reloads the global lists and the tree, then calls
 * Program.UpdateRegisteredWindows. Errors are logged through ExceptionControl with low criticality
 * and shown in a translated message box instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using System.Net.Mail;
using EasyTaskControl.RichTextBoxPrintCtrl;
using System.Drawing.Imaging;
using EasyTaskControl.Properties;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;
using Task = EasyTaskControl.Entidade.Task;


namespace EasyTaskControl
{
    public partial class frmTasks : frmBase
    {
        #region ACOES DE BARRA

        /// <summary>
        /// Deletes the task selected in tvTasks after the user confirms; nothing happens when the
        /// selection is not a task. After deletion the form is cleared, the global lists and the
        /// tree are reloaded, other windows are told, and the context menu and the main window's
        /// menu are refreshed.
        /// </summary>
        public void ExcluirTask()
        {
            try
            {
                Task task = ObtemTaskSelecionada();

                if (task != null)
                {
                    // A No answer leaves the task untouched and skips every refresh below.
                    if (ValidaExclusaoTask(task))
                    {
                        Processo.Task bo = new Processo.Task();
                        bo.ExcluiTask(task);
                        
                        LimpaFormulario();
                        CarregaListasGlobais();
                        CarregaListaTasks();
                        Program.UpdateRegisteredWindows();
                        TratarMenuContextoTasks();
                        ((frmMainWindow)MdiParent).TrataEnableMenu();
                        // Cleared last so the emptied form does not count as unsaved changes.
                        SetTaskChanged(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any step lands here, and the steps after it do not run, so the
                // lists may stay as they were before the failure.
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao excluir uma task", new ExceptionControl.Entity.EntWindow("frmTasks", "ExcluirTask()", "Executa: Exclui uma task."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Processo.Translator.Translate("Msg40", "Ocorreu um erro ao tentar excluir a Task.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool ValidaExclusaoTask(Task task)
        {
            bool exclui = false;
            string mensagem=string.Empty;
            Processo.Task bo = new Processo.Task();

            if (!bo.ValidaRelacionamentos(task,EnumStatus.Todos))
                mensagem = Processo.Translator.Translate("Msg92", "Esta Task possui relacionamentos. \r\n Se excluir a task todos os relacionamentos também serão removidos.\r\nDeseja continuar?");
            else
                mensagem = Processo.Translator.Translate("Msg39", "Deseja realmente excluir a task \r\n")+task.Nome+" ?";

            if(task!=null)
              exclui=MessageBox.Show(mensagem, "Questão", MessageBoxButtons.YesNo,MessageBoxIcon.Question)==System.Windows.Forms.DialogResult.Yes;

            return exclui;
        }

        /// <summary>
        /// Deletes the selected group together with its tasks after a Yes answer. The main window's
        /// progress bar is sized from the selected tree node, the business object reports each step
        /// through UpdateEventExcludeGroup, and the lists and tree are reloaded afterwards.
        /// </summary>
        public void ExcluiGrupo()
        {
            try
            {
                Grupo grupo = ObtemGrupoSelecionado();

                if (grupo != null)
                {
                    if (MessageBox.Show(Processo.Translator.Translate("Msg45","Deseja Realmente excluir o grupo ") +grupo.Descricao + Processo.Translator.Translate("Msg66" ,",\r\ncom esta ação, todas as tasks associadas a este grupo também serão excluídas.\r\n\r\nConfirma exclusão?"), "Questão", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        FuncoesComum.RemoveGroupFromHideNodes(grupo.Codigo);
                        Processo.Task bo = new Processo.Task();
                        ((frmMainWindow)MdiParent).SetProgressBarMaxValue(tvTasks.SelectedNode.GetNodeCount(true));
                        // UpdateEventExcludeGroup is passed as the per-step callback that advances
                        // the progress bar during the deletion.
                        bo.ExcluiGrupo(grupo.Codigo, UpdateEventExcludeGroup);
                        ((frmMainWindow)MdiParent).SetProgressBarIncrement(0);

                        CarregaListaGrupos();
                        CarregaListasGlobais();
                        CarregaListaTasks();
                        this.Cursor = Cursors.Default;

                        Program.UpdateRegisteredWindows();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao excluir um grupo.", new ExceptionControl.Entity.EntWindow("frmTasks", "ExcluiGrupo()", "Executa: Exclui um grupo e todas suas respectivas tasks."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Processo.Translator.Translate("Msg46","Ocorreu um erro ao tentar excluir o Grupo. Detalhes: ") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The cursor is reset here as well, since the normal reset after the reloads is
                // skipped when an exception is thrown.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Progress callback for ExcluiGrupo; the argument is ignored, and each call advances the
        /// bar through SetProgressBarIncrement with no argument.
        /// </summary>
        private void UpdateEventExcludeGroup(Object ar)
        {
            ((frmMainWindow)MdiParent).SetProgressBarIncrement();
        }

        /// <summary>
        /// Saves with loadData set to true, giving a parameterless entry point to the full save and
        /// reload.
        /// </summary>
        private void SalvaDadosTaskWrap()
        {
            SalvaDadosTask(true);
        }

        /// <summary>
        /// Saves the form's data as the edited task. Nothing happens when taskEdicao is null, when
        /// ValidaForm fails, when the form data cannot be read, or when the task is being resolved
        /// while required relationships are still pending. With loadData false, only the in-memory
        /// lists and the node text are updated; the tree is not rebuilt and other windows are not
        /// told.
        /// </summary>
        private void SalvaDadosTask(bool loadData)
        {
            try
            {
	            if(taskEdicao!=null)
	            {
		            if (ValidaForm())
                    {
                        Task task = ObtemDadosTela();
                        if (task != null && ValidaRelacionamentos(task))
                        {
                            Processo.Task bo = new Processo.Task();
                            bo.SalvaDadosTask(task);
                            SetTaskChanged(false);
                            // Must run before any tree reload: it compares the new group code with
                            // the parent of the task's current node, which still shows the group
                            // from before the save.
                            CheckChangeTaskGroupOnGlobalList(task);
                            UpdateTaskOnGlobalList(task);
                            // Updates the node text in place, so a rename shows even when loadData
                            // is false and the tree is not reloaded.
                            UpdateTaskNameOnTreeView(task);
                            if (loadData)
                            {
                                CarregaListaTasks();
                                localUpdate = false;
                                Program.UpdateRegisteredWindows();                            
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao salvar os dados de uma task.", new ExceptionControl.Entity.EntWindow("frmTasks", "SalvaDadosTask()", "Executa: Salva os dados de uma task."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Processo.Translator.Translate("Msg43","Ocorreu um erro ao tentar salvar a Task.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves the saved task between groups in listaGruposGlobal. The block runs when the task
        /// has no group (CodigoGrupo int.MinValue or 0) but its node is not under ndPendentes, or
        /// when the group code as text differs from the parent node's Name. The task is then
        /// removed from wherever it sits in the global lists and appended to the destination group,
        /// whose task list is created if null. If no destination group is found, the task is only
        /// removed.
        /// </summary>
        private void CheckChangeTaskGroupOnGlobalList(Task task)
        {
            if (task != null)
            {
                TreeNode nodoTask = GetTaskNode(task);

                if (((task.CodigoGrupo == int.MinValue || task.CodigoGrupo==0) && nodoTask.Parent.Name != "ndPendentes") || task.CodigoGrupo.ToString() != nodoTask.Parent.Name)
                {
                    UpdateTaskOnTaskBlobalList(task);
                    RemoveTaskFromGlobalGroupLis(listaGruposGlobal, task);
                    Grupo grupoDestino = GetGlobalGroup(listaGruposGlobal, task.CodigoGrupo);

                    if (grupoDestino != null)
                    {
                        if (grupoDestino.ListaTasks == null)
                            grupoDestino.ListaTasks = new List<Task>();

                        grupoDestino.ListaTasks.Add(task);
                    }
                }
            }
        }
        
        /// <summary>
        /// Searches the group list depth-first and removes the first task with the same Codigo. A
        /// null list is ignored, and groups with neither tasks nor children are skipped.
        /// </summary>
        private void RemoveTaskFromGlobalGroupLis(List<Grupo> groupList, Task task)
        {
            if (groupList != null)
            { 
                foreach (Grupo item in groupList)
                {
                    if (item.ListaTasks != null || item.ChildGroups != null)
                    {
                        // A group without its own task list yields -1, so only its children are
                        // searched.
                        int index = item.ListaTasks != null ? item.ListaTasks.FindIndex(t => t.Codigo == task.Codigo) : -1;
                        if (index != -1)
                        {
                            item.ListaTasks.RemoveAt(index);
                            // The first match ends the scan at this level, since a task is
                            // expected to sit in one group only. Child groups are searched only
                            // when the current group does not hold the task.
                            break;
                        }
                        else
                        {
                            if (item.ChildGroups != null)
                                RemoveTaskFromGlobalGroupLis(item.ChildGroups, task);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the tree node of a task by its code. Nodes.Find matches the Name at every depth,
        /// and group nodes use numeric codes as names too, so the Tag must also be "2"; with task
        /// 12 and group 12 in the tree, only the task node is returned. Returns null for a null
        /// task or when no task node exists.
        /// </summary>
        private TreeNode GetTaskNode(Task task)
        {
            TreeNode node=null;

            if (task != null)
            {
                TreeNode[] nodes = tvTasks.Nodes.Find(task.Codigo.ToString(), true);

                if (nodes != null && nodes.Length > 0)
                {
                    foreach (TreeNode item in nodes)
                    {
                        if (item.Name == task.Codigo.ToString() && item.Tag.ToString() == "2")
                        {
                            node = item;
                            break;
                        }
                    }
                }
            }
            return node;
        }

        private void UpdateTaskNameOnTreeView(Task task)
        {
            if (task != null)
            {
                TreeNode nodoTask = GetTaskNode(task);
                nodoTask.Text = task.Nome;
            }
        }
        
        /// <summary>
        /// Blocks only the change from Pendente in taskEdicao to Resolvida in the form data. The
        /// business object checks for relationships still in EnumStatus.Pendente; if any exist the
        /// user is warned and false is returned. Any other status change passes without a check.
        /// </summary>
        private bool ValidaRelacionamentos(Task task)
        {
            bool Resultado = true;
            
            if (taskEdicao.Status == EnumStatus.Pendente && task.Status == EnumStatus.Resolvida)
            {
                Processo.Task bo = new Processo.Task();
                if (!bo.ValidaRelacionamentos(task, EnumStatus.Pendente))
                {
                    MessageBox.Show(Translator.Translate("Msg91", "Esta task possui relacionamentos obrigatórios ainda pendentes.\r\nVerifique as tasks relacionadas para poder finalizar esta."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Resultado = false;
                }
            }

            return Resultado;
        }

        /// <summary>
        /// Builds a new Task from the form controls. Code, attachments and related tasks are copied
        /// from taskEdicao; when taskEdicao is null they keep the defaults of a new Task.
        /// </summary>
        private Task ObtemDadosTela()
        {
            Task task = new Task();
            try
            {
                if (taskEdicao != null)
                {
                    task.Codigo = taskEdicao.Codigo;
                    task.Anexos = taskEdicao.Anexos;
                    task.TasksRelacionadas = taskEdicao.TasksRelacionadas;
                }
                task.Nome = txtNome.Text.Trim();
                // Index 0 of the priority combo means no choice and maps to 5; otherwise the
                // selected item itself is converted to an integer and cast to EnumPrioridade.
                task.Prioridade = (EnumPrioridade)(cmbPrioridade.SelectedIndex > 0 ? Convert.ToInt32(cmbPrioridade.SelectedItem) : 5);
                task.DataInicio = txtDataInicio.Value;
                task.DataFim = txtDataFim.Value;
                // Unlike priority, status uses the combo index itself, so the combo's item order
                // must match EnumStatus; index 0 falls back to Pendente.
                task.Status = (EnumStatus)(cmbStatus.SelectedIndex > 0 ? Convert.ToInt32(cmbStatus.SelectedIndex) : (int)EnumStatus.Pendente);
                // The first root of tvListaGrupos stands for no group and gives int.MinValue; any
                // other node's Name is parsed as the group code.
                task.CodigoGrupo = tvListaGrupos.SelectedNode != tvListaGrupos.Nodes[0] ? Convert.ToInt32(tvListaGrupos.SelectedNode.Name) : int.MinValue;
                task.Descricao = ucEditorTexto1.txtDescricao.Rtf;
                task.Observacoes = ucEditorTexto2.txtDescricao.Rtf;
                // The dependency enums are cast straight from the combo indexes, the reverse of
                // how CarregaDadosTaskFormulario sets them.
                task.AlguemDepende = (Dependencia)(cmbAlguemDepende.SelectedIndex);
                task.DependeAlguem = (Dependencia)(cmbDependeAlguem.SelectedIndex);
                task.PrevisaoHoras = txtPrevisaoHoras.ValueNumeric;
                task.HorasRealizadas = (double)txtHorasRealizadas.ValueNumeric;
                task.PercentualRealizado = easyTaskControlProgressBar1.Value;
            }
            catch (Exception ex)
            {
                // On failure no task is returned, so the caller does not validate or save it.
                task = null;
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao obter os dados do formulário", new ExceptionControl.Entity.EntWindow("frmTasks", "ObtemDadosTela()", "Obtem os dados do formulário para criação da nova task."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex,false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return task;
        }

        /// <summary>
        /// The form is loaded only while ableToLoadTaskInformation is true, so the selection can
        /// change without the form being reloaded when the flag is false.
        /// </summary>
        private void CarregaDadosTaskSelecionada()
        {
            if (ableToLoadTaskInformation)
            {
                CarregaDadosTaskFormulario(ObtemTaskSelecionada());
            }
        }

        /// <summary>
        /// Fills every control from the given task, or clears the form when the task is null. The
        /// inner handler only shows a message and always resets the cursor; the outer one logs and
        /// reports errors from the null branch. taskEdicao is set only after the controls above it
        /// are filled, so if an earlier step throws, the previous task stays as the one being
        /// edited.
        /// </summary>
        private void CarregaDadosTaskFormulario(Task task)
        {
            try
            {
                if (task != null)
                {
                    try
                    {
                        LimpaFormulario();
                        this.Cursor = Cursors.WaitCursor;
                        ucTasksRelacionadas1.Task = task;
                        ucArquivosAnexos1.Task = task;
                        ucTasksRelacionadas1.ReloadControl();
                        ucArquivosAnexos1.ReloadControl();
                        ucEffort1.Task = task;
                        ucEffort1.ReloadControl();
                        ucEffort1.ucEffort_ckIncidePercentTask.Enabled = task.PrevisaoHoras > 0;
                        txtNome.Text = task.Nome;
                        CarregaHorasRealizadasTask(task);
                        // Enum values are used directly as combo indexes, so each combo's item
                        // order must match its enum.
                        cmbPrioridade.SelectedIndex = (int)task.Prioridade;
                        cmbStatus.SelectedIndex = (int)task.Status;
                        cmbStatus.Enabled = true;
                        // A group code of int.MinValue, or one not found in tvListaGrupos, selects
                        // the first root node, which ObtemDadosTela reads back as no group.
                        if (task.CodigoGrupo != int.MinValue)
                        {
                            TreeNode[] nodes = tvListaGrupos.Nodes.Find(task.CodigoGrupo.ToString(), true);
                            tvListaGrupos.SelectedNode = nodes.Length > 0 ? nodes[0] : tvListaGrupos.Nodes[0];
                        }
                        else
                            tvListaGrupos.SelectedNode = tvListaGrupos.Nodes[0];

                        if (tvListaGrupos.SelectedNode != null)
                        {
                            txtListGrupo.Text = tvListaGrupos.SelectedNode.Text;
                            txtListGrupo.SelectAll();
                        }
                        // DateTime.MinValue marks an unset date and is shown as the current time.
                        txtDataInicio.Value = task.DataInicio != DateTime.MinValue ? task.DataInicio : DateTime.Now;
                        txtDataFim.Value = task.DataFim != DateTime.MinValue ? task.DataFim : DateTime.Now;
                        ucEditorTexto1.CleanForm();
                        ucEditorTexto1.txtDescricao.Rtf = task.Descricao;
                        ucEditorTexto2.CleanForm();
                        ucEditorTexto2.txtDescricao.Rtf = task.Observacoes;
                        taskEdicao = task;
                        // int.MinValue marks an unset dependency and maps to index 0.
                        cmbAlguemDepende.SelectedIndex = (int)task.AlguemDepende != int.MinValue ? (int)task.AlguemDepende : 0;
                        cmbDependeAlguem.SelectedIndex = (int)task.DependeAlguem != int.MinValue ? (int)task.DependeAlguem : 0;
                        TaskRelacionadasChange();
                        TaskAnexosChange();
                        // Runs last so that filling the controls leaves the form marked as
                        // unchanged.
                        SetTaskChanged(false);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex,false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                    LimpaFormulario();
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar os dados da task no formulário", new ExceptionControl.Entity.EntWindow("frmTasks", "CarregaDadosTaskFormulario()", "Executa: Carrega as informações da task selecionada no formulário de dados."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo")+ "\r\n" + Util.ObtemInnerException(ex,false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// int.MinValue and values of zero or below are shown as 0. Realized hours use the "N0"
        /// format, which rounds to a whole number, so 3.6 shows as "4".
        /// </summary>
        private void CarregaHorasRealizadasTask(Task task)
        {
            if (task != null)
            {
                txtPrevisaoHoras.Text = task.PrevisaoHoras != int.MinValue && task.PrevisaoHoras > 0 ? task.PrevisaoHoras.ToString() : "0";
                txtHorasRealizadas.Text = task.HorasRealizadas != int.MinValue && task.HorasRealizadas > 0 ? task.HorasRealizadas.ToString("N0") : "0";
                trackBarPercentConclusion.Value = task.PercentualRealizado != int.MinValue && task.PercentualRealizado > 0 ? task.PercentualRealizado : 0;
            }
        }

        /// <summary>
        /// Returns the task of the selected node, loaded again through the business object by the
        /// code in the node Name. Returns null when nothing is selected, when the root ndPendentes
        /// or a non-task node is selected, or when an error occurs, after reporting it.
        /// </summary>
        private Task ObtemTaskSelecionada()
        {
            Task ItemSelected = null;

            try
            {
                if (tvTasks.SelectedNode != null)
                {
                    if (tvTasks.SelectedNode.Name != "ndPendentes")
                    {
                        // Tag 2 marks a task node; the Name check keeps an empty string from being
                        // converted.
                        if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 2 && tvTasks.SelectedNode.Name != string.Empty)
                        {
                            int    idTask = Convert.ToInt32(tvTasks.SelectedNode.Name);
                            Processo.Task bo = new Processo.Task();
                            ItemSelected = bo.ObtemTask(idTask);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao obter os dados de uma task selecionada.", new ExceptionControl.Entity.EntWindow("frmTasks", "ObtemTaskSelecionada()", "Executa: Obtem uma task selecionada efetuando a pesquisa dos dados."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex,false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ItemSelected;
        }

        /// <summary>
        /// Works like ObtemTaskSelecionada but for group nodes (Tag 1); returns null for
        /// ndPendentes, task nodes, no selection or errors.
        /// </summary>
        private Grupo ObtemGrupoSelecionado()
        {
            Grupo ItemSelected = null;

            try
            {
                if (tvTasks.SelectedNode != null && tvTasks.SelectedNode.Name != "ndPendentes")
                {
                    if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 1)
                    {
                        Processo.Task bo = new Processo.Task();
                        int tempCodGrupo = Convert.ToInt32(tvTasks.SelectedNode.Name);
                        ItemSelected = bo.ObtemGrupo(tempCodGrupo);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao obter um grupo selecionado", new ExceptionControl.Entity.EntWindow("frmTasks", "ObtemGrupoSelecionado()", "Executa: Obtem um grupo selecionado."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex,false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ItemSelected;
        }

        /// <summary>
        /// Creates and stores a task with default values at once, in the selected group when a
        /// group node is selected, then reloads the lists and selects the new task so the user can
        /// type its name. The defaults are the translated "Nova Task" name, status Pendente,
        /// priority P05, no dependencies and both dates set to now.
        /// </summary>
        private void IniciaCriacaoNovaTarefaParaGrupo()
        {
            try
            {       
                Processo.Task bo = new Processo.Task();
                Task task = new Task();
                Grupo grupo = ObtemGrupoSelecionado();

                if (grupo != null)
                {
                    task.CodigoGrupo = grupo.Codigo;
                    task.NomeGrupo = grupo.Descricao;
                }

                task.Nome = Processo.Translator.Translate("Msg72","Nova Task");
                task.Status = EnumStatus.Pendente;
                task.AlguemDepende = Dependencia.Nao;
                task.DataFim = DateTime.Now;
                task.DataInicio = DateTime.Now;
                task.DependeAlguem = Dependencia.Nao;
                task.Prioridade = EnumPrioridade.P05;
                bo.SalvaDadosTask(task);
                // The saved task is read back with ObtemUltimaTask so its stored code is known;
                // GetTaskNode needs that code to find the node after the reload.
                task = bo.ObtemUltimaTask();
                SetTaskChanged(false);
                CarregaListasGlobais();
                CarregaListaTasks();
                TreeNode node = GetTaskNode(task);
                // After the lists reload, the new task node is selected. If it cannot be found, the
                // first root node is selected instead.
                tvTasks.SelectedNode = node ?? tvTasks.Nodes[0];
                // Also selects the same group in tvListaGrupos, falling back to its first root
                // when the group code is not found.
                if (grupo != null)
                {
                    TreeNode[] nodes2 = tvListaGrupos.Nodes.Find(grupo.Codigo.ToString(), true);
                    tvListaGrupos.SelectedNode = nodes2.Length>0 ? nodes2[0] : tvListaGrupos.Nodes[0];
                }
                txtNome.Focus();
                txtNome.SelectAll();
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao iniciar a criação de uma nova task.", new ExceptionControl.Entity.EntWindow("frmTasks", "IniciaCriacaoNovaTarefaParaGrupo()", "Inicia criação de uma nova task."), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex,false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }        
        }

        /// <summary>
        /// Starts in-place editing of the selected node, except for the root ndPendentes. Any text
        /// from the first "(" onward is removed before editing, so "Work (3)" becomes "Work"; text
        /// without a parenthesis is only trimmed.
        /// </summary>
        public void Renomear()
        {
            if (tvTasks.SelectedNode != null && tvTasks.SelectedNode.Name != "ndPendentes")
            {
                tvTasks.LabelEdit = true;
                tvTasks.SelectedNode.Text = tvTasks.SelectedNode.Text.IndexOf("(") != -1 ? tvTasks.SelectedNode.Text.Substring(0, tvTasks.SelectedNode.Text.IndexOf("(")).Trim() : tvTasks.SelectedNode.Text.Trim();
                tvTasks.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Expand shows the group list and focuses it; Colapse and any other value hide it.
        /// </summary>
        private void DefineTamanhoListaGrupos(TipoExpand tipo)
        {
            switch (tipo)
            {
                case TipoExpand.Expand:
                    tvListaGrupos.Visible = true;
                    tvListaGrupos.Focus();
                    break;
                case TipoExpand.Colapse:
                    tvListaGrupos.Visible = false;
                    break;
                default:
                    tvListaGrupos.Visible = false;
                    break;
            }
        }

        #endregion

        #region FUNCOES GERAIS

        /// <summary>
        /// Saves the expanded or collapsed state of the first root node and every group below it in
        /// nodesTvPendente, so RedefineColapseListaTasksPendentes can restore it after the tree is
        /// rebuilt.
        /// </summary>
        private void SalvaColapseListaTasksPendentes()
        {
            nodesTvPendente = ObtemNodesTreeView(tvTasks.Nodes[0]);
        }

        /// <summary>
        /// Walks the tree depth-first and lists each node with Tag 0 or 1 by Name and state,
        /// parents before children. A node with any other Tag, such as a task, is skipped along
        /// with its whole subtree. For a root with groups 5 and 7 where only 7 is expanded, the
        /// list holds the root, then 5 as Collapse, then 7 as Toogle.
        /// </summary>
        private List<NodeLista> ObtemNodesTreeView(TreeNode node)
        {
            List<NodeLista> nodes = new List<NodeLista>();


            if (node.Tag.ToString() == "0" || node.Tag.ToString() == "1")
            {
                nodes.Add(new NodeLista(node.Name, node.IsExpanded ? EstadoNode.Toogle : EstadoNode.Collapse));

                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode child in node.Nodes)
                        nodes.AddRange(ObtemNodesTreeView(child));
                }
            }

            return nodes;
        }

        /// <summary>
        /// Applies the saved states by Name. Find searches all levels and may also return task
        /// nodes with the same numeric name, so only Tag 0 or 1 nodes are expanded or collapsed.
        /// Saved names no longer in the tree are skipped, and nodes missing from the list keep
        /// their current state.
        /// </summary>
        private void RedefineColapseListaTasksPendentes()
        {
            if (nodesTvPendente != null && nodesTvPendente.Count > 0)
            {
                foreach (NodeLista it in nodesTvPendente)
                {
                    TreeNode[] nodes = tvTasks.Nodes.Find(it.Id, true);
                    if (nodes.Length > 0)
                    {
                        foreach (TreeNode node in nodes)
                        {
                            if (node.Tag.ToString() == "0" || node.Tag.ToString() == "1")
                            {
                                if (it.Estado == EstadoNode.Toogle)
                                    node.Expand();
                                else
                                    node.Collapse();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the editor and filter check boxes into Program.configuracoes; nothing here writes
        /// the settings to storage.
        /// </summary>
        private void ClosingForm()
        {
            Program.configuracoes.WordWrapText       = ucEditorTexto1.ucEditorTexto_ckWordWrap.Checked;
            Program.configuracoes.AcceptTabText      = ucEditorTexto1.ucEditorTexto_ckAcceptTabs.Checked;
            Program.configuracoes.WordWrapTextObs    = ucEditorTexto2.ucEditorTexto_ckWordWrap.Checked;
            Program.configuracoes.AcceptTabTextObs   = ucEditorTexto2.ucEditorTexto_ckAcceptTabs.Checked;
            Program.configuracoes.ShowBlankGroups    = ckBlankGroups.Checked;
            Program.configuracoes.ShowSolvedTasks    = ckShowSolvedTasks.Checked;
        }

        /// <summary>
        /// Opens the search window only when ValidaTaskAlterada allows leaving the current task and
        /// telaPesquisa holds no window, so this method opens at most one at a time. The window
        /// shares this form's MDI parent, and telaPesquisa_FormClosed is attached to its FormClosed
        /// event.
        /// </summary>
        public void OpenPopUpPesquisaTasks()
        {
            if (ValidaTaskAlterada())
            {
                if (telaPesquisa == null)
                {
                    telaPesquisa = new frmPesquisa(this);
                    telaPesquisa.FormClosed += new FormClosedEventHandler(telaPesquisa_FormClosed);
                    telaPesquisa.MdiParent = this.MdiParent;
                    telaPesquisa.Show();
                }
            }
        }

        /// <summary>
        /// Maps a key press to a form command through Program.ShortCutList: the first entry whose
        /// KeyData equals the pressed keys, modifiers included, is compared with each ShortCuts
        /// value in turn. Keys not in the list do nothing. SaveTaskData saves with a full reload,
        /// the same as SalvaDadosTaskWrap.
        /// </summary>
        private void TratamentoComandosForm(KeyEventArgs e)
        {
            ShortCuts sc = Program.ShortCutList.Find(p => p.KeyData == e.KeyData);

            if (sc != null)
            {
                if (sc == ShortCuts.CollapseAllGroups)
                {
                    RecolherTodaTreeView(tvTasks);
                }
                else if (sc == ShortCuts.DefineTaskAsSolved)
                {
                    DefinirTaskSelecionadaComoResolvida();
                }
                else if (sc == ShortCuts.DefineTaskAsPending)
                {
                    DefinirTaskSelecionadaComoPendente();
                }
                else if (sc == ShortCuts.ExcludeAllTaskSFromGroup)
                {
                    ExcluirTodasTasksGrupo();
                }
                else if (sc == ShortCuts.ExpandAllGroups)
                {
                    ExpandirTodaTreeView(tvTasks);
                }
                else if (sc == ShortCuts.NewGroup)
                {
                    StartCreateNewGroup();
                }
                else if (sc == ShortCuts.NewTask)
                {
                    StartCreateNewTask();
                }
                else if (sc == ShortCuts.SaveAllTaskFromGroup)
                {
                    SalvarTodasTasksGrupo();
                }
                else if (sc == ShortCuts.SaveTaskAs)
                {
                    SalvarTaskComo();
                }
                else if (sc == ShortCuts.SaveTaskData)
                {
                    SalvaDadosTask(true);
                }
                else if (sc == ShortCuts.SearchTasks)
                {
                    OpenPopUpPesquisaTasks();
                }
                else if (sc == ShortCuts.SelectListTaskArea)
                {
                    tvTasks.Focus();
                }
                else if (sc == ShortCuts.SelectTaskDataArea)
                {
                    txtNome.Focus();
                    txtNome.SelectAll();
                }
                else if (sc == ShortCuts.SendTaskByEmail)
                {
                    SendSelectedTaskByEMail();
                }
                else if (sc == ShortCuts.IncreasePriority)
                {
                    IncreasePriority();
                }
                else if (sc == ShortCuts.DecreasePriority)
                {
                    DecreasePriority();
                }
                else if (sc == ShortCuts.PrintTask)
                {
                    PrintSelectedTask();
                }
                else if (sc == ShortCuts.CopyTask)
                {
                    CopyTask();
                }
                else if (sc == ShortCuts.CutTask)
                {
                    CutTask();
                }
                else if (sc == ShortCuts.PasteTask)
                {
                    PasteTask();
                }
                else if (sc == ShortCuts.CreateTaskSchedule)
                {
                    CreateScheduleTask();
                }
            }
        }

        /// <summary>
        /// Starts creating a group once ValidaTaskAlterada allows it. With no node selected, the
        /// user is asked to use the root "Pendentes" node instead, and Cancel aborts.
        /// </summary>
        public void NovoGrupo()
        {          
            if (ValidaTaskAlterada())
            {
                if (tvTasks.SelectedNode == null)
                {
                    if (MessageBox.Show(Translator.Translate("Msg74", "Não existe nenhum grupo ou task selecionado para criar um novo Grupo. Deseja definir para o node principal \"Pendentes\""), "Alerta", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                    {
                        tvTasks.SelectedNode = tvTasks.Nodes[0];
                        StartCreateNewGroup();
                    }
                }
                else
                    StartCreateNewGroup();
            }            
        }

        /// <summary>
        /// DefineSelectedTaskToParentGroup runs first, so CadastraNovoGrupo starts from the
        /// selection it leaves.
        /// </summary>
        private void StartCreateNewGroup()
        {
            DefineSelectedTaskToParentGroup();
            CadastraNovoGrupo();
        }

        #endregion

    }
}
