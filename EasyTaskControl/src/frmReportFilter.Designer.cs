namespace EasyTaskControl
{
    partial class frmReportFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Grupos");
            this.lblTitulo = new System.Windows.Forms.Label();
            this.grpFiltro = new System.Windows.Forms.GroupBox();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblDataInicio = new System.Windows.Forms.Label();
            this.dtDataInicio = new System.Windows.Forms.DateTimePicker();
            this.lblDataFim = new System.Windows.Forms.Label();
            this.dtDataFim = new System.Windows.Forms.DateTimePicker();
            this.lblPrioridade = new System.Windows.Forms.Label();
            this.cmbPrioridade = new System.Windows.Forms.ComboBox();
            this.lblDependeAlguem = new System.Windows.Forms.Label();
            this.cmbDependeAlguem = new System.Windows.Forms.ComboBox();
            this.lblAlguemDepende = new System.Windows.Forms.Label();
            this.cmbAlguemDepende = new System.Windows.Forms.ComboBox();
            this.lblGrupos = new System.Windows.Forms.Label();
            this.tvGrupos = new System.Windows.Forms.TreeView();
            this.cmdGerar = new System.Windows.Forms.Button();
            this.cmdFechar = new System.Windows.Forms.Button();
            this.grpFiltro.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblTitulo.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(5, 5);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(470, 25);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpFiltro
            // 
            this.grpFiltro.Controls.Add(this.lblNome);
            this.grpFiltro.Controls.Add(this.txtNome);
            this.grpFiltro.Controls.Add(this.lblDescricao);
            this.grpFiltro.Controls.Add(this.txtDescricao);
            this.grpFiltro.Controls.Add(this.lblDataInicio);
            this.grpFiltro.Controls.Add(this.dtDataInicio);
            this.grpFiltro.Controls.Add(this.lblDataFim);
            this.grpFiltro.Controls.Add(this.dtDataFim);
            this.grpFiltro.Controls.Add(this.lblPrioridade);
            this.grpFiltro.Controls.Add(this.cmbPrioridade);
            this.grpFiltro.Controls.Add(this.lblDependeAlguem);
            this.grpFiltro.Controls.Add(this.cmbDependeAlguem);
            this.grpFiltro.Controls.Add(this.lblAlguemDepende);
            this.grpFiltro.Controls.Add(this.cmbAlguemDepende);
            this.grpFiltro.Controls.Add(this.lblGrupos);
            this.grpFiltro.Controls.Add(this.tvGrupos);
            this.grpFiltro.Location = new System.Drawing.Point(5, 35);
            this.grpFiltro.Name = "grpFiltro";
            this.grpFiltro.Size = new System.Drawing.Size(470, 290);
            this.grpFiltro.TabIndex = 1;
            this.grpFiltro.TabStop = false;
            this.grpFiltro.Text = "Filtro";
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(10, 20);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(35, 13);
            this.lblNome.TabIndex = 0;
            this.lblNome.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(10, 36);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(215, 20);
            this.txtNome.TabIndex = 1;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(10, 62);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(95, 13);
            this.lblDescricao.TabIndex = 2;
            this.lblDescricao.Text = "Descrição contém";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(10, 78);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(215, 20);
            this.txtDescricao.TabIndex = 3;
            // 
            // lblDataInicio
            // 
            this.lblDataInicio.AutoSize = true;
            this.lblDataInicio.Location = new System.Drawing.Point(10, 104);
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Size = new System.Drawing.Size(60, 13);
            this.lblDataInicio.TabIndex = 4;
            this.lblDataInicio.Text = "Data Início";
            // 
            // dtDataInicio
            // 
            this.dtDataInicio.Checked = false;
            this.dtDataInicio.CustomFormat = "dd/MM/yyyy";
            this.dtDataInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDataInicio.Location = new System.Drawing.Point(10, 120);
            this.dtDataInicio.Name = "dtDataInicio";
            this.dtDataInicio.ShowCheckBox = true;
            this.dtDataInicio.Size = new System.Drawing.Size(105, 20);
            this.dtDataInicio.TabIndex = 5;
            // 
            // lblDataFim
            // 
            this.lblDataFim.AutoSize = true;
            this.lblDataFim.Location = new System.Drawing.Point(120, 104);
            this.lblDataFim.Name = "lblDataFim";
            this.lblDataFim.Size = new System.Drawing.Size(49, 13);
            this.lblDataFim.TabIndex = 6;
            this.lblDataFim.Text = "Data Fim";
            // 
            // dtDataFim
            // 
            this.dtDataFim.Checked = false;
            this.dtDataFim.CustomFormat = "dd/MM/yyyy";
            this.dtDataFim.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDataFim.Location = new System.Drawing.Point(120, 120);
            this.dtDataFim.Name = "dtDataFim";
            this.dtDataFim.ShowCheckBox = true;
            this.dtDataFim.Size = new System.Drawing.Size(105, 20);
            this.dtDataFim.TabIndex = 7;
            // 
            // lblPrioridade
            // 
            this.lblPrioridade.AutoSize = true;
            this.lblPrioridade.Location = new System.Drawing.Point(10, 146);
            this.lblPrioridade.Name = "lblPrioridade";
            this.lblPrioridade.Size = new System.Drawing.Size(54, 13);
            this.lblPrioridade.TabIndex = 8;
            this.lblPrioridade.Text = "Prioridade";
            // 
            // cmbPrioridade
            // 
            this.cmbPrioridade.FormattingEnabled = true;
            this.cmbPrioridade.Location = new System.Drawing.Point(10, 162);
            this.cmbPrioridade.Name = "cmbPrioridade";
            this.cmbPrioridade.Size = new System.Drawing.Size(215, 21);
            this.cmbPrioridade.TabIndex = 9;
            // 
            // lblDependeAlguem
            // 
            this.lblDependeAlguem.AutoSize = true;
            this.lblDependeAlguem.Location = new System.Drawing.Point(10, 189);
            this.lblDependeAlguem.Name = "lblDependeAlguem";
            this.lblDependeAlguem.Size = new System.Drawing.Size(93, 13);
            this.lblDependeAlguem.TabIndex = 10;
            this.lblDependeAlguem.Text = "Depende de Alguém";
            // 
            // cmbDependeAlguem
            // 
            this.cmbDependeAlguem.FormattingEnabled = true;
            this.cmbDependeAlguem.Location = new System.Drawing.Point(10, 205);
            this.cmbDependeAlguem.Name = "cmbDependeAlguem";
            this.cmbDependeAlguem.Size = new System.Drawing.Size(215, 21);
            this.cmbDependeAlguem.TabIndex = 11;
            // 
            // lblAlguemDepende
            // 
            this.lblAlguemDepende.AutoSize = true;
            this.lblAlguemDepende.Location = new System.Drawing.Point(10, 232);
            this.lblAlguemDepende.Name = "lblAlguemDepende";
            this.lblAlguemDepende.Size = new System.Drawing.Size(102, 13);
            this.lblAlguemDepende.TabIndex = 12;
            this.lblAlguemDepende.Text = "Alguém Depende Dela";
            // 
            // cmbAlguemDepende
            // 
            this.cmbAlguemDepende.FormattingEnabled = true;
            this.cmbAlguemDepende.Location = new System.Drawing.Point(10, 248);
            this.cmbAlguemDepende.Name = "cmbAlguemDepende";
            this.cmbAlguemDepende.Size = new System.Drawing.Size(215, 21);
            this.cmbAlguemDepende.TabIndex = 13;
            // 
            // lblGrupos
            // 
            this.lblGrupos.AutoSize = true;
            this.lblGrupos.Location = new System.Drawing.Point(240, 20);
            this.lblGrupos.Name = "lblGrupos";
            this.lblGrupos.Size = new System.Drawing.Size(160, 13);
            this.lblGrupos.TabIndex = 14;
            this.lblGrupos.Text = "Grupos (nenhum marcado = todos)";
            // 
            // tvGrupos
            // 
            this.tvGrupos.CheckBoxes = true;
            this.tvGrupos.HideSelection = false;
            this.tvGrupos.Location = new System.Drawing.Point(240, 36);
            this.tvGrupos.Name = "tvGrupos";
            treeNode1.Name = "ndGrupos";
            treeNode1.Text = "Grupos";
            this.tvGrupos.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGrupos.Size = new System.Drawing.Size(220, 233);
            this.tvGrupos.TabIndex = 15;
            // 
            // cmdGerar
            // 
            this.cmdGerar.Location = new System.Drawing.Point(314, 331);
            this.cmdGerar.Name = "cmdGerar";
            this.cmdGerar.Size = new System.Drawing.Size(75, 23);
            this.cmdGerar.TabIndex = 2;
            this.cmdGerar.Text = "&Gerar";
            this.cmdGerar.UseVisualStyleBackColor = true;
            this.cmdGerar.Click += new System.EventHandler(this.cmdGerar_Click);
            // 
            // cmdFechar
            // 
            this.cmdFechar.Location = new System.Drawing.Point(400, 331);
            this.cmdFechar.Name = "cmdFechar";
            this.cmdFechar.Size = new System.Drawing.Size(75, 23);
            this.cmdFechar.TabIndex = 3;
            this.cmdFechar.Text = "&Fechar";
            this.cmdFechar.UseVisualStyleBackColor = true;
            this.cmdFechar.Click += new System.EventHandler(this.cmdFechar_Click);
            // 
            // frmReportFilter
            // 
            this.AcceptButton = this.cmdGerar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.grpFiltro);
            this.Controls.Add(this.cmdGerar);
            this.Controls.Add(this.cmdFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmReportFilter";
            this.Text = "EasyTaskControl";
            this.Load += new System.EventHandler(this.frmReportFilter_Load);
            this.grpFiltro.ResumeLayout(false);
            this.grpFiltro.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.GroupBox grpFiltro;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label lblDataInicio;
        private System.Windows.Forms.DateTimePicker dtDataInicio;
        private System.Windows.Forms.Label lblDataFim;
        private System.Windows.Forms.DateTimePicker dtDataFim;
        private System.Windows.Forms.Label lblPrioridade;
        private System.Windows.Forms.ComboBox cmbPrioridade;
        private System.Windows.Forms.Label lblDependeAlguem;
        private System.Windows.Forms.ComboBox cmbDependeAlguem;
        private System.Windows.Forms.Label lblAlguemDepende;
        private System.Windows.Forms.ComboBox cmbAlguemDepende;
        private System.Windows.Forms.Label lblGrupos;
        private System.Windows.Forms.TreeView tvGrupos;
        private System.Windows.Forms.Button cmdGerar;
        private System.Windows.Forms.Button cmdFechar;
    }
}
