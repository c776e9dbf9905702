namespace EasyTaskControl
{
    partial class frmAgendarTasks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Pendentes");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgendarTasks));
            this.frmAgend_grpTasks = new System.Windows.Forms.GroupBox();
            this.tvTasks = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.frmAgend_grpProgramar = new System.Windows.Forms.GroupBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.frmAgend_cmdSalvar = new System.Windows.Forms.Button();
            this.frmAgend_grpRepeticoes = new System.Windows.Forms.GroupBox();
            this.frmAgend_opDiaMes = new System.Windows.Forms.RadioButton();
            this.frmAgend_opDiaSemana = new System.Windows.Forms.RadioButton();
            this.frmAgend_opTodoDia = new System.Windows.Forms.RadioButton();
            this.frmAgend_ckRepetir = new System.Windows.Forms.CheckBox();
            this.frmAgend_lblHora = new System.Windows.Forms.Label();
            this.txtHora = new System.Windows.Forms.DateTimePicker();
            this.frmAgend_lblData = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.DateTimePicker();
            this.frmAgend_grpTasksProgramadas = new System.Windows.Forms.GroupBox();
            this.cmdEditSchedule = new System.Windows.Forms.Button();
            this.frmAgend_cmdHabilitar = new System.Windows.Forms.Button();
            this.frmAgend_lstSchedules = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.frmAgend_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_desabilitarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_excluirScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_reprogramarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_cmdReprogramming = new System.Windows.Forms.Button();
            this.frmAgend_cmdExcluirSchedule = new System.Windows.Forms.Button();
            this.frmAgend_cmdDesabilitar = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.minutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.horaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_grpTasks.SuspendLayout();
            this.frmAgend_grpProgramar.SuspendLayout();
            this.frmAgend_grpRepeticoes.SuspendLayout();
            this.frmAgend_grpTasksProgramadas.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmAgend_grpTasks
            // 
            this.frmAgend_grpTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_grpTasks.Controls.Add(this.tvTasks);
            this.frmAgend_grpTasks.Location = new System.Drawing.Point(5, 5);
            this.frmAgend_grpTasks.Name = "frmAgend_grpTasks";
            this.frmAgend_grpTasks.Size = new System.Drawing.Size(584, 334);
            this.frmAgend_grpTasks.TabIndex = 0;
            this.frmAgend_grpTasks.TabStop = false;
            this.frmAgend_grpTasks.Text = "Tasks";
            // 
            // tvTasks
            // 
            this.tvTasks.AllowDrop = true;
            this.tvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvTasks.FullRowSelect = true;
            this.tvTasks.HideSelection = false;
            this.tvTasks.ImageIndex = 0;
            this.tvTasks.ImageList = this.imageList2;
            this.tvTasks.Location = new System.Drawing.Point(9, 19);
            this.tvTasks.Name = "tvTasks";
            treeNode1.Name = "ndPendentes";
            treeNode1.Tag = "0";
            treeNode1.Text = "Pendentes";
            this.tvTasks.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvTasks.SelectedImageIndex = 1;
            this.tvTasks.ShowNodeToolTips = true;
            this.tvTasks.Size = new System.Drawing.Size(569, 309);
            this.tvTasks.TabIndex = 3;
            this.tvTasks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTasks_AfterSelect);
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
            // 
            // frmAgend_grpProgramar
            // 
            this.frmAgend_grpProgramar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_grpProgramar.Controls.Add(this.cmdCancel);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_cmdSalvar);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_grpRepeticoes);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_ckRepetir);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_lblHora);
            this.frmAgend_grpProgramar.Controls.Add(this.txtHora);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_lblData);
            this.frmAgend_grpProgramar.Controls.Add(this.txtData);
            this.frmAgend_grpProgramar.Location = new System.Drawing.Point(595, 5);
            this.frmAgend_grpProgramar.Name = "frmAgend_grpProgramar";
            this.frmAgend_grpProgramar.Size = new System.Drawing.Size(192, 334);
            this.frmAgend_grpProgramar.TabIndex = 1;
            this.frmAgend_grpProgramar.TabStop = false;
            this.frmAgend_grpProgramar.Text = "Programar (Schedule)";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(103, 305);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "&Cancelar";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmAgend_cmdSalvar
            // 
            this.frmAgend_cmdSalvar.Location = new System.Drawing.Point(22, 305);
            this.frmAgend_cmdSalvar.Name = "frmAgend_cmdSalvar";
            this.frmAgend_cmdSalvar.Size = new System.Drawing.Size(75, 23);
            this.frmAgend_cmdSalvar.TabIndex = 6;
            this.frmAgend_cmdSalvar.Text = "&Salvar";
            this.frmAgend_cmdSalvar.UseVisualStyleBackColor = true;
            this.frmAgend_cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // frmAgend_grpRepeticoes
            // 
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opDiaMes);
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opDiaSemana);
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opTodoDia);
            this.frmAgend_grpRepeticoes.Location = new System.Drawing.Point(9, 155);
            this.frmAgend_grpRepeticoes.Name = "frmAgend_grpRepeticoes";
            this.frmAgend_grpRepeticoes.Size = new System.Drawing.Size(169, 119);
            this.frmAgend_grpRepeticoes.TabIndex = 5;
            this.frmAgend_grpRepeticoes.TabStop = false;
            this.frmAgend_grpRepeticoes.Text = "Tipos de Repetições";
            // 
            // frmAgend_opDiaMes
            // 
            this.frmAgend_opDiaMes.AutoSize = true;
            this.frmAgend_opDiaMes.Location = new System.Drawing.Point(6, 96);
            this.frmAgend_opDiaMes.Name = "frmAgend_opDiaMes";
            this.frmAgend_opDiaMes.Size = new System.Drawing.Size(127, 17);
            this.frmAgend_opDiaMes.TabIndex = 2;
            this.frmAgend_opDiaMes.TabStop = true;
            this.frmAgend_opDiaMes.Text = "Todo dia [dia do mês]";
            this.frmAgend_opDiaMes.UseVisualStyleBackColor = true;
            this.frmAgend_opDiaMes.TextChanged += new System.EventHandler(this.frmAgend_opDiaMes_TextChanged);
            // 
            // frmAgend_opDiaSemana
            // 
            this.frmAgend_opDiaSemana.AutoSize = true;
            this.frmAgend_opDiaSemana.Location = new System.Drawing.Point(5, 52);
            this.frmAgend_opDiaSemana.Name = "frmAgend_opDiaSemana";
            this.frmAgend_opDiaSemana.Size = new System.Drawing.Size(128, 17);
            this.frmAgend_opDiaSemana.TabIndex = 1;
            this.frmAgend_opDiaSemana.TabStop = true;
            this.frmAgend_opDiaSemana.Text = "Todo [dia da semana]";
            this.frmAgend_opDiaSemana.UseVisualStyleBackColor = true;
            this.frmAgend_opDiaSemana.TextChanged += new System.EventHandler(this.frmAgend_opDiaSemana_TextChanged);
            // 
            // frmAgend_opTodoDia
            // 
            this.frmAgend_opTodoDia.AutoSize = true;
            this.frmAgend_opTodoDia.Location = new System.Drawing.Point(6, 13);
            this.frmAgend_opTodoDia.Name = "frmAgend_opTodoDia";
            this.frmAgend_opTodoDia.Size = new System.Drawing.Size(69, 17);
            this.frmAgend_opTodoDia.TabIndex = 0;
            this.frmAgend_opTodoDia.TabStop = true;
            this.frmAgend_opTodoDia.Text = "Todo Dia";
            this.frmAgend_opTodoDia.UseVisualStyleBackColor = true;
            // 
            // frmAgend_ckRepetir
            // 
            this.frmAgend_ckRepetir.AutoSize = true;
            this.frmAgend_ckRepetir.Location = new System.Drawing.Point(14, 132);
            this.frmAgend_ckRepetir.Name = "frmAgend_ckRepetir";
            this.frmAgend_ckRepetir.Size = new System.Drawing.Size(60, 17);
            this.frmAgend_ckRepetir.TabIndex = 4;
            this.frmAgend_ckRepetir.Text = "Repetir";
            this.frmAgend_ckRepetir.UseVisualStyleBackColor = true;
            this.frmAgend_ckRepetir.CheckedChanged += new System.EventHandler(this.ckRepetir_CheckedChanged);
            // 
            // frmAgend_lblHora
            // 
            this.frmAgend_lblHora.AutoSize = true;
            this.frmAgend_lblHora.Location = new System.Drawing.Point(11, 64);
            this.frmAgend_lblHora.Name = "frmAgend_lblHora";
            this.frmAgend_lblHora.Size = new System.Drawing.Size(30, 13);
            this.frmAgend_lblHora.TabIndex = 2;
            this.frmAgend_lblHora.Text = "Hora";
            // 
            // txtHora
            // 
            this.txtHora.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtHora.Location = new System.Drawing.Point(14, 80);
            this.txtHora.Name = "txtHora";
            this.txtHora.ShowUpDown = true;
            this.txtHora.Size = new System.Drawing.Size(68, 20);
            this.txtHora.TabIndex = 3;
            // 
            // frmAgend_lblData
            // 
            this.frmAgend_lblData.AutoSize = true;
            this.frmAgend_lblData.Location = new System.Drawing.Point(12, 16);
            this.frmAgend_lblData.Name = "frmAgend_lblData";
            this.frmAgend_lblData.Size = new System.Drawing.Size(30, 13);
            this.frmAgend_lblData.TabIndex = 0;
            this.frmAgend_lblData.Text = "Data";
            // 
            // txtData
            // 
            this.txtData.CustomFormat = "dd/MM/yyyy";
            this.txtData.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtData.Location = new System.Drawing.Point(14, 32);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(83, 20);
            this.txtData.TabIndex = 1;
            this.txtData.ValueChanged += new System.EventHandler(this.txtData_ValueChanged);
            // 
            // frmAgend_grpTasksProgramadas
            // 
            this.frmAgend_grpTasksProgramadas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.cmdEditSchedule);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdHabilitar);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_lstSchedules);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdReprogramming);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdExcluirSchedule);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdDesabilitar);
            this.frmAgend_grpTasksProgramadas.Location = new System.Drawing.Point(5, 346);
            this.frmAgend_grpTasksProgramadas.Name = "frmAgend_grpTasksProgramadas";
            this.frmAgend_grpTasksProgramadas.Size = new System.Drawing.Size(782, 222);
            this.frmAgend_grpTasksProgramadas.TabIndex = 2;
            this.frmAgend_grpTasksProgramadas.TabStop = false;
            this.frmAgend_grpTasksProgramadas.Text = "Tasks Programadas";
            // 
            // cmdEditSchedule
            // 
            this.cmdEditSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEditSchedule.Location = new System.Drawing.Point(325, 192);
            this.cmdEditSchedule.Name = "cmdEditSchedule";
            this.cmdEditSchedule.Size = new System.Drawing.Size(79, 23);
            this.cmdEditSchedule.TabIndex = 5;
            this.cmdEditSchedule.Text = "&Editar";
            this.cmdEditSchedule.UseVisualStyleBackColor = true;
            this.cmdEditSchedule.Click += new System.EventHandler(this.cmdEditSchedule_Click);
            // 
            // frmAgend_cmdHabilitar
            // 
            this.frmAgend_cmdHabilitar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_cmdHabilitar.Location = new System.Drawing.Point(410, 193);
            this.frmAgend_cmdHabilitar.Name = "frmAgend_cmdHabilitar";
            this.frmAgend_cmdHabilitar.Size = new System.Drawing.Size(79, 23);
            this.frmAgend_cmdHabilitar.TabIndex = 4;
            this.frmAgend_cmdHabilitar.Text = "&Habilitar";
            this.frmAgend_cmdHabilitar.UseVisualStyleBackColor = true;
            this.frmAgend_cmdHabilitar.Click += new System.EventHandler(this.cmdEnable_Click);
            // 
            // frmAgend_lstSchedules
            // 
            this.frmAgend_lstSchedules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_lstSchedules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader8,
            this.columnHeader12});
            this.frmAgend_lstSchedules.ContextMenuStrip = this.contextMenuStrip1;
            this.frmAgend_lstSchedules.FullRowSelect = true;
            this.frmAgend_lstSchedules.GridLines = true;
            this.frmAgend_lstSchedules.HideSelection = false;
            this.frmAgend_lstSchedules.Location = new System.Drawing.Point(9, 19);
            this.frmAgend_lstSchedules.Name = "frmAgend_lstSchedules";
            this.frmAgend_lstSchedules.ShowItemToolTips = true;
            this.frmAgend_lstSchedules.Size = new System.Drawing.Size(766, 168);
            this.frmAgend_lstSchedules.TabIndex = 0;
            this.frmAgend_lstSchedules.UseCompatibleStateImageBehavior = false;
            this.frmAgend_lstSchedules.View = System.Windows.Forms.View.Details;
            this.frmAgend_lstSchedules.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstSchedules_ColumnClick);
            this.frmAgend_lstSchedules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAgend_lstSchedules_KeyDown);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Task";
            this.columnHeader7.Width = 350;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Data Início";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Data Fim";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Status";
            this.columnHeader11.Width = 70;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Execução";
            this.columnHeader8.Width = 159;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "IdSchedule";
            this.columnHeader12.Width = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.frmAgend_toolStripMenuItem1,
            this.frmAgend_desabilitarToolStripMenuItem,
            this.frmAgend_excluirScheduleToolStripMenuItem,
            this.frmAgend_reprogramarToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 120);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.toolStripMenuItem1.Text = "Editar";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // frmAgend_toolStripMenuItem1
            // 
            this.frmAgend_toolStripMenuItem1.Name = "frmAgend_toolStripMenuItem1";
            this.frmAgend_toolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.frmAgend_toolStripMenuItem1.Text = "Habilitar";
            this.frmAgend_toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // frmAgend_desabilitarToolStripMenuItem
            // 
            this.frmAgend_desabilitarToolStripMenuItem.Name = "frmAgend_desabilitarToolStripMenuItem";
            this.frmAgend_desabilitarToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.frmAgend_desabilitarToolStripMenuItem.Text = "Desabilitar";
            this.frmAgend_desabilitarToolStripMenuItem.Click += new System.EventHandler(this.desabilitarToolStripMenuItem_Click);
            // 
            // frmAgend_excluirScheduleToolStripMenuItem
            // 
            this.frmAgend_excluirScheduleToolStripMenuItem.Name = "frmAgend_excluirScheduleToolStripMenuItem";
            this.frmAgend_excluirScheduleToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.frmAgend_excluirScheduleToolStripMenuItem.Text = "Excluir Schedule";
            this.frmAgend_excluirScheduleToolStripMenuItem.Click += new System.EventHandler(this.excluirScheduleToolStripMenuItem_Click);
            // 
            // frmAgend_reprogramarToolStripMenuItem
            // 
            this.frmAgend_reprogramarToolStripMenuItem.Name = "frmAgend_reprogramarToolStripMenuItem";
            this.frmAgend_reprogramarToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.frmAgend_reprogramarToolStripMenuItem.Text = "Reprogramar";
            this.frmAgend_reprogramarToolStripMenuItem.Click += new System.EventHandler(this.reprogramarToolStripMenuItem_Click);
            // 
            // frmAgend_cmdReprogramming
            // 
            this.frmAgend_cmdReprogramming.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_cmdReprogramming.Location = new System.Drawing.Point(687, 193);
            this.frmAgend_cmdReprogramming.Name = "frmAgend_cmdReprogramming";
            this.frmAgend_cmdReprogramming.Size = new System.Drawing.Size(88, 23);
            this.frmAgend_cmdReprogramming.TabIndex = 3;
            this.frmAgend_cmdReprogramming.Text = "&Reprogramar";
            this.frmAgend_cmdReprogramming.UseVisualStyleBackColor = true;
            this.frmAgend_cmdReprogramming.Click += new System.EventHandler(this.cmdReprogramming_Click);
            // 
            // frmAgend_cmdExcluirSchedule
            // 
            this.frmAgend_cmdExcluirSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_cmdExcluirSchedule.Location = new System.Drawing.Point(580, 193);
            this.frmAgend_cmdExcluirSchedule.Name = "frmAgend_cmdExcluirSchedule";
            this.frmAgend_cmdExcluirSchedule.Size = new System.Drawing.Size(101, 23);
            this.frmAgend_cmdExcluirSchedule.TabIndex = 2;
            this.frmAgend_cmdExcluirSchedule.Text = "E&xcluir Schedule";
            this.frmAgend_cmdExcluirSchedule.UseVisualStyleBackColor = true;
            this.frmAgend_cmdExcluirSchedule.Click += new System.EventHandler(this.cmdExcluirSchedule_Click);
            // 
            // frmAgend_cmdDesabilitar
            // 
            this.frmAgend_cmdDesabilitar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.frmAgend_cmdDesabilitar.Location = new System.Drawing.Point(495, 193);
            this.frmAgend_cmdDesabilitar.Name = "frmAgend_cmdDesabilitar";
            this.frmAgend_cmdDesabilitar.Size = new System.Drawing.Size(79, 23);
            this.frmAgend_cmdDesabilitar.TabIndex = 1;
            this.frmAgend_cmdDesabilitar.Text = "&Desabilitar";
            this.frmAgend_cmdDesabilitar.UseVisualStyleBackColor = true;
            this.frmAgend_cmdDesabilitar.Click += new System.EventHandler(this.cmdDisable_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minutosToolStripMenuItem,
            this.minutosToolStripMenuItem1,
            this.minutosToolStripMenuItem2,
            this.minutosToolStripMenuItem3,
            this.horaToolStripMenuItem,
            this.diaToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(138, 136);
            // 
            // minutosToolStripMenuItem
            // 
            this.minutosToolStripMenuItem.Name = "minutosToolStripMenuItem";
            this.minutosToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem.Text = "05 minutos";
            this.minutosToolStripMenuItem.Click += new System.EventHandler(this.minutosToolStripMenuItem_Click);
            // 
            // minutosToolStripMenuItem1
            // 
            this.minutosToolStripMenuItem1.Name = "minutosToolStripMenuItem1";
            this.minutosToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem1.Text = "10 minutos";
            this.minutosToolStripMenuItem1.Click += new System.EventHandler(this.minutosToolStripMenuItem1_Click);
            // 
            // minutosToolStripMenuItem2
            // 
            this.minutosToolStripMenuItem2.Name = "minutosToolStripMenuItem2";
            this.minutosToolStripMenuItem2.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem2.Text = "15 minutos";
            this.minutosToolStripMenuItem2.Click += new System.EventHandler(this.minutosToolStripMenuItem2_Click);
            // 
            // minutosToolStripMenuItem3
            // 
            this.minutosToolStripMenuItem3.Name = "minutosToolStripMenuItem3";
            this.minutosToolStripMenuItem3.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem3.Text = "30 minutos";
            this.minutosToolStripMenuItem3.Click += new System.EventHandler(this.minutosToolStripMenuItem3_Click);
            // 
            // horaToolStripMenuItem
            // 
            this.horaToolStripMenuItem.Name = "horaToolStripMenuItem";
            this.horaToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.horaToolStripMenuItem.Text = "01 Hora";
            this.horaToolStripMenuItem.Click += new System.EventHandler(this.horaToolStripMenuItem_Click);
            // 
            // diaToolStripMenuItem
            // 
            this.diaToolStripMenuItem.Name = "diaToolStripMenuItem";
            this.diaToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.diaToolStripMenuItem.Text = "01 dia";
            this.diaToolStripMenuItem.Click += new System.EventHandler(this.diaToolStripMenuItem_Click);
            // 
            // frmAgendarTasks
            // 
            this.AcceptButton = this.frmAgend_cmdSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.frmAgend_grpTasks);
            this.Controls.Add(this.frmAgend_grpProgramar);
            this.Controls.Add(this.frmAgend_grpTasksProgramadas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 593);
            this.Name = "frmAgendarTasks";
            this.Text = "EasyTaskControl - Agendamento de Tasks";
            this.Load += new System.EventHandler(this.frmAgendarTasks_Load);
            this.frmAgend_grpTasks.ResumeLayout(false);
            this.frmAgend_grpProgramar.ResumeLayout(false);
            this.frmAgend_grpProgramar.PerformLayout();
            this.frmAgend_grpRepeticoes.ResumeLayout(false);
            this.frmAgend_grpRepeticoes.PerformLayout();
            this.frmAgend_grpTasksProgramadas.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox frmAgend_grpTasks;
        private System.Windows.Forms.GroupBox frmAgend_grpProgramar;
        private System.Windows.Forms.GroupBox frmAgend_grpTasksProgramadas;
        private System.Windows.Forms.Label frmAgend_lblData;
        private System.Windows.Forms.DateTimePicker txtData;
        private System.Windows.Forms.Label frmAgend_lblHora;
        private System.Windows.Forms.DateTimePicker txtHora;
        private System.Windows.Forms.GroupBox frmAgend_grpRepeticoes;
        private System.Windows.Forms.RadioButton frmAgend_opDiaMes;
        private System.Windows.Forms.RadioButton frmAgend_opDiaSemana;
        private System.Windows.Forms.RadioButton frmAgend_opTodoDia;
        private System.Windows.Forms.CheckBox frmAgend_ckRepetir;
        private System.Windows.Forms.Button frmAgend_cmdSalvar;
        private System.Windows.Forms.Button frmAgend_cmdReprogramming;
        private System.Windows.Forms.Button frmAgend_cmdExcluirSchedule;
        private System.Windows.Forms.Button frmAgend_cmdDesabilitar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_desabilitarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_excluirScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_reprogramarToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem horaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diaToolStripMenuItem;
        private System.Windows.Forms.ListView frmAgend_lstSchedules;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Button frmAgend_cmdHabilitar;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_toolStripMenuItem1;
        private System.Windows.Forms.TreeView tvTasks;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button cmdEditSchedule;
        private System.Windows.Forms.Button cmdCancel;
    }
}
