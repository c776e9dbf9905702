/*
 * Code-behind for the task screen. It handles the edit-field events, which flag the current task
 * as changed, and opens the report and tool windows as children of the same MDI parent. It also
 * handles drag and drop on the task tree, where groups, tasks and dropped .xml files are moved or
 * imported and the tree is then reloaded and reselected. The rest clears and validates the edit
 * form, creates groups from a prompt or a template, and marks the selected task pending or solved.
 * Most of this works through the shared fields taskEdicao, localUpdate and
 * ableToLoadTaskInformation, and through the reload sequence CarregaListasGlobais then
 * CarregaListaTasks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;
using static EasyTaskControl.ExceptionControl.SystemException;
using EasyTaskControl.ExceptionControl.Entity;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace EasyTaskControl
{
	public partial class frmTasks : frmBase
	{
        private void cmbStatus_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Any change to the status combo marks the task as having unsaved edits;
            // LimpaFormulario resets the flag afterwards because its own resets fire this handler
            // too.
            SetTaskChanged(true);
        }

        private void cmbDependeAlguem_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetTaskChanged(true);
        }

        private void cmbAlguemDepende_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetTaskChanged(true);
        }

        private void ckShowSolvedTasks_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // shouldLoad keeps the reload from running while the checkbox is changed by code; the
            // global lists are rebuilt before the tree, which reads from them.
            if (shouldLoad)
            {
                CarregaListasGlobais();
                CarregaListaTasks();
            }
        }

        private void ckBlankGroups_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Only the children of the first root node are processed, so the root itself is never
            // hidden.
            FuncoesComum.ShowBlankGroups(tvTasks.Nodes[0].Nodes, ckBlankGroups.Checked, tvTasks);
        }

		#region Functions

			#region telaTasks

            private void frmTasks_KeyDown(object sender, KeyEventArgs e)
            {
                // All keyboard shortcuts of the form go through TratamentoComandosForm.
                TratamentoComandosForm(e);
            }

            private void telaPesquisa_FormClosed(object sender, FormClosedEventArgs e)
            {
                // Drops the reference to the closed search window so no code keeps using a
                // disposed form.
                telaPesquisa = null;
            }

            private void TaskRelacionadasChange()
            {
                // Copies the related-task list held by the control into the task being edited;
                // when no task is being edited, the change is ignored.
                if (taskEdicao != null)
                    taskEdicao.TasksRelacionadas = ucTasksRelacionadas1.Task.TasksRelacionadas;
            }

            private void TaskAnexosChange()
            {
                if (taskEdicao != null)
                {
                    // Attachments are read again through the process layer, not taken from the
                    // attachment control, so taskEdicao reflects what is stored.
                    EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();
                    taskEdicao.Anexos = task.ListaAnexosTasks(taskEdicao);
                }
            }

            #endregion

			#region easyTaskControlProgressBar1

			private void easyTaskControlProgressBar1_Click(object sender, EventArgs e)
			{
				// Clicking the bar toggles the slider, so one click shows it and the next hides
				// it.
				ShowSlidePercent(!trackBarPercentConclusion.Visible);
			}

			#endregion

			#region trackBarPercentConclusion

			private void trackBarPercentConclusion_MouseLeave(object sender, EventArgs e)
			{
				// The slider hides as soon as the mouse leaves it, so it works as a pop-up editor
				// for the bar.
				ShowSlidePercent(false);
			}

			private void trackBarPercentConclusion_ValueChanged(object sender, EventArgs e)
			{
				// Keeps the read-only bar in step with the slider before marking the task as
				// changed.
				UpdateProgressPercentBar(trackBarPercentConclusion.Value);
				SetTaskChanged(true);
			}

			#endregion

			#region Effort
                private void ucEffort1_EventActionPercent(DateTime timeDeduce, int days, int hoursDay, EasyTaskControl.Entidade.Effort.TypeAction type)
                {
                    EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();
                    // DeduceHoursRealized returns the adjusted task, which replaces taskEdicao;
                    // the hours display is then reloaded from that returned object.
                    taskEdicao = task.DeduceHoursRealized(timeDeduce, days, hoursDay, taskEdicao, type);
                    CarregaHorasRealizadasTask(taskEdicao);
                }

			    private void ucEffort1_ReloadTaskDataDelegate(EasyTaskControl.Entidade.Task task)
			    {
				    // Only the effort list is taken from the control's task; the other fields of
				    // taskEdicao are left as they are.
				    taskEdicao.Efforts = task.Efforts;
			    }
			#endregion

			#region txtHorasRealizadas

			private void txtHorasRealizadas_TextLeave(object sender, EventArgs e)
			{
				// Hours are checked when the field loses focus, and ValidaForm calls the same
				// check again before saving.
				ValidaHorasRealizadas();
			}

			#endregion

			#region FuncoesComunsForm

			#region Translated

            public void AbreRelatorioTasksPendentes()
            {
                // Languages not listed in the switch leave the title empty, and the report window
                // still opens.
                string title = string.Empty;
                switch (Program.configuracoes.currentLanguage)
                {
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.English):
                        title = "Pending Tasks Report";
                        break;
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese):
                        title = "Relatório de Tasks Pendentes";
                        break;
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish):
                        title = "Informe de Tareas Pendientes";
                        break;
                }
                // The report type enum, not the title, chooses which data the filter window
                // reports on.
                frmReportFilter frmReportFilter = new frmReportFilter(title, frmReportFilter.ReportTye.Pending);
                // Giving the report the same MdiParent makes it a sibling of this window inside
                // the main window, not a child of the task screen.
                frmReportFilter.MdiParent = this.MdiParent;
                frmReportFilter.Show();
            }

            public void AbreRelatorioTasksResolvidas()
            {
                string title = string.Empty;
                switch (Program.configuracoes.currentLanguage)
                {
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.English):
                        title = "Solved Tasks Report";
                        break;
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese):
                        title = "Relatório de Tasks Resolvidas";
                        break;
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish):
                        title = "Informe de Determinada Tarea";
                        break;
                }
                frmReportFilter frmReportFilter = new frmReportFilter(title, frmReportFilter.ReportTye.Solved);
                frmReportFilter.MdiParent = this.MdiParent;
                frmReportFilter.Show();
            }

            public void AbreRelatorioTasksAtrasadas()
            {
                string title = string.Empty;
                switch (Program.configuracoes.currentLanguage)
                {
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.English):
                        title = "Overdue Tasks Report";
                        break;
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese):
                        title = "Relatório de Tasks Atrasadas";
                        break;
                    case (EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish):
                        title = "Informe de Tareas Tardías";
                        break;
                }
                frmReportFilter frmReportFilter = new frmReportFilter(title, frmReportFilter.ReportTye.Overdue);
                frmReportFilter.MdiParent = this.MdiParent;
                frmReportFilter.Show();
            }

    	    #endregion
        
        #region Not traslated

            public void AbreTelaContasEmail()
            {
                frmContasEmail frmContasEmail = new frmContasEmail();
                frmContasEmail.MdiParent = this.MdiParent;
                frmContasEmail.Show();
            }

            public void AbreTelaReportTask()
            {
                frmReportarTask frmReportarTask = new frmReportarTask();
                frmReportarTask.MdiParent = this.MdiParent;
                frmReportarTask.Show();
            }

            public void AbreTelaAgendarTasks()
            {
                frmAgendarTasks frmAgendarTasks = new frmAgendarTasks();
                frmAgendarTasks.MdiParent = this.MdiParent;
                frmAgendarTasks.Show();
            }

            public void AbreTelaConfiguracoes()
            {
                frmConfiguracoes frmConfiguracoes = new frmConfiguracoes();
                frmConfiguracoes.MdiParent = this.MdiParent;
                frmConfiguracoes.Show();
            }

            public void AbreTelaSobre()
            {
                frmSobre frmSobre = new frmSobre();
                frmSobre.MdiParent = this.MdiParent;
                frmSobre.Show();
            }

            public void AbreTelaExportacaoTasks()
            {
                // Export needs a task loaded in the editor; with none, only a warning is shown.
                if (taskEdicao != null)
                {
                    frmExportTask frmExport = new frmExportTask(taskEdicao);
                    frmExport.MdiParent = this.MdiParent;
                    frmExport.Show();
                }
                else
                {
                    MessageBox.Show(Translator.Translate("Msg77", "Selecione uma Task para exportar!"), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            public void AbreTelaDicas()
            {
                frmDicas frmDicas = new frmDicas();
                frmDicas.MdiParent = this.MdiParent;
                frmDicas.Show();
            }

            public void AbreTelaTasksReportadas()
            {
                frmTasksReportadas frmTasksReportadas = new frmTasksReportadas();
                frmTasksReportadas.MdiParent = this.MdiParent;
                frmTasksReportadas.Show();
            }

            public void AbreTelaAtalhos()
            {
                frmShortCuts frmShortCuts = new frmShortCuts();
                frmShortCuts.MdiParent = this.MdiParent;
                frmShortCuts.Show();
            }

            public void AbreTelaTemplateGrupos()
            {
                frmGroupTemplate frmGroupTemplate = new frmGroupTemplate();
                frmGroupTemplate.MdiParent = this.MdiParent;
                frmGroupTemplate.Show();
            }

        #endregion

			private void OrdenaTasks()
			{
				try
				{
					// The combo indexes are cast straight to the enums, so the item order in each
					// combo must match the enum order; sorting works on listaGruposGlobal in
					// memory.
					FuncoesComum.SortFullTasks(listaGruposGlobal, (EasyTaskControl.Entidade.TipoOrdenacaoTasks)cmbOrdenacao.SelectedIndex, (EasyTaskControl.Entidade.SentidoOrdenacao)cmbSentidoOrdenacao.SelectedIndex);
				}
				catch (Exception ex)
				{
					// Sort errors are logged with low criticality and shown to the user; the form
					// stays open.
					ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao ordenar todas tasks", new EntWindow("frmTasks", "OrdenaTasks()", "Executa: Ordenação de Todas as tasks na lista global de tasks em memória"), Criticality.Low));
					MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + System.Environment.NewLine + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			#region Drag And Drop

			/// <summary>
			/// Handles drops on the task tree. Node Tag "1" is a group, whose Name is the group
			/// code, and Tag "2" is a task, whose Name is the task code. The node named
			/// ndPendentes, and a Tag "0" node when it is the parent target, stand for no group,
			/// stored as int.MinValue. Tree nodes move groups or tasks, and file drops import .xml
			/// tasks.
			/// </summary>
			private void DragAndDropTreeViewNode(object sender, DragEventArgs e)
			{
				try
				{
                    // The change flag is cleared first, because the reloads below replace the
                    // edited task.
                    this.SetTaskChanged(false);
					TreeNode newnode = null;
					this.Cursor = Cursors.WaitCursor;
					if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
					{
						// Drop coordinates come in screen space and must be turned into tree
						// client coordinates before GetNodeAt.
						Point point2 = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
						TreeNode nodeAt = ((TreeView)sender).GetNodeAt(point2);
						// Dropping onto empty space finds no node, so nothing happens.
						if (nodeAt != null)
						{
							EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();
							newnode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
							if (newnode.Tag.ToString() == "1")
							{
								// Group and task codes can share the same Name, so an equal Name
								// only counts as "dropped on itself" when the target is also a
								// group; dropping onto any task node is always allowed through.
								if ((newnode.Name != nodeAt.Name) || nodeAt.Tag.ToString() == "2")
								{
									EasyTaskControl.Entidade.Grupo grupo = new EasyTaskControl.Entidade.Grupo(Convert.ToInt32(newnode.Name), newnode.Text);
									// For a task target, the destination is the group that task
									// belongs to; for ndPendentes, it is int.MinValue, meaning no
									// group.
									int codigoDestino = nodeAt.Tag.ToString() == "2" ? task.ObtemTaskGrupo(Convert.ToInt32(nodeAt.Name)) : (nodeAt.Name != "ndPendentes" ? Convert.ToInt32(nodeAt.Name) : int.MinValue);
									// Rejects a move that would put a group under one of its own
									// descendants, which would create a cycle in the group tree.
									if (this.ValidaGrupoFilhos(grupo.Codigo, codigoDestino))
									{
										if (nodeAt.Tag.ToString() == "1")
										{
											grupo.CodigoPai = nodeAt.Name != "ndPendentes" ? Convert.ToInt32(nodeAt.Name) : int.MinValue;
										}
										else if (nodeAt.Tag.ToString() == "2")
										{
											int codigoTask = Convert.ToInt32(nodeAt.Name);
											EasyTaskControl.Entidade.Task task3 = task.ObtemTask(codigoTask);
                                            // Dropping a group on a task makes it a subgroup of
                                            // that task's group.
                                            grupo.CodigoPai = task3.CodigoGrupo;
										}
										else if (nodeAt.Tag.ToString() == "0")
										{
											grupo.CodigoPai = int.MinValue;
										}
                                        // Lets the tree reload below load task details again for
                                        // the node that gets selected.
                                        this.ableToLoadTaskInformation = true;
										// Prevents a group from becoming its own parent. For
										// example, group 5 dropped on a task inside group 5 gives
										// CodigoPai 5, so nothing is saved.
										if (grupo.Codigo != grupo.CodigoPai)
										{
											// SalvaNovoGrupo is also used here to store the moved
											// group with its new parent; then the group lists,
											// global lists and tree are reloaded in that order,
											// and the dragged node is reselected.
											task.SalvaNovoGrupo(grupo);
											this.CarregaListaGrupos();
											this.CarregaListasGlobais();
                                            this.CarregaListaTasks();
                                            this.RefreshListaTasksDragDrop(newnode, grupo.CodigoPai);
										}
									}
									else
									{
										MessageBox.Show(Translator.Translate("Msg36", "O grupo não pode ser colocado em um subgrupo"), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									}
								}
							}
							else if (newnode.Tag.ToString() == "2")
							{
								int codigoTask = Convert.ToInt32(newnode.Name);
								EasyTaskControl.Entidade.Task task4 = new EasyTaskControl.Entidade.Task();
								task4.Codigo = codigoTask;
								// The task's current group is read from storage, not from the
								// tree, to compare it with the destination.
								task4.CodigoGrupo = task.ObtemTaskGrupo(task4.Codigo);
								int destinaCodeGroup = int.MinValue;
								// A group node or the root node gives the destination directly;
								// ndPendentes becomes int.MinValue.
								if ((nodeAt.Tag.ToString() == "1") || (nodeAt.Tag.ToString() == "0"))
								{
									destinaCodeGroup = nodeAt.Name != "ndPendentes" ? Convert.ToInt32(nodeAt.Name) : int.MinValue;
								}
								else if (nodeAt.Tag.ToString() == "2")
								{
									int codigoTaskDestino = Convert.ToInt32(nodeAt.Name);
									destinaCodeGroup = task.ObtemTaskGrupo(codigoTaskDestino);
								}
								// Dropping a task into the group it is already in skips the save
								// and the reload.
								if (task4.CodigoGrupo != destinaCodeGroup)
								{
                                    this.ableToLoadTaskInformation = true;
									task4.CodigoGrupo = destinaCodeGroup;
									task.UpdateTaskGroup(task4);
									this.CarregaListasGlobais();
									this.CarregaListaTasks();
                                    this.RefreshListaTasksDragDrop(newnode, task4.CodigoGrupo);
								}
							}
						}
					}
					else if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
					{
                        // Several files may be dropped at once; each is handled in order.
                        string[] filesName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                        if (filesName != null && filesName.Length > 0)
                        {
                            EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();
                            Point point2 = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
                            TreeNode nodeAt = ((TreeView)sender).GetNodeAt(point2);
                            // Stays int.MinValue when the drop misses a node or hits the root, so
                            // imported tasks get no group.
                            int groupCode = int.MinValue;
                            if (nodeAt != null)
                            {
                                if (nodeAt.Tag.ToString() == "1")
                                {
                                    groupCode = nodeAt.Name != "ndPendentes" ? Convert.ToInt32(nodeAt.Name) : int.MinValue;
                                }
                                else if (nodeAt.Tag.ToString() == "2")
                                {
                                    int code = Convert.ToInt32(nodeAt.Name);
                                    EasyTaskControl.Entidade.Task taskDestino02 = task.ObtemTask(code);
                                    groupCode = taskDestino02.CodigoGrupo;
                                }
                            }
                            EasyTaskControl.Entidade.Grupo grupo = null;
                            // grupo stays null when no group was resolved, and ReceiveOpenTask is
                            // then called with null.
                            if (groupCode != int.MinValue)
                                grupo = task.ObtemGrupo(groupCode);
                            // Set once any file is imported, so the lists are reloaded even if a
                            // later file stops the loop.
                            bool reload = false;
                            ((frmMainWindow)MdiParent).SetProgressBarMaxValue(filesName.Length);
                            ((frmMainWindow)MdiParent).SetProgressBarIncrement(0);
                            foreach (string fileName in filesName)
                            {
                                ((frmMainWindow)MdiParent).SetProgressBarIncrement();
                                // Only the extension is checked; content is handled by
                                // ReceiveOpenTask.
                                if (System.IO.Path.GetExtension(fileName).ToLower() == ".xml")
                                {
                                    ReceiveOpenTask(fileName, grupo, false);
                                    reload = true;
                                }
                                else
                                {
                                    MessageBox.Show(Translator.Translate("Msg96", "Formato de task inválido. Verifique o arquivo e tente novamente pois pode estar corrompido ou não ser uma task válida."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    ((frmMainWindow)MdiParent).SetProgressBarIncrement(0);
                                    // The first file that is not .xml stops the import; files
                                    // before it remain imported and files after it are skipped.
                                    break;
                                }
                            }
                            ((frmMainWindow)MdiParent).SetProgressBarIncrement(0);
                            this.ableToLoadTaskInformation = true;
                            if (reload)
                            {
                                this.CarregaListasGlobais();
                                this.CarregaListaTasks();
                            }
                        }
					}
					// The cursor is reset on the normal path and again in the catch block, so it
					// never stays as the wait cursor.
					this.Cursor = Cursors.Default;
				}
				catch (Exception ex)
				{
					// Any error in moving or importing is logged as low criticality and shown;
					// partial changes made before the error are not undone.
					ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao mover uma task ou grupo.", new EntWindow("frmTasks", "DragAndDropTreeViewNode()", "Executa: Drag and Drop de uma task ou grupo."), Criticality.Low));
					MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + System.Environment.NewLine + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Cursor = Cursors.Default;
				}
			}


            /// <summary>
            /// Runs after a drag-and-drop save. localUpdate is false while other registered windows
            /// are updated and totals are recalculated, and true again before the blank-group
            /// filter is reapplied and the change flag cleared.
            /// </summary>
            private void RefreshListaTasksDragDrop(TreeNode newnode, int idChange)
            {
                this.localUpdate = false;
                Program.UpdateRegisteredWindows();
                this.TotalizaTasks();
                this.ableToLoadTaskInformation = true;
                if (newnode != null)
                {
                    // Find searches the whole tree by Name; the Tag is compared too because a
                    // group and a task can share the same numeric Name.
                    TreeNode[] nodes = tvTasks.Nodes.Find(newnode.Name, true);
                    foreach (TreeNode newNode1 in nodes)
                    {
                        if (newNode1.Tag.ToString() == newnode.Tag.ToString())
                        {
                            // Selecting the moved node again, after the tree was rebuilt, keeps it
                            // in view.
                            this.tvTasks.SelectedNode = newNode1;
                            break;
                        }
                    }
                }
                this.localUpdate = true;
                // The blank-group filter is reapplied because the reload may show groups that the
                // checkbox hides.
                FuncoesComum.ShowBlankGroups(this.tvTasks.Nodes[0].Nodes, this.ckBlankGroups.Checked, this.tvTasks);
                this.SetTaskChanged(false);
            }

			/// <summary>
			/// Walks the group's descendants depth first and returns false as soon as one has the
			/// code codigoDestino. For example, with 5 → 8 → 12 and codigoDestino 12: 8 differs,
			/// recursion into 8 finds 12, and false goes up. A group with no children, or a null
			/// list, gives true.
			/// </summary>
			private bool ValidaGrupoFilhos(int codioGrupo, int codigoDestino)
			{
				bool retorno = true;
				Processo.Task task = new Processo.Task();
				List<EasyTaskControl.Entidade.Grupo> lista = task.ObtemGruposFilhos(codioGrupo);
				if ((lista != null) && (lista.Count > 0))
				{
					foreach (EasyTaskControl.Entidade.Grupo grupo in lista)
					{
						if (grupo.Codigo == codigoDestino)
						{
							retorno = false;
							break;
						}
						else
						{
							retorno = ValidaGrupoFilhos(grupo.Codigo, codigoDestino);
							// Stops at the first false found deeper down, so a later sibling
							// cannot turn it back into true.
							if (!retorno)
							{
								break;
							}
						}
					}
				}
				return retorno;
			}

			#endregion

			#region tvTasks

            /// <summary>
            /// ExpandAll opens the selected node and every descendant; with no selection, nothing
            /// happens.
            /// </summary>
            private void ExpandirTodaTreeView(TreeView tv)
            {
                if (tv.SelectedNode != null)
                    tv.SelectedNode.ExpandAll();
            }

            private void RecolherTodaTreeView(TreeView tv)
            {
                // Collapse(false) also collapses the child nodes, so the whole subtree is closed.
                if (tv.SelectedNode != null)
                    tv.SelectedNode.Collapse(false);
            }

			#endregion

	        #endregion
        
        #region Formulario

            #region Limpa o Formulario
            private void LimpaFormulario()
            {
                try
                {
                    // Clearing taskEdicao first means the handlers fired by the resets below see
                    // no task being edited.
                    taskEdicao = null;
                    txtNome.Text = string.Empty;
                    txtPrevisaoHoras.Text = string.Empty;
                    txtHorasRealizadas.Text = string.Empty;
                    easyTaskControlProgressBar1.Value = 0;
                    trackBarPercentConclusion.Value = 0;
                    txtNome.BackColor = Color.White;
                    // Status goes to the second item, not the first, and stays disabled until a
                    // task is loaded.
                    cmbStatus.SelectedIndex = cmbStatus.Items.Count > 0 ? 1 : -1;
                    cmbStatus.Enabled = false;
                    cmbPrioridade.SelectedIndex = cmbPrioridade.Items.Count > 0 ? 0 : -1;
                    // Assumes tvListaGrupos has at least one node; the first one is the default
                    // group shown in txtListGrupo.
                    tvListaGrupos.SelectedNode = tvListaGrupos.Nodes[0];
                    txtListGrupo.Text = tvListaGrupos.SelectedNode.Text;
                    txtDataFim.Text = string.Empty;
                    txtDataInicio.Text = string.Empty;
                    ucEditorTexto1.txtDescricao.Rtf = string.Empty;
                    ucEditorTexto2.txtDescricao.Rtf = string.Empty;
                    // Removes the highlight that ValidaForm puts on required fields.
                    DefineCorCamposObrigatorios(false);
                    cmbDependeAlguem.SelectedIndex = cmbDependeAlguem.Items.Count > 0 ? 0 : -1;
                    cmbAlguemDepende.SelectedIndex = cmbAlguemDepende.Items.Count > 0 ? 0 : -1;
                    ucArquivosAnexos1.CleanForm();
                    ucTasksRelacionadas1.CleanForm();
                    ucEditorTexto1.CleanForm();
                    ucEditorTexto2.CleanForm();
                    ucEffort1.ClearControl();
                    trackBarPercentConclusion.Visible = false;
                    // The resets above fire the change handlers, which set the flag to true, so it
                    // is cleared last.
                    SetTaskChanged(false);
                }
                catch (Exception ex)
                {
                    EasyTaskControl.ExceptionControl.ExceptionHandler.HandleException(new EasyTaskControl.ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao limpar o formulário", new EntWindow("frmTasks", "LimpaFormulario()", "Executa: Limpeza do formulário de dados da task."), Criticality.Low));
                    MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + System.Environment.NewLine + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion

            #region Valida o Formulario
            /// <summary>
            /// Dates are checked first. Hours are always checked, but that result is not part of
            /// the return value. The required-field check only runs when the dates are valid, so at
            /// most one of the two messages appears.
            /// </summary>
            private bool ValidaForm()
            {
                bool flag = true;
                flag = this.ValidarDatas();
                this.ValidaHorasRealizadas();
                if (flag)
                {
                    // DateTime.MinValue is how an empty date field reads, so either date left
                    // blank fails the check.
                    if ((this.txtNome.Text.Trim() == string.Empty) || (this.txtDataInicio.Value == DateTime.MinValue) || (this.txtDataFim.Value == DateTime.MinValue))
                    {
                        flag = false;
                        MessageBox.Show(Translator.Translate("Msg44", "Informe os campos obrigatórios."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        DefineCorCamposObrigatorios(true);
                        this.txtNome.Focus();
                        this.txtNome.SelectAll();
                    }
                }
                return flag;
            }
            #endregion

            #region Valida Datas Fim da Task
            /// <summary>
            /// An empty date on either side passes. Only the date parts are compared, so a start at
            /// 18:00 and an end at 08:00 on the same day are accepted.
            /// </summary>
            private bool ValidarDatas()
            {
                bool retorno = true;
                if ((txtDataFim.Value != DateTime.MinValue) && (txtDataInicio.Value != DateTime.MinValue))
                {
                    if (txtDataInicio.Value.Date > txtDataFim.Value.Date)
                    {
                        MessageBox.Show(Translator.Translate("Msg37", "A Data de Início não pode ser maior que a Data Fim"), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        retorno = false;
                    }
                }
                return retorno;
            }
            #endregion

            #region Ajusta a cor dos campos obrigatorios
            private void DefineCorCamposObrigatorios(bool status)
            {
                // Bisque marks required fields after a failed validation, and white restores them.
                txtNome.BackColor = status ? Color.Bisque : Color.White;
                txtDataFim.BackColor = status ? Color.Bisque : Color.White;
                txtDataInicio.BackColor = status ? Color.Bisque : Color.White;
            }
        #endregion
        #endregion

			#region Functions Grupo

			#region Cadastra Novo Grupo

			//Insere um novo Grupo na lista de grupos
			private void CadastraNovoGrupo()
			{
				try
				{
					// InputBox returns an empty string when the user cancels, which the blank
					// check below treats as doing nothing.
					String grupo = Interaction.InputBox(Processo.Translator.Translate("Msg70", "Informe o nome do novo Grupo"), Processo.Translator.Translate("Msg71", "Novo Grupo"), Processo.Translator.Translate("Msg71", "NovoGrupo"), 100, 100);
					if (grupo.Trim() != string.Empty)
					{
						EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();
						EasyTaskControl.Entidade.Grupo newGrupo = new EasyTaskControl.Entidade.Grupo();
						newGrupo.Descricao = grupo;
						// The new group becomes a child only when a group node is selected; for
						// any other selection, CodigoPai keeps whatever value Grupo starts with.
						if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 1)
							newGrupo.CodigoPai = Convert.ToInt32(tvTasks.SelectedNode.Name);
						task.SalvaNovoGrupo(newGrupo);
						// The group is read back after saving to get its stored code, which
						// SelectNewGroup needs to find the node.
						newGrupo = task.ObtemUltimoGrupo();
						CarregaListaGrupos();
						CarregaListasGlobais();
						CarregaListaTasks();
						Program.UpdateRegisteredWindows();
					    // With empty groups hidden, the new group has no tasks and would not show,
					    // so the user is offered to turn the option on before the selection is
					    // tried.
					    if (!ckBlankGroups.Checked)
					    {
					        if (
					            MessageBox.Show(Processo.Translator.Translate("Msg118",
					                                                          "Você acabou de cadastrar um grupo porém a opção para mostrar grupos vazios está desabilitada.\r\nPara visualizar o novo grupo, é necessário selecionar a opção para mostrar grupos vazios.\r\nDeseja selecionar agora?"),
					                            "Alerta", MessageBoxButtons.YesNo,
					                            MessageBoxIcon.Question) == DialogResult.Yes)
					            ckBlankGroups.Checked = true;
					    }
						// Only selects the node when empty groups are shown; otherwise the new
						// node is hidden and the call does nothing.
						SelectNewGroup(newGrupo);

					}
				}
				catch (Exception ex)
				{
					ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao cadastrar um novo grupo", new EntWindow("frmTasks", "CadastraNovoGrupo()", "Executa: Cadastro de um novo grupo a partir do prompt."), Criticality.Low));
					MessageBox.Show(Translator.Translate("Msg38", "Ocorreu um erro ao tentar cadastrar o novo Grupo. Detalhes: ") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			#endregion

            #region Cadastra Novo grupo do Template

            //Insere um novo Grupo na lista de grupos
            private void CadastraNovoGrupoTemplate()
            {
                try
                {
                    frmGroupTemplateSelect frm = new frmGroupTemplateSelect();
                    // The selection dialog returns its result through its Tag; a null or
                    // non-template Tag means the user picked nothing.
                    frm.ShowDialog(this);
                    if (frm.Tag != null)
                    {
                        EasyTaskControl.Entidade.GrupoTemplate grupoSelecionado = frm.Tag as EasyTaskControl.Entidade.GrupoTemplate;
                        if (grupoSelecionado != null)
                        {
                            EasyTaskControl.Entidade.Grupo newGrupo = new EasyTaskControl.Entidade.Grupo();
                            newGrupo.Descricao = grupoSelecionado.Nome;
                            // The template's tasks travel with the group, so SaveGroupTemplate can
                            // store them together.
                            newGrupo.ListaTasks = grupoSelecionado.Tasks;
                            // With a group selected, the new group goes under it. With a task
                            // selected, it goes under the task's parent group unless that parent
                            // is ndPendentes. In any other case, no parent is set.
                            if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 1)
                                newGrupo.CodigoPai = Convert.ToInt32(tvTasks.SelectedNode.Name);
                            else if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 2 && tvTasks.SelectedNode.Parent.Name != "ndPendentes")
                                newGrupo.CodigoPai = Convert.ToInt32(tvTasks.SelectedNode.Parent.Name);
                            EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();
                            task.SaveGroupTemplate(newGrupo);
                            newGrupo = task.ObtemUltimoGrupo();
                            CarregaListaGrupos();
                            CarregaListasGlobais();
                            CarregaListaTasks();
                            SelectNewGroup(newGrupo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao cadastrar um novo grupo do template.", new EntWindow("frmTasks", "CadastraNovoGrupoTemplate()", "Executa: Criação de um novo grupo a partir de um template"), Criticality.Low));
                    MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + System.Environment.NewLine + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            #endregion

            #region Select New Group

            private void SelectNewGroup(EasyTaskControl.Entidade.Grupo grupo)
            {
                if (ckBlankGroups.Checked)
                {
                    // Searches below the first root node by the code as text; only group nodes
                    // (Tag "1") are accepted, and if several match, the last one wins.
                    TreeNode[] nodes = tvTasks.Nodes[0].Nodes.Find(grupo.Codigo.ToString(), true);
                    foreach (TreeNode node in nodes)
                    {
                        if (node.Tag.ToString() == "1")
                            this.tvTasks.SelectedNode = node;
                    }
                }
            }

        #endregion

			#endregion

			#region Functions Sobre a Task a Revisar
			public void DefinirTaskSelecionadaComoPendente()
			{
				try
				{
					// Nothing happens when no task is selected.
					EasyTaskControl.Entidade.Task task = ObtemTaskSelecionada();
					if (task != null)
					{
						task.Status = EasyTaskControl.Entidade.EnumStatus.Pendente;
                        // The percentage is worked out from the hours in taskEdicao. For example,
                        // 6 realized of 8 predicted gives 600 / 8 = 75. Math.Round on a decimal
                        // rounds halves to even, so 5 of 8 (62.5) becomes 62. Zero predicted hours
                        // gives 0, which avoids dividing by zero.
                        if (task.PrevisaoHoras > 0)
                            task.PercentualRealizado = Convert.ToInt32(System.Math.Round((Convert.ToDecimal((taskEdicao.HorasRealizadas * 100.0)) / Convert.ToDecimal(taskEdicao.PrevisaoHoras))));
                        else
                            task.PercentualRealizado = 0;
						EasyTaskControl.Processo.Task taskbd = new EasyTaskControl.Processo.Task();
						// The task is saved, the in-memory global list is updated, and then the
						// tree icon and form are refreshed, so all three show the same state.
						taskbd.SalvaDadosTask(task);
						this.UpdateTaskOnGlobalList(task);
						FuncoesComum.SetNodeIcon(task, tvTasks.SelectedNode, true);
						CarregaDadosTaskFormulario(task);
                        FuncoesComum.ShowBlankGroups(tvTasks.Nodes[0].Nodes, ckBlankGroups.Checked, tvTasks);
						Program.UpdateRegisteredWindows();
						((frmMainWindow)this.MdiParent).TrataEnableMenu();
                        SetTaskChanged(false);
					}
				}
				catch (Exception ex)
				{
					ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao definir uma task como pendente", new EntWindow("frmTasks", "DefinirTaskSelecionadaComoPendente()", "Executa: Define uma task como pendente."), Criticality.Low));
					MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			public void DefinirTaskSelecionadaComoResolvida()
			{
				try
				{
                    // The change flag is cleared before the status changes, so edits made to the
                    // form are not treated as pending while the task is closed.
                    SetTaskChanged(false);
					EasyTaskControl.Entidade.Task task = ObtemTaskSelecionada();
					if (task != null)
					{
						task.Status = EasyTaskControl.Entidade.EnumStatus.Resolvida;
						task.PercentualRealizado = 100;
						EasyTaskControl.Processo.Task taskBd = new EasyTaskControl.Processo.Task();
						// The task is only saved when ValidaRelacionamentos, called with the
						// pending status, allows it; otherwise nothing is stored and a warning
						// explains that related tasks block it.
						if (taskBd.ValidaRelacionamentos(task, EasyTaskControl.Entidade.EnumStatus.Pendente))
						{
							taskBd.SalvaDadosTask(task);
							this.UpdateTaskOnGlobalList(task);
						    // When solved tasks are hidden, the node is removed from the tree
						    // instead of being redrawn, since a reload would hide it anyway.
						    if (ckShowSolvedTasks.Checked)
						    {
						        FuncoesComum.SetNodeIcon(task, tvTasks.SelectedNode, true);
						        CarregaDadosTaskFormulario(task);
						    }
						    else
						        tvTasks.SelectedNode.Remove();
                            // Removing a task can leave its group empty, so the blank-group filter
                            // is reapplied.
                            FuncoesComum.ShowBlankGroups(tvTasks.Nodes[0].Nodes, ckBlankGroups.Checked, tvTasks);
							Program.UpdateRegisteredWindows();
							((frmMainWindow)this.MdiParent).TrataEnableMenu();
                            SetTaskChanged(false);
						}
						else
						{
							MessageBox.Show(Translator.Translate("Msg91", "Esta task possui relacionamentos obrigatórios ainda pendentes.\r\nVerifique as tasks relacionadas para poder finalizar esta."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
				catch (Exception ex)
				{
					// Errors are logged as low criticality and shown; the status set on the task
					// object is not reverted.
					ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao definir uma task como resolvida", new EntWindow("frmTasks", "DefineTaskSelecionadaComoResolvida()", "Executa: Define uma task como resolvida."), Criticality.Low));
					MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + System.Environment.NewLine + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			#endregion
		
        #endregion
	}
}
