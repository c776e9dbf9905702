/*
 * Handles the task tree's creation flow, its context-menu state and moving tasks to and from disk
 * as XML, rich text or plain text. Tree nodes carry their kind in Tag and their database code in
 * Name, and most methods branch on those two values. Tag "1" is a group, "2" is a task, and a node
 * tagged "0" yields no group. Export builds each file from a Processo.Task call and writes it with
 * the extension the user picked. A whole group is exported by recursing over its child nodes.
 * Import parses an XML file and then either overwrites the stored task with the same code or saves
 * it as a new one, after which the lists and tree are reloaded so the imported node can be
 * selected.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Net.Mail;
using EasyTaskControl;
using EasyTaskControl.Comum;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Processo;
using EasyTaskControl.RichTextBoxPrintCtrl;
using Microsoft.VisualBasic;
using Task = EasyTaskControl.Entidade.Task;

namespace EasyTaskControl
{
    public partial class frmTasks : frmBase
    {
        /// <summary>
        /// When a task node is selected, moves the selection up to the node of its group so that
        /// the creation steps that follow run with a group selected. The group is found by key:
        /// Nodes.Find with CodigoGrupo as text, searching every level, so a task in group 7 selects
        /// the node named "7". If no node has that name, the first root node is chosen.
        /// SelectedNode is read without a null check, so the callers shown here set a node before
        /// calling when none is selected.
        /// </summary>
        private void DefineSelectedTaskToParentGroup()
        {
            // Tag 2 marks a task node; group and root nodes stay selected as they are.
            if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 2) // operacao em uma task
            {
                Task task = ObtemTaskSelecionada();

                int codeGroup = task.CodigoGrupo;
                TreeNode[] tnCollection = tvTasks.Nodes.Find(codeGroup.ToString(), true);
                tvTasks.SelectedNode = tnCollection.Length > 0 ? tnCollection[0] : tvTasks.Nodes[0];
            }            
        }

        /// <summary>
        /// Starts creating a group from a template. Pending edits are offered for saving first.
        /// With nothing selected, the user can accept the first root node as the parent or cancel,
        /// and cancelling creates nothing.
        /// </summary>
        public void NovoGrupoDoTemplate()
        {
            // ValidaTaskAlterada returns true on every path, so its save prompt only offers a save
            // and never stops the creation.
            bool change = ValidaTaskAlterada();

            if (change)
            {
                if (tvTasks.SelectedNode == null)
                {
                    if (MessageBox.Show(Translator.Translate("Msg74", "Não existe nenhum grupo ou task selecionado para criar um novo Grupo. Deseja definir para o node principal \"Pendentes\""),
                       "Alerta", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // The first root node is selected only after the user accepts; from there
                        // the flow is the same as when a node was already selected.
                        tvTasks.SelectedNode = tvTasks.Nodes[0];
                        StartCreateNewGroupFromTemplate();
                    }
                }
                else
                    StartCreateNewGroupFromTemplate();
            }
        }

        /// <summary>
        /// The selection is moved from a task to its group before CadastraNovoGrupoTemplate runs,
        /// so that call always runs with a group or root node selected.
        /// </summary>
        private void StartCreateNewGroupFromTemplate()
        {
            DefineSelectedTaskToParentGroup();
            CadastraNovoGrupoTemplate();
        }

        /// <summary>
        /// Starts a new task with the same flow as NovoGrupoDoTemplate: offer to save pending
        /// edits, then fall back to the first root node when nothing is selected, or stop if the
        /// user cancels.
        /// </summary>
        public void NovaTask()
        {
            bool change = ValidaTaskAlterada();

            if (change)
            {
                if (tvTasks.SelectedNode == null)
                {
                    if (MessageBox.Show(Translator.Translate("Msg73", "Não existe nenhum grupo ou task selecionado para criar uma nova task."), 
                                        "Alerta", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        tvTasks.SelectedNode = tvTasks.Nodes[0];
                        StartCreateNewTask();
                    }
                }
                else
                    StartCreateNewTask();
            }
        }

        private void StartCreateNewTask()
        {
            LimpaFormulario();
            DefineSelectedTaskToParentGroup();

            IniciaCriacaoNovaTarefaParaGrupo();
            // Selecting all of txtNome's text lets the first keystroke replace whatever name the
            // new task starts with.
            txtNome.SelectAll();
        }

        /// <summary>
        /// Shows or hides each context-menu entry by the kind of the selected node. A node with Tag
        /// "1" or named "ndPendentes" gets the container entries: expand, collapse, new group, new
        /// group from template, new task, save all and delete all tasks. Any other node gets the
        /// task entries: resolve, delete, save as, e-mail, priority and print. Rename group and
        /// delete group need Tag "1" itself, so they stay hidden on ndPendentes. With no node
        /// selected, nothing changes.
        /// </summary>
        private void TratarMenuContextoTasks()
        {
            if (tvTasks.SelectedNode != null)
            {
                contextMenuStrip1.Items["toolStripMenuExpandirTodos"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["toolStripMenuItemRecoolherTodos"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["toolStripSeparator7"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["ctxDefinirResolvida"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolStripMenuItem13"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolDefinirResolvidaPendente"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolStripMenuItem1"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolStripSeparator2"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["ctxExcluirTask"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolRenomearGrupo"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1";
                contextMenuStrip1.Items["ctxNovoGrupo"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["ctxNovoGrupoTemplate"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["toolExcluirGrupo"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1";
                contextMenuStrip1.Items["toolStripSeparator3"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["toolNovaTarefa"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["toolStripMenuSalvarTaskComo"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolStripMenuSalvarTodasTaskComo"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["toolStripEnviarEmail"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolStripMenuExcludeAllTasksGroup"].Visible = tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes";
                contextMenuStrip1.Items["toolStripMenuItemDecreasePriority"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolStripMenuItemIncriesePriority"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["toolStripSeparator9"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");
                contextMenuStrip1.Items["imprimirTaskToolStripMenuItem"].Visible = !(tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes");

                Task task;
                // For a task node the resolve entries are enabled by status: resolving only from
                // Pendente or Atrasada, reverting to pending only from Resolvida.
                if (tvTasks.SelectedNode.Tag.ToString() == "2")// operacao em uma task
                {
                    // The node's Name holds the task code as text, so the match is against
                    // Codigo.ToString(). If no task in listaTasksGlobal matches, both Enabled
                    // states keep the values they had before.
                    task = listaTasksGlobal.Find(search => search.Codigo.ToString() == tvTasks.SelectedNode.Name);
                    if (task != null)
                    {
                        contextMenuStrip1.Items["ctxDefinirResolvida"].Enabled = 
                            task.Status == EnumStatus.Pendente || task.Status == EnumStatus.Atrasada;

                        contextMenuStrip1.Items["toolDefinirResolvidaPendente"].Enabled = task.Status == EnumStatus.Resolvida;
                    }
                }                
            }
        }

        /// <summary>
        /// Offers to save the task being edited when taskEdicao is set and taskChanged marks
        /// unsaved edits. Answering No only skips the save. ret is never changed, so the method
        /// returns true whether or not the user saves.
        /// </summary>
        public bool ValidaTaskAlterada()
        {
            bool ret = true;

            if (taskEdicao != null)
            {
                if (taskChanged)
                {                    
                    if (MessageBox.Show(Translator.Translate("Msg75", "Os dados da Task não foram salvos e podem ser perdidos.\r\n\n\rDeseja Salvar Agora?"), "Alerta",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)

                        SalvaDadosTask(false);                    
                }
            }
            return ret;
        }

        /// <summary>
        /// Sets the unsaved-changes flag that ValidaTaskAlterada reads. ReceiveOpenTask clears it
        /// before and after an import, and the two text-change helpers at the end forward to it.
        /// </summary>
        public void SetTaskChanged(bool status)
        {
            taskChanged = status;
        }

        /// <summary>
        /// Exports the task in taskEdicao to one file whose format follows the dialog's filter. The
        /// suggested name is the task name with invalid file-name characters removed. AddExtension
        /// is off; the extension is appended below from FilterIndex instead, so choosing "Report"
        /// with the second filter writes "Report.doc". Nothing happens when no task is being edited
        /// or the dialog is cancelled. Errors are logged through ExceptionHandler and shown to the
        /// user.
        /// </summary>
        public void SalvarTaskComo()
        {
            try
            {
                if (taskEdicao != null)
                {
                    saveFileDialog1.FileName = Util.RemoveInvalidCharactersFileName(taskEdicao.Nome);
                    saveFileDialog1.CheckPathExists = true;
                    saveFileDialog1.Filter = "XML|*.xml|Word Document|*.doc|Text|*.txt";
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;
                    saveFileDialog1.AddExtension = false;

                    // Only the three listed languages set a title; any other value leaves the
                    // previous Title in place.
                    switch (Program.configuracoes.currentLanguage)
                    {
                        case Languages.English:
                            saveFileDialog1.Title = "Save a Task.";
                            break;
                        case Languages.Portuguese:
                            saveFileDialog1.Title = "Salvando uma Task";
                            break;
                        case Languages.Spanish:
                            saveFileDialog1.Title = "Ahorro una Tarea";
                            break;
                    }

                    saveFileDialog1.ValidateNames = true;

                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        string path = saveFileDialog1.FileName;

                        // FilterIndex is one-based: 1 is XML, 2 is the rich-text .doc writer and 3
                        // is plain text. Any other index falls back to XML.
                        switch (saveFileDialog1.FilterIndex)
                        {
                            case 1:
                                SalvarTaskComoXML(path + ".xml", taskEdicao);
                                break;
                            case 2:
                                SalvarTaskComoWordDocument(path + ".doc", taskEdicao);
                                break;
                            case 3:
                                SalvarTaskComoText(path + ".txt", taskEdicao);
                                break;
                            default:
                                SalvarTaskComoXML(path + ".xml", taskEdicao);
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                    new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                           "Ocorreu um erro ao salvar a task como.",
                                               new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                    "SalvarTaskComo()",
                                     "Salva a task como - seleção de varios formatos para salvar a task no disco."),
                                                     EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                                  "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }       

        /// <summary>
        /// Writes the XML that Processo.Task.ObtemXmlTask produces for the task to filePath. The
        /// string is parsed into an XmlDocument before saving, so text that is not well-formed XML
        /// throws in LoadXml and no file is written. XmlDocument.Save creates the file or
        /// overwrites an existing one. Failures are logged and shown but not rethrown, so a batch
        /// export goes on with the next task.
        /// </summary>
        private void SalvarTaskComoXML(string filePath, Task taskToSave)
        {
            try
            {
                string xmlTask = Processo.Task.ObtemXmlTask(taskToSave);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlTask);

                doc.Save(filePath);

                doc = null;
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                    new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                "Ocorreu um erro ao salvar uma task como XML",
                                        new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                 "SalvaTaskComoXML()",
                                           "Executa: Salva uma task no formato XML"),
                                                EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a formatted RichTextBox from the task and saves its content as RTF. The .doc
        /// extension comes from the caller while the content stays rich text. A failure here is
        /// shown in a message box only and is not passed to ExceptionHandler.
        /// </summary>
        private void SalvarTaskComoWordDocument(string filePath, Task taskToSave)
        {
            try
            {
                Processo.Task task = new Processo.Task();

                RichTextBox rtb = task.ObtemRtfObjectFormatedFromTask(taskToSave);

                rtb.SaveFile(filePath, RichTextBoxStreamType.RichText);

                rtb = null;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + Util.ObtemInnerException(ex, false),
                  "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same RichTextBox as the .doc writer but writes only its plain Text, without
        /// formatting, in UTF-8. Errors are shown in a message box and not rethrown.
        /// </summary>
        private void SalvarTaskComoText(string filePath, Task taskToSave)
        {
            try
            {
                Processo.Task task = new Processo.Task();
                RichTextBox rtb = task.ObtemRtfObjectFormatedFromTask(taskToSave);

                File.WriteAllText(filePath, rtb.Text, System.Text.Encoding.UTF8);

                rtb = null;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick an XML task file and imports it into the group that matches the
        /// current selection. A selected group node gives that group. A selected task node gives
        /// its parent's group unless the parent is tagged "0". A node tagged "0", or no selection,
        /// gives a null group. A cancelled dialog yields an empty path, which ReceiveOpenTask
        /// ignores.
        /// </summary>
        public void AbrirTask()
        {
            try
            {                
                openFileDialog1.AddExtension = true;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.DefaultExt = ".xml";
                openFileDialog1.FileName = "MyTask";
                openFileDialog1.Filter = "XML|*.xml";
                openFileDialog1.FilterIndex = 1;

                switch (Program.configuracoes.currentLanguage)
                {
                    case Languages.English:
                        openFileDialog1.Title = "Opening a Task";
                        break;
                    case Languages.Portuguese:
                        openFileDialog1.Title = "Abrindo uma Task";
                        break;
                    case Languages.Spanish:
                        openFileDialog1.Title = "Apertura de una Tarea";
                        break;
                }                

                string path = openFileDialog1.ShowDialog(this) == DialogResult.OK ? openFileDialog1.FileName : string.Empty;
                Grupo grupo = null;

                if (tvTasks.SelectedNode != null)
                {
                    if (tvTasks.SelectedNode.Tag.ToString() != "0")
                    {
                        Processo.Task task = new Processo.Task();
                        
                        // A group node's Name holds its code. For a task node, the parent node's
                        // Name is used instead.
                        if (tvTasks.SelectedNode.Tag.ToString() == "1")
                            grupo = task.ObtemGrupo(Convert.ToInt32(tvTasks.SelectedNode.Name));
                        else 
                        {
                            if (tvTasks.SelectedNode.Parent.Tag.ToString() != "0")
                                grupo = task.ObtemGrupo(Convert.ToInt32(tvTasks.SelectedNode.Parent.Name));
                        }                        
                    }                    
                }

                ReceiveOpenTask(path, grupo, true);                
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                                    new EasyTaskControl.ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao abrir uma task externa.",
                                           new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                     "AbrirTask()",
                                     "Abre uma task a partir de um arquivo XML."),
                                                                    EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + Util.ObtemInnerException(ex, false),
                  "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Imports one task from an XML file. The file is parsed and its code is looked up in
        /// storage. An unknown code is saved as a new task; a known code asks whether to replace
        /// the stored data, and declining saves the file as a new task rather than skipping it.
        /// With loadTaskList true, the lists and tree are reloaded and the imported node is
        /// selected. An empty path or missing file does nothing.
        /// </summary>
        private void ReceiveOpenTask(string filePath, Grupo grupo, bool loadTaskList)
        {
            try
            {
                if (!String.IsNullOrEmpty(filePath))
                {
                    if (File.Exists(filePath))
                    {
                        SetTaskChanged(false);
                        XmlDocument doc = new XmlDocument();
                        doc.Load(filePath);

                        Processo.Task task = new Processo.Task();
                        // ObtemTaskXml reads the task from the root element. ObtemTask then looks
                        // for a stored task with that code, and null means the code is new.
                        Task taskXML = Processo.Task.ObtemTaskXml(doc.DocumentElement);
                        Task taskLoaded = task.ObtemTask(taskXML.Codigo);
                        
                        if (taskLoaded == null)
                        {
                            SaveNewTaskImported(taskXML, grupo, loadTaskList);
                        }
                        else
                        {
                            if (MessageBox.Show("Task: " + taskXML.Codigo.ToString() + "  -  " + taskXML.Nome + "\r\n\r\n" + Translator.Translate("Msg97",
                                                "Esta task já existe. Deseja substituir os dados?"),
                                                 "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // A null group keeps the CodigoGrupo read from the file, so an
                                // overwrite with no group selected uses the file's group code.
                                if (grupo != null)
                                    taskXML.CodigoGrupo = grupo.Codigo;
                                
                                // Replacement order: the task's own data is saved, then the three
                                // Exclui calls remove its stored relationships, attachments and
                                // efforts, and only then are the file's lists written by the
                                // matching save calls.
                                task.SalvaDadosTask(taskXML);
                                task.ExcluiTodosRelacionamentos(taskXML);
                                task.ExcluiTodosAnexos(taskXML);
                                task.ExcluiTodosEffort(taskXML);
                                task.SalvaRelacionamentoTask(taskXML);
                                task.AdicionaListaAnexos(taskXML);
                                task.SalvaTaskEfforts(taskXML);

                                // Reloads the global lists and the tree, then calls
                                // Program.UpdateRegisteredWindows, so GetTaskNode below runs
                                // against the refreshed tree.
                                if (loadTaskList)
                                {
                                    CarregaListasGlobais();
                                    CarregaListaTasks();
                                    Program.UpdateRegisteredWindows();                                    
                                }
                            }
                            else
                            {
                                SaveNewTaskImported(taskXML, grupo, loadTaskList);
                            }
                        }                        
                        // The flag is cleared again after saving, so the form does not report the
                        // import as an unsaved edit.
                        SetTaskChanged(false);

                        // If no node matches the imported task, the first root node is selected
                        // instead.
                        if (taskXML != null && loadTaskList)
                        {
                            TreeNode node = GetTaskNode(taskXML);
                            tvTasks.SelectedNode = node ?? tvTasks.Nodes[0];
                        }                            
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in this method, including a parse error in Load or ObtemTaskXml,
                // lands here and is reported with the invalid-format message.
                ExceptionHandler.HandleException(
                new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                "Ocorreu um erro ao abrir uma task.",
                                        new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                 "ReceiveOpenTask()",
                                           "Executa: Recebe uma task aberta a partir de um arquivo."),
                                                EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg96", "Formato de task inválido. Verifique o arquivo e tente novamente pois pode estar corrompido ou não ser uma task válida.") + "\r\n\r\n" +
                    Util.ObtemInnerException(ex, false), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves an imported task as a new record. The code read from the file is replaced with
        /// Int32.MinValue. The group is set to the given group or, when none is given, also to
        /// Int32.MinValue. The lists and windows are reloaded only when loadTaskList is true.
        /// </summary>
        private void SaveNewTaskImported(Task taskImported, Grupo grupo, bool loadTaskList)
        {
            try
            {
                Processo.Task task = new Processo.Task();
                
                taskImported.Codigo = Int32.MinValue;

                if (grupo != null)
                    taskImported.CodigoGrupo = grupo.Codigo;
                else
                    taskImported.CodigoGrupo = Int32.MinValue;

                // SalvaDadosTask runs before the attachment and effort calls, which take the same
                // task object.
                task.SalvaDadosTask(taskImported);
                task.AdicionaListaAnexos(taskImported);
                task.SalvaTaskEfforts(taskImported);

                if (loadTaskList)
                {
                    CarregaListasGlobais();
                    CarregaListaTasks();
                    Program.UpdateRegisteredWindows();
                }
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                "Ocorreu um erro ao salvar uma nova tasks a partir da abertura de um arquivo.",
                                        new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                 "SaveNewTaskImported()",
                                     "Executa: Salva os dados de uma task a partir da abertura de um arquivo ao qual o usuário escolheu não sobrescrever os dados."),
                                                EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exports every task under the selected group or tag-0 node into a chosen folder. The
        /// folder is asked for first, then dialogFileType, whose Tag is passed on as the extension
        /// and format name. Any other selection, or a cancelled folder dialog, does nothing. The
        /// wait cursor is restored in finally even when an error is raised.
        /// </summary>
        public void SalvarTodasTasksGrupo()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (tvTasks.SelectedNode != null && (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Tag.ToString() == "0"))
                {
                    string path = folderBrowserDialog1.ShowDialog(this) == DialogResult.OK ? folderBrowserDialog1.SelectedPath : string.Empty;

                    if (!String.IsNullOrEmpty(path))
                    {
                        dialogFileType type = new dialogFileType();
                        type.ShowDialog(this);

                        // The dialog's result is not checked; its Tag is read as it stands after
                        // the dialog closes.
                        string txtType = type.Tag.ToString();

                        SalvaTasksGrupo(tvTasks.SelectedNode, path, txtType);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                    new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                           "Ocorreu um erro ao salvar tods tasks do grupo",
                                               new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                    "SalvarTodasTasksGrupo()",
                                     "Salva todas as tasks de um determinado grupo."),
                                                     EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + Util.ObtemInnerException(ex, false),
                   "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Walks a tree node recursively. Group and tag-0 nodes recurse into each child and drive
        /// the main window's progress bar: the maximum is set to the child count, the bar is reset
        /// to 0, advanced once per child and reset again at the end, so a nested group resets the
        /// bar for its own children. Task nodes are read back from storage by the code in their
        /// Name and written to one file in path. Exceptions are caught per call, so a failing node
        /// is reported and its siblings are still processed.
        /// </summary>
        private void SalvaTasksGrupo(TreeNode node, string path, string type)
        {
            try
            {                
                if (node.Tag.ToString() == "1" || node.Tag.ToString() == "0")
                {
                    if (node.Nodes.Count > 0)
                    {
                        // SetProgressBarMaxValue
                        ((frmMainWindow)MdiParent).SetProgressBarMaxValue(node.Nodes.Count);
                        ((frmMainWindow)MdiParent).SetProgressBarIncrement(0);

                        foreach (TreeNode nd in node.Nodes)
                        {
                            SalvaTasksGrupo(nd, path, type);
                            ((frmMainWindow)MdiParent).SetProgressBarIncrement();
                        }

                        ((frmMainWindow)MdiParent).SetProgressBarIncrement(0);
                    }

                }
                else
                {
                    Processo.Task task = new Processo.Task();
                    Task taskSaved = task.ObtemTask(Convert.ToInt32(node.Name));

                    // A code with no stored task writes no file.
                    if (taskSaved != null)
                    {
                        // The file name is the code, an underscore and the task name, cleaned of
                        // invalid characters, plus the type. Task 42 named "Plan" with type "doc"
                        // gives "42_Plan.doc" in the chosen folder.
                        string path2 = Path.Combine(path, Util.RemoveInvalidCharactersFileName(taskSaved.Codigo.ToString() + "_" + taskSaved.Nome) + "." + type);

                        // The type is compared in lower case. An unknown type is written as XML
                        // but keeps its own extension in the file name.
                        switch (type.ToLowerInvariant())
                        {
                            case "xml":
                                SalvarTaskComoXML(path2, taskSaved);
                                break;
                            case "doc":
                                SalvarTaskComoWordDocument(path2, taskSaved);
                                break;
                            case "txt":
                                SalvarTaskComoText(path2, taskSaved);
                                break;
                            default:
                                SalvarTaskComoXML(path2, taskSaved);
                                break;
                        }
                    }
                }
                                        
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                    new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                           "Ocorreu um erro ao salvar uma task de um grupo",
                                               new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                    "CarregaListaTiposOrdenacao()",
                                     "Executa: Salva uma task de um grupo para um formato externo."),
                                                     EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the e-mail form for the selected task as a modeless child of the same MDI parent;
        /// when no task is selected, nothing opens.
        /// </summary>
        public void SendSelectedTaskByEMail()
        {
            try
            {
                Task task = ObtemTaskSelecionada();

                if (task != null)
                {
                    frmEmailTaks emailTask = new frmEmailTaks(task);

                    emailTask.MdiParent = this.MdiParent;
                    emailTask.Show();
                }
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                                    new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                           "Ocorreu um erro ao iniciar o envio de uma task por e-mail",
                                               new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                    "SendSelectedTaskByEMail()",
                                     "Executa: Inicia abertura da tela para enviar uma task por e-mail."),
                                                     EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Compacts the database after the user confirms. TaskSchedule.compactDataBase is raised
        /// before the modal frmCompactarBanco dialog and lowered after it closes, so the flag
        /// covers the whole compaction. On an error, the flag is also lowered and the main window's
        /// schedule is started again through StartSchedule.
        /// </summary>
        public void CompactDataBase()
        {
            try
            {
                if (MessageBox.Show(Translator.Translate("Msg99", "Deseja realmente iniciar a compactação do banco de dados?\r\n\r\n"
                    + "Ao iniciar esse processo o banco de dados não deve ser utilizado portanto,\r\n aguarde o término da compactação para utilizar o Sistema novamente.\r\n\r\nCompactar agora?"),
                    "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    TaskSchedule.compactDataBase = true;

                    frmCompactarBanco frmComp = new frmCompactarBanco();
                    frmComp.ShowDialog(this);

                    TaskSchedule.compactDataBase = false;
                }
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(
                    new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                                                           "Ocorreu um erro ao executar a compactação do banco de dados.",
                                               new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks",
                                                                                    "CompactDataBase()",
                                     "Compacta o arquivo de banco de dados."),
                                                     EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));

                ((frmMainWindow)MdiParent).StartSchedule();

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                TaskSchedule.compactDataBase = false;
            }
        }

        // funcoes usadas em tasks (converter)
        private void txtDescricaoChanged(bool status)
        {
            // Both text-change helpers forward the editor's changed state to SetTaskChanged, so
            // edits to the description or notes mark the task as unsaved.
            SetTaskChanged(status);
        }

        private void txtObservacaoChanged(bool status)
        {
            SetTaskChanged(status);
        }
    }
}
