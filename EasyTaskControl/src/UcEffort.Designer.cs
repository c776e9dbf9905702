namespace EasyTaskControl
{
    partial class UcEffort
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ucEffort_groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucEffort_titulo_hora_dia = new System.Windows.Forms.Label();
            this.ucEffort_txtHoraDia = new UcTextControlNumber();
            this.ucEffort_txtDias = new UcTextControlNumber();
            this.ucEffort_label8 = new System.Windows.Forms.Label();
            this.ucEffort_txtTempoRealizado = new System.Windows.Forms.MaskedTextBox();
            this.ucEffort_cmdConcluir = new System.Windows.Forms.Button();
            this.ucEffort_ckIncidePercentTask = new System.Windows.Forms.CheckBox();
            this.ucEffort_label4 = new System.Windows.Forms.Label();
            this.ucEffort_label3 = new System.Windows.Forms.Label();
            this.ucEffort_lblTempoDecorrido = new System.Windows.Forms.Label();
            this.ucEffort_cmdParar = new System.Windows.Forms.Button();
            this.ucEffort_cmdIniciar = new System.Windows.Forms.Button();
            this.ucEffort_label1 = new System.Windows.Forms.Label();
            this.ucEffort_txtDescricao = new System.Windows.Forms.TextBox();
            this.ucEffort_groupBox2 = new System.Windows.Forms.GroupBox();
            this.ucEffort_grdEffort = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.ucEffort_contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ucEffort_incidirEsforçoNoPercentualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ucEffort_editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ucEffort_excluirEsforçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ucEffort_cmdExcluir = new System.Windows.Forms.Button();
            this.ucEffort_cmdEditar = new System.Windows.Forms.Button();
            this.ucEffort_cmdIncidir = new System.Windows.Forms.Button();
            this.ucEffort_label5 = new System.Windows.Forms.Label();
            this.ucEffort_lblTotalTempo = new System.Windows.Forms.Label();
            this.ucEffort_timer1 = new System.Windows.Forms.Timer(this.components);
            this.ucEffort_groupBox1.SuspendLayout();
            this.ucEffort_groupBox2.SuspendLayout();
            this.ucEffort_contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucEffort_groupBox1
            // 
            this.ucEffort_groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_titulo_hora_dia);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_txtHoraDia);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_txtDias);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_label8);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_txtTempoRealizado);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_cmdConcluir);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_ckIncidePercentTask);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_label4);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_label3);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_lblTempoDecorrido);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_cmdParar);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_cmdIniciar);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_label1);
            this.ucEffort_groupBox1.Controls.Add(this.ucEffort_txtDescricao);
            this.ucEffort_groupBox1.Location = new System.Drawing.Point(3, 3);
            this.ucEffort_groupBox1.Name = "ucEffort_groupBox1";
            this.ucEffort_groupBox1.Size = new System.Drawing.Size(620, 130);
            this.ucEffort_groupBox1.TabIndex = 0;
            this.ucEffort_groupBox1.TabStop = false;
            this.ucEffort_groupBox1.Text = "Novo Esforço";
            // 
            // ucEffort_titulo_hora_dia
            // 
            this.ucEffort_titulo_hora_dia.AutoSize = true;
            this.ucEffort_titulo_hora_dia.Location = new System.Drawing.Point(241, 55);
            this.ucEffort_titulo_hora_dia.Name = "ucEffort_titulo_hora_dia";
            this.ucEffort_titulo_hora_dia.Size = new System.Drawing.Size(56, 13);
            this.ucEffort_titulo_hora_dia.TabIndex = 8;
            this.ucEffort_titulo_hora_dia.Text = "Horas/Dia";
            // 
            // ucEffort_txtHoraDia
            // 
            this.ucEffort_txtHoraDia.Location = new System.Drawing.Point(244, 71);
            this.ucEffort_txtHoraDia.MaxLength = 2;
            this.ucEffort_txtHoraDia.Name = "ucEffort_txtHoraDia";
            this.ucEffort_txtHoraDia.Size = new System.Drawing.Size(53, 20);
            this.ucEffort_txtHoraDia.TabIndex = 9;
            this.ucEffort_txtHoraDia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ucEffort_txtHoraDia.ValueMoney = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ucEffort_txtDias
            // 
            this.ucEffort_txtDias.Location = new System.Drawing.Point(206, 71);
            this.ucEffort_txtDias.MaxLength = 3;
            this.ucEffort_txtDias.Name = "ucEffort_txtDias";
            this.ucEffort_txtDias.Size = new System.Drawing.Size(31, 20);
            this.ucEffort_txtDias.TabIndex = 7;
            this.ucEffort_txtDias.ValueMoney = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ucEffort_label8
            // 
            this.ucEffort_label8.AutoSize = true;
            this.ucEffort_label8.Location = new System.Drawing.Point(203, 55);
            this.ucEffort_label8.Name = "ucEffort_label8";
            this.ucEffort_label8.Size = new System.Drawing.Size(28, 13);
            this.ucEffort_label8.TabIndex = 6;
            this.ucEffort_label8.Text = "Dias";
            // 
            // ucEffort_txtTempoRealizado
            // 
            this.ucEffort_txtTempoRealizado.Location = new System.Drawing.Point(110, 71);
            this.ucEffort_txtTempoRealizado.Mask = "##:##:##";
            this.ucEffort_txtTempoRealizado.Name = "ucEffort_txtTempoRealizado";
            this.ucEffort_txtTempoRealizado.Size = new System.Drawing.Size(87, 20);
            this.ucEffort_txtTempoRealizado.TabIndex = 5;
            this.ucEffort_txtTempoRealizado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ucEffort_txtTempoRealizado.Leave += new System.EventHandler(this.ucEffort_txtTempoRealizado_Leave);
            this.ucEffort_txtTempoRealizado.TextChanged += new System.EventHandler(this.ucEffort_txtTempoRealizado_TextChanged);
            // 
            // ucEffort_cmdConcluir
            // 
            this.ucEffort_cmdConcluir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_cmdConcluir.Location = new System.Drawing.Point(535, 68);
            this.ucEffort_cmdConcluir.Name = "ucEffort_cmdConcluir";
            this.ucEffort_cmdConcluir.Size = new System.Drawing.Size(75, 23);
            this.ucEffort_cmdConcluir.TabIndex = 12;
            this.ucEffort_cmdConcluir.Text = "Concluir";
            this.ucEffort_cmdConcluir.UseVisualStyleBackColor = true;
            this.ucEffort_cmdConcluir.Click += new System.EventHandler(this.ucEffort_cmdConcluir_Click);
            // 
            // ucEffort_ckIncidePercentTask
            // 
            this.ucEffort_ckIncidePercentTask.AutoSize = true;
            this.ucEffort_ckIncidePercentTask.Location = new System.Drawing.Point(9, 106);
            this.ucEffort_ckIncidePercentTask.Name = "ucEffort_ckIncidePercentTask";
            this.ucEffort_ckIncidePercentTask.Size = new System.Drawing.Size(164, 17);
            this.ucEffort_ckIncidePercentTask.TabIndex = 13;
            this.ucEffort_ckIncidePercentTask.Text = "Incidir no percentual da Task";
            this.ucEffort_ckIncidePercentTask.UseVisualStyleBackColor = true;
            // 
            // ucEffort_label4
            // 
            this.ucEffort_label4.AutoSize = true;
            this.ucEffort_label4.Location = new System.Drawing.Point(6, 55);
            this.ucEffort_label4.Name = "ucEffort_label4";
            this.ucEffort_label4.Size = new System.Drawing.Size(89, 13);
            this.ucEffort_label4.TabIndex = 2;
            this.ucEffort_label4.Text = "Tempo Decorrido";
            // 
            // ucEffort_label3
            // 
            this.ucEffort_label3.AutoSize = true;
            this.ucEffort_label3.Location = new System.Drawing.Point(107, 55);
            this.ucEffort_label3.Name = "ucEffort_label3";
            this.ucEffort_label3.Size = new System.Drawing.Size(90, 13);
            this.ucEffort_label3.TabIndex = 4;
            this.ucEffort_label3.Text = "Tempo Realizado";
            // 
            // ucEffort_lblTempoDecorrido
            // 
            this.ucEffort_lblTempoDecorrido.AutoSize = true;
            this.ucEffort_lblTempoDecorrido.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucEffort_lblTempoDecorrido.Location = new System.Drawing.Point(5, 71);
            this.ucEffort_lblTempoDecorrido.Name = "ucEffort_lblTempoDecorrido";
            this.ucEffort_lblTempoDecorrido.Size = new System.Drawing.Size(88, 24);
            this.ucEffort_lblTempoDecorrido.TabIndex = 3;
            this.ucEffort_lblTempoDecorrido.Text = "00:00:00";
            // 
            // ucEffort_cmdParar
            // 
            this.ucEffort_cmdParar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_cmdParar.Location = new System.Drawing.Point(454, 68);
            this.ucEffort_cmdParar.Name = "ucEffort_cmdParar";
            this.ucEffort_cmdParar.Size = new System.Drawing.Size(75, 23);
            this.ucEffort_cmdParar.TabIndex = 11;
            this.ucEffort_cmdParar.Text = "Parar";
            this.ucEffort_cmdParar.UseVisualStyleBackColor = true;
            this.ucEffort_cmdParar.Click += new System.EventHandler(this.ucEffort_cmdParar_Click);
            // 
            // ucEffort_cmdIniciar
            // 
            this.ucEffort_cmdIniciar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_cmdIniciar.Location = new System.Drawing.Point(373, 68);
            this.ucEffort_cmdIniciar.Name = "ucEffort_cmdIniciar";
            this.ucEffort_cmdIniciar.Size = new System.Drawing.Size(75, 23);
            this.ucEffort_cmdIniciar.TabIndex = 10;
            this.ucEffort_cmdIniciar.Text = "Iniciar";
            this.ucEffort_cmdIniciar.UseVisualStyleBackColor = true;
            this.ucEffort_cmdIniciar.Click += new System.EventHandler(this.ucEffort_cmdIniciar_Click);
            // 
            // ucEffort_label1
            // 
            this.ucEffort_label1.AutoSize = true;
            this.ucEffort_label1.Location = new System.Drawing.Point(6, 16);
            this.ucEffort_label1.Name = "ucEffort_label1";
            this.ucEffort_label1.Size = new System.Drawing.Size(55, 13);
            this.ucEffort_label1.TabIndex = 0;
            this.ucEffort_label1.Text = "Descrição";
            // 
            // ucEffort_txtDescricao
            // 
            this.ucEffort_txtDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_txtDescricao.Location = new System.Drawing.Point(9, 32);
            this.ucEffort_txtDescricao.MaxLength = 250;
            this.ucEffort_txtDescricao.Name = "ucEffort_txtDescricao";
            this.ucEffort_txtDescricao.Size = new System.Drawing.Size(601, 20);
            this.ucEffort_txtDescricao.TabIndex = 1;
            // 
            // ucEffort_groupBox2
            // 
            this.ucEffort_groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_groupBox2.Controls.Add(this.ucEffort_grdEffort);
            this.ucEffort_groupBox2.Controls.Add(this.ucEffort_cmdExcluir);
            this.ucEffort_groupBox2.Controls.Add(this.ucEffort_cmdEditar);
            this.ucEffort_groupBox2.Controls.Add(this.ucEffort_cmdIncidir);
            this.ucEffort_groupBox2.Controls.Add(this.ucEffort_label5);
            this.ucEffort_groupBox2.Controls.Add(this.ucEffort_lblTotalTempo);
            this.ucEffort_groupBox2.Location = new System.Drawing.Point(3, 139);
            this.ucEffort_groupBox2.Name = "ucEffort_groupBox2";
            this.ucEffort_groupBox2.Size = new System.Drawing.Size(620, 395);
            this.ucEffort_groupBox2.TabIndex = 1;
            this.ucEffort_groupBox2.TabStop = false;
            this.ucEffort_groupBox2.Text = "Esforços Realizados";
            this.ucEffort_groupBox2.UseCompatibleTextRendering = true;
            // 
            // ucEffort_grdEffort
            // 
            this.ucEffort_grdEffort.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_grdEffort.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.ucEffort_grdEffort.ContextMenuStrip = this.ucEffort_contextMenuStrip1;
            this.ucEffort_grdEffort.FullRowSelect = true;
            this.ucEffort_grdEffort.GridLines = true;
            this.ucEffort_grdEffort.HideSelection = false;
            this.ucEffort_grdEffort.Location = new System.Drawing.Point(9, 19);
            this.ucEffort_grdEffort.MultiSelect = false;
            this.ucEffort_grdEffort.Name = "ucEffort_grdEffort";
            this.ucEffort_grdEffort.ShowItemToolTips = true;
            this.ucEffort_grdEffort.Size = new System.Drawing.Size(601, 314);
            this.ucEffort_grdEffort.TabIndex = 6;
            this.ucEffort_grdEffort.UseCompatibleStateImageBehavior = false;
            this.ucEffort_grdEffort.View = System.Windows.Forms.View.Details;
            this.ucEffort_grdEffort.DoubleClick += new System.EventHandler(this.ucEffort_grdEffort2_DoubleClick);
            this.ucEffort_grdEffort.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ucEffort_grdEffort_ColumnClick);
            this.ucEffort_grdEffort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucEffort_grdEffort2_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Descrição";
            this.columnHeader2.Width = 259;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Dias";
            this.columnHeader3.Width = 57;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Horas/Dia";
            this.columnHeader4.Width = 74;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Horas";
            this.columnHeader5.Width = 81;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Incide Percentual";
            this.columnHeader6.Width = 110;
            // 
            // ucEffort_contextMenuStrip1
            // 
            this.ucEffort_contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ucEffort_incidirEsforçoNoPercentualToolStripMenuItem,
            this.ucEffort_editarToolStripMenuItem,
            this.toolStripSeparator1,
            this.ucEffort_excluirEsforçoToolStripMenuItem});
            this.ucEffort_contextMenuStrip1.Name = "ucEffort_contextMenuStrip1";
            this.ucEffort_contextMenuStrip1.Size = new System.Drawing.Size(247, 76);
            // 
            // ucEffort_incidirEsforçoNoPercentualToolStripMenuItem
            // 
            this.ucEffort_incidirEsforçoNoPercentualToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucEffort_incidirEsforçoNoPercentualToolStripMenuItem.Name = "ucEffort_incidirEsforçoNoPercentualToolStripMenuItem";
            this.ucEffort_incidirEsforçoNoPercentualToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.ucEffort_incidirEsforçoNoPercentualToolStripMenuItem.Text = "Incidir Esforço no Percentual";
            this.ucEffort_incidirEsforçoNoPercentualToolStripMenuItem.Click += new System.EventHandler(this.ucEffort_incidirEsforcoNoPercentualToolStripMenuItem_Click);
            // 
            // ucEffort_editarToolStripMenuItem
            // 
            this.ucEffort_editarToolStripMenuItem.Name = "ucEffort_editarToolStripMenuItem";
            this.ucEffort_editarToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.ucEffort_editarToolStripMenuItem.Text = "Editar";
            this.ucEffort_editarToolStripMenuItem.Click += new System.EventHandler(this.ucEffort_editarToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(243, 6);
            // 
            // ucEffort_excluirEsforçoToolStripMenuItem
            // 
            this.ucEffort_excluirEsforçoToolStripMenuItem.Name = "ucEffort_excluirEsforçoToolStripMenuItem";
            this.ucEffort_excluirEsforçoToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.ucEffort_excluirEsforçoToolStripMenuItem.Text = "Excluir";
            this.ucEffort_excluirEsforçoToolStripMenuItem.Click += new System.EventHandler(this.ucEffort_excluirEsforcoToolStripMenuItem_Click);
            // 
            // ucEffort_cmdExcluir
            // 
            this.ucEffort_cmdExcluir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_cmdExcluir.Location = new System.Drawing.Point(535, 366);
            this.ucEffort_cmdExcluir.Name = "ucEffort_cmdExcluir";
            this.ucEffort_cmdExcluir.Size = new System.Drawing.Size(75, 23);
            this.ucEffort_cmdExcluir.TabIndex = 5;
            this.ucEffort_cmdExcluir.Text = "Excluir";
            this.ucEffort_cmdExcluir.UseVisualStyleBackColor = true;
            this.ucEffort_cmdExcluir.Click += new System.EventHandler(this.ucEffort_cmdExcluir_Click);
            // 
            // ucEffort_cmdEditar
            // 
            this.ucEffort_cmdEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_cmdEditar.Location = new System.Drawing.Point(454, 366);
            this.ucEffort_cmdEditar.Name = "ucEffort_cmdEditar";
            this.ucEffort_cmdEditar.Size = new System.Drawing.Size(75, 23);
            this.ucEffort_cmdEditar.TabIndex = 4;
            this.ucEffort_cmdEditar.Text = "Editar";
            this.ucEffort_cmdEditar.UseVisualStyleBackColor = true;
            this.ucEffort_cmdEditar.Click += new System.EventHandler(this.ucEffort_cmdEditar_Click);
            // 
            // ucEffort_cmdIncidir
            // 
            this.ucEffort_cmdIncidir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_cmdIncidir.Location = new System.Drawing.Point(373, 366);
            this.ucEffort_cmdIncidir.Name = "ucEffort_cmdIncidir";
            this.ucEffort_cmdIncidir.Size = new System.Drawing.Size(75, 23);
            this.ucEffort_cmdIncidir.TabIndex = 3;
            this.ucEffort_cmdIncidir.Text = "Incidir";
            this.ucEffort_cmdIncidir.UseVisualStyleBackColor = true;
            this.ucEffort_cmdIncidir.Click += new System.EventHandler(this.ucEffort_cmdIncidir_Click);
            // 
            // ucEffort_label5
            // 
            this.ucEffort_label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucEffort_label5.AutoSize = true;
            this.ucEffort_label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucEffort_label5.Location = new System.Drawing.Point(6, 336);
            this.ucEffort_label5.Name = "ucEffort_label5";
            this.ucEffort_label5.Size = new System.Drawing.Size(176, 17);
            this.ucEffort_label5.TabIndex = 1;
            this.ucEffort_label5.Text = "Tempo Total Realizado";
            // 
            // ucEffort_lblTotalTempo
            // 
            this.ucEffort_lblTotalTempo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEffort_lblTotalTempo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucEffort_lblTotalTempo.Location = new System.Drawing.Point(188, 336);
            this.ucEffort_lblTotalTempo.Name = "ucEffort_lblTotalTempo";
            this.ucEffort_lblTotalTempo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucEffort_lblTotalTempo.Size = new System.Drawing.Size(422, 17);
            this.ucEffort_lblTotalTempo.TabIndex = 2;
            this.ucEffort_lblTotalTempo.Text = "00:00:00";
            // 
            // ucEffort_timer1
            // 
            this.ucEffort_timer1.Interval = 1000;
            this.ucEffort_timer1.Tick += new System.EventHandler(this.ucEffort_timer1_Tick);
            // 
            // UcEffort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucEffort_groupBox2);
            this.Controls.Add(this.ucEffort_groupBox1);
            this.Name = "UcEffort";
            this.Size = new System.Drawing.Size(626, 537);
            this.Load += new System.EventHandler(this.UcEffort_Load);
            this.ucEffort_groupBox1.ResumeLayout(false);
            this.ucEffort_groupBox1.PerformLayout();
            this.ucEffort_groupBox2.ResumeLayout(false);
            this.ucEffort_groupBox2.PerformLayout();
            this.ucEffort_contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox ucEffort_groupBox1;
        private System.Windows.Forms.GroupBox ucEffort_groupBox2;
        private System.Windows.Forms.Label ucEffort_label1;
        private System.Windows.Forms.TextBox ucEffort_txtDescricao;
        private System.Windows.Forms.Label ucEffort_label3;
        private System.Windows.Forms.Label ucEffort_lblTempoDecorrido;
        private System.Windows.Forms.Button ucEffort_cmdParar;
        private System.Windows.Forms.Button ucEffort_cmdIniciar;
        private System.Windows.Forms.Label ucEffort_label4;
        private System.Windows.Forms.Button ucEffort_cmdConcluir;
        private System.Windows.Forms.Label ucEffort_label5;
        private System.Windows.Forms.Label ucEffort_lblTotalTempo;
        private System.Windows.Forms.Timer ucEffort_timer1;
        private System.Windows.Forms.MaskedTextBox ucEffort_txtTempoRealizado;
        public System.Windows.Forms.CheckBox ucEffort_ckIncidePercentTask;
        private System.Windows.Forms.Label ucEffort_label8;
        private UcTextControlNumber ucEffort_txtDias;
        private System.Windows.Forms.ContextMenuStrip ucEffort_contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ucEffort_incidirEsforçoNoPercentualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ucEffort_excluirEsforçoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ucEffort_editarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button ucEffort_cmdExcluir;
        private System.Windows.Forms.Button ucEffort_cmdEditar;
        private System.Windows.Forms.Button ucEffort_cmdIncidir;
        private System.Windows.Forms.Label ucEffort_titulo_hora_dia;
        private UcTextControlNumber ucEffort_txtHoraDia;
        private System.Windows.Forms.ListView ucEffort_grdEffort;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
    }
}
