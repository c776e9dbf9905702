namespace EasyTaskControl.Configurations
{
    partial class UcConfigLayOut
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
            this.UcConfigLayOut_cmdSetDefault = new System.Windows.Forms.Button();
            this.UcConfigLayOut_label3 = new System.Windows.Forms.Label();
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.UcConfigLayOut_ckBackTransparent = new System.Windows.Forms.CheckBox();
            this.UcConfigLayOut_label2 = new System.Windows.Forms.Label();
            this.UcConfigLayOut_label1 = new System.Windows.Forms.Label();
            this.pbForeColor = new System.Windows.Forms.PictureBox();
            this.pbBackColor = new System.Windows.Forms.PictureBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackColor)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.UcConfigLayOut_cmdSetDefault);
            this.groupBox1.Controls.Add(this.UcConfigLayOut_label3);
            this.groupBox1.Controls.Add(this.cmbFontSize);
            this.groupBox1.Controls.Add(this.UcConfigLayOut_ckBackTransparent);
            this.groupBox1.Controls.Add(this.UcConfigLayOut_label2);
            this.groupBox1.Controls.Add(this.UcConfigLayOut_label1);
            this.groupBox1.Controls.Add(this.pbForeColor);
            this.groupBox1.Controls.Add(this.pbBackColor);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(491, 249);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configurações de Lay-out";
            // 
            // UcConfigLayOut_cmdSetDefault
            // 
            this.UcConfigLayOut_cmdSetDefault.Location = new System.Drawing.Point(6, 177);
            this.UcConfigLayOut_cmdSetDefault.Name = "UcConfigLayOut_cmdSetDefault";
            this.UcConfigLayOut_cmdSetDefault.Size = new System.Drawing.Size(111, 23);
            this.UcConfigLayOut_cmdSetDefault.TabIndex = 7;
            this.UcConfigLayOut_cmdSetDefault.Text = "&Restaurar Padrão";
            this.UcConfigLayOut_cmdSetDefault.UseVisualStyleBackColor = true;
            this.UcConfigLayOut_cmdSetDefault.Click += new System.EventHandler(this.cmdSetDefault_Click);
            // 
            // UcConfigLayOut_label3
            // 
            this.UcConfigLayOut_label3.AutoSize = true;
            this.UcConfigLayOut_label3.Location = new System.Drawing.Point(181, 121);
            this.UcConfigLayOut_label3.Name = "UcConfigLayOut_label3";
            this.UcConfigLayOut_label3.Size = new System.Drawing.Size(97, 13);
            this.UcConfigLayOut_label3.TabIndex = 6;
            this.UcConfigLayOut_label3.Text = "Tamanho da Fonte";
            this.UcConfigLayOut_label3.Visible = false;
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Location = new System.Drawing.Point(184, 137);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(150, 21);
            this.cmbFontSize.TabIndex = 0;
            this.cmbFontSize.Visible = false;
            this.cmbFontSize.SelectedIndexChanged += new System.EventHandler(this.cmbFontSize_SelectedIndexChanged);
            // 
            // UcConfigLayOut_ckBackTransparent
            // 
            this.UcConfigLayOut_ckBackTransparent.AutoSize = true;
            this.UcConfigLayOut_ckBackTransparent.Location = new System.Drawing.Point(6, 75);
            this.UcConfigLayOut_ckBackTransparent.Name = "UcConfigLayOut_ckBackTransparent";
            this.UcConfigLayOut_ckBackTransparent.Size = new System.Drawing.Size(250, 17);
            this.UcConfigLayOut_ckBackTransparent.TabIndex = 5;
            this.UcConfigLayOut_ckBackTransparent.Text = "Definir controles Containers como Transparente";
            this.UcConfigLayOut_ckBackTransparent.UseVisualStyleBackColor = true;
            // 
            // UcConfigLayOut_label2
            // 
            this.UcConfigLayOut_label2.AutoSize = true;
            this.UcConfigLayOut_label2.Location = new System.Drawing.Point(62, 140);
            this.UcConfigLayOut_label2.Name = "UcConfigLayOut_label2";
            this.UcConfigLayOut_label2.Size = new System.Drawing.Size(100, 13);
            this.UcConfigLayOut_label2.TabIndex = 3;
            this.UcConfigLayOut_label2.Text = "Definir cor da Fonte";
            // 
            // UcConfigLayOut_label1
            // 
            this.UcConfigLayOut_label1.AutoSize = true;
            this.UcConfigLayOut_label1.Location = new System.Drawing.Point(62, 56);
            this.UcConfigLayOut_label1.Name = "UcConfigLayOut_label1";
            this.UcConfigLayOut_label1.Size = new System.Drawing.Size(100, 13);
            this.UcConfigLayOut_label1.TabIndex = 2;
            this.UcConfigLayOut_label1.Text = "Definir cor de fundo";
            // 
            // pbForeColor
            // 
            this.pbForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbForeColor.Image = global::EasyTaskControl.Properties.Resources.ForeColor_ico;
            this.pbForeColor.Location = new System.Drawing.Point(6, 103);
            this.pbForeColor.Name = "pbForeColor";
            this.pbForeColor.Size = new System.Drawing.Size(50, 50);
            this.pbForeColor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbForeColor.TabIndex = 1;
            this.pbForeColor.TabStop = false;
            this.pbForeColor.Click += new System.EventHandler(this.pbForeColor_Click);
            // 
            // pbBackColor
            // 
            this.pbBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBackColor.Image = global::EasyTaskControl.Properties.Resources.backColorIco;
            this.pbBackColor.Location = new System.Drawing.Point(6, 19);
            this.pbBackColor.Name = "pbBackColor";
            this.pbBackColor.Size = new System.Drawing.Size(50, 50);
            this.pbBackColor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBackColor.TabIndex = 0;
            this.pbBackColor.TabStop = false;
            this.pbBackColor.Click += new System.EventHandler(this.pbBackColor_Click);
            // 
            // UcConfigLayOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UcConfigLayOut";
            this.Size = new System.Drawing.Size(494, 255);
            this.Load += new System.EventHandler(this.UcConfigLayOut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackColor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.PictureBox pbForeColor;
        public System.Windows.Forms.PictureBox pbBackColor;
        public System.Windows.Forms.Label UcConfigLayOut_label2;
        public System.Windows.Forms.Label UcConfigLayOut_label1;
        public System.Windows.Forms.ComboBox cmbFontSize;
        public System.Windows.Forms.CheckBox UcConfigLayOut_ckBackTransparent;
        public System.Windows.Forms.Label UcConfigLayOut_label3;
        public System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button UcConfigLayOut_cmdSetDefault;
    }
}
