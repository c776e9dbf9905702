namespace EasyTaskControl
{
    partial class frmCompactarBanco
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
            this.pbZip = new System.Windows.Forms.PictureBox();
            this.lblCompactando = new System.Windows.Forms.Label();
            this.pbProgresso = new System.Windows.Forms.ProgressBar();
            this.bwCompactar = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pbZip)).BeginInit();
            this.SuspendLayout();
            // 
            // pbZip
            // 
            this.pbZip.Image = global::EasyTaskControl.Properties.Resources.zip;
            this.pbZip.Location = new System.Drawing.Point(12, 12);
            this.pbZip.Name = "pbZip";
            this.pbZip.Size = new System.Drawing.Size(48, 48);
            this.pbZip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbZip.TabIndex = 0;
            this.pbZip.TabStop = false;
            // 
            // lblCompactando
            // 
            this.lblCompactando.AutoSize = true;
            this.lblCompactando.Location = new System.Drawing.Point(70, 14);
            this.lblCompactando.Name = "lblCompactando";
            this.lblCompactando.Size = new System.Drawing.Size(220, 13);
            this.lblCompactando.TabIndex = 1;
            this.lblCompactando.Text = "Compactando o banco de dados, aguarde...";
            // 
            // pbProgresso
            // 
            this.pbProgresso.Location = new System.Drawing.Point(70, 37);
            this.pbProgresso.Name = "pbProgresso";
            this.pbProgresso.Size = new System.Drawing.Size(240, 20);
            this.pbProgresso.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbProgresso.TabIndex = 2;
            // 
            // bwCompactar
            // 
            this.bwCompactar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCompactar_DoWork);
            this.bwCompactar.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCompactar_RunWorkerCompleted);
            // 
            // frmCompactarBanco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 72);
            this.ControlBox = false;
            this.Controls.Add(this.pbZip);
            this.Controls.Add(this.lblCompactando);
            this.Controls.Add(this.pbProgresso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCompactarBanco";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EasyTaskControl";
            this.Shown += new System.EventHandler(this.frmCompactarBanco_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCompactarBanco_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbZip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbZip;
        private System.Windows.Forms.Label lblCompactando;
        private System.Windows.Forms.ProgressBar pbProgresso;
        private System.ComponentModel.BackgroundWorker bwCompactar;
    }
}
