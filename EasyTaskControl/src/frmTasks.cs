/*
 * Partial frmTasks form that shows task groups and their tasks in a tree (tvTasks), edits the
 * selected task and keeps the tree, the sort combos and the saved expand/collapse state in step.
 * On load, InicializaTela fills the combos and applies stored settings. It then loads
 * listaGruposGlobal and listaTasksGlobal, merges and sorts them with MatchSortTasks, builds
 * tvTasks from the group list and restores which nodes were expanded. Tree nodes carry a kind code
 * in Tag (1 for a group, 2 for a task, 0 for a third kind) and a numeric id in Name, and most
 * handlers branch on these two values. SetTaskChanged marks unsaved edits, and ValidaTaskAlterada
 * gates selection changes and many menu actions. Flags such as shouldSort and ableToUpdateToogle
 * keep control changes made by the form itself from triggering reloads or toggle saves, and redraw
 * is suspended with WM_SETREDRAW around rebuilds.
 */
#region using

using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using EasyTaskControl.Properties;

#endregion

namespace EasyTaskControl
{
    public partial class frmTasks : frmBase
    {
        #region Declarações

        /// <summary>
        /// Win32 message that turns window redrawing off (wParam false) or back on (wParam true);
        /// it is sent only through SuspendLayOutCustom.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        private const int WM_SYSCOMMAND = 274;
        private const int MOUSE_MOVE = 61458;

        /// <summary>
        /// Task whose data the editor shows; AfterLabelEdit gives it the new name whenever a task
        /// node is renamed in the tree.
        /// </summary>
        private Entidade.Task taskEdicao;
        private List<NodeLista> nodesTvPendente;
        /// <summary>
        /// Unsaved-edit flag, changed in this code only through SetTaskChanged: field edits set it,
        /// while reloads, drags and Delete clear it.
        /// </summary>
        private bool taskChanged;
        private frmPesquisa telaPesquisa;
        /// <summary>
        /// Holds tasks of a single status, solved or pending according to ckShowSolvedTasks; it is
        /// filled by CarregaListaGlobalTasks and passed with the groups to MatchSortTasks.
        /// </summary>
        public List<Entidade.Task> listaTasksGlobal;
        /// <summary>
        /// Groups as returned by MatchSortTasks; this list, not listaTasksGlobal, is what
        /// CarregaTasksFromGlobalLists turns into tvTasks.
        /// </summary>
        private List<Grupo> listaGruposGlobal;

        /// <summary>
        /// Stays false until InicializaTela has built the tree, so expand/collapse events raised
        /// while nodes are first added don't rewrite Program.xmlToogleTreeView.
        /// </summary>
        private bool ableToUpdateToogle = false;
        /// <summary>
        /// Cleared in DragEnter and DragOver and set again in DragLeave, so it is false while a
        /// drag hovers over tvTasks.
        /// </summary>
        private bool ableToLoadTaskInformation = true;
        private bool localUpdate = true;
        /// <summary>
        /// Turned off while the sort combos get their data source and stored selection, so their
        /// SelectedIndexChanged handlers skip CarregaListaTasks before the global lists exist.
        /// </summary>
        private bool shouldSort = true;
        /// <summary>
        /// Held false only while CarregaConfiguracoes applies the stored settings.
        /// </summary>
        private bool shouldLoad = true;
        private ClipBoardAction typeClipBoardAction = ClipBoardAction.None;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// Despite the name, st=false stops redraw of the window behind handle and st=true allows
        /// it again; each false call needs a matching true call or the control stays frozen.
        /// </summary>
        private void SuspendLayOutCustom(IntPtr handle, bool st)
        {
            SendMessage(handle, WM_SETREDRAW, st, 0);
        }

        #endregion

