namespace EasyTaskControl.Configurations
{
    partial class UcConfigTranslations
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
            this.UcConfigTranslations_grpLinguagem = new System.Windows.Forms.GroupBox();
            this.cmbLinguagens = new System.Windows.Forms.ComboBox();
            this.UcConfigTranslations_grpLinguagem.SuspendLayout();
            this.SuspendLayout();
            // 
            // UcConfigTranslations_grpLinguagem
            // 
            this.UcConfigTranslations_grpLinguagem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UcConfigTranslations_grpLinguagem.Controls.Add(this.cmbLinguagens);
            this.UcConfigTranslations_grpLinguagem.Location = new System.Drawing.Point(0, 0);
            this.UcConfigTranslations_grpLinguagem.Name = "UcConfigTranslations_grpLinguagem";
            this.UcConfigTranslations_grpLinguagem.Size = new System.Drawing.Size(392, 53);
            this.UcConfigTranslations_grpLinguagem.TabIndex = 5;
            this.UcConfigTranslations_grpLinguagem.TabStop = false;
            this.UcConfigTranslations_grpLinguagem.Text = "Linguagem";
            // 
            // cmbLinguagens
            // 
            this.cmbLinguagens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLinguagens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinguagens.FormattingEnabled = true;
            this.cmbLinguagens.Location = new System.Drawing.Point(6, 19);
            this.cmbLinguagens.Name = "cmbLinguagens";
            this.cmbLinguagens.Size = new System.Drawing.Size(380, 21);
            this.cmbLinguagens.TabIndex = 17;
            // 
            // UcConfigTranslations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UcConfigTranslations_grpLinguagem);
            this.Name = "UcConfigTranslations";
            this.Size = new System.Drawing.Size(392, 70);
            this.Load += new System.EventHandler(this.UcConfigTranslations_Load);
            this.UcConfigTranslations_grpLinguagem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.GroupBox UcConfigTranslations_grpLinguagem;
        public System.Windows.Forms.ComboBox cmbLinguagens;
    }
}
