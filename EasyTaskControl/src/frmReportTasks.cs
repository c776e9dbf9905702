/*
 * Shows a report, passed in as an HTML string, in an embedded web browser, with a title label and
 * three buttons that open the browser's print, print preview and page setup dialogs. The
 * constructor only stores the content and the title. The Load handler puts them on screen and
 * appends a suffix for the current language to the window title.
 */
using System;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EasyTaskControl.Processo;
using EasyTaskControl.Properties;
using Languages = EasyTaskControl.Entidade.Comum.Translating.Languages;

namespace EasyTaskControl
{
    public class frmReportTasks : frmBase
    {
        private System.Windows.Forms.Button cmdConfigurarPagina;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Button cmdImprimir;
        private System.Windows.Forms.Button cmdVisualizarImpressao;
        private WebBrowser wbReport;
        private System.Windows.Forms.PrintDialog printDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportTasks));
            this.cmdConfigurarPagina = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdVisualizarImpressao = new System.Windows.Forms.Button();
            this.wbReport = new WebBrowser();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // cmdConfigurarPagina
            // 
            this.cmdConfigurarPagina.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_engrenagem;
            this.cmdConfigurarPagina.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdConfigurarPagina.Location = new System.Drawing.Point(60, 0);
            this.cmdConfigurarPagina.Name = "cmdConfigurarPagina";
            this.cmdConfigurarPagina.Size = new System.Drawing.Size(30, 30);
            this.cmdConfigurarPagina.TabIndex = 15;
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
            this.lblTitulo.Size = new System.Drawing.Size(700, 25);
            this.lblTitulo.TabIndex = 13;
            this.lblTitulo.Text = "IMPRESSÃO DE ORÇAMENTO";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_imprimir;
            this.cmdImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdImprimir.Location = new System.Drawing.Point(0, 0);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(30, 30);
            this.cmdImprimir.TabIndex = 12;
            this.toolTip1.SetToolTip(this.cmdImprimir, "Imprimir Orçamento");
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
            this.cmdVisualizarImpressao.TabIndex = 14;
            this.toolTip1.SetToolTip(this.cmdVisualizarImpressao, "Visualizar Impressão");
            this.cmdVisualizarImpressao.UseVisualStyleBackColor = true;
            this.cmdVisualizarImpressao.Click += new System.EventHandler(this.cmdVisualizarImpressao_Click);
            // 
            // wbReport
            // 
            this.wbReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wbReport.Location = new System.Drawing.Point(2, 31);
            this.wbReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbReport.Name = "wbReport";
            this.wbReport.Size = new System.Drawing.Size(790, 535);
            this.wbReport.TabIndex = 11;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // frmReportTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.cmdConfigurarPagina);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.cmdImprimir);
            this.Controls.Add(this.cmdVisualizarImpressao);
            this.Controls.Add(this.wbReport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmReportTasks";
            this.Text = "TaskControl - Controle de Tarefas - Reports";
            this.Load += new System.EventHandler(this.frmReportTasks_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private string valorReport = string.Empty;
        private string titulo = string.Empty;

        #region Construtor
        /// <summary>
        /// The values are held until Load, which runs after InitializeComponent has created
        /// wbReport and lblTitulo.
        /// </summary>
        public frmReportTasks(string valorReport, string titulo)
        {
            this.InitializeComponent();
            this.valorReport = valorReport;
            this.titulo = titulo;
        }
        #endregion

        #region Eventos

        private void frmReportTasks_Load(object sender, System.EventArgs e)
        {
            // The title passed in replaces the label text set by the designer; the window title
            // suffix follows the same language cases as the account form.
            this.wbReport.DocumentText = this.valorReport;
            this.lblTitulo.Text = this.titulo;
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Reports";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Relatórios";
                    break;
                case Languages.Spanish:
                    this.Text += " - Informes";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Printing, preview and page setup all act on the document that wbReport currently holds.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            this.wbReport.ShowPrintDialog();
        }

        private void cmdVisualizarImpressao_Click(object sender, EventArgs e)
        {
            this.wbReport.ShowPrintPreviewDialog();
        }

        private void cmdConfigurarPagina_Click(object sender, EventArgs e)
        {
            this.wbReport.ShowPageSetupDialog();
        }
        #endregion
    }
}
