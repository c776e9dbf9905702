namespace EasyTaskControl
{
    partial class frmQuickSchedule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuickSchedule));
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.frmAgend_grpProgramar.SuspendLayout();
            this.frmAgend_grpRepeticoes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmAgend_grpProgramar
            // 
            this.frmAgend_grpProgramar.Controls.Add(this.cmdCancel);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_cmdSalvar);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_grpRepeticoes);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_ckRepetir);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_lblHora);
            this.frmAgend_grpProgramar.Controls.Add(this.txtHora);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_lblData);
            this.frmAgend_grpProgramar.Controls.Add(this.txtData);
            this.frmAgend_grpProgramar.Location = new System.Drawing.Point(5, 58);
            this.frmAgend_grpProgramar.Name = "frmAgend_grpProgramar";
            this.frmAgend_grpProgramar.Size = new System.Drawing.Size(299, 208);
            this.frmAgend_grpProgramar.TabIndex = 1;
            this.frmAgend_grpProgramar.TabStop = false;
            this.frmAgend_grpProgramar.Text = "Programar (Schedule)";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(212, 175);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "&Cancelar";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmAgend_cmdSalvar
            // 
            this.frmAgend_cmdSalvar.Location = new System.Drawing.Point(123, 175);
            this.frmAgend_cmdSalvar.Name = "frmAgend_cmdSalvar";
            this.frmAgend_cmdSalvar.Size = new System.Drawing.Size(75, 23);
            this.frmAgend_cmdSalvar.TabIndex = 6;
            this.frmAgend_cmdSalvar.Text = "&Salvar";
            this.frmAgend_cmdSalvar.UseVisualStyleBackColor = true;
            this.frmAgend_cmdSalvar.Click += new System.EventHandler(this.frmAgend_cmdSalvar_Click);
            // 
            // frmAgend_grpRepeticoes
            // 
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opDiaMes);
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opDiaSemana);
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opTodoDia);
            this.frmAgend_grpRepeticoes.Location = new System.Drawing.Point(118, 39);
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
            this.frmAgend_ckRepetir.Location = new System.Drawing.Point(124, 16);
            this.frmAgend_ckRepetir.Name = "frmAgend_ckRepetir";
            this.frmAgend_ckRepetir.Size = new System.Drawing.Size(60, 17);
            this.frmAgend_ckRepetir.TabIndex = 4;
            this.frmAgend_ckRepetir.Text = "Repetir";
            this.frmAgend_ckRepetir.UseVisualStyleBackColor = true;
            this.frmAgend_ckRepetir.CheckedChanged += new System.EventHandler(this.frmAgend_ckRepetir_CheckedChanged);
            // 
            // frmAgend_lblHora
            // 
            this.frmAgend_lblHora.AutoSize = true;
            this.frmAgend_lblHora.Location = new System.Drawing.Point(11, 59);
            this.frmAgend_lblHora.Name = "frmAgend_lblHora";
            this.frmAgend_lblHora.Size = new System.Drawing.Size(30, 13);
            this.frmAgend_lblHora.TabIndex = 2;
            this.frmAgend_lblHora.Text = "Hora";
            // 
            // txtHora
            // 
            this.txtHora.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtHora.Location = new System.Drawing.Point(14, 75);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtTaskName);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(299, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Task Selecionada";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTaskName.BackColor = System.Drawing.Color.White;
            this.txtTaskName.Location = new System.Drawing.Point(6, 19);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.ReadOnly = true;
            this.txtTaskName.Size = new System.Drawing.Size(287, 20);
            this.txtTaskName.TabIndex = 0;
            // 
            // frmQuickSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 273);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.frmAgend_grpProgramar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmQuickSchedule";
            this.Text = "frmQuickSchedule";
            this.Load += new System.EventHandler(this.frmQuickSchedule_Load);
            this.frmAgend_grpProgramar.ResumeLayout(false);
            this.frmAgend_grpProgramar.PerformLayout();
            this.frmAgend_grpRepeticoes.ResumeLayout(false);
            this.frmAgend_grpRepeticoes.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox frmAgend_grpProgramar;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button frmAgend_cmdSalvar;
        private System.Windows.Forms.GroupBox frmAgend_grpRepeticoes;
        private System.Windows.Forms.RadioButton frmAgend_opDiaMes;
        private System.Windows.Forms.RadioButton frmAgend_opDiaSemana;
        private System.Windows.Forms.RadioButton frmAgend_opTodoDia;
        private System.Windows.Forms.CheckBox frmAgend_ckRepetir;
        private System.Windows.Forms.Label frmAgend_lblHora;
        private System.Windows.Forms.DateTimePicker txtHora;
        private System.Windows.Forms.Label frmAgend_lblData;
        private System.Windows.Forms.DateTimePicker txtData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtTaskName;
    }
}