        #region Controles

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label label8;
        private ComboBox cmbStatus;
        private Label label7;
        private Label label6;
        private Label label5;
        private ComboBox cmbPrioridade;
        private Label label4;
        private TextBox txtNome;
        private Label label3;
        private Label label1;
        private ToolStripMenuItem ctxExcluirTask;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ctxDefinirResolvida;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ctxNovoGrupo;
        private ToolStripMenuItem toolExcluirGrupo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolNovaTarefa;
        private Label label2;
        private DateTimePicker txtDataFim;
        private DateTimePicker txtDataInicio;
        private SplitContainer splitContainer2;
        private ToolStripMenuItem toolRenomearGrupo;
        private TreeView tvListaGrupos;
        private Button cmdExpand;
        private TextBox txtListGrupo;
        private ToolStripMenuItem toolStripMenuItem1;
        private ColorDialog colorDialog1;
        private Label label11;
        private Label label10;
        private ComboBox cmbAlguemDepende;
        private Label label12;
        private ComboBox cmbDependeAlguem;
        private Label label9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem pesquisarToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuExportTask;
        private ToolTip toolTip1;
        private TabControl tabControl1;
        private TabPage tabPageDescricao;
        private TabPage tabPageObservacoes;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem toolStripMenuExpandirTodos;
        private ToolStripMenuItem toolStripMenuItemRecoolherTodos;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem toolStripMenuSalvarTaskComo;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem toolStripMenuSalvarTodasTaskComo;
        private FolderBrowserDialog folderBrowserDialog1;
        private ToolStripMenuItem toolStripEnviarEmail;
        private ToolStripMenuItem toolStripMenuExcludeAllTasksGroup;
        private UcTasksRelacionadas ucTasksRelacionadas1;
        private UcArquivosAnexos ucArquivosAnexos1;
        private ImageList imageList2;
        private ImageList imageListTabs;
        public TreeView tvTasks;
        public UcEditorTexto ucEditorTexto1;
        public UcEditorTexto ucEditorTexto2;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItemIncriesePriority;
        private ToolStripMenuItem toolStripMenuItemDecreasePriority;
        private Label label13;
        private TrackBar trackBarPercentConclusion;
        private EasyTaskControlProgressBar easyTaskControlProgressBar1;
        private Label label15;
        private Label label14;
        private UcTextControlNumber txtPrevisaoHoras;
        private UcTextControlNumber txtHorasRealizadas;
        public ComboBox cmbOrdenacao;
        public ComboBox cmbSentidoOrdenacao;
        private ToolStripMenuItem imprimirTaskToolStripMenuItem;
        private TabPage tabPage3;
        private UcEffort ucEffort1;
        private CheckBox ckBlankGroups;
        private ToolStripMenuItem toolDefinirResolvidaPendente;
        public CheckBox ckShowSolvedTasks;
        private ToolStripMenuItem toolStripMenuItem13;
        public Button cmdSalvar;
        private ToolStripMenuItem ctxNovoGrupoTemplate;

        #endregion

        #region Inicialização

        public frmTasks()
        {
            InitializeComponent();
        }

        private void frmTasks_Load(object sender, EventArgs e)
        {
            InicializaTela();
        }

        /// <summary>
        /// Order matters: combos are filled before settings choose their indexes, settings are
        /// applied before the global lists are sorted by those indexes, and the tree must exist
        /// before blank groups, toggles and selection are handled. Redraw of the whole form is off
        /// throughout.
        /// </summary>
        private void InicializaTela()
        {
            SuspendLayOutCustom(Handle, false);

            CarregaListaStatus();

            CarregaListaPrioridades();

            CarregaListaGrupos();

            CarregaListasDependencias();

            // Setting DataSource and SelectedItem below raises SelectedIndexChanged; with
            // shouldSort off, those handlers don't reload the task list.
            shouldSort = false;

            CarregaListaTiposOrdenacao();

            CarregaListaSentidoOrdenacao();

            shouldLoad = false;

            // Overwrites the default sort choices with the stored ones and may show the tips
            // dialog modally before any task has been loaded.
            CarregaConfiguracoes();

            shouldLoad = true;

            shouldSort = true;

            // Reads the SelectedIndex of cmbOrdenacao and cmbSentidoOrdenacao, so it has to follow
            // CarregaConfiguracoes.
            CarregaListasGlobais();

            CarregaTasksFromGlobalLists();

            TotalizaTasks();

            // Nodes[0] is the root node; its children are the groups that ShowBlankGroups filters
            // according to ckBlankGroups.
            FuncoesComum.ShowBlankGroups(tvTasks.Nodes[0].Nodes, ckBlankGroups.Checked, tvTasks);

            // Enabled before RestauraToogleTasks, so the expands and collapses it performs are
            // written back through the AfterExpand/AfterCollapse handlers.
            ableToUpdateToogle = true;

            ((frmMainWindow)MdiParent).TrataEnableMenu();

            StartComponentSettings();

            RestauraToogleTasks();

            PublishShortCuts();

            LimpaFormulario();

            // Selecting the root goes through BeforeSelect and AfterSelect like a user click,
            // which loads its data and refreshes the main window menu.
            tvTasks.SelectedNode = tvTasks.Nodes[0];

            txtNome.Focus();

            txtNome.SelectAll();

            SuspendLayOutCustom(Handle, true);
        }

