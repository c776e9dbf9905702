namespace EasyTaskControl
{
    partial class frmTasks
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Pendentes");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Grupos");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTasks));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tvTasks = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxNovoGrupo = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxNovoGrupoTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolNovaTarefa = new System.Windows.Forms.ToolStripMenuItem();
            this.toolRenomearGrupo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolExcluirGrupo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuExpandirTodos = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRecoolherTodos = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuSalvarTodasTaskComo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExcludeAllTasksGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxDefinirResolvida = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDefinirResolvidaPendente = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuSalvarTaskComo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEnviarEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimirTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemIncriesePriority = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDecreasePriority = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxExcluirTask = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.pesquisarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuExportTask = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbOrdenacao = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbSentidoOrdenacao = new System.Windows.Forms.ComboBox();
            this.ckShowSolvedTasks = new System.Windows.Forms.CheckBox();
            this.ckBlankGroups = new System.Windows.Forms.CheckBox();
            this.tvListaGrupos = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDescricao = new System.Windows.Forms.TabPage();
            this.ucEditorTexto1 = new EasyTaskControl.UcEditorTexto();
            this.tabPageObservacoes = new System.Windows.Forms.TabPage();
            this.ucEditorTexto2 = new EasyTaskControl.UcEditorTexto();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucTasksRelacionadas1 = new EasyTaskControl.UcTasksRelacionadas();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ucArquivosAnexos1 = new EasyTaskControl.UcArquivosAnexos();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ucEffort1 = new EasyTaskControl.UcEffort();
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmdSalvar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDataInicio = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataFim = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPrioridade = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtListGrupo = new System.Windows.Forms.TextBox();
            this.cmdExpand = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbDependeAlguem = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbAlguemDepende = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPrevisaoHoras = new EasyTaskControl.UcTextControlNumber();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHorasRealizadas = new EasyTaskControl.UcTextControlNumber();
            this.label13 = new System.Windows.Forms.Label();
            this.trackBarPercentConclusion = new System.Windows.Forms.TrackBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.easyTaskControlProgressBar1 = new EasyTaskControl.EasyTaskControlProgressBar();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageDescricao.SuspendLayout();
            this.tabPageObservacoes.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPercentConclusion)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel3);
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel1MinSize = 200;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tvListaGrupos);
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer2.Panel2.Controls.Add(this.panel5);
            this.splitContainer2.Panel2.Controls.Add(this.panel1);
            this.splitContainer2.Panel2MinSize = 400;
            this.splitContainer2.Size = new System.Drawing.Size(790, 592);
            this.splitContainer2.SplitterDistance = 260;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tvTasks);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 88);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(260, 504);
            this.panel3.TabIndex = 1;
            // 
            // tvTasks
            // 
            this.tvTasks.AllowDrop = true;
            this.tvTasks.ContextMenuStrip = this.contextMenuStrip1;
            this.tvTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTasks.HideSelection = false;
            this.tvTasks.ImageIndex = 0;
            this.tvTasks.ImageList = this.imageList2;
            this.tvTasks.Location = new System.Drawing.Point(3, 3);
            this.tvTasks.Name = "tvTasks";
            treeNode1.Name = "ndPendentes";
            treeNode1.Tag = "0";
            treeNode1.Text = "Pendentes";
            this.tvTasks.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvTasks.SelectedImageIndex = 1;
            this.tvTasks.ShowNodeToolTips = true;
            this.tvTasks.Size = new System.Drawing.Size(254, 498);
            this.tvTasks.TabIndex = 0;
            this.tvTasks.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvTasks_AfterLabelEdit);
            this.tvTasks.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvTasks_AfterCollapse);
            this.tvTasks.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvTasks_AfterExpand);
            this.tvTasks.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvTasks_ItemDrag);
            this.tvTasks.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvTasks_BeforeSelect);
            this.tvTasks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTasks_AfterSelect);
            this.tvTasks.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTasks_NodeMouseClick);
            this.tvTasks.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvTasks_DragDrop);
            this.tvTasks.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvTasks_DragEnter);
            this.tvTasks.DragOver += new System.Windows.Forms.DragEventHandler(this.tvTasks_DragOver);
            this.tvTasks.DragLeave += new System.EventHandler(this.tvTasks_DragLeave);
            this.tvTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvTasks_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxNovoGrupo,
            this.ctxNovoGrupoTemplate,
            this.toolNovaTarefa,
            this.toolRenomearGrupo,
            this.toolExcluirGrupo,
            this.toolStripSeparator3,
            this.toolStripMenuExpandirTodos,
            this.toolStripMenuItemRecoolherTodos,
            this.toolStripSeparator7,
            this.toolStripMenuSalvarTodasTaskComo,
            this.toolStripMenuExcludeAllTasksGroup,
            this.ctxDefinirResolvida,
            this.toolDefinirResolvidaPendente,
            this.toolStripMenuItem1,
            this.toolStripMenuItem13,
            this.toolStripSeparator2,
            this.toolStripMenuSalvarTaskComo,
            this.toolStripEnviarEmail,
            this.imprimirTaskToolStripMenuItem,
            this.toolStripSeparator9,
            this.toolStripMenuItemIncriesePriority,
            this.toolStripMenuItemDecreasePriority,
            this.ctxExcluirTask,
            this.toolStripSeparator10,
            this.pesquisarToolStripMenuItem,
            this.toolStripMenuExportTask});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(290, 512);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // ctxNovoGrupo
            // 
            this.ctxNovoGrupo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctxNovoGrupo.Name = "ctxNovoGrupo";
            this.ctxNovoGrupo.Size = new System.Drawing.Size(289, 22);
            this.ctxNovoGrupo.Text = "Novo &Grupo";
            this.ctxNovoGrupo.Click += new System.EventHandler(this.ctxNovoGrupo_Click);
            // 
            // ctxNovoGrupoTemplate
            // 
            this.ctxNovoGrupoTemplate.Name = "ctxNovoGrupoTemplate";
            this.ctxNovoGrupoTemplate.Size = new System.Drawing.Size(289, 22);
            this.ctxNovoGrupoTemplate.Text = "Novo Grupo do &Template";
            this.ctxNovoGrupoTemplate.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolNovaTarefa
            // 
            this.toolNovaTarefa.Image = global::EasyTaskControl.Properties.Resources._new;
            this.toolNovaTarefa.Name = "toolNovaTarefa";
            this.toolNovaTarefa.Size = new System.Drawing.Size(289, 22);
            this.toolNovaTarefa.Text = "Nova &Task";
            this.toolNovaTarefa.Click += new System.EventHandler(this.toolNovaTarefa_Click);
            // 
            // toolRenomearGrupo
            // 
            this.toolRenomearGrupo.Name = "toolRenomearGrupo";
            this.toolRenomearGrupo.ShortcutKeyDisplayString = "F2";
            this.toolRenomearGrupo.Size = new System.Drawing.Size(289, 22);
            this.toolRenomearGrupo.Text = "Re&nomear Grupo";
            this.toolRenomearGrupo.Click += new System.EventHandler(this.toolRenomearGrupo_Click);
            // 
            // toolExcluirGrupo
            // 
            this.toolExcluirGrupo.Name = "toolExcluirGrupo";
            this.toolExcluirGrupo.ShortcutKeyDisplayString = "Delete";
            this.toolExcluirGrupo.Size = new System.Drawing.Size(289, 22);
            this.toolExcluirGrupo.Text = "&Excluir Grupo";
            this.toolExcluirGrupo.Click += new System.EventHandler(this.toolExcluirGrupo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(286, 6);
            // 
            // toolStripMenuExpandirTodos
            // 
            this.toolStripMenuExpandirTodos.Image = global::EasyTaskControl.Properties.Resources.ico_mais;
            this.toolStripMenuExpandirTodos.Name = "toolStripMenuExpandirTodos";
            this.toolStripMenuExpandirTodos.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuExpandirTodos.Text = "E&xpandir Todos";
            this.toolStripMenuExpandirTodos.Click += new System.EventHandler(this.toolStripMenuExpandirTodos_Click);
            // 
            // toolStripMenuItemRecoolherTodos
            // 
            this.toolStripMenuItemRecoolherTodos.Image = global::EasyTaskControl.Properties.Resources.ico_menos;
            this.toolStripMenuItemRecoolherTodos.Name = "toolStripMenuItemRecoolherTodos";
            this.toolStripMenuItemRecoolherTodos.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItemRecoolherTodos.Text = "&Recolher Todos";
            this.toolStripMenuItemRecoolherTodos.Click += new System.EventHandler(this.toolStripMenuItemRecoolherTodos_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(286, 6);
            // 
            // toolStripMenuSalvarTodasTaskComo
            // 
            this.toolStripMenuSalvarTodasTaskComo.Image = global::EasyTaskControl.Properties.Resources._48_save;
            this.toolStripMenuSalvarTodasTaskComo.Name = "toolStripMenuSalvarTodasTaskComo";
            this.toolStripMenuSalvarTodasTaskComo.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuSalvarTodasTaskComo.Text = "&Salvar Todas Tasks do Grupo";
            this.toolStripMenuSalvarTodasTaskComo.Click += new System.EventHandler(this.toolStripMenuSalvarTodasTaskComo_Click);
            // 
            // toolStripMenuExcludeAllTasksGroup
            // 
            this.toolStripMenuExcludeAllTasksGroup.Name = "toolStripMenuExcludeAllTasksGroup";
            this.toolStripMenuExcludeAllTasksGroup.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuExcludeAllTasksGroup.Text = "Excluir &Todas Tasks do Grupo";
            this.toolStripMenuExcludeAllTasksGroup.Click += new System.EventHandler(this.toolStripMenuExcludeAllTasksGroup_Click);
            // 
            // ctxDefinirResolvida
            // 
            this.ctxDefinirResolvida.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ctxDefinirResolvida.Image = global::EasyTaskControl.Properties.Resources.check_ok;
            this.ctxDefinirResolvida.Name = "ctxDefinirResolvida";
            this.ctxDefinirResolvida.Size = new System.Drawing.Size(289, 22);
            this.ctxDefinirResolvida.Text = "Definir como &Resolvida";
            this.ctxDefinirResolvida.Click += new System.EventHandler(this.ctxDefinirResolvida_Click);
            // 
            // toolDefinirResolvidaPendente
            // 
            this.toolDefinirResolvidaPendente.Image = global::EasyTaskControl.Properties.Resources.BlueBol;
            this.toolDefinirResolvidaPendente.Name = "toolDefinirResolvidaPendente";
            this.toolDefinirResolvidaPendente.Size = new System.Drawing.Size(289, 22);
            this.toolDefinirResolvidaPendente.Text = "Definir como &Pendente";
            this.toolDefinirResolvidaPendente.Click += new System.EventHandler(this.toolDefinirResolvidaPendente_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = "F2";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItem1.Text = "Re&nomear";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Image = global::EasyTaskControl.Properties.Resources.Schedule;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItem13.Text = "&Criar Agendamento";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(286, 6);
            // 
            // toolStripMenuSalvarTaskComo
            // 
            this.toolStripMenuSalvarTaskComo.Image = global::EasyTaskControl.Properties.Resources._48_save;
            this.toolStripMenuSalvarTaskComo.Name = "toolStripMenuSalvarTaskComo";
            this.toolStripMenuSalvarTaskComo.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuSalvarTaskComo.Text = "&Salvar Task Como...";
            this.toolStripMenuSalvarTaskComo.Click += new System.EventHandler(this.toolStripMenuSalvarTaskComo_Click);
            // 
            // toolStripEnviarEmail
            // 
            this.toolStripEnviarEmail.Image = global::EasyTaskControl.Properties.Resources.UPload_00;
            this.toolStripEnviarEmail.Name = "toolStripEnviarEmail";
            this.toolStripEnviarEmail.Size = new System.Drawing.Size(289, 22);
            this.toolStripEnviarEmail.Text = "En&viar por E-Mail";
            this.toolStripEnviarEmail.Click += new System.EventHandler(this.toolStripEnviarEmail_Click);
            // 
            // imprimirTaskToolStripMenuItem
            // 
            this.imprimirTaskToolStripMenuItem.Image = global::EasyTaskControl.Properties.Resources.ico_imprimir;
            this.imprimirTaskToolStripMenuItem.Name = "imprimirTaskToolStripMenuItem";
            this.imprimirTaskToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.imprimirTaskToolStripMenuItem.Text = "&Imprimir Task";
            this.imprimirTaskToolStripMenuItem.Click += new System.EventHandler(this.imprimirTaskToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(286, 6);
            // 
            // toolStripMenuItemIncriesePriority
            // 
            this.toolStripMenuItemIncriesePriority.Name = "toolStripMenuItemIncriesePriority";
            this.toolStripMenuItemIncriesePriority.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItemIncriesePriority.Text = "Aumentar Prioridade";
            this.toolStripMenuItemIncriesePriority.Click += new System.EventHandler(this.toolStripMenuItemIncriesePriority_Click);
            // 
            // toolStripMenuItemDecreasePriority
            // 
            this.toolStripMenuItemDecreasePriority.Name = "toolStripMenuItemDecreasePriority";
            this.toolStripMenuItemDecreasePriority.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItemDecreasePriority.Text = "Diminuir Prioridade";
            this.toolStripMenuItemDecreasePriority.Click += new System.EventHandler(this.toolStripMenuItemDecreasePriority_Click);
            // 
            // ctxExcluirTask
            // 
            this.ctxExcluirTask.Image = global::EasyTaskControl.Properties.Resources.windows_error;
            this.ctxExcluirTask.Name = "ctxExcluirTask";
            this.ctxExcluirTask.ShortcutKeyDisplayString = "Delete";
            this.ctxExcluirTask.Size = new System.Drawing.Size(289, 22);
            this.ctxExcluirTask.Text = "&Excluir Task";
            this.ctxExcluirTask.Click += new System.EventHandler(this.ctxExcluirTask_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(286, 6);
            // 
            // pesquisarToolStripMenuItem
            // 
            this.pesquisarToolStripMenuItem.Name = "pesquisarToolStripMenuItem";
            this.pesquisarToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.pesquisarToolStripMenuItem.Text = "P&esquisar Tasks";
            this.pesquisarToolStripMenuItem.Click += new System.EventHandler(this.pesquisarToolStripMenuItem_Click);
            // 
            // toolStripMenuExportTask
            // 
            this.toolStripMenuExportTask.Name = "toolStripMenuExportTask";
            this.toolStripMenuExportTask.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuExportTask.Text = "E&xportar Task";
            this.toolStripMenuExportTask.Click += new System.EventHandler(this.toolStripMenuExportTask_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "foldericon.png");
            this.imageList2.Images.SetKeyName(1, "openfoldericon.png");
            this.imageList2.Images.SetKeyName(2, "BlueBol.png");
            this.imageList2.Images.SetKeyName(3, "RedBol.png");
            this.imageList2.Images.SetKeyName(4, "Alert.png");
            this.imageList2.Images.SetKeyName(5, "check-ok.png");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cmbOrdenacao);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cmbSentidoOrdenacao);
            this.panel2.Controls.Add(this.ckShowSolvedTasks);
            this.panel2.Controls.Add(this.ckBlankGroups);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 88);
            this.panel2.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(3, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Lista de Tasks";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Ordenar por";
            // 
            // cmbOrdenacao
            // 
            this.cmbOrdenacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrdenacao.FormattingEnabled = true;
            this.cmbOrdenacao.Location = new System.Drawing.Point(6, 40);
            this.cmbOrdenacao.Name = "cmbOrdenacao";
            this.cmbOrdenacao.Size = new System.Drawing.Size(128, 21);
            this.cmbOrdenacao.TabIndex = 2;
            this.cmbOrdenacao.SelectedIndexChanged += new System.EventHandler(this.cmbOrdenacao_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(137, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Sentido";
            // 
            // cmbSentidoOrdenacao
            // 
            this.cmbSentidoOrdenacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSentidoOrdenacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao.FormattingEnabled = true;
            this.cmbSentidoOrdenacao.Location = new System.Drawing.Point(140, 40);
            this.cmbSentidoOrdenacao.Name = "cmbSentidoOrdenacao";
            this.cmbSentidoOrdenacao.Size = new System.Drawing.Size(114, 21);
            this.cmbSentidoOrdenacao.TabIndex = 4;
            this.cmbSentidoOrdenacao.SelectedIndexChanged += new System.EventHandler(this.cmbSentidoOrdenacao_SelectedIndexChanged);
            // 
            // ckShowSolvedTasks
            // 
            this.ckShowSolvedTasks.AutoSize = true;
            this.ckShowSolvedTasks.Location = new System.Drawing.Point(6, 67);
            this.ckShowSolvedTasks.Name = "ckShowSolvedTasks";
            this.ckShowSolvedTasks.Size = new System.Drawing.Size(110, 17);
            this.ckShowSolvedTasks.TabIndex = 5;
            this.ckShowSolvedTasks.Text = "Tasks Resolvidas";
            this.ckShowSolvedTasks.UseVisualStyleBackColor = true;
            this.ckShowSolvedTasks.CheckedChanged += new System.EventHandler(this.ckShowSolvedTasks_CheckedChanged);
            // 
            // ckBlankGroups
            // 
            this.ckBlankGroups.AutoSize = true;
            this.ckBlankGroups.Location = new System.Drawing.Point(140, 67);
            this.ckBlankGroups.Name = "ckBlankGroups";
            this.ckBlankGroups.Size = new System.Drawing.Size(94, 17);
            this.ckBlankGroups.TabIndex = 6;
            this.ckBlankGroups.Text = "Grupos Vazios";
            this.ckBlankGroups.UseVisualStyleBackColor = true;
            this.ckBlankGroups.CheckedChanged += new System.EventHandler(this.ckBlankGroups_CheckedChanged);
            // 
            // tvListaGrupos
            // 
            this.tvListaGrupos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvListaGrupos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvListaGrupos.HideSelection = false;
            this.tvListaGrupos.ImageIndex = 0;
            this.tvListaGrupos.ImageList = this.imageList2;
            this.tvListaGrupos.Location = new System.Drawing.Point(8, 146);
            this.tvListaGrupos.Name = "tvListaGrupos";
            treeNode2.Name = "ndGrupos";
            treeNode2.Tag = "0";
            treeNode2.Text = "Grupos";
            this.tvListaGrupos.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.tvListaGrupos.SelectedImageIndex = 1;
            this.tvListaGrupos.Size = new System.Drawing.Size(498, 220);
            this.tvListaGrupos.TabIndex = 3;
            this.tvListaGrupos.Visible = false;
            this.tvListaGrupos.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvListaGrupos_BeforeSelect);
            this.tvListaGrupos.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvListaGrupos_AfterSelect);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageDescricao);
            this.tabControl1.Controls.Add(this.tabPageObservacoes);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.imageListTabs;
            this.tabControl1.Location = new System.Drawing.Point(0, 240);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(526, 318);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageDescricao
            // 
            this.tabPageDescricao.Controls.Add(this.ucEditorTexto1);
            this.tabPageDescricao.Location = new System.Drawing.Point(4, 23);
            this.tabPageDescricao.Name = "tabPageDescricao";
            this.tabPageDescricao.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDescricao.Size = new System.Drawing.Size(518, 291);
            this.tabPageDescricao.TabIndex = 0;
            this.tabPageDescricao.Text = "Descrição";
            this.tabPageDescricao.UseVisualStyleBackColor = true;
            // 
            // ucEditorTexto1
            // 
            this.ucEditorTexto1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEditorTexto1.Location = new System.Drawing.Point(3, 3);
            this.ucEditorTexto1.Name = "ucEditorTexto1";
            this.ucEditorTexto1.Size = new System.Drawing.Size(512, 285);
            this.ucEditorTexto1.TabIndex = 0;
            // 
            // tabPageObservacoes
            // 
            this.tabPageObservacoes.Controls.Add(this.ucEditorTexto2);
            this.tabPageObservacoes.Location = new System.Drawing.Point(4, 23);
            this.tabPageObservacoes.Name = "tabPageObservacoes";
            this.tabPageObservacoes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageObservacoes.Size = new System.Drawing.Size(518, 291);
            this.tabPageObservacoes.TabIndex = 1;
            this.tabPageObservacoes.Text = "Observações";
            this.tabPageObservacoes.UseVisualStyleBackColor = true;
            // 
            // ucEditorTexto2
            // 
            this.ucEditorTexto2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEditorTexto2.Location = new System.Drawing.Point(3, 3);
            this.ucEditorTexto2.Name = "ucEditorTexto2";
            this.ucEditorTexto2.Size = new System.Drawing.Size(512, 285);
            this.ucEditorTexto2.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.AutoScrollMinSize = new System.Drawing.Size(480, 360);
            this.tabPage1.Controls.Add(this.ucTasksRelacionadas1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(518, 291);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Tasks Relacionadas";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ucTasksRelacionadas1
            // 
            this.ucTasksRelacionadas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTasksRelacionadas1.Location = new System.Drawing.Point(3, 3);
            this.ucTasksRelacionadas1.Name = "ucTasksRelacionadas1";
            this.ucTasksRelacionadas1.Size = new System.Drawing.Size(512, 285);
            this.ucTasksRelacionadas1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.AutoScrollMinSize = new System.Drawing.Size(480, 300);
            this.tabPage2.Controls.Add(this.ucArquivosAnexos1);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(518, 291);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Anexos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ucArquivosAnexos1
            // 
            this.ucArquivosAnexos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucArquivosAnexos1.Location = new System.Drawing.Point(3, 3);
            this.ucArquivosAnexos1.Name = "ucArquivosAnexos1";
            this.ucArquivosAnexos1.Size = new System.Drawing.Size(512, 285);
            this.ucArquivosAnexos1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.AutoScrollMinSize = new System.Drawing.Size(626, 320);
            this.tabPage3.Controls.Add(this.ucEffort1);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(518, 291);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "Esforço";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ucEffort1
            // 
            this.ucEffort1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEffort1.Location = new System.Drawing.Point(3, 3);
            this.ucEffort1.Name = "ucEffort1";
            this.ucEffort1.Size = new System.Drawing.Size(512, 285);
            this.ucEffort1.TabIndex = 0;
            // 
            // imageListTabs
            // 
            this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
            this.imageListTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabs.Images.SetKeyName(0, "Description.png");
            this.imageListTabs.Images.SetKeyName(1, "Observations.png");
            this.imageListTabs.Images.SetKeyName(2, "Agrupamento.png");
            this.imageListTabs.Images.SetKeyName(3, "anexos.png");
            this.imageListTabs.Images.SetKeyName(4, "Schedule.png");
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cmdSalvar);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 558);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(526, 34);
            this.panel5.TabIndex = 2;
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSalvar.Image = global::EasyTaskControl.Properties.Resources._48_save;
            this.cmdSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSalvar.Location = new System.Drawing.Point(428, 5);
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.Size = new System.Drawing.Size(90, 25);
            this.cmdSalvar.TabIndex = 0;
            this.cmdSalvar.Text = "&Salvar";
            this.cmdSalvar.UseVisualStyleBackColor = true;
            this.cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.trackBarPercentConclusion);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtNome);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtDataInicio);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtDataFim);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbPrioridade);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtListGrupo);
            this.panel1.Controls.Add(this.cmdExpand);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbDependeAlguem);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbAlguemDepende);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txtPrevisaoHoras);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtHorasRealizadas);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(526, 240);
            this.panel1.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(5, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Dados da Task";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNome.Location = new System.Drawing.Point(8, 42);
            this.txtNome.MaxLength = 255;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(510, 20);
            this.txtNome.TabIndex = 2;
            this.txtNome.TextChanged += new System.EventHandler(this.txtNome_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Data Início";
            // 
            // txtDataInicio
            // 
            this.txtDataInicio.CustomFormat = "dd/MM/yyyy";
            this.txtDataInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDataInicio.Location = new System.Drawing.Point(8, 84);
            this.txtDataInicio.Name = "txtDataInicio";
            this.txtDataInicio.Size = new System.Drawing.Size(100, 20);
            this.txtDataInicio.TabIndex = 4;
            this.txtDataInicio.ValueChanged += new System.EventHandler(this.txtDataInicio_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Data Fim";
            // 
            // txtDataFim
            // 
            this.txtDataFim.CustomFormat = "dd/MM/yyyy";
            this.txtDataFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDataFim.Location = new System.Drawing.Point(116, 84);
            this.txtDataFim.Name = "txtDataFim";
            this.txtDataFim.Size = new System.Drawing.Size(100, 20);
            this.txtDataFim.TabIndex = 6;
            this.txtDataFim.ValueChanged += new System.EventHandler(this.txtDataFim_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Prioridade";
            // 
            // cmbPrioridade
            // 
            this.cmbPrioridade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrioridade.FormattingEnabled = true;
            this.cmbPrioridade.Location = new System.Drawing.Point(224, 83);
            this.cmbPrioridade.Name = "cmbPrioridade";
            this.cmbPrioridade.Size = new System.Drawing.Size(80, 21);
            this.cmbPrioridade.TabIndex = 8;
            this.cmbPrioridade.SelectedIndexChanged += new System.EventHandler(this.cmbPrioridade_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(309, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Status";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(312, 83);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(120, 21);
            this.cmbStatus.TabIndex = 10;
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Grupo";
            // 
            // txtListGrupo
            // 
            this.txtListGrupo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtListGrupo.BackColor = System.Drawing.Color.White;
            this.txtListGrupo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtListGrupo.Location = new System.Drawing.Point(8, 126);
            this.txtListGrupo.Name = "txtListGrupo";
            this.txtListGrupo.ReadOnly = true;
            this.txtListGrupo.Size = new System.Drawing.Size(488, 20);
            this.txtListGrupo.TabIndex = 12;
            this.txtListGrupo.Click += new System.EventHandler(this.txtListGrupo_Click);
            this.txtListGrupo.MouseLeave += new System.EventHandler(this.txtListGrupo_MouseLeave);
            this.txtListGrupo.MouseHover += new System.EventHandler(this.txtListGrupo_MouseHover);
            // 
            // cmdExpand
            // 
            this.cmdExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExpand.BackgroundImage = global::EasyTaskControl.Properties.Resources.btnDrop;
            this.cmdExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdExpand.Location = new System.Drawing.Point(498, 126);
            this.cmdExpand.Name = "cmdExpand";
            this.cmdExpand.Size = new System.Drawing.Size(20, 20);
            this.cmdExpand.TabIndex = 13;
            this.toolTip1.SetToolTip(this.cmdExpand, "Selecionar o Grupo da Task");
            this.cmdExpand.UseVisualStyleBackColor = true;
            this.cmdExpand.Click += new System.EventHandler(this.cmdExpand_Click);
            this.cmdExpand.MouseLeave += new System.EventHandler(this.cmdExpand_MouseLeave);
            this.cmdExpand.MouseHover += new System.EventHandler(this.cmdExpand_MouseHover);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Depende de Alguém";
            // 
            // cmbDependeAlguem
            // 
            this.cmbDependeAlguem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDependeAlguem.FormattingEnabled = true;
            this.cmbDependeAlguem.Location = new System.Drawing.Point(8, 168);
            this.cmbDependeAlguem.Name = "cmbDependeAlguem";
            this.cmbDependeAlguem.Size = new System.Drawing.Size(150, 21);
            this.cmbDependeAlguem.TabIndex = 15;
            this.cmbDependeAlguem.SelectedIndexChanged += new System.EventHandler(this.cmbDependeAlguem_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(163, 152);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Alguém Depende";
            // 
            // cmbAlguemDepende
            // 
            this.cmbAlguemDepende.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlguemDepende.FormattingEnabled = true;
            this.cmbAlguemDepende.Location = new System.Drawing.Point(166, 168);
            this.cmbAlguemDepende.Name = "cmbAlguemDepende";
            this.cmbAlguemDepende.Size = new System.Drawing.Size(150, 21);
            this.cmbAlguemDepende.TabIndex = 17;
            this.cmbAlguemDepende.SelectedIndexChanged += new System.EventHandler(this.cmbAlguemDepende_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(321, 152);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Previsão (Horas)";
            // 
            // txtPrevisaoHoras
            // 
            this.txtPrevisaoHoras.Location = new System.Drawing.Point(324, 168);
            this.txtPrevisaoHoras.MaxLength = 6;
            this.txtPrevisaoHoras.Name = "txtPrevisaoHoras";
            this.txtPrevisaoHoras.Size = new System.Drawing.Size(90, 20);
            this.txtPrevisaoHoras.TabIndex = 19;
            this.txtPrevisaoHoras.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(419, 152);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "Horas Realizadas";
            // 
            // txtHorasRealizadas
            // 
            this.txtHorasRealizadas.Location = new System.Drawing.Point(422, 168);
            this.txtHorasRealizadas.MaxLength = 6;
            this.txtHorasRealizadas.Name = "txtHorasRealizadas";
            this.txtHorasRealizadas.Size = new System.Drawing.Size(90, 20);
            this.txtHorasRealizadas.TabIndex = 21;
            this.txtHorasRealizadas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHorasRealizadas.Leave += new System.EventHandler(this.txtHorasRealizadas_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 194);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(160, 13);
            this.label13.TabIndex = 22;
            this.label13.Text = "Concluído (clique para alterar)";
            // 
            // trackBarPercentConclusion
            // 
            this.trackBarPercentConclusion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarPercentConclusion.AutoSize = false;
            this.trackBarPercentConclusion.LargeChange = 10;
            this.trackBarPercentConclusion.Location = new System.Drawing.Point(8, 208);
            this.trackBarPercentConclusion.Maximum = 100;
            this.trackBarPercentConclusion.Name = "trackBarPercentConclusion";
            this.trackBarPercentConclusion.Size = new System.Drawing.Size(510, 28);
            this.trackBarPercentConclusion.TabIndex = 24;
            this.trackBarPercentConclusion.TickFrequency = 10;
            this.trackBarPercentConclusion.Visible = false;
            this.trackBarPercentConclusion.ValueChanged += new System.EventHandler(this.trackBarPercentConclusion_ValueChanged);
            this.trackBarPercentConclusion.MouseLeave += new System.EventHandler(this.trackBarPercentConclusion_MouseLeave);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.easyTaskControlProgressBar1);
            this.panel4.Location = new System.Drawing.Point(8, 210);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(510, 22);
            this.panel4.TabIndex = 23;
            // 
            // easyTaskControlProgressBar1
            // 
            this.easyTaskControlProgressBar1.BorderStyle = EasyTaskControl.TProgressBarBorderStyle.Single;
            this.easyTaskControlProgressBar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.easyTaskControlProgressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.easyTaskControlProgressBar1.Location = new System.Drawing.Point(0, 0);
            this.easyTaskControlProgressBar1.Name = "easyTaskControlProgressBar1";
            this.easyTaskControlProgressBar1.Size = new System.Drawing.Size(510, 22);
            this.easyTaskControlProgressBar1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.easyTaskControlProgressBar1, "Clique para alterar o percentual concluído");
            this.easyTaskControlProgressBar1.Click += new System.EventHandler(this.easyTaskControlProgressBar1_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // frmTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 592);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTasks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EasyTaskControl";
            this.Load += new System.EventHandler(this.frmTasks_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTasks_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTasks_KeyDown);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageDescricao.ResumeLayout(false);
            this.tabPageObservacoes.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPercentConclusion)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
