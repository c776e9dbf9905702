namespace EasyTaskControl
{
    partial class frmGroupTemplate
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
            this.lstTemplates = new System.Windows.Forms.ListView();
            this.colCodigo = new System.Windows.Forms.ColumnHeader();
            this.colNome = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.grpTemplate = new System.Windows.Forms.GroupBox();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.lstTasks = new System.Windows.Forms.ListView();
            this.colTask = new System.Windows.Forms.ColumnHeader();
            this.colPrioridade = new System.Windows.Forms.ColumnHeader();
            this.colDependeAlguem = new System.Windows.Forms.ColumnHeader();
            this.colAlguemDepende = new System.Windows.Forms.ColumnHeader();
            this.lblTaskNome = new System.Windows.Forms.Label();
            this.txtTaskNome = new System.Windows.Forms.TextBox();
            this.cmbPrioridade = new System.Windows.Forms.ComboBox();
            this.cmbDependeAlguem = new System.Windows.Forms.ComboBox();
            this.cmbAlguemDepende = new System.Windows.Forms.ComboBox();
            this.cmdAdicionarTask = new System.Windows.Forms.Button();
            this.cmdRemoverTask = new System.Windows.Forms.Button();
            this.cmdNovo = new System.Windows.Forms.Button();
            this.cmdSalvar = new System.Windows.Forms.Button();
            this.cmdExcluir = new System.Windows.Forms.Button();
            this.cmdFechar = new System.Windows.Forms.Button();
            this.grpTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstTemplates
            // 
            this.lstTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCodigo,
            this.colNome,
            this.colStatus});
            this.lstTemplates.FullRowSelect = true;
            this.lstTemplates.HideSelection = false;
            this.lstTemplates.MultiSelect = false;
            this.lstTemplates.Location = new System.Drawing.Point(5, 5);
            this.lstTemplates.Name = "lstTemplates";
            this.lstTemplates.Size = new System.Drawing.Size(230, 300);
            this.lstTemplates.TabIndex = 0;
            this.lstTemplates.UseCompatibleStateImageBehavior = false;
            this.lstTemplates.View = System.Windows.Forms.View.Details;
            this.lstTemplates.SelectedIndexChanged += new System.EventHandler(this.lstTemplates_SelectedIndexChanged);
            // 
            // colCodigo
            // 
            this.colCodigo.Text = "Código";
            this.colCodigo.Width = 50;
            // 
            // colNome
            // 
            this.colNome.Text = "Nome";
            this.colNome.Width = 110;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 60;
            // 
            // grpTemplate
            // 
            this.grpTemplate.Controls.Add(this.lblNome);
            this.grpTemplate.Controls.Add(this.txtNome);
            this.grpTemplate.Controls.Add(this.lstTasks);
            this.grpTemplate.Controls.Add(this.lblTaskNome);
            this.grpTemplate.Controls.Add(this.txtTaskNome);
            this.grpTemplate.Controls.Add(this.cmbPrioridade);
            this.grpTemplate.Controls.Add(this.cmbDependeAlguem);
            this.grpTemplate.Controls.Add(this.cmbAlguemDepende);
            this.grpTemplate.Controls.Add(this.cmdAdicionarTask);
            this.grpTemplate.Controls.Add(this.cmdRemoverTask);
            this.grpTemplate.Location = new System.Drawing.Point(240, 0);
            this.grpTemplate.Name = "grpTemplate";
            this.grpTemplate.Size = new System.Drawing.Size(440, 305);
            this.grpTemplate.TabIndex = 1;
            this.grpTemplate.TabStop = false;
            this.grpTemplate.Text = "Template";
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(8, 18);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(35, 13);
            this.lblNome.TabIndex = 0;
            this.lblNome.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(8, 34);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(424, 20);
            this.txtNome.TabIndex = 1;
            // 
            // lstTasks
            // 
            this.lstTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTask,
            this.colPrioridade,
            this.colDependeAlguem,
            this.colAlguemDepende});
            this.lstTasks.FullRowSelect = true;
            this.lstTasks.HideSelection = false;
            this.lstTasks.MultiSelect = false;
            this.lstTasks.Location = new System.Drawing.Point(8, 60);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(424, 160);
            this.lstTasks.TabIndex = 2;
            this.lstTasks.UseCompatibleStateImageBehavior = false;
            this.lstTasks.View = System.Windows.Forms.View.Details;
            // 
            // colTask
            // 
            this.colTask.Text = "Task";
            this.colTask.Width = 170;
            // 
            // colPrioridade
            // 
            this.colPrioridade.Text = "Prioridade";
            this.colPrioridade.Width = 60;
            // 
            // colDependeAlguem
            // 
            this.colDependeAlguem.Text = "Depende de Alguém";
            this.colDependeAlguem.Width = 90;
            // 
            // colAlguemDepende
            // 
            this.colAlguemDepende.Text = "Alguém Depende";
            this.colAlguemDepende.Width = 90;
            // 
            // lblTaskNome
            // 
            this.lblTaskNome.AutoSize = true;
            this.lblTaskNome.Location = new System.Drawing.Point(8, 226);
            this.lblTaskNome.Name = "lblTaskNome";
            this.lblTaskNome.Size = new System.Drawing.Size(250, 13);
            this.lblTaskNome.TabIndex = 3;
            this.lblTaskNome.Text = "Task, Prioridade, Depende de Alguém, Alguém Depende";
            // 
            // txtTaskNome
            // 
            this.txtTaskNome.Location = new System.Drawing.Point(8, 242);
            this.txtTaskNome.Name = "txtTaskNome";
            this.txtTaskNome.Size = new System.Drawing.Size(170, 20);
            this.txtTaskNome.TabIndex = 4;
            // 
            // cmbPrioridade
            // 
            this.cmbPrioridade.Location = new System.Drawing.Point(184, 242);
            this.cmbPrioridade.Name = "cmbPrioridade";
            this.cmbPrioridade.Size = new System.Drawing.Size(70, 21);
            this.cmbPrioridade.TabIndex = 5;
            // 
            // cmbDependeAlguem
            // 
            this.cmbDependeAlguem.Location = new System.Drawing.Point(260, 242);
            this.cmbDependeAlguem.Name = "cmbDependeAlguem";
            this.cmbDependeAlguem.Size = new System.Drawing.Size(84, 21);
            this.cmbDependeAlguem.TabIndex = 6;
            // 
            // cmbAlguemDepende
            // 
            this.cmbAlguemDepende.Location = new System.Drawing.Point(350, 242);
            this.cmbAlguemDepende.Name = "cmbAlguemDepende";
            this.cmbAlguemDepende.Size = new System.Drawing.Size(82, 21);
            this.cmbAlguemDepende.TabIndex = 7;
            // 
            // cmdAdicionarTask
            // 
            this.cmdAdicionarTask.Location = new System.Drawing.Point(276, 272);
            this.cmdAdicionarTask.Name = "cmdAdicionarTask";
            this.cmdAdicionarTask.Size = new System.Drawing.Size(75, 23);
            this.cmdAdicionarTask.TabIndex = 8;
            this.cmdAdicionarTask.Text = "&Adicionar";
            this.cmdAdicionarTask.UseVisualStyleBackColor = true;
            this.cmdAdicionarTask.Click += new System.EventHandler(this.cmdAdicionarTask_Click);
            // 
            // cmdRemoverTask
            // 
            this.cmdRemoverTask.Location = new System.Drawing.Point(357, 272);
            this.cmdRemoverTask.Name = "cmdRemoverTask";
            this.cmdRemoverTask.Size = new System.Drawing.Size(75, 23);
            this.cmdRemoverTask.TabIndex = 9;
            this.cmdRemoverTask.Text = "&Remover";
            this.cmdRemoverTask.UseVisualStyleBackColor = true;
            this.cmdRemoverTask.Click += new System.EventHandler(this.cmdRemoverTask_Click);
            // 
            // cmdNovo
            // 
            this.cmdNovo.Location = new System.Drawing.Point(356, 311);
            this.cmdNovo.Name = "cmdNovo";
            this.cmdNovo.Size = new System.Drawing.Size(75, 23);
            this.cmdNovo.TabIndex = 2;
            this.cmdNovo.Text = "&Novo";
            this.cmdNovo.UseVisualStyleBackColor = true;
            this.cmdNovo.Click += new System.EventHandler(this.cmdNovo_Click);
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.Location = new System.Drawing.Point(437, 311);
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.Size = new System.Drawing.Size(75, 23);
            this.cmdSalvar.TabIndex = 3;
            this.cmdSalvar.Text = "&Salvar";
            this.cmdSalvar.UseVisualStyleBackColor = true;
            this.cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // cmdExcluir
            // 
            this.cmdExcluir.Location = new System.Drawing.Point(518, 311);
            this.cmdExcluir.Name = "cmdExcluir";
            this.cmdExcluir.Size = new System.Drawing.Size(75, 23);
            this.cmdExcluir.TabIndex = 4;
            this.cmdExcluir.Text = "E&xcluir";
            this.cmdExcluir.UseVisualStyleBackColor = true;
            this.cmdExcluir.Click += new System.EventHandler(this.cmdExcluir_Click);
            // 
            // cmdFechar
            // 
            this.cmdFechar.Location = new System.Drawing.Point(599, 311);
            this.cmdFechar.Name = "cmdFechar";
            this.cmdFechar.Size = new System.Drawing.Size(75, 23);
            this.cmdFechar.TabIndex = 5;
            this.cmdFechar.Text = "&Fechar";
            this.cmdFechar.UseVisualStyleBackColor = true;
            this.cmdFechar.Click += new System.EventHandler(this.cmdFechar_Click);
            // 
            // frmGroupTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 340);
            this.Controls.Add(this.lstTemplates);
            this.Controls.Add(this.grpTemplate);
            this.Controls.Add(this.cmdNovo);
            this.Controls.Add(this.cmdSalvar);
            this.Controls.Add(this.cmdExcluir);
            this.Controls.Add(this.cmdFechar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmGroupTemplate";
            this.Text = "EasyTaskControl";
            this.Load += new System.EventHandler(this.frmGroupTemplate_Load);
            this.grpTemplate.ResumeLayout(false);
            this.grpTemplate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstTemplates;
        private System.Windows.Forms.ColumnHeader colCodigo;
        private System.Windows.Forms.ColumnHeader colNome;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.GroupBox grpTemplate;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.ListView lstTasks;
        private System.Windows.Forms.ColumnHeader colTask;
        private System.Windows.Forms.ColumnHeader colPrioridade;
        private System.Windows.Forms.ColumnHeader colDependeAlguem;
        private System.Windows.Forms.ColumnHeader colAlguemDepende;
        private System.Windows.Forms.Label lblTaskNome;
        private System.Windows.Forms.TextBox txtTaskNome;
        private System.Windows.Forms.ComboBox cmbPrioridade;
        private System.Windows.Forms.ComboBox cmbDependeAlguem;
        private System.Windows.Forms.ComboBox cmbAlguemDepende;
        private System.Windows.Forms.Button cmdAdicionarTask;
        private System.Windows.Forms.Button cmdRemoverTask;
        private System.Windows.Forms.Button cmdNovo;
        private System.Windows.Forms.Button cmdSalvar;
        private System.Windows.Forms.Button cmdExcluir;
        private System.Windows.Forms.Button cmdFechar;
    }
}
