namespace EasyTaskControl
{
    partial class frmShortCuts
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
            this.lstShortCuts = new System.Windows.Forms.ListView();
            this.colDescricao = new System.Windows.Forms.ColumnHeader();
            this.colAtalho = new System.Windows.Forms.ColumnHeader();
            this.lblAtalho = new System.Windows.Forms.Label();
            this.txtAtalho = new System.Windows.Forms.TextBox();
            this.cmdSalvar = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstShortCuts
            // 
            this.lstShortCuts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstShortCuts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDescricao,
            this.colAtalho});
            this.lstShortCuts.FullRowSelect = true;
            this.lstShortCuts.HideSelection = false;
            this.lstShortCuts.MultiSelect = false;
            this.lstShortCuts.Location = new System.Drawing.Point(5, 5);
            this.lstShortCuts.Name = "lstShortCuts";
            this.lstShortCuts.Size = new System.Drawing.Size(560, 330);
            this.lstShortCuts.TabIndex = 0;
            this.lstShortCuts.UseCompatibleStateImageBehavior = false;
            this.lstShortCuts.View = System.Windows.Forms.View.Details;
            this.lstShortCuts.SelectedIndexChanged += new System.EventHandler(this.lstShortCuts_SelectedIndexChanged);
            // 
            // colDescricao
            // 
            this.colDescricao.Text = "Descrição";
            this.colDescricao.Width = 410;
            // 
            // colAtalho
            // 
            this.colAtalho.Text = "Atalho";
            this.colAtalho.Width = 130;
            // 
            // lblAtalho
            // 
            this.lblAtalho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAtalho.AutoSize = true;
            this.lblAtalho.Location = new System.Drawing.Point(5, 346);
            this.lblAtalho.Name = "lblAtalho";
            this.lblAtalho.Size = new System.Drawing.Size(170, 13);
            this.lblAtalho.TabIndex = 1;
            this.lblAtalho.Text = "Pressione o novo atalho:";
            // 
            // txtAtalho
            // 
            this.txtAtalho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtAtalho.BackColor = System.Drawing.Color.White;
            this.txtAtalho.Enabled = false;
            this.txtAtalho.Location = new System.Drawing.Point(180, 343);
            this.txtAtalho.Name = "txtAtalho";
            this.txtAtalho.ReadOnly = true;
            this.txtAtalho.ShortcutsEnabled = false;
            this.txtAtalho.Size = new System.Drawing.Size(200, 20);
            this.txtAtalho.TabIndex = 2;
            this.txtAtalho.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAtalho_KeyDown);
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSalvar.Location = new System.Drawing.Point(404, 341);
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.Size = new System.Drawing.Size(75, 23);
            this.cmdSalvar.TabIndex = 3;
            this.cmdSalvar.Text = "&Salvar";
            this.cmdSalvar.UseVisualStyleBackColor = true;
            this.cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelar.Location = new System.Drawing.Point(490, 341);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 4;
            this.cmdCancelar.Text = "&Cancelar";
            this.cmdCancelar.UseVisualStyleBackColor = true;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // frmShortCuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 370);
            this.Controls.Add(this.lstShortCuts);
            this.Controls.Add(this.lblAtalho);
            this.Controls.Add(this.txtAtalho);
            this.Controls.Add(this.cmdSalvar);
            this.Controls.Add(this.cmdCancelar);
            this.Name = "frmShortCuts";
            this.Text = "EasyTaskControl";
            this.Load += new System.EventHandler(this.frmShortCuts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lstShortCuts;
        private System.Windows.Forms.ColumnHeader colDescricao;
        private System.Windows.Forms.ColumnHeader colAtalho;
        private System.Windows.Forms.Label lblAtalho;
        private System.Windows.Forms.TextBox txtAtalho;
        private System.Windows.Forms.Button cmdSalvar;
        private System.Windows.Forms.Button cmdCancelar;
    }
}