        /// <summary>
        /// Connects the child controls' callbacks to this form and sets the tab icons; indexes 0 to
        /// 4 assume at least five tab pages.
        /// </summary>
        private void StartComponentSettings()
        {
            ucArquivosAnexos1.EventChange = TaskAnexosChange;
            ucTasksRelacionadas1.EventChange = TaskRelacionadasChange;
            ucTasksRelacionadas1.EventSelectTask = SelectTaskFromRelatedTasks;
            ucEditorTexto1.ChangeValuesEvent = txtDescricaoChanged;
            ucEditorTexto2.ChangeValuesEvent = txtObservacaoChanged;
            ucEffort1.EventActionPercent += ucEffort1_EventActionPercent;
            ucEffort1.EventReloadTaskData += ucEffort1_ReloadTaskDataDelegate;
            txtHorasRealizadas.TextLeave = txtHorasRealizadas_TextLeave;

            tabControl1.TabPages[0].ImageIndex = 0;
            tabControl1.TabPages[1].ImageIndex = 1;
            tabControl1.TabPages[2].ImageIndex = 2;
            tabControl1.TabPages[3].ImageIndex = 3;
            tabControl1.TabPages[4].ImageIndex = 4;
        }

        /// <summary>
        /// Any language outside these three cases leaves Text unchanged.
        /// </summary>
        public override void SetWindowTitle()
        {
            switch (Program.configuracoes.currentLanguage)
            {
                case Entidade.Comum.Translating.Languages.English:
                    Text = BASE_WINDOW_NAME;
                    break;
                case Entidade.Comum.Translating.Languages.Portuguese:
                    Text = "EasyTaskControl - Controle de Tarefas";
                    break;
                case Entidade.Comum.Translating.Languages.Spanish:
                    Text = "EasyTaskControl - Tareas de Control";
                    break;
            }
        }

