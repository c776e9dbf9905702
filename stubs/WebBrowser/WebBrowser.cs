// Stand-in for the WebBrowser control (Internet Explorer): Mono's WebBrowser has no engine here and shows nothing.
// This one shows the HTML it is given as text (tags dropped, line breaks and table cells kept, entities decoded)
// and prints that text through the printing dialogs. Compiled into EasyTaskControl (EasyTaskControl.csproj).
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EasyTaskControl
{
    public class WebBrowser : UserControl
    {
        private readonly RichTextBox texto = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window };
        private readonly PrintDocument documento = new PrintDocument();
        private string documentText = string.Empty;
        private int impresso;

        public WebBrowser()
        {
            Controls.Add(texto);
            documento.BeginPrint += delegate { impresso = 0; };
            documento.PrintPage += ImprimePagina;
        }

        /// <summary>
        /// These three only keep their value and nothing here reads them, while the Internet
        /// Explorer control uses them for drag and drop, script error dialogs and shortcuts.
        /// </summary>
        public bool AllowWebBrowserDrop { get; set; }
        public bool ScriptErrorsSuppressed { get; set; }
        public bool WebBrowserShortcutsEnabled { get; set; }

        public string DocumentText
        {
            get { return documentText; }
            set
            {
                documentText = value ?? string.Empty;
                string t = Regex.Replace(documentText, @"<(head|style|script)[^>]*>.*?</\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                t = Regex.Replace(t, @"\s+", " ");
                t = Regex.Replace(t, @"<(br|/p|p|/tr|/div|/h\d|/li)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
                t = Regex.Replace(t, @"</t[dh]>", "\t", RegexOptions.IgnoreCase);
                texto.Text = WebUtility.HtmlDecode(Regex.Replace(t, "<[^>]*>", "")).Replace('\u00A0', ' ').Trim();
            }
        }

        public void ShowPrintDialog()
        {
            using (PrintDialog dialogo = new PrintDialog { Document = documento })
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                    documento.Print();
        }

        public void ShowPrintPreviewDialog()
        {
            using (PrintPreviewDialog dialogo = new PrintPreviewDialog { Document = documento })
                dialogo.ShowDialog(this);
        }

        public void ShowPageSetupDialog()
        {
            using (PageSetupDialog dialogo = new PageSetupDialog { Document = documento })
                dialogo.ShowDialog(this);
        }

        private void ImprimePagina(object sender, PrintPageEventArgs e)
        {
            string resto = texto.Text.Substring(impresso);
            int caracteres, linhas;
            e.Graphics.MeasureString(resto, texto.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out caracteres, out linhas);
            e.Graphics.DrawString(resto, texto.Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
            impresso += caracteres;
            e.HasMorePages = impresso < texto.Text.Length;
        }
    }
}
