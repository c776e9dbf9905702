namespace EasyTaskControl
{
    partial class frmReportarTask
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
            this.lstTasks = new System.Windows.Forms.ListView();
            this.colNome = new System.Windows.Forms.ColumnHeader();
            this.colGrupo = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colDataFim = new System.Windows.Forms.ColumnHeader();
            this.ckDetalhado = new System.Windows.Forms.CheckBox();
            this.cmdEnviar = new System.Windows.Forms.Button();
            this.cmdFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstTasks
            // 
            this.lstTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTasks.CheckBoxes = true;
            this.lstTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNome,
            this.colGrupo,
            this.colStatus,
            this.colDataFim});
            this.lstTasks.FullRowSelect = true;
            this.lstTasks.Location = new System.Drawing.Point(5, 5);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(530, 300);
            this.lstTasks.TabIndex = 0;
            this.lstTasks.UseCompatibleStateImageBehavior = false;
            this.lstTasks.View = System.Windows.Forms.View.Details;
            // 
            // colNome
            // 
            this.colNome.Text = "Task";
            this.colNome.Width = 220;
            // 
            // colGrupo
            // 
            this.colGrupo.Text = "Grupo";
            this.colGrupo.Width = 130;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 80;
            // 
            // colDataFim
            // 
            this.colDataFim.Text = "Data Fim";
            this.colDataFim.Width = 80;
            // 
            // ckDetalhado
            // 
            this.ckDetalhado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckDetalhado.AutoSize = true;
            this.ckDetalhado.Location = new System.Drawing.Point(5, 315);
            this.ckDetalhado.Name = "ckDetalhado";
            this.ckDetalhado.Size = new System.Drawing.Size(190, 17);
            this.ckDetalhado.TabIndex = 1;
            this.ckDetalhado.Text = "Relatório detalhado (anexo RTF)";
            this.ckDetalhado.UseVisualStyleBackColor = true;
            // 
            // cmdEnviar
            // 
            this.cmdEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEnviar.Location = new System.Drawing.Point(374, 311);
            this.cmdEnviar.Name = "cmdEnviar";
            this.cmdEnviar.Size = new System.Drawing.Size(75, 23);
            this.cmdEnviar.TabIndex = 2;
            this.cmdEnviar.Text = "&Enviar...";
            this.cmdEnviar.UseVisualStyleBackColor = true;
            this.cmdEnviar.Click += new System.EventHandler(this.cmdEnviar_Click);
            // 
            // cmdFechar
            // 
            this.cmdFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFechar.Location = new System.Drawing.Point(460, 311);
            this.cmdFechar.Name = "cmdFechar";
            this.cmdFechar.Size = new System.Drawing.Size(75, 23);
            this.cmdFechar.TabIndex = 3;
            this.cmdFechar.Text = "&Fechar";
            this.cmdFechar.UseVisualStyleBackColor = true;
            this.cmdFechar.Click += new System.EventHandler(this.cmdFechar_Click);
            // 
            // frmReportarTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 340);
            this.Controls.Add(this.lstTasks);
            this.Controls.Add(this.ckDetalhado);
            this.Controls.Add(this.cmdEnviar);
            this.Controls.Add(this.cmdFechar);
            this.Name = "frmReportarTask";
            this.Text = "EasyTaskControl";
            this.Load += new System.EventHandler(this.frmReportarTask_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lstTasks;
        private System.Windows.Forms.ColumnHeader colNome;
        private System.Windows.Forms.ColumnHeader colGrupo;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colDataFim;
        private System.Windows.Forms.CheckBox ckDetalhado;
        private System.Windows.Forms.Button cmdEnviar;
        private System.Windows.Forms.Button cmdFechar;
    }
}