        /// <summary>
        /// SelectedIndex comes straight from enum values, so the enum order must match the order of
        /// the combo data sources.
        /// </summary>
        private void CarregaConfiguracoes()
        {
            cmbOrdenacao.SelectedIndex = (int)Program.configuracoes.tipoOrdenacao;
            cmbSentidoOrdenacao.SelectedIndex = (int)Program.configuracoes.sentido;
            ucEditorTexto1.ucEditorTexto_ckWordWrap.Checked = Program.configuracoes.WordWrapText;
            ucEditorTexto1.ucEditorTexto_ckAcceptTabs.Checked = Program.configuracoes.AcceptTabText;
            ucEditorTexto2.ucEditorTexto_ckWordWrap.Checked = Program.configuracoes.WordWrapTextObs;
            ucEditorTexto2.ucEditorTexto_ckAcceptTabs.Checked = Program.configuracoes.AcceptTabTextObs;
            ckBlankGroups.Checked = Program.configuracoes.ShowBlankGroups;
            ckShowSolvedTasks.Checked = Program.configuracoes.ShowSolvedTasks;

            // The tips dialog is modal and opens during form load, before the task tree is built.
            if (Program.configuracoes.MostrarDicas)
            {
                frmDicas frm = new frmDicas();
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Expects a ToogleTreeView element whose children each have id and Toogle attributes; a
        /// child missing either attribute throws NullReferenceException. Each id is searched as a
        /// node Name at every level, and only nodes with Tag 0 or 1 change, so task nodes are never
        /// toggled here. Toogle is compared case-insensitively with true and any other value
        /// collapses, e.g. id 5 with Toogle False collapses the group named 5.
        /// </summary>
        private void RestauraToogleTasks()
        {
            if (Program.xmlToogleTreeView != null)
            {
                XmlNode toogleNode = Program.xmlToogleTreeView.SelectSingleNode("ToogleTreeView");

                if (toogleNode != null)
                {
                    string key;
                    string bToogle;
                    TreeNode[] nodes;

                    foreach (XmlNode node in toogleNode.ChildNodes)
                    {
                        key = node.Attributes["id"].InnerText;
                        bToogle = node.Attributes["Toogle"].InnerText;

                        nodes = tvTasks.Nodes.Find(key, true);

                        if (nodes != null && nodes.Length > 0)
                        {
                            foreach (TreeNode tvNode in nodes)
                            {
                                if (tvNode.Tag.ToString() == "0" || tvNode.Tag.ToString() == "1")
                                {
                                    if (bToogle.ToLower() == "true")
                                        tvNode.Expand();
                                    else
                                        tvNode.Collapse();
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Eventos de Formulário

        /// <summary>
        /// All close handling is delegated to ClosingForm.
        /// </summary>
        private void frmTasks_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClosingForm();
        }

        #endregion

        #region Funções Internas

        #region Carregamentos Iniciais de Coleções

        private void CarregaListaStatus()
        {
            FuncoesComum.CarregaListaStatus(cmbStatus);
        }

        private void CarregaListaPrioridades()
        {
            FuncoesComum.CarregaListaPrioridades(cmbPrioridade);
        }

        private void CarregaListasDependencias()
        {
            FuncoesComum.CarregaListasDependencias(cmbDependeAlguem, cmbAlguemDepende);
        }

        /// <summary>
        /// Rebuilds only the children of the group picker's root node, expands them all and shows
        /// the root's text in txtListGrupo; errors are reported in a message box instead of being
        /// thrown.
        /// </summary>
        private void CarregaListaGrupos()
        {
            try
            {
                Processo.Task proc = new Processo.Task();
                List<Grupo> grupos = proc.ListaTodosGrupos();

                tvListaGrupos.Nodes[0].Nodes.Clear();

                FuncoesComum.CarregaTreeViewGrupos(grupos, tvListaGrupos);

                tvListaGrupos.Nodes[0].ExpandAll();
                // Selection made from code arrives with TreeViewAction.Unknown, so
                // tvListaGrupos_AfterSelect does not mark the task changed here.
                tvListaGrupos.SelectedNode = tvListaGrupos.Nodes[0];

                txtListGrupo.Text = tvListaGrupos.SelectedNode.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prioridade is only the default; CarregaConfiguracoes later replaces it with the stored
        /// index during InicializaTela.
        /// </summary>
        private void CarregaListaTiposOrdenacao()
        {
            try
            {
                cmbOrdenacao.DataSource = Processo.Comum.GetEnumTipoOrdenacaoTasks();
                cmbOrdenacao.SelectedItem = TipoOrdenacaoTasks.Prioridade;
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar a lista de tipos de ordenação", new ExceptionControl.Entity.EntWindow("frmTasks", "CarregaListaTiposOrdenacao()", "Carrega os tipos de ordenação"), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Decrescente is only the default direction until the stored setting is applied.
        /// </summary>
        private void CarregaListaSentidoOrdenacao()
        {
            try
            {
                cmbSentidoOrdenacao.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
                cmbSentidoOrdenacao.SelectedItem = SentidoOrdenacao.Decrescente;
            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar a lista de sentidos de ordenação", new ExceptionControl.Entity.EntWindow("frmTasks", "CarregaListaSentidoOrdenacao()", "Carrega os sentidos de ordenação"), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Groups are loaded before tasks because MatchSortTasks pairs the two lists; the combo
        /// indexes are cast straight to TipoOrdenacaoTasks and SentidoOrdenacao.
        /// </summary>
        private void CarregaListasGlobais()
        {
            CarregaListaGlobalGrupos();
            CarregaListaGlobalTasks();
            listaGruposGlobal = FuncoesComum.MatchSortTasks(listaGruposGlobal, listaTasksGlobal, (TipoOrdenacaoTasks)cmbOrdenacao.SelectedIndex, (SentidoOrdenacao)cmbSentidoOrdenacao.SelectedIndex);
        }

        /// <summary>
        /// Only one status is loaded at a time: solved tasks when ckShowSolvedTasks is ticked,
        /// otherwise pending ones.
        /// </summary>
        private void CarregaListaGlobalTasks()
        {
            Processo.Task proc = new Processo.Task();
            listaTasksGlobal = proc.ListaTasks(ckShowSolvedTasks.Checked ? Entidade.EnumStatus.Resolvida : Entidade.EnumStatus.Pendente);
        }

        private void CarregaListaGlobalGrupos()
        {
            Processo.Task proc = new Processo.Task();
            listaGruposGlobal = proc.ListaTodosGrupos();
        }

        /// <summary>
        /// Re-sorts and rebuilds tvTasks from the global lists while keeping the expand state and,
        /// where possible, the selection. Because Name holds the id and Tag the node kind, the old
        /// selection is found again by Name at any level and accepted only when its kind also
        /// matches.
        /// </summary>
        public void CarregaListaTasks()
        {
            try
            {
                // Redraw is turned off for the rebuild and turned back on at the end, or in the
                // catch block if an exception is thrown.
                SuspendLayOutCustom(tvTasks.Handle, false);

                // Name, kind and parent of the current selection are captured before the rebuild
                // replaces the nodes.
                TreeNode selectedNode = tvTasks.SelectedNode;
                string key = selectedNode != null ? selectedNode.Tag.ToString() : string.Empty;
                TreeNode parent = selectedNode != null ? selectedNode.Parent : null;


                // Moving to the root first goes through BeforeSelect, so ValidaTaskAlterada can
                // cancel it; the rebuild below runs either way.
                tvTasks.SelectedNode = tvTasks.Nodes[0];

                SalvaColapseListaTasksPendentes();
                OrdenaTasks();
                CarregaTasksFromGlobalLists();
                RedefineColapseListaTasksPendentes();

                FuncoesComum.ShowBlankGroups(tvTasks.Nodes[0].Nodes, ckBlankGroups.Checked, tvTasks);

                TotalizaTasks();

                // When nothing was selected before, the root chosen above stays selected.
                if (selectedNode != null)
                {
                    TreeNode[] nos = tvTasks.Nodes.Find(selectedNode.Name, true);

                    if (nos != null && nos.Length > 0)
                    {
                        foreach (TreeNode noFluente in nos)
                        {
                            if (noFluente.Tag.ToString() == key)
                            {
                                tvTasks.SelectedNode = noFluente;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The old Name exists nowhere in the new tree, so a node at or near the
                        // old position under the old parent is tried instead, compared by kind
                        // only, not by id.
                        if (parent != null)
                        {
                            if (parent.Nodes.Count > 0)
                            {
                                    // Picks a neighbour of the vanished node's old index, clamped
                                    // to the parent's range, and selects the node it checked.
                                    // Example: old Index 3 with 2 children left checks child 1
                                    // first, then child 1 again, then scans all.
                                    int anterior = selectedNode.Index > 0 ? selectedNode.Index-1 > parent.Nodes.Count-1 ? parent.Nodes.Count-1 : selectedNode.Index-1 : selectedNode.Index;
                                    int atual = selectedNode.Index < parent.Nodes.Count ? selectedNode.Index : parent.Nodes.Count- 1;
                                    if(parent.Nodes[anterior].Tag.ToString() == 
                                        selectedNode.Tag.ToString())
                                        tvTasks.SelectedNode = parent.Nodes[anterior];
                                    else 
                                    if (parent.Nodes[atual].Tag.ToString() ==
                                        selectedNode.Tag.ToString())
                                            tvTasks.SelectedNode = parent.Nodes[atual];
                                    else
                                    {
                                        // Last resort: the first child of the same kind, or the
                                        // parent itself when no child has that kind.
                                        bool achou = false;
                                        foreach (TreeNode node in parent.Nodes)
                                        {
                                            if (node.Tag.ToString() == selectedNode.Tag.ToString())
                                            {
                                                tvTasks.SelectedNode = node;
                                                achou = true;
                                                break;
                                            }
                                        }

                                        if (!achou)
                                            tvTasks.SelectedNode = parent;
                                    }
                            }
                            else
                                tvTasks.SelectedNode = parent;
                        }
                    }
                }

                // A reload is not a user edit, so the change flag is cleared once the selection
                // has been restored.
                SetTaskChanged(false);

                SuspendLayOutCustom(tvTasks.Handle, true);
            }
            catch (Exception ex)
            {
                // Redraw is restored before the error is reported so the tree is not left frozen.
                SuspendLayOutCustom(tvTasks.Handle, true);
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar a lista de tasks", new ExceptionControl.Entity.EntWindow("frmTasks", "CarregaListaTasks()", "Carrega as listas de tasks"), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds tvTasks from listaGruposGlobal alone; tasks reach the tree through the groups
        /// MatchSortTasks returned.
        /// </summary>
        private void CarregaTasksFromGlobalLists()
        {
            try
            {
                FuncoesComum.CarregaTreeViewTasks(listaGruposGlobal, tvTasks, true);

            }
            catch (Exception ex)
            {
                ExceptionControl.ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar a lista de tasks", new ExceptionControl.Entity.EntWindow("frmTasks", "CarregaTasksFromGlobalLists()", "Carrega as listas de tasks"), ExceptionControl.SystemException.Criticality.Low));

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") +
                                "\r\n" + 
                                Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Eventos de Botões, Combos e Drops

        /// <summary>
        /// The node named ndPendentes cannot be dragged; any other node starts a move drag that
        /// carries the TreeNode itself.
        /// </summary>
        private void tvTasks_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (((TreeNode)e.Item).Name != "ndPendentes")
                DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// The change flag is cleared first because DragOver moves the selection under the cursor.
        /// File drops are shown as copies and dragged tree nodes as moves; any other data leaves
        /// Effect unchanged.
        /// </summary>
        private void tvTasks_DragEnter(object sender, DragEventArgs e)
        {
            ableToLoadTaskInformation = false;

            SetTaskChanged(false);

            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.Copy;
            else if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                e.Effect = DragDropEffects.Move;
        }

        private void tvTasks_DragLeave(object sender, EventArgs e)
        {
            ableToLoadTaskInformation = true;
        }

        /// <summary>
        /// Selects the node under the cursor to mark the drop target; GetNodeAt returns null over
        /// empty space, which clears the selection.
        /// </summary>
        private void tvTasks_DragOver(object sender, DragEventArgs e)
        {
            SetTaskChanged(false);

            Point pos = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode node = ((TreeView)sender).GetNodeAt(pos);

            ableToLoadTaskInformation = false;
            tvTasks.SelectedNode = node;
        }

        /// <summary>
        /// Handling of the dropped node or files is done by DragAndDropTreeViewNode.
        /// </summary>
        private void tvTasks_DragDrop(object sender, DragEventArgs e)
        {
            DragAndDropTreeViewNode(sender, e);
        }

        /// <summary>
        /// Actions that add, resolve or remove items run only when ValidaTaskAlterada returns true;
        /// task deletion, renaming and setting a task back to pending below are not gated this way.
        /// </summary>
        private void ctxNovoGrupo_Click(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada())
                CadastraNovoGrupo();
        }

        private void ctxDefinirResolvida_Click(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada())
                DefinirTaskSelecionadaComoResolvida();
        }

        private void ctxExcluirTask_Click(object sender, EventArgs e)
        {
            ExcluirTask();
        }

        private void toolRenomearGrupo_Click(object sender, EventArgs e)
        {
            Renomear();
        }

        private void toolExcluirGrupo_Click(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada())
                ExcluiGrupo();
        }

        private void toolNovaTarefa_Click(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada())
                IniciaCriacaoNovaTarefaParaGrupo();
        }

        /// <summary>
        /// Runs the same rename as toolRenomearGrupo_Click.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Renomear();
        }

        private void pesquisarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPopUpPesquisaTasks();
        }

        private void toolDefinirResolvidaPendente_Click(object sender, EventArgs e)
        {
            DefinirTaskSelecionadaComoPendente();
        }

        /// <summary>
        /// When the cursor is over empty space, the current selection is kept.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Mono opens the menu before NodeMouseClick, so the node under the mouse is selected here.
            tvTasks.SelectedNode = tvTasks.GetNodeAt(tvTasks.PointToClient(Cursor.Position)) ?? tvTasks.SelectedNode;
            TratarMenuContextoTasks();
        }

        private void toolStripMenuExportTask_Click(object sender, EventArgs e)
        {
            AbreTelaExportacaoTasks();
        }

        private void toolStripMenuExpandirTodos_Click(object sender, EventArgs e)
        {
            ExpandirTodaTreeView(tvTasks);
        }

        private void toolStripMenuItemRecoolherTodos_Click(object sender, EventArgs e)
        {
            RecolherTodaTreeView(tvTasks);
        }

        private void toolStripMenuSalvarTaskComo_Click(object sender, EventArgs e)
        {
            SalvarTaskComo();
        }

        private void toolStripMenuSalvarTodasTaskComo_Click(object sender, EventArgs e)
        {
            SalvarTodasTasksGrupo();
        }

        private void toolStripEnviarEmail_Click(object sender, EventArgs e)
        {
            SendSelectedTaskByEMail();
        }

        private void toolStripMenuExcludeAllTasksGroup_Click(object sender, EventArgs e)
        {
            ExcluirTodasTasksGrupo();
        }

        private void toolStripMenuItemIncriesePriority_Click(object sender, EventArgs e)
        {
            IncreasePriority();
        }

        private void toolStripMenuItemDecreasePriority_Click(object sender, EventArgs e)
        {
            DecreasePriority();
        }

        private void imprimirTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintSelectedTask();
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            CreateScheduleTask();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            NovoGrupoDoTemplate();
        }

        #endregion

        #region Trees, Labels e Textbox's Eventos


        /// <summary>
        /// Right-click selects the node so that context-menu actions apply to it; left-click
        /// selection is left to the TreeView.
        /// </summary>
        private void tvTasks_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                tvTasks.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Runs for every selection change, including those made from code, so each one reloads the
        /// editor fields and refreshes the main window menu.
        /// </summary>
        private void tvTasks_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CarregaDadosTaskSelecionada();
            ((frmMainWindow)MdiParent).TrataEnableMenu();
        }

        /// <summary>
        /// Every selection change, from the user or from code, is cancelled when ValidaTaskAlterada
        /// returns false.
        /// </summary>
        private void tvTasks_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!ValidaTaskAlterada())
                e.Cancel = true;
        }

        /// <summary>
        /// F2 renames; Delete dispatches on the node kind in Tag: 1 removes the group, 2 the task
        /// and 0 all tasks of the group, after first clearing the change flag.
        /// </summary>
        private void tvTasks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
            {
                Renomear();
            }
            else if (e.KeyData == Keys.Delete)
            {
                if (tvTasks.SelectedNode != null)
                {
                    SetTaskChanged(false);

                    if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 1)
                        ExcluiGrupo();
                    else if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 2)
                        ExcluirTask();
                    else if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 0)
                        ExcluirTodasTasksGrupo();
                }
            }
        }

        /// <summary>
        /// e.Label is null when the user cancels the edit, and then nothing is saved.
        /// </summary>
        private void tvTasks_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            Processo.Task proc = new Processo.Task();

            if (e.Label != null)
            {
                if (e.Node.Name != "ndPendentes")
                {
                    int key;

                    // Name must be the numeric id; a non-numeric Name makes Convert.ToInt32 throw,
                    // and this handler has no catch.
                    if (Convert.ToInt32(e.Node.Tag) == 2 && e.Node.Name != "")
                    {
                        key = Convert.ToInt32(e.Node.Name);

                        Entidade.Task obj = proc.ObtemTask(key);
                        obj.Nome = e.Label;

                        // taskEdicao gets the same name so the copy the editor holds matches what
                        // was saved.
                        taskEdicao.Nome = e.Label;

                        proc.SalvaDadosTask(obj);

                        CarregaDadosTaskSelecionada();

                        // Other registered windows are refreshed after the save so they show the
                        // new name.
                        Program.UpdateRegisteredWindows();
                    }
                    else if (Convert.ToInt32(e.Node.Tag) == 1 && e.Node.Name != "")
                    {
                        key = Convert.ToInt32(e.Node.Name);

                        Grupo obj = proc.ObtemGrupo(key);
                        obj.Descricao = e.Label;

                        // Renamed groups are saved through SalvaNovoGrupo.
                        proc.SalvaNovoGrupo(obj);

                        //Atualiza os dados na Global
                        CarregaListaGrupos();
                        UpdateGroupOnGlobalList(obj);

                        Program.UpdateRegisteredWindows();
                    }
                }

                // Label editing is switched off again after each committed edit, so nodes are not
                // editable by default.
                e.Node.EndEdit(false);
                tvTasks.LabelEdit = false;
                tvTasks.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Once ableToUpdateToogle is set, every collapse and expand writes the tree's toggle state
        /// through Program.UpdateXmlToogleTreeView.
        /// </summary>
        private void tvTasks_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (ableToUpdateToogle)
                Program.UpdateXmlToogleTreeView(tvTasks);
        }

        private void tvTasks_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (ableToUpdateToogle)
                Program.UpdateXmlToogleTreeView(tvTasks);
        }

        /// <summary>
        /// Any selection in the group picker closes its dropdown first.
        /// </summary>
        private void tvListaGrupos_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            DefineTamanhoListaGrupos(TipoExpand.Colapse);
        }

        private void tvListaGrupos_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvListaGrupos.SelectedNode != null)
            {
                // The chosen group's text is copied into the text box and selected.
                txtListGrupo.Text = tvListaGrupos.SelectedNode.Text;
                txtListGrupo.SelectAll();
                // The user changing the group counts as a task edit that needs saving; the lists
                // selecting it when they reload do not.
                if (e.Action != TreeViewAction.Unknown)
                    SetTaskChanged(true);
            }
        }

        #endregion

        #region Gravação de dados e Carrega Dados da Task em Tela

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            SalvaDadosTask(true);
        }

