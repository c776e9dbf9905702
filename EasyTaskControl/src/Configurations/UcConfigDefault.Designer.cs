namespace EasyTaskControl.Configurations
{
    partial class UcConfigDefault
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UcConfigDefault_ckDicas = new System.Windows.Forms.CheckBox();
            this.UcConfigDefault_ckGoSysTray = new System.Windows.Forms.CheckBox();
            this.UcConfigDefault_ckCompactDataBase = new System.Windows.Forms.CheckBox();
            this.UcConfigDefault_ckSendErrorReport = new System.Windows.Forms.CheckBox();
            this.UcConfigDefault_DefineTaskVisualAlert = new System.Windows.Forms.CheckBox();
            this.UcConfigDefault_txtPercentAlert = new System.Windows.Forms.TextBox();
            this.UcConfigDefault_lblPercent = new System.Windows.Forms.Label();
            this.UcConfigDefault_ckCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.UcConfigDefault_sbCheckNewVersionDays = new System.Windows.Forms.HScrollBar();
            this.lblCheckNewVersionDays = new System.Windows.Forms.Label();
            this.UcConfigDefault_lblDias = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.UcConfigDefault_ckDicas);
            this.groupBox1.Controls.Add(this.UcConfigDefault_ckGoSysTray);
            this.groupBox1.Controls.Add(this.UcConfigDefault_ckCompactDataBase);
            this.groupBox1.Controls.Add(this.UcConfigDefault_ckSendErrorReport);
            this.groupBox1.Controls.Add(this.UcConfigDefault_DefineTaskVisualAlert);
            this.groupBox1.Controls.Add(this.UcConfigDefault_txtPercentAlert);
            this.groupBox1.Controls.Add(this.UcConfigDefault_lblPercent);
            this.groupBox1.Controls.Add(this.UcConfigDefault_ckCheckForUpdates);
            this.groupBox1.Controls.Add(this.UcConfigDefault_sbCheckNewVersionDays);
            this.groupBox1.Controls.Add(this.lblCheckNewVersionDays);
            this.groupBox1.Controls.Add(this.UcConfigDefault_lblDias);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(491, 249);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configurações Gerais";
            // 
            // UcConfigDefault_ckDicas
            // 
            this.UcConfigDefault_ckDicas.AutoSize = true;
            this.UcConfigDefault_ckDicas.Location = new System.Drawing.Point(6, 19);
            this.UcConfigDefault_ckDicas.Name = "UcConfigDefault_ckDicas";
            this.UcConfigDefault_ckDicas.Size = new System.Drawing.Size(190, 17);
            this.UcConfigDefault_ckDicas.TabIndex = 0;
            this.UcConfigDefault_ckDicas.Text = "Mostrar dicas ao iniciar o sistema";
            this.UcConfigDefault_ckDicas.UseVisualStyleBackColor = true;
            // 
            // UcConfigDefault_ckGoSysTray
            // 
            this.UcConfigDefault_ckGoSysTray.AutoSize = true;
            this.UcConfigDefault_ckGoSysTray.Location = new System.Drawing.Point(6, 42);
            this.UcConfigDefault_ckGoSysTray.Name = "UcConfigDefault_ckGoSysTray";
            this.UcConfigDefault_ckGoSysTray.Size = new System.Drawing.Size(240, 17);
            this.UcConfigDefault_ckGoSysTray.TabIndex = 1;
            this.UcConfigDefault_ckGoSysTray.Text = "Minimizar para a bandeja do sistema (System Tray)";
            this.UcConfigDefault_ckGoSysTray.UseVisualStyleBackColor = true;
            // 
            // UcConfigDefault_ckCompactDataBase
            // 
            this.UcConfigDefault_ckCompactDataBase.AutoSize = true;
            this.UcConfigDefault_ckCompactDataBase.Location = new System.Drawing.Point(6, 65);
            this.UcConfigDefault_ckCompactDataBase.Name = "UcConfigDefault_ckCompactDataBase";
            this.UcConfigDefault_ckCompactDataBase.Size = new System.Drawing.Size(250, 17);
            this.UcConfigDefault_ckCompactDataBase.TabIndex = 2;
            this.UcConfigDefault_ckCompactDataBase.Text = "Compactar o banco de dados ao fechar o sistema";
            this.UcConfigDefault_ckCompactDataBase.UseVisualStyleBackColor = true;
            // 
            // UcConfigDefault_ckSendErrorReport
            // 
            this.UcConfigDefault_ckSendErrorReport.AutoSize = true;
            this.UcConfigDefault_ckSendErrorReport.Location = new System.Drawing.Point(6, 88);
            this.UcConfigDefault_ckSendErrorReport.Name = "UcConfigDefault_ckSendErrorReport";
            this.UcConfigDefault_ckSendErrorReport.Size = new System.Drawing.Size(180, 17);
            this.UcConfigDefault_ckSendErrorReport.TabIndex = 3;
            this.UcConfigDefault_ckSendErrorReport.Text = "Enviar relatório de erros";
            this.UcConfigDefault_ckSendErrorReport.UseVisualStyleBackColor = true;
            // 
            // UcConfigDefault_DefineTaskVisualAlert
            // 
            this.UcConfigDefault_DefineTaskVisualAlert.AutoSize = true;
            this.UcConfigDefault_DefineTaskVisualAlert.Location = new System.Drawing.Point(6, 111);
            this.UcConfigDefault_DefineTaskVisualAlert.Name = "UcConfigDefault_DefineTaskVisualAlert";
            this.UcConfigDefault_DefineTaskVisualAlert.Size = new System.Drawing.Size(300, 17);
            this.UcConfigDefault_DefineTaskVisualAlert.TabIndex = 4;
            this.UcConfigDefault_DefineTaskVisualAlert.Text = "Alertar as tasks que já passaram do percentual do prazo:";
            this.UcConfigDefault_DefineTaskVisualAlert.UseVisualStyleBackColor = true;
            this.UcConfigDefault_DefineTaskVisualAlert.CheckedChanged += new System.EventHandler(this.UcConfigDefault_DefineTaskVisualAlert_CheckedChanged);
            // 
            // UcConfigDefault_txtPercentAlert
            // 
            this.UcConfigDefault_txtPercentAlert.Enabled = false;
            this.UcConfigDefault_txtPercentAlert.Location = new System.Drawing.Point(24, 132);
            this.UcConfigDefault_txtPercentAlert.MaxLength = 3;
            this.UcConfigDefault_txtPercentAlert.Name = "UcConfigDefault_txtPercentAlert";
            this.UcConfigDefault_txtPercentAlert.Size = new System.Drawing.Size(40, 20);
            this.UcConfigDefault_txtPercentAlert.TabIndex = 5;
            this.UcConfigDefault_txtPercentAlert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UcConfigDefault_txtPercentAlert_KeyPress);
            // 
            // UcConfigDefault_lblPercent
            // 
            this.UcConfigDefault_lblPercent.AutoSize = true;
            this.UcConfigDefault_lblPercent.Location = new System.Drawing.Point(68, 135);
            this.UcConfigDefault_lblPercent.Name = "UcConfigDefault_lblPercent";
            this.UcConfigDefault_lblPercent.Size = new System.Drawing.Size(15, 13);
            this.UcConfigDefault_lblPercent.TabIndex = 6;
            this.UcConfigDefault_lblPercent.Text = "%";
            // 
            // UcConfigDefault_ckCheckForUpdates
            // 
            this.UcConfigDefault_ckCheckForUpdates.AutoSize = true;
            this.UcConfigDefault_ckCheckForUpdates.Location = new System.Drawing.Point(6, 162);
            this.UcConfigDefault_ckCheckForUpdates.Name = "UcConfigDefault_ckCheckForUpdates";
            this.UcConfigDefault_ckCheckForUpdates.Size = new System.Drawing.Size(220, 17);
            this.UcConfigDefault_ckCheckForUpdates.TabIndex = 7;
            this.UcConfigDefault_ckCheckForUpdates.Text = "Verificar novas versões automaticamente";
            this.UcConfigDefault_ckCheckForUpdates.UseVisualStyleBackColor = true;
            this.UcConfigDefault_ckCheckForUpdates.CheckedChanged += new System.EventHandler(this.UcConfigDefault_ckCheckForUpdates_CheckedChanged);
            // 
            // UcConfigDefault_lblDias
            // 
            this.UcConfigDefault_lblDias.AutoSize = true;
            this.UcConfigDefault_lblDias.Location = new System.Drawing.Point(21, 186);
            this.UcConfigDefault_lblDias.Name = "UcConfigDefault_lblDias";
            this.UcConfigDefault_lblDias.Size = new System.Drawing.Size(95, 13);
            this.UcConfigDefault_lblDias.TabIndex = 8;
            this.UcConfigDefault_lblDias.Text = "A cada (dias):";
            // 
            // UcConfigDefault_sbCheckNewVersionDays
            // 
            this.UcConfigDefault_sbCheckNewVersionDays.Enabled = false;
            this.UcConfigDefault_sbCheckNewVersionDays.LargeChange = 1;
            this.UcConfigDefault_sbCheckNewVersionDays.Location = new System.Drawing.Point(120, 184);
            this.UcConfigDefault_sbCheckNewVersionDays.Maximum = 30;
            this.UcConfigDefault_sbCheckNewVersionDays.Minimum = 1;
            this.UcConfigDefault_sbCheckNewVersionDays.Name = "UcConfigDefault_sbCheckNewVersionDays";
            this.UcConfigDefault_sbCheckNewVersionDays.Size = new System.Drawing.Size(150, 17);
            this.UcConfigDefault_sbCheckNewVersionDays.TabIndex = 9;
            this.UcConfigDefault_sbCheckNewVersionDays.Value = 7;
            this.UcConfigDefault_sbCheckNewVersionDays.ValueChanged += new System.EventHandler(this.UcConfigDefault_sbCheckNewVersionDays_ValueChanged);
            // 
            // lblCheckNewVersionDays
            // 
            this.lblCheckNewVersionDays.AutoSize = true;
            this.lblCheckNewVersionDays.Location = new System.Drawing.Point(276, 186);
            this.lblCheckNewVersionDays.Name = "lblCheckNewVersionDays";
            this.lblCheckNewVersionDays.Size = new System.Drawing.Size(13, 13);
            this.lblCheckNewVersionDays.TabIndex = 10;
            this.lblCheckNewVersionDays.Text = "7";
            // 
            // UcConfigDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UcConfigDefault";
            this.Size = new System.Drawing.Size(494, 255);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox UcConfigDefault_ckDicas;
        public System.Windows.Forms.CheckBox UcConfigDefault_ckGoSysTray;
        public System.Windows.Forms.CheckBox UcConfigDefault_ckCompactDataBase;
        public System.Windows.Forms.CheckBox UcConfigDefault_ckSendErrorReport;
        public System.Windows.Forms.CheckBox UcConfigDefault_DefineTaskVisualAlert;
        public System.Windows.Forms.TextBox UcConfigDefault_txtPercentAlert;
        private System.Windows.Forms.Label UcConfigDefault_lblPercent;
        public System.Windows.Forms.CheckBox UcConfigDefault_ckCheckForUpdates;
        public System.Windows.Forms.HScrollBar UcConfigDefault_sbCheckNewVersionDays;
        private System.Windows.Forms.Label lblCheckNewVersionDays;
        private System.Windows.Forms.Label UcConfigDefault_lblDias;
    }
}
