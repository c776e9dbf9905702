/*
 * Partial code of the main task form that connects the editing screen to Processo.Task, which
 * loads, saves and deletes tasks and groups and builds the reports. The task shown in the editor
 * is held in taskEdicao: null means a blank form for a new task, and a value means an existing
 * task is being edited. The form reads the selected node of the pending tree (tvTasks) or the
 * resolved tree (tvTasksResolvidas) by its Tag, which gives the node type, and its Name, which
 * gives the database code. Save, delete and status changes follow the same steps: validate, call
 * Processo.Task, reload the trees, then clear or reset the change flag through SetTaskChanged. The
 * expanded or collapsed state of group nodes is stored in nodesTvPendente and nodesTvResolvida,
 * and the Redefine methods apply it again by finding nodes by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TaskControl.Entidade;
using TaskControl.Processo;
using TaskControl.Comum;
using Microsoft.VisualBasic;
using TaskControl.Entidade.Comum;

namespace TaskControl
{
    public partial class frmTasks : Form
    {
        #region TaskRelacionadasChange
        /// <summary>
        /// Replaces the related-task list on taskEdicao with a fresh query keyed by its Codigo. It
        /// does nothing when no task is being edited, so it must run after taskEdicao is assigned,
        /// as CarregaDadosTaskFormulario does.
        /// </summary>
        private void TaskRelacionadasChange()
        {
            if (taskEdicao != null)
            {
                Processo.Task processo = new Processo.Task();
                taskEdicao.TasksRelacionadas = processo.ListaTasksRelacionadas(taskEdicao.Codigo);
            }
        } 
        #endregion

        #region TaskAnexosChange
        /// <summary>
        /// Reloads the attachment list of taskEdicao. Unlike the related-tasks refresh, it passes
        /// the whole entity to Processo.Task instead of only the code. It does nothing when
        /// taskEdicao is null.
        /// </summary>
        private void TaskAnexosChange()
        {
            if (taskEdicao != null)
            {
                Processo.Task processo = new Processo.Task();
                taskEdicao.Anexos = processo.ListaAnexosTasks(taskEdicao);
            }
        } 
        #endregion

        /// <summary>
        /// Re-sorting rebuilds the pending tree, so it runs only when ValidaTaskAlterada allows the
        /// unsaved edits to be left. The change flag is then cleared and sorting starts from the
        /// root node, tvTasks.Nodes[0].
        /// </summary>
        private void cmbOrdenacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada())
            {
                SetTaskChanged(false);
                OrdenaTasks(tvTasks.Nodes[0], true);
            }
        }

        /// <summary>
        /// Same guard as the ordering combo: a change of sort direction also rebuilds the tree from
        /// the root only after ValidaTaskAlterada approves.
        /// </summary>
        private void cmbSentidoOrdenacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada())
            {
                SetTaskChanged(false);
                OrdenaTasks(tvTasks.Nodes[0], true);
            }
        }

        /// <summary>
        /// Each editable combo marks the task as changed. Code that sets these combos from outside
        /// must reset the flag afterwards, because setting SelectedIndex raises this event.
        /// </summary>
        private void cmbPrioridade_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        private void cmbDependeAlguem_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        private void cmbAlguemDepende_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        /// <summary>
        /// All keyboard shortcuts of the form are handled in TratamentoComandosForm, which receives
        /// the raw key arguments.
        /// </summary>
        private void frmTasks_KeyDown(object sender, KeyEventArgs e)
        {
            TratamentoComandosForm(e);
        }

        /// <summary>
        /// Each resize goes through HideForm, and a double-click on the tray icon (notifyIcon1)
        /// calls RestoreForm to bring the window back.
        /// </summary>
        private void frmTasks_Resize(object sender, EventArgs e)
        {
            HideForm();
        }

        /// <summary>
        /// Abre a tela do relatório de tasks pendentes
        /// </summary>
        private void AbreRelatorioTasksPendentes()
        {
            // The RTF body is built by Processo.Task in the current interface language. The
            // subtitle below is picked for the same language, and any language not listed leaves
            // it as an empty string.
            Processo.Task processo = new Processo.Task();
            string corpoRtf = processo.ObtemCorpoRtfRelatorioTasksPendentes(Program.configuracoes.currentLanguage);
            string txtSubTitulo = string.Empty;
            switch (Program.configuracoes.currentLanguage)
            {
                case TaskControl.Entidade.Comum.Translating.Languages.Ingles:
                    txtSubTitulo = "Pending Tasks Report";
                    break;
                case TaskControl.Entidade.Comum.Translating.Languages.Portugues:
                    txtSubTitulo = "Relatório de Tasks Pendentes";
                    break;
                case TaskControl.Entidade.Comum.Translating.Languages.Espanhol:
                    txtSubTitulo = "Informe de Tareas Pendientes";
                    break;
                default:
                    break;
            }
            // Show(this) opens the report window as a modeless form owned by this form, so the
            // user can keep working in the task list while it is open.
            frmReportTasksRTF frm = new frmReportTasksRTF(corpoRtf, txtSubTitulo);
            frm.Show(this);
        }

        /// <summary>
        /// Abre o Relatório de Tasks Resolvidas
        /// </summary>
        private void AbreRelatorioTasksResolvidas()
        {
            // Follows the same pattern as the pending report: the RTF body and a per-language
            // subtitle are passed to a new frmReportTasksRTF.
            Processo.Task processo = new Processo.Task();
            string corpoRtf = processo.ObtemCorpoRtfRelatorioTasksResolvidas(Program.configuracoes.currentLanguage);
            string txtSubTitulo = string.Empty;
            switch (Program.configuracoes.currentLanguage)
            {
                case TaskControl.Entidade.Comum.Translating.Languages.Ingles:
                    txtSubTitulo = "Solved Tasks Report";
                    break;
                case TaskControl.Entidade.Comum.Translating.Languages.Portugues:
                    txtSubTitulo = "Relatório de Tasks Resolvidas";
                    break;
                case TaskControl.Entidade.Comum.Translating.Languages.Espanhol:
                    txtSubTitulo = "Informe de Determinada Tarea";
                    break;
                default:
                    break;
            }
            frmReportTasksRTF frm = new frmReportTasksRTF(corpoRtf, txtSubTitulo);
            frm.Show(this);
        }

        /// <summary>
        /// Abre o Relatório de Tasks Atrasadas
        /// </summary>
        private void AbreRelatorioTasksAtrasadas()
        {
            // Follows the same pattern for overdue tasks: body from
            // ObtemCorpoRtfRelatorioTasksAtrasadas and a subtitle chosen by language, empty for
            // unlisted languages.
            Processo.Task processo = new Processo.Task();
            string corpoRtf = processo.ObtemCorpoRtfRelatorioTasksAtrasadas(Program.configuracoes.currentLanguage);
            string txtSubTitulo = string.Empty;
            switch (Program.configuracoes.currentLanguage)
            {
                case TaskControl.Entidade.Comum.Translating.Languages.Ingles:
                    txtSubTitulo = "Latest Tasks Report";
                    break;
                case TaskControl.Entidade.Comum.Translating.Languages.Portugues:
                    txtSubTitulo = "Relatório de Tasks Atrasadas";
                    break;
                case TaskControl.Entidade.Comum.Translating.Languages.Espanhol:
                    txtSubTitulo = "Informe de Tareas Tardías";
                    break;
                default:
                    break;
            }
            frmReportTasksRTF frm = new frmReportTasksRTF(corpoRtf, txtSubTitulo);
            frm.Show(this);
        }

        private void AbreTelaContasEmail()
        {
            // Each call creates a new owned, modeless window, so calling it again opens another
            // instance instead of reusing one.
            frmContasEmail frm = new frmContasEmail();
            frm.Show(this);
        }

        /// <summary>
        /// Abre a tela de Report de Task
        /// </summary>
        private void AbreTelaReportTask()
        {
            frmReportarTask frm = new frmReportarTask();
            frm.Show(this);
        }

        /// <summary>
        /// Abre a tela de Agendamento de Tasks
        /// </summary>
        private void AbreTelaAgendarTasks()
        {
            frmAgendarTasks frm = new frmAgendarTasks();
            frm.Show(this);
        }

        /// <summary>
        /// Abre a tela de configurações da aplicação
        /// </summary>
        private void AbreTelaConfiguracoes()
        {
            frmConfiguracoes frm = new frmConfiguracoes();
            frm.Show(this);
        }

        /// <summary>
        /// Abre a tela sobre
        /// </summary>
        private void AbreTelaSobre()
        {
            frmSobre frm = new frmSobre();
            frm.Show(this);
        }


        private void AbreTelaExportacaoTasks()
        {
            // Export works on the task loaded in the editor (taskEdicao), not on the tree
            // selection. With no task loaded, the user gets the Msg77 alert instead.
            if (taskEdicao != null)
            {
                frmExportTask frm = new frmExportTask(taskEdicao);
                frm.Show(this);
            }
            else
                MessageBox.Show(Translator.Translate("Msg77", "Selecione uma Task para exportar!"), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Abre a tela de dicas
        /// </summary>
        private void AbreTelaDicas()
        {
            frmDicas frm = new frmDicas();
            frm.Show(this);
        }


        private void AbreTelaTasksReportadas()
        {
            frmTasksReportadas frm = new frmTasksReportadas();
            frm.Show(this);
        }

        /// <summary>
        /// Expande todos os nós abaixo do nó selecionado na treeview
        /// </summary>
        private void ExpandirTodaTreeView(TreeView tv)
        {
            // Only the subtree under the selected node is expanded. With nothing selected, the
            // call does nothing.
            if (tv.SelectedNode != null)
                tv.SelectedNode.ExpandAll();
        }

        /// <summary>
        /// Recolhe o nó selecionado na treeview
        /// </summary>
        private void RecolherTodaTreeView(TreeView tv)
        {
            // Collapse(false) collapses the selected node together with all of its child nodes, so
            // they come back collapsed when the node is expanded again.
            if (tv.SelectedNode != null)
                tv.SelectedNode.Collapse(false);
        }

        #region TrataEnableMenu
        /// <summary>
        /// Habilita ou desabilita os itens de menu
        /// dependendo da condição do node na treeview
        /// de Tarefas Pendentes
        /// </summary>
        private void TrataEnableMenu()
        {
            //Exportar Task
            toolStripMenuItem8.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "2" ? true : false;
            //Excluir Task
            toolStripMenuItem9.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "2" ? true : false;
            //Definir Task Como Pendente
            toolStripMenuItem10.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "2" ? true : false;
            //Nova Task Neste Grupo
            toolStripMenuItem6.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "1" ? true : false;
            //Editar Grupo
            toolStripMenuItem7.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "1" ? true : false;
            //Excluir Grupo
            toolStripMenuItem11.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "1" ? true : false;
            //Salvar Task
            toolStripMenuSalvarTask.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "2" ? true : false;
            //Enviar Task por Email
            toolEnviarPorEmail.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "2" ? true : false;
            //Excluir Todas as Tasks deste Grupo
            toolStripMenuExcluirTodasTasksGrupo.Enabled = tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "1" ? true : false;
        } 
        #endregion

        #region LimpaFormulario
        /// <summary>
        /// Limpa os campos do formulário
        /// </summary>
        private void LimpaFormulario()
        {
            // Setting taskEdicao to null makes the next save build a task with no Codigo in
            // ObtemDadosTela. ValidaRelacionamentos also skips its check while taskEdicao is null.
            taskEdicao = null;
            txtNome.Text = string.Empty;
            // Status goes to index 1 and priority to index 0 when the combos have items, or to -1
            // (no selection) when they are empty. ObtemDadosTela reads index 1 as status value 1.
            cmbStatus.SelectedIndex = cmbStatus.Items.Count > 0 ? 1 : -1;
            //Para a inclusão de Tasks, tornar o combo de Status Desabilitado e obrigar Task sempre como Pendente
            cmbStatus.Enabled = false;
            cmbPrioridade.SelectedIndex = cmbPrioridade.Items.Count > 0 ? 0 : -1;
            // The root node of the group list means "no group". ObtemDadosTela turns it into
            // int.MinValue for CodigoGrupo.
            tvListaGrupos.SelectedNode = tvListaGrupos.Nodes[0];
            txtDataFim.Text = string.Empty;
            txtDataInicio.Text = string.Empty;
            // Both RTF editors are emptied through their inner txtDescricao, and CleanForm is
            // called on them again below.
            childTxtDescricao.txtDescricao.Rtf = string.Empty;
            childTxtObservacoes.txtDescricao.Rtf = string.Empty;
            DefineCorCamposObrigatorios(false);
            // Index 0 of both dependency combos is the default. Loading a task falls back to it
            // when the stored value is int.MinValue.
            cmbDependeAlguem.SelectedIndex = 0;
            cmbAlguemDepende.SelectedIndex = 0;
            childAnexos.CleanForm();
            childTasksRelacionadas.CleanForm();
            childTxtDescricao.CleanForm();
            childTxtObservacoes.CleanForm();
            // This must stay last. The SelectedIndex assignments above can raise the combo events,
            // which call SetTaskChanged(true), and this call clears that flag so a blank form does
            // not count as edited.
            SetTaskChanged(false);
        }
        #endregion

        #region ValidaForm
        /// <summary>
        /// Carrega validações dentro do form
        /// </summary>
        /// <returns>Indica se a validação do formulário passou ou não</returns>
        private bool ValidaForm()
        {
            //trata validação das datas
            bool result = ValidarDatas();

            // Required fields are checked only after the dates pass, so the user sees at most one
            // alert per attempt. A name of only spaces, such as "   ", trims to empty and fails,
            // and so does either date left at DateTime.MinValue; the fields are then highlighted
            // and focus moves to the name.
            if (result)
            {
                //Trata obrigatoriedade dos campos
                if (txtNome.Text.Trim() == string.Empty || txtDataInicio.Value == DateTime.MinValue || txtDataFim.Value == DateTime.MinValue)
                {
                    result = false;
                    MessageBox.Show(Translator.Translate("Msg44", "Informe os campos obrigatórios."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    DefineCorCamposObrigatorios(true);
                    txtNome.Focus();
                }
            }
            return result;
        } 
        #endregion

        #region ValidarDatas
        /// <summary>
        /// Trata as validações das datas
        /// de iníco e fim das tasks
        /// </summary>
        private bool ValidarDatas()
        {
            // The order check runs only when both dates are set, because DateTime.MinValue counts
            // as "not filled" and is handled by the required-field check in ValidaForm. Only the
            // date parts are compared: start 10th 18:00 with end 10th 08:00 passes, while start
            // 11th with end 10th shows Msg37 and returns false.
            bool result = true;

            //Valida se as datas estão corretas
            if (txtDataFim.Value != DateTime.MinValue && txtDataInicio.Value != DateTime.MinValue)
            {
                if (txtDataInicio.Value.Date > txtDataFim.Value.Date)
                {
                    MessageBox.Show(Translator.Translate("Msg37", "A Data de Início não pode ser maior que a Data Fim"), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    result = false;
                }
            }
            return result;
        } 
        #endregion

        #region DefineCorCamposObrigatorios
        /// <summary>
        /// Se verdadeiro, define a cor dos campos obrigatórios
        /// caso falso, volta os campos para a cor normal
        /// </summary>
        private void DefineCorCamposObrigatorios(bool status)
        {
            // true paints name and both dates in Bisque to mark them as missing, and false
            // restores White. LimpaFormulario calls it with false to remove the highlight.
            if (status)
            {
                txtNome.BackColor = Color.Bisque;
                txtDataFim.BackColor = Color.Bisque;
                txtDataInicio.BackColor = Color.Bisque;
            }
            else
            {
                txtNome.BackColor = Color.White;
                txtDataFim.BackColor = Color.White;
                txtDataInicio.BackColor = Color.White;
            }

        } 
        #endregion

        #region CadastraNovoGrupo
        /// <summary>
        /// Abre o form para inclusão de um novo grupo
        /// </summary>
        private void CadastraNovoGrupo()
        {
            // Interaction.InputBox returns an empty string when the user cancels, so a cancel or a
            // blank name saves nothing. Any exception from the prompt, the save or the reload is
            // shown with Util.ObtemInnerException details.
            try
            {
                string grupo = Interaction.InputBox(Translator.Translate("Msg70", "Informe o nome do novo Grupo"), Translator.Translate("Msg71", "Novo Grupo"), Translator.Translate("Msg71","NovoGrupo"), 100, 100);

                // Only the check uses Trim; the description is stored exactly as typed.
                if (grupo.Trim() != string.Empty)
                {
                    // When the selected pending-tree node is a group, its Name is used as
                    // CodigoPai so the new group becomes a sub-group. Otherwise CodigoPai keeps
                    // its default. Both trees are reloaded because groups appear in the task tree
                    // and in the group picker.
                    Processo.Task processo = new Processo.Task();
                    Grupo novo = new Grupo();
                    novo.Descricao = grupo;
                    //Cadastrando o novo grupo como sub-grupo do grupo selecionado
                    if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == (int)TagNode.Grupo)
                        novo.CodigoPai = Convert.ToInt32(tvTasks.SelectedNode.Name);
                    processo.SalvaNovoGrupo(novo);
                    CarregaListaTasks();
                    CarregaListaGrupos();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg38", "Ocorreu um erro ao tentar cadastrar o novo Grupo.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region DefinirTaskSelecionadaComoPendente
        /// <summary>
        /// Método que define a Tarefa selecionada
        /// na treeview de Tasks Resolvidas como Pendente
        /// </summary>
        private void DefinirTaskSelecionadaComoPendente()
        {
            // Reopening a task reads the selection from the resolved tree and saves the Pendente
            // status without any relationship check, unlike the way a task is resolved. Afterwards
            // the lists are reloaded and the editor is cleared, so taskEdicao becomes null.
            Entidade.Task task = ObtemTaskSelecionadaResolvida();

            if (task != null)
            {
                task.Status = EnumStatus.Pendente;

                Processo.Task processo = new Processo.Task();
                processo.SalvaDadosTask(task);

                CarregaListaTasks();

                LimpaFormulario();
            }
        } 
        #endregion

        #region DefinirTaskSelecionadaComoResolvida
        /// <summary>
        /// Método que define a Tarefa selecionada
        /// na treeview de Tasks Pendentes como Resolvida
        /// </summary>
        private void DefinirTaskSelecionadaComoResolvida()
        {
            // The status is changed on the loaded entity before the check. It is saved only when
            // ValidaRelacionamentos(task, Pendente) approves. Otherwise the Msg91 alert is shown
            // and nothing is persisted, because the entity is discarded.
            Entidade.Task task = ObtemTaskSelecionada();

            if (task != null)
            {
                task.Status = EnumStatus.Resolvida;

                Processo.Task processo = new Processo.Task();
                if (processo.ValidaRelacionamentos(task, EnumStatus.Pendente))
                {
                    processo.SalvaDadosTask(task);

                    CarregaListaTasks();

                    LimpaFormulario();
                }
                else
                    MessageBox.Show(Translator.Translate("Msg91", "Esta task possui relacionamentos obrigatórios ainda pendentes.\r\nVerifique as tasks relacionadas para poder finalizar esta."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        } 
        #endregion

        #region ExcluirTask
        /// <summary>
        /// Método que exclui a Task Selecionada na
        /// TreeView de Tasks Pendentes
        /// </summary>
        private void ExcluirTask()
        {
            // Deleting reads the task from the pending tree and goes ahead only after
            // ValidaExclusaoTask gets a Yes. Then the tree is reloaded and the editor cleared.
            // Errors from lookup or deletion are shown with Msg40.
            try
            {
                Entidade.Task task = ObtemTaskSelecionada();
                if (task != null)
                {
                    if (ValidaExclusaoTask(task))
                    {
                        Processo.Task processo = new Processo.Task();
                        processo.ExcluiTask(task);

                        CarregaListaTasks();

                        LimpaFormulario();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg40", "Ocorreu um erro ao tentar excluir a Task.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private bool ValidaExclusaoTask(Entidade.Task task)
        {
            bool result = false;
            string mensagem = string.Empty;

            Processo.Task processo = new Processo.Task();
            if (processo.ValidaRelacionamentos(task, EnumStatus.Todos))
                mensagem = Translator.Translate("Msg92", "Esta Task possui relacionamentos. \r\n Se excluir a task todos os relacionamentos também serão removidos.\r\nDeseja continuar?");
            else
                mensagem = Translator.Translate("Msg39", "Deseja realmente excluir a task \r\n") + task.Nome + " ?";    

            result = (task != null && MessageBox.Show(mensagem, "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
    
            return result;
        }
        #endregion

        #region ExcluirTaskResolvida
        /// <summary>
        /// Método que exclui a Task Selecionada na
        /// TreeView de Tasks Resolvidas
        /// </summary>
        private void ExcluirTaskResolvida()
        {
            // Deleting from the resolved tree asks only the plain question and does not look at
            // relationships. It reloads the task lists but leaves the editor contents as they are.
            try
            {
                Entidade.Task task = ObtemTaskSelecionadaResolvida();

                if (task != null)
                    if (MessageBox.Show(Translator.Translate("Msg41", "Deseja realmente excluir a task \r\n") + task.Nome + " ?", "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Processo.Task processo = new Processo.Task();
                        processo.ExcluiTask(task);

                        CarregaListaTasks();
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg42", "Ocorreu um erro ao tentar excluir a Task.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        } 
        #endregion

        #region ExcluiGrupo
        /// <summary>
        /// Exclui o Grupo selecionado
        /// </summary>
        private void ExcluiGrupo()
        {
            // The confirmation warns that every task in the group is deleted with it. The wait
            // cursor is restored both at the end of the try and in the catch, because an exception
            // skips the reset inside the try.
            try
            {
                Grupo grupo = ObtemGrupoSelecionado();
                if (grupo != null)
                {
                    if (MessageBox.Show(Translator.Translate("Msg45", "Deseja Realmente excluir o grupo ") + grupo.Descricao + Translator.Translate("Msg66", ",\r\ncom esta ação, todas as tasks associadas a este grupo também serão excluídas.\r\n\r\nConfirma exclusão?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        Processo.Task processo = new Processo.Task();
                        processo.ExcluiGrupo(grupo.Codigo);
                        CarregaListaTasks();
                        CarregaListaGrupos();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg46", "Ocorreu um erro ao tentar cadastrar o novo Grupo.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region SalvaDadosTask
        /// <summary>
        /// Salva os dados da Task editada ou incluída no
        /// BD
        /// </summary>
        private void SalvaDadosTask()
        {
            // Steps run in this order: form validation, building the entity from the screen, the
            // relationship check for a status change, then saving. The change flag is cleared only
            // after the save returns, and the editor is not cleared, so taskEdicao still refers to
            // the edited task.
            try
            {
                if (ValidaForm())
                {
                    Entidade.Task task = ObtemDadosTela();

                    if (ValidaRelacionamentos(task))
                    {
                        Processo.Task processo = new Processo.Task();
                        processo.SalvaDadosTask(task);

                        SetTaskChanged(false);

                        CarregaListaTasks();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg43", "Ocorreu um erro ao tentar salvar a Task.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The check applies only when the stored task (taskEdicao) is Pendente and the screen now
        /// says Resolvida. A new task (taskEdicao null) and any other status change pass straight
        /// through. Example: stored Pendente, combo Resolvida, with a mandatory related task still
        /// pending, shows Msg91 and returns false.
        /// </summary>
        private bool ValidaRelacionamentos(Entidade.Task task)
        {
            bool result = true;

            if (taskEdicao != null && taskEdicao.Status == EnumStatus.Pendente && task.Status == EnumStatus.Resolvida)
            { //Se a task esta sendo encerrada, valida os relacionamentos
                Processo.Task processo = new Processo.Task();
                if (!processo.ValidaRelacionamentos(task, EnumStatus.Pendente))
                {
                    MessageBox.Show(Translator.Translate("Msg91", "Esta task possui relacionamentos obrigatórios ainda pendentes.\r\nVerifique as tasks relacionadas para poder finalizar esta."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    result = false;
                }
            }

            return result;
        }
        #endregion

        #region ObtemDadosTela
        /// <summary>
        /// Obtêm os dados da tela e preenche na entidade task
        /// </summary>
        private Entidade.Task ObtemDadosTela()
        {
            // Builds a new entity from the controls instead of changing taskEdicao. Codigo is
            // copied only when an existing task is being edited, and is otherwise left at its
            // default.
            Entidade.Task task = new Entidade.Task();
            //Caso seja alteração
            if (taskEdicao != null)
                task.Codigo = taskEdicao.Codigo;

            task.Nome = txtNome.Text.Trim();
            // The priority comes from the text of the selected item converted to an integer, so an
            // item "3" gives priority 3. Index 0 or no selection (-1) gives 5.
            task.Prioridade = (EnumPrioridade)(cmbPrioridade.SelectedIndex > 0 ? Convert.ToInt32(cmbPrioridade.SelectedItem) : 5);
            task.DataInicio = txtDataInicio.Value;
            task.DataFim = txtDataFim.Value;
            // The status uses the selected index itself as the enum value, the reverse of
            // CarregaDadosTaskFormulario, which sets SelectedIndex = (int)Status. Index 0 or -1
            // gives 1.
            task.Status = (EnumStatus)(cmbStatus.SelectedIndex > 0 ? Convert.ToInt32(cmbStatus.SelectedIndex) : 1);
            // The root node of the group picker means "no group" and becomes int.MinValue. Any
            // other node's Name is parsed as the group code.
            task.CodigoGrupo = tvListaGrupos.SelectedNode != tvListaGrupos.Nodes[0] ? Convert.ToInt32(tvListaGrupos.SelectedNode.Name) : int.MinValue;
            task.Descricao = childTxtDescricao.txtDescricao.Rtf;
            task.Observacoes = childTxtObservacoes.txtDescricao.Rtf;
            // Both dependency values are cast straight from the combo index, so the item order of
            // the combos must match the values of Dependencia.
            task.AlguemDepende = (Dependencia)cmbAlguemDepende.SelectedIndex;
            task.DependeAlguem = (Dependencia)cmbDependeAlguem.SelectedIndex;
            return task;
        }
        #endregion

        #region CarregaDadosTaskSelecionada
        /// <summary>
        /// Carrega os dados da task selecionada no formulário
        /// </summary>
        private void CarregaDadosTaskSelecionada()
        {
            // Loads the task selected in the pending tree. When the node is not a task, the null
            // result clears the form instead.
            CarregaDadosTaskFormulario(ObtemTaskSelecionada());
        }
        #endregion

        #region CarregaDadosTaskSelecionadaResolvida
        /// <summary>
        /// Carrega os dados da task selecionada no formulário
        /// </summary>
        private void CarregaDadosTaskSelecionadaResolvida()
        {
            // Same as the pending version, but reads the selection from the resolved tree.
            CarregaDadosTaskFormulario(ObtemTaskSelecionadaResolvida());
        }
        #endregion

        #region CarregaDadosTaskFormulario
        /// <summary>
        /// Carrega os dados da task no formulário
        /// </summary>
        private void CarregaDadosTaskFormulario(Entidade.Task task)
        {
            // A null task clears the form through LimpaFormulario. Otherwise the wait cursor set
            // below is restored in finally even if loading fails partway.
            if (task != null)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // The related-tasks and attachment child controls get the entity and reload
                    // before the plain fields are filled.
                    childTasksRelacionadas.Task = task;
                    childAnexos.Task = task;
                    childTasksRelacionadas.ReloadControl();
                    childAnexos.ReloadControl();
                    txtNome.Text = task.Nome;
                    // Priority and status are shown by using the enum value as the combo index.
                    // The status combo is enabled for existing tasks, while LimpaFormulario
                    // disables it for new ones.
                    cmbPrioridade.SelectedIndex = (int)task.Prioridade;
                    cmbStatus.SelectedIndex = (int)task.Status;
                    cmbStatus.Enabled = true;
                    // int.MinValue means the task has no group. Otherwise the group node is found
                    // by Name across all levels, and the root is selected when no node matches,
                    // for example when the group no longer exists.
                    if (task.CodigoGrupo != int.MinValue)
                    {
                        TreeNode[] nodes = tvListaGrupos.Nodes.Find(task.CodigoGrupo.ToString(), true);
                        tvListaGrupos.SelectedNode = (nodes.Length > 0) ? nodes[0] : tvListaGrupos.Nodes[0];
                    }
                    else
                        tvListaGrupos.SelectedNode = tvListaGrupos.Nodes[0];
                    txtDataInicio.Value = task.DataInicio;
                    txtDataFim.Value = task.DataFim;
                    childTxtDescricao.txtDescricao.Rtf = task.Descricao;
                    childTxtObservacoes.txtDescricao.Rtf = task.Observacoes;
                    // taskEdicao is assigned only after the fields are filled and before the two
                    // refresh calls below, which read it.
                    taskEdicao = task;

                    // A stored dependency of int.MinValue is shown as index 0.
                    cmbAlguemDepende.SelectedIndex = (int)task.AlguemDepende != int.MinValue ? (int)task.AlguemDepende : 0;
                    cmbDependeAlguem.SelectedIndex = (int)task.DependeAlguem != int.MinValue ? (int)task.DependeAlguem : 0;
                    TaskRelacionadasChange();
                    TaskAnexosChange();
                    // Clears the change flag raised by the combo events during loading, so a
                    // freshly loaded task does not count as edited.
                    SetTaskChanged(false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            else
                LimpaFormulario();
        }
        #endregion

        #region ObtemTaskSelecionada
        /// <summary>
        /// Obtêm a Task selecionada na TreeView de Tasks Pendentes
        /// </summary>
        private Entidade.Task ObtemTaskSelecionada()
        {
            // Returns null for no selection, for the "ndPendentes" title node, for group nodes and
            // for nodes with an empty Name. For a task node, the Name is parsed as its code and
            // the task is read again through Processo.Task, not taken from the tree.
            Entidade.Task task = null;
            //se tiver um node selecionado e se não tiver clicado no título da treeview
            if (tvTasks.SelectedNode != null && tvTasks.SelectedNode.Name != "ndPendentes")
            {
                if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == (int)TagNode.Task && tvTasks.SelectedNode.Name != string.Empty)
                {
                    int codTask = Convert.ToInt32(tvTasks.SelectedNode.Name);
                    Processo.Task processo = new Processo.Task();
                    task = processo.ObtemTask(codTask);
                }
            }
            return task;
        }
        #endregion

        #region ObtemTaskSelecionadaResolvida
        /// <summary>
        /// Obtêm a task selecionada na Treeview de
        /// Tasks Resolvidas
        /// </summary>
        /// <returns>Entidade do tipo Task contendo as informações da Task selecionada</returns>
        private Entidade.Task ObtemTaskSelecionadaResolvida()
        {
            // Same rules as ObtemTaskSelecionada, applied to the resolved tree, whose title node
            // is "ndResolvidas".
            Entidade.Task task = null;
            if (tvTasksResolvidas.SelectedNode != null && tvTasksResolvidas.SelectedNode.Name != "ndResolvidas")
            {
                if (Convert.ToInt32(tvTasksResolvidas.SelectedNode.Tag) == (int)TagNode.Task && tvTasksResolvidas.SelectedNode.Name != string.Empty)
                {
                    int codTask = Convert.ToInt32(tvTasksResolvidas.SelectedNode.Name);
                    Processo.Task processo = new Processo.Task();
                    task = processo.ObtemTask(codTask);
                }
            }
            return task;
        }
        #endregion

        #region ObtemGrupoSelecionado
        /// <summary>
        /// Obtêm o grupo selecionado na TreeView de Tasks Pendentes
        /// </summary>
        private Grupo ObtemGrupoSelecionado()
        {
            // Returns a group only when a group-tagged node other than the title is selected in
            // the pending tree. Its Name is the code used to load the group from Processo.Task.
            Grupo grupo = null;

            //se for diferente do node das tasks pendentes e se o node selecionado for um node de grupo
            if (tvTasks.SelectedNode != null && tvTasks.SelectedNode.Name != "ndPendentes")
            {
                if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == (int)TagNode.Grupo)
                {
                    Processo.Task processo = new Processo.Task();
                    int codGrupo = Convert.ToInt32(tvTasks.SelectedNode.Name);
                    grupo = processo.ObtemGrupo(codGrupo);
                }
            }
            return grupo;
        }
        #endregion

        #region IniciaCriacaoNovaTarefaParaGrupo
        /// <summary>
        /// Verifica o node selecionado para decidir se a task
        /// criada será para um grupo da task
        /// </summary>
        private void IniciaCriacaoNovaTarefaParaGrupo()
        {
            // A new task is saved right away with default values (translated name "Nova Task",
            // Pendente, low priority, both dates now, no dependencies). It is then placed in the
            // selected group, or left with its default group when no group node is selected.
            Processo.Task processo = new Processo.Task();
            Entidade.Task task = new Entidade.Task();

            Grupo grupo = ObtemGrupoSelecionado();

            if (grupo != null)
            {
                task.CodigoGrupo = grupo.Codigo;
                task.NomeGrupo = grupo.Descricao;
            }

            task.Nome = Translator.Translate("Msg72","Nova Task");
            task.Status = EnumStatus.Pendente;
            task.AlguemDepende = Dependencia.Nao;
            task.DataFim = DateTime.Now;
            task.DataInicio = DateTime.Now;
            task.DependeAlguem = Dependencia.Nao;
            task.Prioridade = EnumPrioridade.Baixa;
            processo.SalvaDadosTask(task);
            // The saved entity is replaced with ObtemUltimaTask's result so its Codigo is known.
            // After the reload, that Codigo is used to find and select the new node, falling back
            // to the root when it is missing.
            task = processo.ObtemUltimaTask();
            SetTaskChanged(false);
            CarregaListaTasks();
            TreeNode[] nodes = tvTasks.Nodes.Find(task.Codigo.ToString(), true);
            tvTasks.SelectedNode = (nodes.Length > 0) ? nodes[0] : tvTasks.Nodes[0];

            // The group picker is moved to the same group so the editor matches the tree. Focus
            // moves to the name so the default text can be typed over.
            if (grupo != null)
            {
                nodes = tvListaGrupos.Nodes.Find(grupo.Codigo.ToString(), true);
                tvListaGrupos.SelectedNode = (nodes.Length > 0) ? nodes[0] : tvListaGrupos.Nodes[0];
            }

            txtNome.Focus();
        }
        #endregion

        #region Renomear
        /// <summary>
        /// Trata da renomeação de um grupo
        /// </summary>
        private void Renomear()
        {
            // Label editing is turned on, and any text from the first "(" onward is removed first.
            // For example, "Trabalho (3)" becomes "Trabalho" before BeginEdit starts inline
            // editing.
            if (tvTasks.SelectedNode != null)
            {
                tvTasks.LabelEdit = true;
                tvTasks.SelectedNode.Text = (tvTasks.SelectedNode.Text.IndexOf("(") != -1) ? tvTasks.SelectedNode.Text.Substring(0, tvTasks.SelectedNode.Text.IndexOf("(")).Trim() : tvTasks.SelectedNode.Text.Trim();
                tvTasks.SelectedNode.BeginEdit();
            }
        }
        #endregion

        #region DefineTamanhoListaGrupos
        /// <summary>
        /// Método responsável por definir se a listagem de Grupos 
        /// será expandida ou colapsada.
        /// A expansão é responsável por enxergar a hierarquia de Grupos e Sub-Grupos
        /// E o Colapse, para voltar a listagem ao tamanho Padrão.
        /// </summary>
        /// <param name="tipo">Enum representado os tipos de expansão/colapse da treeview do cadastro de Tasks</param>
        private void DefineTamanhoListaGrupos(TipoExpand tipo)
        {
            // Expand puts the group list at a fixed position (312, 78) with height 291, keeps its
            // width, shows it and gives it focus. Colapse and any other value only hide it.
            switch (tipo)
            {
                case TipoExpand.Expand:
                    tvListaGrupos.Location = new Point(312, 78);
                    tvListaGrupos.Size = new Size(tvListaGrupos.Size.Width, 291);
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

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            RestoreForm();
        }

        #region SalvaColapseListaTasksPendentes
        /// <summary>
        /// Salva em uma lista local os nós que estão expandidos da treeview para ser recuperado depois
        /// </summary>
        private void SalvaColapseListaTasksPendentes()
        {
            // Records the state of the pending tree starting from its root node.
            nodesTvPendente = ObtemNodesTreeView(tvTasks.Nodes[0]);
        }
        #endregion

        #region SalvaColapseListaTasksResolvidas
        /// <summary>
        /// Salva em uma lista local os nós que estão expandidos da treeview para ser recuperado depois
        /// </summary>
        private void SalvaColapseListaTasksResolvidas()
        {
            // Records the state of the resolved tree starting from its root node.
            nodesTvResolvida = ObtemNodesTreeView(tvTasksResolvidas.Nodes[0]);
        }
        #endregion

        #region ObtemNodesTreeView
        /// <summary>
        /// Obtêm os nós expandidos da treeview do nó raiz informado
        /// </summary>
        private List<NodeLista> ObtemNodesTreeView(TreeNode node)
        {
            // Walks the tree depth first, parent before children. Only nodes tagged "0" or "1" are
            // recorded, by Name and expanded state, and a node with any other tag is skipped
            // together with its subtree. Example: an expanded root holding a collapsed group with
            // task nodes gives [root Expanded, group Collapsed].
            List<NodeLista> nodes = new List<NodeLista>();

            if (node.Tag.ToString() == "0" || node.Tag.ToString() == "1")
            {
                nodes.Add(new NodeLista(node.Name, node.IsExpanded ? EstadoNode.Expanded : EstadoNode.Collapsed));

                if (node.Nodes.Count > 0)
                    foreach (TreeNode nd in node.Nodes)
                        nodes.AddRange(ObtemNodesTreeView(nd));
            }
            return nodes;
        }
        #endregion

        #region RedefineColapseListaTasksPendentes
        /// <summary>
        /// Recupera o estado do expansão das tasks da treeview evitando que a expansão seja perdida
        /// </summary>
        private void RedefineColapseListaTasksPendentes()
        {
            // Each saved Id is looked up by Name at every level, and the first match gets its
            // state back. Ids with no node, such as deleted groups, are skipped. Because the list
            // is in parent-before-child order, parents are handled before their children. A null
            // or empty list does nothing.
            if (nodesTvPendente != null && nodesTvPendente.Count > 0)
            {
                foreach (NodeLista item in nodesTvPendente)
                {
                    TreeNode[] nodes = tvTasks.Nodes.Find(item.Id, true);
                    if (nodes.Length > 0)
                    {
                        if (item.Estado == EstadoNode.Expanded)
                            nodes[0].Expand();
                        else
                            nodes[0].Collapse();
                    }
                }
            }
        }
        #endregion

        #region RedefineColapseListaTasksResolvidas
        /// <summary>
        /// Recupera o estado do expansão das tasks da treeview evitando que a expansão seja perdida
        /// </summary>
        private void RedefineColapseListaTasksResolvidas()
        {
            // Same restore as the pending tree, applied to tvTasksResolvidas with the list saved
            // in nodesTvResolvida.
            if (nodesTvResolvida != null && nodesTvResolvida.Count > 0)
            {
                foreach (NodeLista item in nodesTvResolvida)
                {
                    TreeNode[] nodes = tvTasksResolvidas.Nodes.Find(item.Id, true);
                    if (nodes.Length > 0)
                    {
                        if (item.Estado == EstadoNode.Expanded)
                            nodes[0].Expand();
                        else
                            nodes[0].Collapse();
                    }
                }
            }
        } 
        #endregion
    }
}
