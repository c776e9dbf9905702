namespace EasyTaskControl
{
    partial class frmEmailTaks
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmailTaks));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTotalBytes = new System.Windows.Forms.Label();
            this.lblInfEnvio = new System.Windows.Forms.Label();
            this.pbInfEnvio = new System.Windows.Forms.PictureBox();
            this.cmdEnviar = new System.Windows.Forms.Button();
            this.txtCopia = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPara = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPrioridade = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmdRemoverAnexo = new System.Windows.Forms.Button();
            this.cmdAdicionarAnexo = new System.Windows.Forms.Button();
            this.lstAnexos = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAssunto = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbContasEmail = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfEnvio)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblTotalBytes);
            this.groupBox1.Controls.Add(this.lblInfEnvio);
            this.groupBox1.Controls.Add(this.pbInfEnvio);
            this.groupBox1.Controls.Add(this.cmdEnviar);
            this.groupBox1.Controls.Add(this.txtCopia);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtPara);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbPrioridade);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.txtMensagem);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtAssunto);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Name = "label6";
            // 
            // lblTotalBytes
            // 
            resources.ApplyResources(this.lblTotalBytes, "lblTotalBytes");
            this.lblTotalBytes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalBytes.Name = "lblTotalBytes";
            // 
            // lblInfEnvio
            // 
            resources.ApplyResources(this.lblInfEnvio, "lblInfEnvio");
            this.lblInfEnvio.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblInfEnvio.Name = "lblInfEnvio";
            // 
            // pbInfEnvio
            // 
            resources.ApplyResources(this.pbInfEnvio, "pbInfEnvio");
            this.pbInfEnvio.Image = global::EasyTaskControl.Properties.Resources.UPload_00;
            this.pbInfEnvio.Name = "pbInfEnvio";
            this.pbInfEnvio.TabStop = false;
            // 
            // cmdEnviar
            // 
            resources.ApplyResources(this.cmdEnviar, "cmdEnviar");
            this.cmdEnviar.Name = "cmdEnviar";
            this.cmdEnviar.UseVisualStyleBackColor = true;
            this.cmdEnviar.Click += new System.EventHandler(this.cmdEnviar_Click);
            // 
            // txtCopia
            // 
            resources.ApplyResources(this.txtCopia, "txtCopia");
            this.txtCopia.Name = "txtCopia";
            this.txtCopia.Leave += new System.EventHandler(this.txtCopia_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtPara
            // 
            resources.ApplyResources(this.txtPara, "txtPara");
            this.txtPara.Name = "txtPara";
            this.txtPara.Leave += new System.EventHandler(this.txtPara_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbPrioridade
            // 
            resources.ApplyResources(this.cmbPrioridade, "cmbPrioridade");
            this.cmbPrioridade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrioridade.FormattingEnabled = true;
            this.cmbPrioridade.Name = "cmbPrioridade";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.cmdRemoverAnexo);
            this.groupBox3.Controls.Add(this.cmdAdicionarAnexo);
            this.groupBox3.Controls.Add(this.lstAnexos);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cmdRemoverAnexo
            // 
            resources.ApplyResources(this.cmdRemoverAnexo, "cmdRemoverAnexo");
            this.cmdRemoverAnexo.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_menos;
            this.cmdRemoverAnexo.Name = "cmdRemoverAnexo";
            this.toolTip1.SetToolTip(this.cmdRemoverAnexo, resources.GetString("cmdRemoverAnexo.ToolTip"));
            this.cmdRemoverAnexo.UseVisualStyleBackColor = true;
            this.cmdRemoverAnexo.Click += new System.EventHandler(this.cmdRemoverAnexo_Click);
            // 
            // cmdAdicionarAnexo
            // 
            resources.ApplyResources(this.cmdAdicionarAnexo, "cmdAdicionarAnexo");
            this.cmdAdicionarAnexo.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_mais;
            this.cmdAdicionarAnexo.Name = "cmdAdicionarAnexo";
            this.toolTip1.SetToolTip(this.cmdAdicionarAnexo, resources.GetString("cmdAdicionarAnexo.ToolTip"));
            this.cmdAdicionarAnexo.UseVisualStyleBackColor = true;
            this.cmdAdicionarAnexo.Click += new System.EventHandler(this.cmdAdicionarAnexo_Click);
            // 
            // lstAnexos
            // 
            this.lstAnexos.AllowDrop = true;
            resources.ApplyResources(this.lstAnexos, "lstAnexos");
            this.lstAnexos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstAnexos.FullRowSelect = true;
            this.lstAnexos.Name = "lstAnexos";
            this.lstAnexos.UseCompatibleStateImageBehavior = false;
            this.lstAnexos.View = System.Windows.Forms.View.Details;
            this.lstAnexos.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstAnexos_DragDrop);
            this.lstAnexos.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstAnexos_DragEnter);
            this.lstAnexos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstAnexos_KeyDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // txtMensagem
            // 
            resources.ApplyResources(this.txtMensagem, "txtMensagem");
            this.txtMensagem.Name = "txtMensagem";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtAssunto
            // 
            resources.ApplyResources(this.txtAssunto, "txtAssunto");
            this.txtAssunto.Name = "txtAssunto";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cmbContasEmail);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbContasEmail
            // 
            resources.ApplyResources(this.cmbContasEmail, "cmbContasEmail");
            this.cmbContasEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContasEmail.FormattingEnabled = true;
            this.cmbContasEmail.Name = "cmbContasEmail";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.RestoreDirectory = true;
            // 
            // frmEmailTaks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmEmailTaks";
            this.Load += new System.EventHandler(this.frmEmailTaks_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfEnvio)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbContasEmail;
        private System.Windows.Forms.ComboBox cmbPrioridade;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAssunto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCopia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPara;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cmdEnviar;
        private System.Windows.Forms.Button cmdRemoverAnexo;
        private System.Windows.Forms.Button cmdAdicionarAnexo;
        private System.Windows.Forms.ListView lstAnexos;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.PictureBox pbInfEnvio;
        private System.Windows.Forms.Label lblInfEnvio;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTotalBytes;
    }
}
