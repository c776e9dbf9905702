namespace EasyTaskControl
{
    partial class UcTasksRelacionadas
    {
        /// <summary>
        /// Container dos componentes
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Libera os recursos utilizados
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Tasks");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcTasksRelacionadas));
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Tasks");
            this.ucTaskRelacionadas_groupBox3 = new System.Windows.Forms.GroupBox();
            this.ucTaskRelacionadas_tvRelRecebidos = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.ucTaskRelacionadas_groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblNotificationRelatedTask = new System.Windows.Forms.Label();
            this.cmdRemoveRelacionamento = new System.Windows.Forms.Button();
            this.ucTaskRelacionadas_tvTasks = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAdicionaRelacionamento = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ucTaskRelacionadas_groupBox3.SuspendLayout();
            this.ucTaskRelacionadas_groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucTaskRelacionadas_groupBox3
            // 
            this.ucTaskRelacionadas_groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTaskRelacionadas_groupBox3.Controls.Add(this.ucTaskRelacionadas_tvRelRecebidos);
            this.ucTaskRelacionadas_groupBox3.Location = new System.Drawing.Point(3, 271);
            this.ucTaskRelacionadas_groupBox3.Name = "ucTaskRelacionadas_groupBox3";
            this.ucTaskRelacionadas_groupBox3.Size = new System.Drawing.Size(494, 226);
            this.ucTaskRelacionadas_groupBox3.TabIndex = 7;
            this.ucTaskRelacionadas_groupBox3.TabStop = false;
            this.ucTaskRelacionadas_groupBox3.Text = "Relacionamentos Recebidos";
            // 
            // ucTaskRelacionadas_tvRelRecebidos
            // 
            this.ucTaskRelacionadas_tvRelRecebidos.AllowDrop = true;
            this.ucTaskRelacionadas_tvRelRecebidos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTaskRelacionadas_tvRelRecebidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTaskRelacionadas_tvRelRecebidos.FullRowSelect = true;
            this.ucTaskRelacionadas_tvRelRecebidos.HideSelection = false;
            this.ucTaskRelacionadas_tvRelRecebidos.ImageIndex = 0;
            this.ucTaskRelacionadas_tvRelRecebidos.ImageList = this.imageList2;
            this.ucTaskRelacionadas_tvRelRecebidos.Location = new System.Drawing.Point(6, 16);
            this.ucTaskRelacionadas_tvRelRecebidos.Name = "ucTaskRelacionadas_tvRelRecebidos";
            treeNode1.Name = "ndPendentes";
            treeNode1.Tag = "0";
            treeNode1.Text = "Tasks";
            this.ucTaskRelacionadas_tvRelRecebidos.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.ucTaskRelacionadas_tvRelRecebidos.SelectedImageIndex = 1;
            this.ucTaskRelacionadas_tvRelRecebidos.ShowNodeToolTips = true;
            this.ucTaskRelacionadas_tvRelRecebidos.Size = new System.Drawing.Size(479, 204);
            this.ucTaskRelacionadas_tvRelRecebidos.TabIndex = 2;
            this.ucTaskRelacionadas_tvRelRecebidos.DoubleClick += new System.EventHandler(this.ucTaskRelacionadas_tvRelRecebidos_DoubleClick);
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
            // ucTaskRelacionadas_groupBox2
            // 
            this.ucTaskRelacionadas_groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTaskRelacionadas_groupBox2.Controls.Add(this.lblNotificationRelatedTask);
            this.ucTaskRelacionadas_groupBox2.Controls.Add(this.cmdRemoveRelacionamento);
            this.ucTaskRelacionadas_groupBox2.Controls.Add(this.ucTaskRelacionadas_tvTasks);
            this.ucTaskRelacionadas_groupBox2.Controls.Add(this.cmdAdicionaRelacionamento);
            this.ucTaskRelacionadas_groupBox2.Location = new System.Drawing.Point(3, 3);
            this.ucTaskRelacionadas_groupBox2.Name = "ucTaskRelacionadas_groupBox2";
            this.ucTaskRelacionadas_groupBox2.Size = new System.Drawing.Size(494, 262);
            this.ucTaskRelacionadas_groupBox2.TabIndex = 6;
            this.ucTaskRelacionadas_groupBox2.TabStop = false;
            this.ucTaskRelacionadas_groupBox2.Text = "Task Relacionadas";
            // 
            // lblNotificationRelatedTask
            // 
            this.lblNotificationRelatedTask.Location = new System.Drawing.Point(6, 16);
            this.lblNotificationRelatedTask.Name = "lblNotificationRelatedTask";
            this.lblNotificationRelatedTask.Size = new System.Drawing.Size(482, 26);
            this.lblNotificationRelatedTask.TabIndex = 5;
            this.lblNotificationRelatedTask.Text = "Selecione uma task para adicionar relacionamento clicando no botão \"mais\".\r\nPara remover um relacionamento, selecione o relacionamento desejado e clique no botão \"menos\"";
            // 
            // cmdRemoveRelacionamento
            // 
            this.cmdRemoveRelacionamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoveRelacionamento.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_menos;
            this.cmdRemoveRelacionamento.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdRemoveRelacionamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRemoveRelacionamento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdRemoveRelacionamento.Location = new System.Drawing.Point(463, 72);
            this.cmdRemoveRelacionamento.Name = "cmdRemoveRelacionamento";
            this.cmdRemoveRelacionamento.Size = new System.Drawing.Size(25, 21);
            this.cmdRemoveRelacionamento.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cmdRemoveRelacionamento, "Remover Relacionamento da Task Selecionada");
            this.cmdRemoveRelacionamento.UseVisualStyleBackColor = true;
            this.cmdRemoveRelacionamento.Click += new System.EventHandler(this.cmdRemoveRelacionamento_Click);
            // 
            // ucTaskRelacionadas_tvTasks
            // 
            this.ucTaskRelacionadas_tvTasks.AllowDrop = true;
            this.ucTaskRelacionadas_tvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTaskRelacionadas_tvTasks.ContextMenuStrip = this.contextMenuStrip1;
            this.ucTaskRelacionadas_tvTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTaskRelacionadas_tvTasks.FullRowSelect = true;
            this.ucTaskRelacionadas_tvTasks.HideSelection = false;
            this.ucTaskRelacionadas_tvTasks.ImageIndex = 0;
            this.ucTaskRelacionadas_tvTasks.ImageList = this.imageList2;
            this.ucTaskRelacionadas_tvTasks.Location = new System.Drawing.Point(6, 45);
            this.ucTaskRelacionadas_tvTasks.Name = "ucTaskRelacionadas_tvTasks";
            treeNode2.Name = "ndPendentes";
            treeNode2.Tag = "0";
            treeNode2.Text = "Tasks";
            this.ucTaskRelacionadas_tvTasks.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.ucTaskRelacionadas_tvTasks.SelectedImageIndex = 1;
            this.ucTaskRelacionadas_tvTasks.ShowNodeToolTips = true;
            this.ucTaskRelacionadas_tvTasks.Size = new System.Drawing.Size(451, 209);
            this.ucTaskRelacionadas_tvTasks.TabIndex = 1;
            this.ucTaskRelacionadas_tvTasks.DoubleClick += new System.EventHandler(this.ucTaskRelacionadas_tvTasks_DoubleClick);
            this.ucTaskRelacionadas_tvTasks.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTasks_NodeMouseClick);
            this.ucTaskRelacionadas_tvTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvTasks_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.Size = new System.Drawing.Size(129, 26);
            // 
            // removerToolStripMenuItem
            // 
            this.removerToolStripMenuItem.Name = "removerToolStripMenuItem";
            this.removerToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.removerToolStripMenuItem.Text = "Remover";
            this.removerToolStripMenuItem.Click += new System.EventHandler(this.removerToolStripMenuItem_Click);
            // 
            // cmdAdicionaRelacionamento
            // 
            this.cmdAdicionaRelacionamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdicionaRelacionamento.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_mais;
            this.cmdAdicionaRelacionamento.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdAdicionaRelacionamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdicionaRelacionamento.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdAdicionaRelacionamento.Location = new System.Drawing.Point(463, 45);
            this.cmdAdicionaRelacionamento.Name = "cmdAdicionaRelacionamento";
            this.cmdAdicionaRelacionamento.Size = new System.Drawing.Size(25, 21);
            this.cmdAdicionaRelacionamento.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmdAdicionaRelacionamento, "Adicionar Relacionamento com Task");
            this.cmdAdicionaRelacionamento.UseVisualStyleBackColor = true;
            this.cmdAdicionaRelacionamento.Click += new System.EventHandler(this.cmdAdicionaRelacionamento_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 3000;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 3000;
            this.toolTip1.ReshowDelay = 600;
            // 
            // UcTasksRelacionadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucTaskRelacionadas_groupBox2);
            this.Controls.Add(this.ucTaskRelacionadas_groupBox3);
            this.Name = "UcTasksRelacionadas";
            this.Size = new System.Drawing.Size(500, 500);
            this.Load += new System.EventHandler(this.UcTasksRelacionadas_Load);
            this.ucTaskRelacionadas_groupBox3.ResumeLayout(false);
            this.ucTaskRelacionadas_groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox ucTaskRelacionadas_groupBox3;
        private System.Windows.Forms.TreeView ucTaskRelacionadas_tvRelRecebidos;
        private System.Windows.Forms.GroupBox ucTaskRelacionadas_groupBox2;
        private System.Windows.Forms.Button cmdRemoveRelacionamento;
        private System.Windows.Forms.TreeView ucTaskRelacionadas_tvTasks;
        private System.Windows.Forms.Button cmdAdicionaRelacionamento;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removerToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblNotificationRelatedTask;
        private System.Windows.Forms.ImageList imageList2;
    }
}
