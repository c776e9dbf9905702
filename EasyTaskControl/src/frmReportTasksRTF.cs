/*
 * Shows a finished RTF report in a read-only print-capable rich text box and prints it through one
 * PrintDocument shared by the print, preview and page-setup dialogs, so page settings chosen once
 * apply to both preview and print. BeginPrint resets proximoCaractere. Each PrintPage prints from
 * that position, stores where it stopped and asks for another page until the whole text is out.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    /// <summary>
    /// Exibe um relatório em RTF (impressão de task e relatórios de tasks) com impressão,
    /// visualização da impressão e configuração de página.
    /// </summary>
    public partial class frmReportTasksRTF : frmBase
    {
        /// <summary>
        /// Both strings wait here until Load, because the controls are filled only then.
        /// </summary>
        private string rtf;
        private string titulo;
        /// <summary>
        /// Posição do próximo caractere a imprimir; volta a 0 a cada impressão.
        /// </summary>
        private int proximoCaractere;

        public frmReportTasksRTF(string rtf, string titulo)
        {
            InitializeComponent();
            this.rtf = rtf;
            this.titulo = titulo;
        }

        private void frmReportTasksRTF_Load(object sender, EventArgs e)
        {
            this.rtbReport.Rtf = this.rtf;
            this.lblTitulo.Text = this.titulo;
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            // With the designer caption "EasyTaskControl", English gives "EasyTaskControl -
            // Reports"; a language not listed leaves the caption unchanged.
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
            }
        }

        #region Impressão

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog's Document is printDocument1, so the chosen printer and settings
                // apply to it before Print runs.
                if (this.printDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // The print preview leaves its own controller on the document.
                    this.printDocument1.PrintController = new StandardPrintController();
                    this.printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                TrataErroImpressao(ex, "cmdImprimir_Click()");
            }
        }

        private void cmdVisualizarImpressao_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview runs the same BeginPrint and PrintPage handlers as a real print.
                this.printPreviewDialog1.ShowDialog(this);
            }
            catch (Exception ex)
            {
                TrataErroImpressao(ex, "cmdVisualizarImpressao_Click()");
            }
        }

        private void cmdConfigurarPagina_Click(object sender, EventArgs e)
        {
            try
            {
                this.pageSetupDialog1.ShowDialog(this);
            }
            catch (Exception ex)
            {
                TrataErroImpressao(ex, "cmdConfigurarPagina_Click()");
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, a second print or preview would start where the previous run
            // stopped.
            this.proximoCaractere = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono's printer graphics draws in points whatever unit it reports; the preview draws
            // in its own unit.
            if (!this.printDocument1.PrintController.IsPreview)
                e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
            // The return value becomes the start of the next page. Example: with 5000 characters,
            // a first page returning 1800 sets HasMorePages, the next page starts at 1800, and
            // printing ends once the return reaches 5000.
            this.proximoCaractere = this.rtbReport.Print(this.proximoCaractere, this.rtbReport.TextLength, e);
            e.HasMorePages = this.proximoCaractere < this.rtbReport.TextLength;
        }

        /// <summary>
        /// Logs the exception with this window and method name, then shows the translated message
        /// and the inner exception text.
        /// </summary>
        private void TrataErroImpressao(Exception ex, string metodo)
        {
            ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao imprimir um relatório.", new EntWindow("frmReportTasksRTF", metodo, "Imprime o relatório exibido.")));
            MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
