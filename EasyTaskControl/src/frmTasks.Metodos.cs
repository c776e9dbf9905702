/*
 * Partial part of the task window that acts on the task tree and keeps two in-memory lists in step
 * with saved data: listaTasksGlobal is a flat list of tasks and listaGruposGlobal is a tree of
 * groups, each group holding ListaTasks and ChildGroups. Tree nodes are told apart by Tag: "2" is
 * a task whose Name is the task code, "1" is a group whose Name is the group code, and "0" maps to
 * no group code. Operations that change saved data call the process layer, then reload with
 * CarregaListasGlobais followed by CarregaListaTasks, then reselect a node. Copy, cut and paste
 * share state: SetClipBoardTask stores the task on the system clipboard and records the action in
 * typeClipBoardAction, and PasteTask acts only while that field is Copy or Cut, then sets it back
 * to None.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EasyTaskControl.Entidade;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;
using EasyTaskControl.RichTextBoxPrintCtrl;
using EasyTaskControl.ExceptionControl;

using Task = EasyTaskControl.Entidade.Task;

namespace EasyTaskControl
{
    public partial class frmTasks : frmBase
    {
        #region Variaveis
        /// <summary>
        /// Last clipboard operation done by this window. PasteTask inserts a new task for Copy,
        /// regroups the existing task for Cut, and does nothing for None.
        /// </summary>
        private enum ClipBoardAction
        {
            Copy,
            Cut,
            None
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Deletes, after a Yes answer, every task node beneath the selected group or Tag "0" node,
        /// whatever its depth. Group nodes are left alone. Errors are logged and shown, not
        /// rethrown.
        /// </summary>
        public void ExcluirTodasTasksGrupo()
        {
            try
            {
                // Acts only on a group or Tag "0" node that has child nodes. A task node, a
                // missing selection or an empty group does nothing.
                if (this.tvTasks.SelectedNode != null && (this.tvTasks.SelectedNode.Tag.ToString() == "1" || this.tvTasks.SelectedNode.Tag.ToString() == "0") && this.tvTasks.SelectedNode.Nodes.Count > 0)
                {
                    if (MessageBox.Show(Translator.Translate("Msg100", "Deseja realmente excluir todas as tasks do grupo selecionado?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((frmMainWindow)this.MdiParent).SetProgressBarMaxValue(this.tvTasks.SelectedNode.GetNodeCount(true));
                        ((frmMainWindow)this.MdiParent).SetProgressBarIncrement(0);

                        // The progress maximum is GetNodeCount(true), which counts every
                        // descendant. The recursion below adds one step per descendant visited, so
                        // the bar fills exactly. For example, a group with two subgroups of three
                        // tasks each gives 8 and 8 steps.
                        this.ExecutarExclusaoTodasTasksGrupo(this.tvTasks.SelectedNode);

                        ((frmMainWindow)this.MdiParent).SetProgressBarIncrement(0);

                        // Both lists are reloaded after the deletions so that the removed tasks
                        // drop out of the in-memory lists and out of the tree.
                        this.CarregaListasGlobais();
                        this.CarregaListaTasks();

                        Program.UpdateRegisteredWindows();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao excluir todas as tasks de um grupo.",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "ExcluirTodasTasksGrupo()",
                                                 "Exclui todas as tasks de um determinado grupo.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Depth-first walk that handles children before the node itself. Each child visited adds
        /// one progress step, and only Tag "2" nodes are deleted. Exceptions, such as a non-numeric
        /// Name, reach the catch in ExcluirTodasTasksGrupo.
        /// </summary>
        private void ExecutarExclusaoTodasTasksGrupo(TreeNode node)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode subNode in node.Nodes)
                {
                    ((frmMainWindow)this.MdiParent).SetProgressBarIncrement();

                    ExecutarExclusaoTodasTasksGrupo(subNode);
                }
            }

            // Group nodes are walked but never deleted. Only task nodes reach ExcluiTask, with a
            // Task built from the code held in the node's Name.
            if (node.Tag.ToString() == "2")
            {
                EasyTaskControl.Processo.Task tProcessoTask = new EasyTaskControl.Processo.Task();
                tProcessoTask.ExcluiTask(new Task(Convert.ToInt32(node.Name)));
            }
        }

        /// <summary>
        /// Copies each shortcut's text into the menu items' ShortcutKeyDisplayString, which only
        /// changes the text shown beside the item. The save button has no such property, so its
        /// shortcut is shown in a tooltip. Runs on every UpdateWindow.
        /// </summary>
        private void PublishShortCuts()
        {
            this.toolStripMenuExpandirTodos.ShortcutKeyDisplayString = ShortCuts.ExpandAllGroups.ToString();
            this.toolStripMenuItemRecoolherTodos.ShortcutKeyDisplayString = ShortCuts.CollapseAllGroups.ToString();
            this.toolStripMenuSalvarTodasTaskComo.ShortcutKeyDisplayString = ShortCuts.SaveAllTaskFromGroup.ToString();
            this.ctxNovoGrupo.ShortcutKeyDisplayString = ShortCuts.NewGroup.ToString();
            this.toolStripMenuExcludeAllTasksGroup.ShortcutKeyDisplayString = ShortCuts.ExcludeAllTaskSFromGroup.ToString();
            this.toolStripMenuSalvarTaskComo.ShortcutKeyDisplayString = ShortCuts.SaveTaskAs.ToString();
            this.toolNovaTarefa.ShortcutKeyDisplayString = ShortCuts.NewTask.ToString();
            this.ctxDefinirResolvida.ShortcutKeyDisplayString = ShortCuts.DefineTaskAsSolved.ToString();
            this.toolDefinirResolvidaPendente.ShortcutKeyDisplayString = ShortCuts.DefineTaskAsPending.ToString();
            this.toolStripEnviarEmail.ShortcutKeyDisplayString = ShortCuts.SendTaskByEmail.ToString();
            this.pesquisarToolStripMenuItem.ShortcutKeyDisplayString = ShortCuts.SearchTasks.ToString();
            this.toolStripMenuItemDecreasePriority.ShortcutKeyDisplayString = ShortCuts.DecreasePriority.ToString();
            this.toolStripMenuItemIncriesePriority.ShortcutKeyDisplayString = ShortCuts.IncreasePriority.ToString();
            this.imprimirTaskToolStripMenuItem.ShortcutKeyDisplayString = ShortCuts.PrintTask.ToString();
            this.toolTip1.SetToolTip(this.cmdSalvar, ShortCuts.SaveTaskData.ToString());
            this.toolStripMenuItem13.ShortcutKeyDisplayString = ShortCuts.CreateTaskSchedule.ToString();
        }

        /// <summary>
        /// Smaller numbers mean higher priority here, so raising priority subtracts one. The range
        /// is 1 to 10, and a task already at 1 is left unchanged.
        /// </summary>
        public void IncreasePriority()
        {
            Task task = ObtemTaskSelecionada();

            if (task != null)
            {
                if ((int)task.Prioridade > 1)
                    this.ChangePriority(-1, task);
            }
        }

        /// <summary>
        /// Adds one to the priority number unless it is already 10, the lowest priority. For
        /// example, 4 becomes 5 and 10 stays 10.
        /// </summary>
        public void DecreasePriority()
        {
            Task task = ObtemTaskSelecionada();

            if (task != null)
            {
                if ((int)task.Prioridade < 10)
                    this.ChangePriority(1, task);
            }
        }

        /// <summary>
        /// Applies factor to the priority, saves the task and makes it the task being edited. It
        /// then clears the changed flag and redisplays the task in the form.
        /// </summary>
        private void ChangePriority(int factor, Task task)
        {
            try
            {
                EasyTaskControl.Processo.Task tProcessoTask = new EasyTaskControl.Processo.Task();

                // The enum is shifted through its integer value. For example, priority 3 with
                // factor -1 becomes (EnumPrioridade)2. The callers keep the result inside 1 to 10.
                task.Prioridade = (EnumPrioridade)((int)task.Prioridade + factor);
                tProcessoTask.SalvaDadosTask(task);
                taskEdicao = task;
                SetTaskChanged(false);

                // Only when the first sort option is chosen are the global lists patched and the
                // tree rebuilt. Under other sort options the tree is not reloaded here.
                if (this.cmbOrdenacao.SelectedIndex == 0)
                {
                    UpdateTaskOnGlobalList(task);

                    this.CarregaListaTasks();
                }

                this.CarregaDadosTaskFormulario(task);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao alterar a prioridade de uma task.",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "ChangePriority()",
                                                 "Executa: Altera a prioridade de uma task.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Finds the task in the flat global list by Codigo. A task not in the list is ignored.
        /// Errors are logged and shown, not rethrown, so UpdateTaskOnGlobalList continues after a
        /// failure here.
        /// </summary>
        private void UpdateTaskOnTaskBlobalList(Task task)
        {
            try
            {
                int index = listaTasksGlobal.FindIndex(delegate(Task localTask)
                { 
                    return localTask.Codigo == task.Codigo; 
                });

                if (index != -1)
                {
                    // With "show solved" unchecked, a task that is now Resolvida leaves the list.
                    // Otherwise the stored entry is replaced by the passed object.
                    if (!ckShowSolvedTasks.Checked && task.Status == EnumStatus.Resolvida)
                        listaTasksGlobal.RemoveAt(index);
                    else
                        listaTasksGlobal[index] = task;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao atualizar uma task dentro da lista de tasks globais",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "UpdateTaskOnTaskBlobalList()",
                                                 "Executa: Atualiza uma task na lista global recursiva de grupos.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the same replace-or-remove rule to both the flat list and the ListaTasks of the
        /// task's own group. That group is found anywhere in the group tree by CodigoGrupo.
        /// </summary>
        private void UpdateTaskOnGlobalList(Task task)
        {
            try
            {
                UpdateTaskOnTaskBlobalList(task);

                // A group code that matches no group, such as int.MinValue for an ungrouped task,
                // returns null, and only the flat list is updated.
                Grupo group = GetGlobalGroup(listaGruposGlobal, task.CodigoGrupo);

                if (group != null)
                {
                    if (group.ListaTasks != null)
                    {
                        int index = group.ListaTasks.FindIndex(delegate(Task localTask)
                        { return localTask.Codigo == task.Codigo; });

                        if (index != -1)
                        {
                            if (!ckShowSolvedTasks.Checked && task.Status == EnumStatus.Resolvida)
                                group.ListaTasks.RemoveAt(index);
                            else
                                group.ListaTasks[index] = task;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao atualizar uma task dentro da lista de tasks globais",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "UpdateTaskOnGlobalList()",
                                                 "Executa: Atualiza uma task na lista global recursiva de grupos.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies only Descricao onto the matching group in the global tree. Tasks and child groups
        /// of that group stay as they are. No match means no change.
        /// </summary>
        private void UpdateGroupOnGlobalList(Grupo grupo)
        {
            try
            {
                Grupo localGroup = FindGroupOnGlobalList(grupo, listaGruposGlobal);

                if (localGroup != null)
                    localGroup.Descricao = grupo.Descricao;
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao atualizar uma task dentro da lista de tasks globais",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "UpdateTaskOnGlobalList()",
                                                 "Executa: Atualiza uma task na lista global recursiva de grupos.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Depth-first search by Codigo that checks each group and then its whole subtree before
        /// the next sibling. It returns the first match, or null for a null list or no match.
        /// </summary>
        private Grupo FindGroupOnGlobalList(Grupo groupSearch, List<Grupo> listGroup)
        {
            Grupo ret = null;
            if (listGroup != null)
            {
                foreach (Grupo group in listGroup)
                {
                    if (group.Codigo == groupSearch.Codigo)
                    {
                        ret = group;
                        break;
                    }
                    else
                    {
                        // A non-null result from a subtree stops the loop. A null result lets the
                        // next sibling be tried.
                        if (group.ChildGroups != null && group.ChildGroups.Count > 0)
                            ret = FindGroupOnGlobalList(groupSearch, group.ChildGroups);

                        if (ret != null)
                            break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Searches one level at a time: the whole level is checked with Find, and only then does
        /// it descend into each group's children in order. A match higher in the tree wins over a
        /// deeper one with the same code.
        /// </summary>
        private Grupo GetGlobalGroup(List<Grupo> groups, int idGroup)
        {
            Grupo grupo = null;
            if (groups != null)
            {
                grupo = groups.Find(delegate(Grupo localGrupo)
                {
                    return localGrupo.Codigo == idGroup;
                });

                if (grupo == null)
                {
                    foreach (Grupo group in groups)
                    {
                        if (group.ChildGroups != null && group.ChildGroups.Count > 0)
                            grupo = GetGlobalGroup(group.ChildGroups, idGroup);

                        if (grupo != null)
                            break;
                    }

                }
            }

            return grupo;
        }

        /// <summary>
        /// Keeps the read-only bar and the slider showing the same percentage. value must lie
        /// within both controls' ranges, since setting a TrackBar Value outside Minimum..Maximum
        /// throws.
        /// </summary>
        private void UpdateProgressPercentBar(int value)
        {
            this.easyTaskControlProgressBar1.Value = value;
            this.trackBarPercentConclusion.Value = value;
        }

        private void ShowSlidePercent(bool status)
        {
            this.trackBarPercentConclusion.Visible = status;
        }

        /// <summary>
        /// int.MinValue in a numeric field means it is empty. Realized hours are capped at the
        /// forecast, and the slider is then set to the percentage done using integer division.
        /// </summary>
        private void ValidaHorasRealizadas()
        {
            if ((this.txtPrevisaoHoras.ValueNumeric != int.MinValue) &&                 // Certifica de que possui valor este campo (Prev. Horas)
                (this.txtPrevisaoHoras.ValueNumeric > 0) &&                             // Certifica de que o conteúdo dese campo é um número válido
                (this.txtHorasRealizadas.ValueNumeric != int.MinValue) &&               // Certifica de que possui valor este campo (Hrs. Realizadas)
                ((this.txtHorasRealizadas.ValueNumeric > this.txtPrevisaoHoras.ValueNumeric)))
                    txtHorasRealizadas.ValueNumeric = txtPrevisaoHoras.ValueNumeric;


            // For example, a forecast of 8 with 6 realized gives 600 / 8 = 75. A realized value of
            // 10 is first capped to 8, giving 100. A forecast of 0 or empty skips this, which
            // avoids dividing by zero.
            if (this.txtPrevisaoHoras.ValueNumeric != int.MinValue &&
                this.txtPrevisaoHoras.ValueNumeric > 0)
                trackBarPercentConclusion.Value = (txtHorasRealizadas.ValueNumeric * 100) / txtPrevisaoHoras.ValueNumeric;
        }

        /// <summary>
        /// Seleciona uma task para exibir na treeview.
        /// </summary>
        /// <param name="id">Id da task que será selecionada.</param>
        private void SelectTaskFromRelatedTasks(int id)
        {
            // Nodes.Find with true matches Name at any depth. Group and task nodes can share a
            // numeric Name, so only Tag "2" nodes are accepted, and the last match found stays
            // selected.
            TreeNode[] nodes = tvTasks.Nodes.Find(id.ToString(), true);
            if (nodes != null && nodes.Length > 0)
            {
                foreach(TreeNode node in nodes)
                {
                    if (node.Name == id.ToString() && node.Tag.ToString() == "2")
                    {
                        this.tvTasks.SelectedNode = node;
                        // Switches to the first tab so the selected task is visible.
                        this.tabControl1.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a formatted RichTextBox for the selected task through the process layer. It
        /// passes the RTF text and a localized title to a report window opened as another child of
        /// the same MDI parent. With no selection nothing opens.
        /// </summary>
        public void PrintSelectedTask()
        {
            try
            {
                Task task = ObtemTaskSelecionada();

                if (task != null)
                {
                    EasyTaskControl.Processo.Task tProcessoTask = new EasyTaskControl.Processo.Task();
                    RichTextBox textBox = tProcessoTask.ObtemRtfObjectFormatedFromTask(task);
                    frmReportTasksRTF f = new frmReportTasksRTF(textBox.Rtf, this.GetPrintTaskTitle());
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao iniciar a tela de impressão de uma task.",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "PrintSelectedTask()",
                                                 "Executa: Inicia a abertura da tela para impressão de uma task individualmente.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the print window title in the current language, and an empty string for any
        /// language not listed.
        /// </summary>
        private string GetPrintTaskTitle()
        {
            string retorno = string.Empty;
            switch (Program.configuracoes.currentLanguage)
            {
                case EasyTaskControl.Entidade.Comum.Translating.Languages.English:
                    retorno = "Print Task";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese:
                    retorno = "Imprimir Task";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish:
                    retorno = "Imprimir Tarea";
                    break;
            }
            return retorno;
        }



        /// <summary>
        /// With no selected task nothing is stored and the previous clipboard action is kept.
        /// </summary>
        public void CopyTask()
        {
            SetClipBoardTask(ObtemTaskSelecionada(), ClipBoardAction.Copy);
        }

        /// <summary>
        /// The node is only grayed to mark a pending move. The task stays in its group until
        /// PasteTask saves the new group.
        /// </summary>
        public void CutTask()
        {
            SetClipBoardTask(ObtemTaskSelecionada(), ClipBoardAction.Cut);

            if (tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "2")
                tvTasks.SelectedNode.ForeColor = Color.Gray;
        }

        private void SetClipBoardTask(Task task, ClipBoardAction action)
        {
            try
            {
                if (task != null)
                {
                    // The task object is stored under a format named after the Task type's full
                    // name, and PasteTask reads it back under the same name.
                    Clipboard.SetData(typeof(Task).ToString(), task);
                    // Recorded only after SetData returns, so an exception from the clipboard
                    // leaves the previous action in place.
                    typeClipBoardAction = action;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao definir uma task copiada/recortada ao clipboard",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "SetClipBoardTask()",
                                                 "Executa: Coloca uma task recortada ou copiada no objeto clipboard.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pastes into the group of the current selection. A copy is inserted through
        /// PasteCopyTask, while a cut task is saved with the new group code. The lists are then
        /// reloaded and the pasted task reselected. Each paste clears the action, so pasting again
        /// needs a new copy or cut.
        /// </summary>
        public void PasteTask()
        {
            try
            {
                if (typeClipBoardAction == ClipBoardAction.Copy || typeClipBoardAction == ClipBoardAction.Cut)
                {
                    object pastElement = Clipboard.GetData(typeof(Task).ToString());

                    if (pastElement != null)
                    {
                        // int.MinValue stays as the target group when nothing is selected, when a
                        // Tag "0" node is selected, or when a task's parent is a Tag "0" node.
                        int idGroupSelected = int.MinValue;

                        if (tvTasks.SelectedNode != null)
                        {
                            if (tvTasks.SelectedNode.Tag.ToString() != "0")
                            {
                                if (tvTasks.SelectedNode.Tag.ToString() == "1")
                                    idGroupSelected = Convert.ToInt32(tvTasks.SelectedNode.Name);
                                else
                                {
                                    // For a selected task node the target is its parent group,
                                    // taken from the parent's Name.
                                    if (tvTasks.SelectedNode.Parent.Tag.ToString() != "0")
                                        idGroupSelected = Convert.ToInt32(tvTasks.SelectedNode.Parent.Name);
                                }
                            }
                        }

                        EasyTaskControl.Processo.Task tProcessoTask = new EasyTaskControl.Processo.Task();

                        if (typeClipBoardAction == ClipBoardAction.Copy)
                        {
                            ((Task)pastElement).CodigoGrupo = idGroupSelected;
                            tProcessoTask.PasteCopyTask((Task)pastElement);
                            CarregaListasGlobais();
                            CarregaListaTasks();
                            SelectPasteTask((Task)pastElement);
                            SetTaskChanged(false);
                        }
                        else
                        {
                            // A cut pasted into the group it already belongs to saves nothing and
                            // reloads nothing.
                            if (idGroupSelected != ((Task)pastElement).CodigoGrupo)
                            {
                                ((Task)pastElement).CodigoGrupo = idGroupSelected;
                                tProcessoTask.SalvaDadosTask(((Task)pastElement));
                                CarregaListasGlobais();
                                CarregaListaTasks();

                                SelectPasteTask((Task)pastElement);
                                SetTaskChanged(false);
                            }
                        }
                    }
                    //Freed Clip Board of last action
                    typeClipBoardAction = ClipBoardAction.None;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao colar uma task",
                                                 new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "PasteTask()",
                                                 "Cola uma task executada ou por copy ou por cut.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SelectPasteTask(Task pastedTask)
        {
            // Searches only below the first root node and selects the first task node whose Name
            // equals the pasted task's code.
            TreeNode[] nodes = tvTasks.Nodes[0].Nodes.Find(pastedTask.Codigo.ToString(), true);

            if (nodes != null && nodes.Length > 0)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Tag.ToString() == "2")
                    {
                        this.tvTasks.SelectedNode = node;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a task in the flat global list by a code given as text. It returns null when no
        /// task matches, and Convert.ToInt32 throws for text that is not a number.
        /// </summary>
        private Task GetItemNodeFromList(string idNode)
        {
            return listaTasksGlobal.Find(delegate ( Task localTask)
            {
                return (localTask.Codigo == Convert.ToInt32(idNode));
            });
        }

        /// <summary>
        /// A task can have one schedule here. Without one, the quick schedule dialog opens modally.
        /// With one, the user is offered the schedule management window as an MDI child.
        /// </summary>
        public void CreateScheduleTask()
        {
            Task task = ObtemTaskSelecionada();
            if (task != null)
            {
                EasyTaskControl.Processo.Task tTask = new EasyTaskControl.Processo.Task();
                var taskScheduled = tTask.GetTaskScheduled(task.Codigo);

                if (taskScheduled == null)
                {
                    frmQuickSchedule f = new frmQuickSchedule(task);
                    f.ShowDialog();
                }
                else
                {
                    if (MessageBox.Show(Translator.Translate("Msg125", "A Task selecionada já possui um agendamento.\r\nVerifique o Agendamento existente através do Menu Configurações->Agendamentos.\r\n\r\nGostaria de abrir o gerenciamento de Agendamentos agora?"), "Alerta",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        frmAgendarTasks frm = new frmAgendarTasks();
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first task node whose Name equals the task's code. Unlike
        /// SelectTaskFromRelatedTasks, it leaves the current tab unchanged.
        /// </summary>
        internal void SelectTask(Task task)
        {
            TreeNode[] nodes = tvTasks.Nodes.Find(task.Codigo.ToString(), true);
            if (nodes != null && nodes.Length > 0)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Tag.ToString() == "2" && node.Name == task.Codigo.ToString())
                    {
                        this.tvTasks.SelectedNode = node;
                        break;
                    }
                }
            }
        }

        #region Métodos totalizadores
        private void TotalizaTasks()
        {
            int total = ObtemTotalTasks(tvTasks.Nodes[0]);
            string header = "Tasks ";

            // header already ends with a space and " (" adds another, so 5 tasks give "Tasks
            // (5)".
            tvTasks.Nodes[0].Text = header + " (" + total.ToString() + ")";
        }
        /// <summary>
        /// Counts Tag 2 nodes at every depth below node. As a side effect, each group node's text
        /// is rewritten with its own total: the old suffix from the last "(" is cut off and " (n)"
        /// is appended when n is above 0, so "Work (3)" becomes "Work (4)", or "Work" at zero.
        /// </summary>
        private int ObtemTotalTasks(TreeNode node)
        {
            int totalItems = 0;
            foreach (TreeNode subNodeTask in node.Nodes)
            {
                if (Convert.ToInt32(subNodeTask.Tag) == 2)
                    totalItems++;

                if (subNodeTask.Nodes.Count > 0)
                    totalItems += ObtemTotalTasks(subNodeTask);
            }

            if (Convert.ToInt32(node.Tag) == 1)
            {
                string textGroup = node.Text.Substring(0, node.Text.LastIndexOf("(") != -1 ? node.Text.LastIndexOf("(") : node.Text.Length);
                node.Text = textGroup.Trim() + Convert.ToString(totalItems > 0 ? " (" + totalItems.ToString() + ")" : "");
            }

            return totalItems;
        }
        #endregion

        /// <summary>
        /// Recarrega as listas da janela mantendo as seleções e publica os shortcuts.
        /// </summary>
        public override void UpdateWindow()
        {
            // localUpdate set to false makes the next call skip the reload once. The flag is set
            // back to true below, so later calls reload again.
            if (localUpdate)
            {
                // Antes de carregar a nova lista de status eu gurado o valor do que está selec,
                // depois eu recarrego a nova lista de status e seleciona o mesmo que est]avá anteriormete selecionado.
                int selectedIndex = this.cmbStatus.SelectedIndex;
                this.CarregaListaStatus();
                this.cmbStatus.SelectedIndex = selectedIndex;
                selectedIndex = this.cmbPrioridade.SelectedIndex;
                this.CarregaListaPrioridades();
                this.cmbPrioridade.SelectedIndex = selectedIndex;
                
                SetTaskChanged(false);

                // shouldSort is held false while the two sort combos are refilled and their
                // indexes restored, and is set true again afterwards.
                shouldSort = false;

                selectedIndex = this.cmbOrdenacao.SelectedIndex;
                this.CarregaListaTiposOrdenacao();
                this.cmbOrdenacao.SelectedIndex = selectedIndex;

                selectedIndex = this.cmbSentidoOrdenacao.SelectedIndex;
                this.CarregaListaSentidoOrdenacao();
                this.cmbSentidoOrdenacao.SelectedIndex = selectedIndex;

                shouldSort = true;

                // Both dependency combo indexes are saved before CarregaListasDependencias refills
                // them and restored afterwards.
                int idxSelectedDependeAlgum = this.cmbDependeAlguem.SelectedIndex;
                int idxSelectedAlguemDepende = this.cmbAlguemDepende.SelectedIndex;
                
                this.CarregaListasDependencias();
                
                this.cmbDependeAlguem.SelectedIndex = idxSelectedDependeAlgum;
                this.cmbAlguemDepende.SelectedIndex = idxSelectedAlguemDepende;

                SetTaskChanged(false);

                // The tree totals are recomputed last, after all lists have been reloaded.
                TotalizaTasks();
                
            }
            localUpdate = true;
            this.PublishShortCuts();
        }

        /// <summary>
        /// Subscribes this window's handlers to the main window's toolbar events. MdiParent must be
        /// a frmMainWindow, or the cast fails. Each call adds another subscription, so calling it
        /// twice makes a handler run twice.
        /// </summary>
        public override void RegisterToolEvents()
        {
            ((frmMainWindow)this.MdiParent).toolNewItemEvent += new EasyTaskControl.frmMainWindow.ToolNewItemDelegate(this.StartCreateNewTask);
            ((frmMainWindow)this.MdiParent).toolSaveItemEvent += new EasyTaskControl.frmMainWindow.ToolSaveItemDelegate(this.SalvaDadosTaskWrap);
            ((frmMainWindow)this.MdiParent).toolOpenItemEvent += new EasyTaskControl.frmMainWindow.ToolOpenItemDelegate(this.AbrirTask);
            ((frmMainWindow)this.MdiParent).toolCutItemEvent += new EasyTaskControl.frmMainWindow.ToolCutItemDelegate(this.CutTask);
            ((frmMainWindow)this.MdiParent).toolCopyItemEvent += new EasyTaskControl.frmMainWindow.ToolCopyItemDelegate(this.CopyTask);
            ((frmMainWindow)this.MdiParent).toolPasteItemEvent += new EasyTaskControl.frmMainWindow.ToolPasteItemDelegate(this.PasteTask);
            ((frmMainWindow)this.MdiParent).toolPrintItemEvent += new EasyTaskControl.frmMainWindow.ToolPrintItemDelegate(this.PrintSelectedTask);
        }


        /// <summary>
        /// Faz o clean up para os objetos existentes na janela
        /// </summary>
        /// <param name="disposing">Caso seja true realiza o clean up dos objetos</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created objects and is disposed only on explicit disposal,
            // before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