        #endregion

        #region Troca de tamanho janela grupos

        /// <summary>
        /// Toggles the group picker: a visible list is collapsed and a hidden one expanded;
        /// clicking the text box does the same.
        /// </summary>
        private void cmdExpand_Click(object sender, EventArgs e)
        {
            DefineTamanhoListaGrupos((tvListaGrupos.Visible ? TipoExpand.Colapse : TipoExpand.Expand));
        }

        /// <summary>
        /// Hovering over the button or the text box shows the highlighted drop image; leaving
        /// either restores the plain one.
        /// </summary>
        private void cmdExpand_MouseHover(object sender, EventArgs e)
        {
            cmdExpand.BackgroundImage = Resources.btnDropLigth;
        }

        private void cmdExpand_MouseLeave(object sender, EventArgs e)
        {
            cmdExpand.BackgroundImage = Resources.btnDrop;
        }

        private void txtListGrupo_Click(object sender, EventArgs e)
        {
            DefineTamanhoListaGrupos((tvListaGrupos.Visible ? TipoExpand.Colapse : TipoExpand.Expand));
        }

        private void txtListGrupo_MouseHover(object sender, EventArgs e)
        {
            cmdExpand.BackgroundImage = Resources.btnDropLigth;
        }

        private void txtListGrupo_MouseLeave(object sender, EventArgs e)
        {
            cmdExpand.BackgroundImage = Resources.btnDrop;
        }

