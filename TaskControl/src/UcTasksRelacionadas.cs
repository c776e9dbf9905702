/*
 * A WinForms user control that shows two trees for one task: the tasks it has relationships with
 * (tvTasks) and the relationships other tasks have with it (tvRelRecebidos). On Load or
 * ReloadControl, both trees are rebuilt from Processo.Task queries, grouped by Grupo, with empty
 * groups pruned and each task node labelled mandatory or not in the current language. Adding opens
 * a modal dialog, and removing acts on the node selected in tvTasks. After either one, only
 * tvTasks is reloaded, and the EventChange callback lets the host react. While the task field is
 * null, nothing is loaded, added or removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TaskControl.Entidade;
using TaskControl.Processo;
using TaskControl.Comum;
using Task = TaskControl.Entidade.Task;

namespace TaskControl
{
    public class UcTasksRelacionadas : UserControl
    {
        #region ATRIBUTOS
        private TreeView tvRelRecebidos;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private TreeView tvTasks;
        private Button cmdAdicionaRelacionamento;
        private ImageList imageList1;
        private Button cmdRemoveRelacionamento;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem removerToolStripMenuItem;
        private ToolTip toolTip1;
        private IContainer components = null;
        /// <summary>
        /// The task whose relationships are shown. Every load, add and remove checks it for null
        /// first.
        /// </summary>
        private Task task = null;
        /// <summary>
        /// An optional callback run after an add or remove attempt. It may stay null, since
        /// FireEventChange checks for that.
        /// </summary>
        private TaskRelacionadasChange eventChange = null;
        #endregion

        #region GET-SET
        /// <summary>
        /// The setter only stores the value. Call ReloadControl afterwards to refresh the trees.
        /// </summary>
        public Task Task
        {
            get { return task; }
            set { task = value; }
        }

        public TaskRelacionadasChange EventChange
        {
            get { return eventChange; }
            set { eventChange = value; }
        }
        #endregion

        #region CONSTRUTOR
        /// <summary>
        /// The task is stored before InitializeComponent runs, but the trees are filled only when
        /// the Load event fires.
        /// </summary>
        public UcTasksRelacionadas(Task task)
        {
            this.task = task;
            InitializeComponent();
        }
        #endregion

        #region EVENTOS
        private void UcTasksRelacionadas_Load(object sender, EventArgs e)
        {
            InicializaTela();
        }

        private void cmdAdicionaRelacionamento_Click(object sender, EventArgs e)
        {
            AdicionaRelacionamento();
        }

        private void cmdRemoveRelacionamento_Click(object sender, EventArgs e)
        {
            RemoveRelacionamento();
        }

        private void removerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveRelacionamento();
        }

        /// <summary>
        /// A TreeView does not select a node on right-click by default. Selecting it here makes the
        /// context-menu "remove" item act on the node that was clicked.
        /// </summary>
        private void tvTasks_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                tvTasks.SelectedNode = e.Node;
        }

        private void tvTasks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                RemoveRelacionamento();
        }
        #endregion
        
        #region METODO
        public void ReloadControl()
        {
            InicializaTela();
        }

        /// <summary>
        /// Only the children of each tree's first root node are cleared. The root nodes built from
        /// resources stay, so Nodes[0] must exist.
        /// </summary>
        public void CleanForm()
        {
            tvRelRecebidos.Nodes[0].Nodes.Clear();
            tvTasks.Nodes[0].Nodes.Clear();
        }

        private void InicializaTela()
        {
            this.Dock = DockStyle.Fill;

            if (task != null)
            {
                Processo.Task processoTask = new Processo.Task();
                Grupo grupo = processoTask.ObtemGrupo(task.CodigoGrupo);
                grupo = null;
                processoTask = null;

                CarregaTasksRelacionadas();
                CarregaTasksRelacionamentosRecebidos();
            }
        }

        /// <summary>
        /// Queries every group, the relationships where this task is the source, and the Task
        /// entities they point to. It then rebuilds tvTasks under its root, drops groups left
        /// without tasks, labels the relationship types, expands everything and selects the root.
        /// Any failure is reported in a message box.
        /// </summary>
        private void CarregaTasksRelacionadas()
        {
            try
            {
                Processo.Task processoTask = new Processo.Task();
                List<Grupo> listaGrupo = processoTask.ListaTodosGrupos();
                List<RelacionamentoTask> listaRelacionadas = processoTask.ListaTasksRelacionadas(task.Codigo);
                List<Task> listaTasks = processoTask.ObtemListaTasksDeRelacionadas(listaRelacionadas);

                tvTasks.SuspendLayout();

                tvTasks.Nodes[0].Nodes.Clear();
                FuncoesComum.CarregaTreeViewTasks(listaGrupo, listaTasks, tvTasks, false);
                FuncoesComum.LimpaGruposVazios(tvTasks);
                DefineTipoRelacionamento(listaRelacionadas, tvTasks);
                tvTasks.ExpandAll();
                tvTasks.SelectedNode = tvTasks.Nodes[0];

                tvTasks.ResumeLayout();
            }
            catch (Exception exc)
            {
                MessageBox.Show(Translator.Translate("Msg81", "Ocorreu um erro ao tentar consultar as tasks relacionadas. Detalhes: ") + Util.ObtemInnerException(exc),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as CarregaTasksRelacionadas, but it uses ListaRelacionamentosRecebidos, so
        /// the tree lists the relationships pointing at this task.
        /// </summary>
        private void CarregaTasksRelacionamentosRecebidos()
        {
            try
            {
                Processo.Task processoTask = new Processo.Task();
                List<Grupo> listaGrupo = processoTask.ListaTodosGrupos();
                List<RelacionamentoTask> listaRelacionadas = processoTask.ListaRelacionamentosRecebidos(task.Codigo);
                List<Task> listaTasks = processoTask.ObtemListaTasksDeRelacionadas(listaRelacionadas);

                tvRelRecebidos.SuspendLayout();
                tvRelRecebidos.Nodes[0].Nodes.Clear();
                FuncoesComum.CarregaTreeViewTasks(listaGrupo, listaTasks, tvRelRecebidos, false);
                FuncoesComum.LimpaGruposVazios(tvRelRecebidos);
                DefineTipoRelacionamento(listaRelacionadas, tvRelRecebidos);
                tvRelRecebidos.ExpandAll();
                tvRelRecebidos.SelectedNode = tvRelRecebidos.Nodes[0];
                tvRelRecebidos.ResumeLayout();
            }
            catch (Exception exc)
            {
                MessageBox.Show(Translator.Translate("Msg81", "Ocorreu um erro ao tentar consultar as tasks relacionadas. Detalhes: ") + Util.ObtemInnerException(exc),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// TreeNodeCollection.Find matches node Name keys, and the true argument makes it search
        /// the whole tree. Only the first match gets the suffix. For example, with ENG and Tipo
        /// Nao_Obrigatorio, a node "Deploy" becomes "Deploy  -  No Mandatory Task". Any other Tipo
        /// is labelled mandatory. A language outside these three cases leaves the text as it was.
        /// </summary>
        private void DefineTipoRelacionamento(List<RelacionamentoTask> listaRelacionadas, TreeView treeView)
        {
            if (listaRelacionadas != null && listaRelacionadas.Count > 0)
            {
                foreach (RelacionamentoTask relac in listaRelacionadas)
                {
                    TreeNode[] nodesFind = treeView.Nodes.Find(relac.TaskRelacionada.Codigo.ToString(), true);

                    if (nodesFind.Length > 0)
                    {
                        switch (Program.configuracoes.currentLanguage)
                        {
                            case Entidade.Comum.Translating.Languages.ENG: nodesFind[0].Text = nodesFind[0].Text + "  -  " + (relac.Tipo == RelacionamentoTask.TipoRelacionamento.Nao_Obrigatorio ? "No Mandatory Task" : "Mandatory Task"); break;
                            case Entidade.Comum.Translating.Languages.POR: nodesFind[0].Text = nodesFind[0].Text + "  -  " + (relac.Tipo == RelacionamentoTask.TipoRelacionamento.Nao_Obrigatorio ? "Task Não Obrigatória" : "Task Obrigatória"); break;
                            case Entidade.Comum.Translating.Languages.ESP: nodesFind[0].Text = nodesFind[0].Text + "  -  " + (relac.Tipo == RelacionamentoTask.TipoRelacionamento.Nao_Obrigatorio ? "Tarea no es obligatorio" : "Tarea obligatoria"); break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tree is reloaded and the change event is fired once the dialog closes, whether or
        /// not anything was added.
        /// </summary>
        private void AdicionaRelacionamento()
        {
            try
            {
                if (task != null)
                {
                    frmAdicionaRelacionamento form = new frmAdicionaRelacionamento(task);
                    form.ShowDialog(this);
                    CarregaTasksRelacionadas();
                    FireEventChange();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(Translator.Translate("Msg82", "Ocorreu um erro ao tentar adicionar novos relacionamentos. Detalhes: ") + Util.ObtemInnerException(exc),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FireEventChange()
        {
            if (eventChange != null)
                eventChange();
        }

        /// <summary>
        /// The Tag picks the action. A Tag of 2 marks a single relationship node. A Tag of 0 or 1
        /// marks a container, and everything below it is deleted. Convert.ToInt32 returns 0 for a
        /// null Tag, so an untagged node counts as a container. The tree is reloaded and the event
        /// fired even when the user answers No, or when the Tag matches neither case.
        /// </summary>
        private void RemoveRelacionamento()
        {
            try
            {
                if (task != null)
                {
                    if (tvTasks.SelectedNode != null)
                    {
                        if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 2)
                        {
                            if (MessageBox.Show(Translator.Translate("Msg88", "Deseja realmente excluir o relacionamento selecionado?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                == System.Windows.Forms.DialogResult.Yes)
                                ExcluiRelacionamento(tvTasks.SelectedNode);
                        }
                        else if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == 1 || Convert.ToInt32(tvTasks.SelectedNode.Tag) == 0)
                        {
                            if (MessageBox.Show(Translator.Translate("Msg90", "Deseja realmente excluir todos os relacionamento dentro do grupo selecionado?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                == System.Windows.Forms.DialogResult.Yes)
                                ExcluiGrupoRelacionamento(tvTasks.SelectedNode);
                        }

                        CarregaTasksRelacionadas();
                        FireEventChange();
                    }
                    else
                        MessageBox.Show(Translator.Translate("Msg89", "Selecione ao um relacionamento para remover."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(Translator.Translate("Msg84", "Ocorreu um erro ao tentar remover o relacionamento. Detalhes: ") + Util.ObtemInnerException(exc),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Walks depth-first. Each child tagged 2 is deleted through ExcluiRelacionamento, and any
        /// other child is searched recursively. The tree nodes are not removed during the loop, so
        /// the foreach stays valid. RemoveRelacionamento rebuilds the tree afterwards.
        /// </summary>
        private void ExcluiGrupoRelacionamento(TreeNode node)
        {
            if (task != null)
            {
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode n in node.Nodes)
                    {
                        if (Convert.ToInt32(n.Tag) == 2)
                            ExcluiRelacionamento(n);
                        else
                            ExcluiGrupoRelacionamento(n);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a minimal RelacionamentoTask that carries only the related task's Codigo, parsed
        /// from the node's Name. A non-numeric Name makes Convert.ToInt32 throw, and
        /// RemoveRelacionamento's handler catches it.
        /// </summary>
        private void ExcluiRelacionamento(TreeNode node)
        {
            Processo.Task processoTask = new Processo.Task();

            RelacionamentoTask relac = new RelacionamentoTask();
            relac.TaskRelacionada = new Task();
            relac.TaskRelacionada.Codigo = Convert.ToInt32(node.Name);

            processoTask.ExcluiRelacionamento(task, relac);
        }
        #endregion

        #region CRIA_TELA

        /// <summary>
        /// Disposes the designer container, which owns imageList1, contextMenuStrip1 and toolTip1,
        /// before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcTasksRelacionadas));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tvRelRecebidos = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdRemoveRelacionamento = new System.Windows.Forms.Button();
            this.tvTasks = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAdicionaRelacionamento = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.tvRelRecebidos);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // tvRelRecebidos
            // 
            this.tvRelRecebidos.AccessibleDescription = null;
            this.tvRelRecebidos.AccessibleName = null;
            this.tvRelRecebidos.AllowDrop = true;
            resources.ApplyResources(this.tvRelRecebidos, "tvRelRecebidos");
            this.tvRelRecebidos.BackgroundImage = null;
            this.tvRelRecebidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvRelRecebidos.Font = null;
            this.tvRelRecebidos.FullRowSelect = true;
            this.tvRelRecebidos.HideSelection = false;
            this.tvRelRecebidos.ImageList = this.imageList1;
            this.tvRelRecebidos.Name = "tvRelRecebidos";
            this.tvRelRecebidos.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvRelRecebidos.Nodes")))});
            this.tvRelRecebidos.ShowNodeToolTips = true;
            this.toolTip1.SetToolTip(this.tvRelRecebidos, resources.GetString("tvRelRecebidos.ToolTip"));
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Tasks.png");
            this.imageList1.Images.SetKeyName(1, "ClosedFolder.png");
            this.imageList1.Images.SetKeyName(2, "Open Folder.png");
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.cmdRemoveRelacionamento);
            this.groupBox2.Controls.Add(this.tvTasks);
            this.groupBox2.Controls.Add(this.cmdAdicionaRelacionamento);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // cmdRemoveRelacionamento
            // 
            this.cmdRemoveRelacionamento.AccessibleDescription = null;
            this.cmdRemoveRelacionamento.AccessibleName = null;
            resources.ApplyResources(this.cmdRemoveRelacionamento, "cmdRemoveRelacionamento");
            this.cmdRemoveRelacionamento.BackgroundImage = global::TaskControl.Properties.Resources.ico_menos;
            this.cmdRemoveRelacionamento.Font = null;
            this.cmdRemoveRelacionamento.Name = "cmdRemoveRelacionamento";
            this.toolTip1.SetToolTip(this.cmdRemoveRelacionamento, resources.GetString("cmdRemoveRelacionamento.ToolTip"));
            this.cmdRemoveRelacionamento.UseVisualStyleBackColor = true;
            this.cmdRemoveRelacionamento.Click += new System.EventHandler(this.cmdRemoveRelacionamento_Click);
            // 
            // tvTasks
            // 
            this.tvTasks.AccessibleDescription = null;
            this.tvTasks.AccessibleName = null;
            this.tvTasks.AllowDrop = true;
            resources.ApplyResources(this.tvTasks, "tvTasks");
            this.tvTasks.BackgroundImage = null;
            this.tvTasks.ContextMenuStrip = this.contextMenuStrip1;
            this.tvTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvTasks.Font = null;
            this.tvTasks.FullRowSelect = true;
            this.tvTasks.HideSelection = false;
            this.tvTasks.ImageList = this.imageList1;
            this.tvTasks.Name = "tvTasks";
            this.tvTasks.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvTasks.Nodes")))});
            this.tvTasks.ShowNodeToolTips = true;
            this.toolTip1.SetToolTip(this.tvTasks, resources.GetString("tvTasks.ToolTip"));
            this.tvTasks.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTasks_NodeMouseClick);
            this.tvTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvTasks_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
            // 
            // removerToolStripMenuItem
            // 
            this.removerToolStripMenuItem.AccessibleDescription = null;
            this.removerToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.removerToolStripMenuItem, "removerToolStripMenuItem");
            this.removerToolStripMenuItem.BackgroundImage = null;
            this.removerToolStripMenuItem.Name = "removerToolStripMenuItem";
            this.removerToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.removerToolStripMenuItem.Click += new System.EventHandler(this.removerToolStripMenuItem_Click);
            // 
            // cmdAdicionaRelacionamento
            // 
            this.cmdAdicionaRelacionamento.AccessibleDescription = null;
            this.cmdAdicionaRelacionamento.AccessibleName = null;
            resources.ApplyResources(this.cmdAdicionaRelacionamento, "cmdAdicionaRelacionamento");
            this.cmdAdicionaRelacionamento.BackgroundImage = global::TaskControl.Properties.Resources.ico_mais;
            this.cmdAdicionaRelacionamento.Font = null;
            this.cmdAdicionaRelacionamento.Name = "cmdAdicionaRelacionamento";
            this.toolTip1.SetToolTip(this.cmdAdicionaRelacionamento, resources.GetString("cmdAdicionaRelacionamento.ToolTip"));
            this.cmdAdicionaRelacionamento.UseVisualStyleBackColor = true;
            this.cmdAdicionaRelacionamento.Click += new System.EventHandler(this.cmdAdicionaRelacionamento_Click);
            // 
            // UcTasksRelacionadas
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Font = null;
            this.Name = "UcTasksRelacionadas";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.UcTasksRelacionadas_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region DELEGATES
        /// <summary>
        /// The callback has no parameters, so subscribers learn that the relationships changed but
        /// not which ones.
        /// </summary>
        public delegate void TaskRelacionadasChange();
        #endregion
    }
}
