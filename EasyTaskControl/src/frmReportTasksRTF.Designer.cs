namespace EasyTaskControl
{
    partial class frmReportTasksRTF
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
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.cmdVisualizarImpressao = new System.Windows.Forms.Button();
            this.cmdConfigurarPagina = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.rtbReport = new EasyTaskControl.RichTextBoxPrintCtrl.RichTextBoxPrintCtrl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.SuspendLayout();
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_imprimir;
            this.cmdImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdImprimir.Location = new System.Drawing.Point(0, 0);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(30, 30);
            this.cmdImprimir.TabIndex = 0;
            this.toolTip1.SetToolTip(this.cmdImprimir, "Imprimir");
            this.cmdImprimir.UseVisualStyleBackColor = true;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdVisualizarImpressao
            // 
            this.cmdVisualizarImpressao.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_detalhes;
            this.cmdVisualizarImpressao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdVisualizarImpressao.Location = new System.Drawing.Point(30, 0);
            this.cmdVisualizarImpressao.Name = "cmdVisualizarImpressao";
            this.cmdVisualizarImpressao.Size = new System.Drawing.Size(30, 30);
            this.cmdVisualizarImpressao.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmdVisualizarImpressao, "Visualizar Impressão");
            this.cmdVisualizarImpressao.UseVisualStyleBackColor = true;
            this.cmdVisualizarImpressao.Click += new System.EventHandler(this.cmdVisualizarImpressao_Click);
            // 
            // cmdConfigurarPagina
            // 
            this.cmdConfigurarPagina.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_engrenagem;
            this.cmdConfigurarPagina.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdConfigurarPagina.Location = new System.Drawing.Point(60, 0);
            this.cmdConfigurarPagina.Name = "cmdConfigurarPagina";
            this.cmdConfigurarPagina.Size = new System.Drawing.Size(30, 30);
            this.cmdConfigurarPagina.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmdConfigurarPagina, "Configurar Página");
            this.cmdConfigurarPagina.UseVisualStyleBackColor = true;
            this.cmdConfigurarPagina.Click += new System.EventHandler(this.cmdConfigurarPagina_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitulo.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblTitulo.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(92, 3);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(596, 25);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtbReport
            // 
            this.rtbReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbReport.BackColor = System.Drawing.Color.White;
            this.rtbReport.Location = new System.Drawing.Point(2, 33);
            this.rtbReport.Name = "rtbReport";
            this.rtbReport.ReadOnly = true;
            this.rtbReport.Size = new System.Drawing.Size(686, 432);
            this.rtbReport.TabIndex = 4;
            this.rtbReport.Text = "";
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(600, 500);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // frmReportTasksRTF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 467);
            this.Controls.Add(this.rtbReport);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.cmdConfigurarPagina);
            this.Controls.Add(this.cmdVisualizarImpressao);
            this.Controls.Add(this.cmdImprimir);
            this.Name = "frmReportTasksRTF";
            this.Text = "EasyTaskControl";
            this.Load += new System.EventHandler(this.frmReportTasksRTF_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdImprimir;
        private System.Windows.Forms.Button cmdVisualizarImpressao;
        private System.Windows.Forms.Button cmdConfigurarPagina;
        private System.Windows.Forms.Label lblTitulo;
        private EasyTaskControl.RichTextBoxPrintCtrl.RichTextBoxPrintCtrl rtbReport;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
    }
}