        #endregion

        #region Marcadores de Alteração
        
        /// <summary>
        /// Date, name and priority edits only set the change flag; these events fire for changes
        /// made from code as well as by the user.
        /// </summary>
        private void txtDataInicio_ValueChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        private void txtDataFim_ValueChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        private void txtNome_TextChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        /// <summary>
        /// Checks the hours value when focus leaves the field.
        /// </summary>
        private void txtHorasRealizadas_Leave(object sender, EventArgs e)
        {
            ValidaHorasRealizadas();
        }

        #endregion

        #region Reordena a ordem das Tasks

        /// <summary>
        /// ValidaTaskAlterada is evaluated before shouldSort, so it runs even while InicializaTela
        /// holds sorting off; only when both pass is the flag cleared and the tree re-sorted.
        /// </summary>
        private void cmbOrdenacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada() && shouldSort)
            {
                SetTaskChanged(false);
                CarregaListaTasks();
            }
        }

        /// <summary>
        /// Same rule as for the sort type combo.
        /// </summary>
        private void cmbSentidoOrdenacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValidaTaskAlterada() && shouldSort)
            {
                SetTaskChanged(false);
                CarregaListaTasks();
            }
        }

        private void cmbPrioridade_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTaskChanged(true);
        }

        #endregion

        #endregion
    }
}
