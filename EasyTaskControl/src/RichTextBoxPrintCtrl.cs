using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EasyTaskControl.RichTextBoxPrintCtrl
{
    /// <summary>
    /// RichTextBox que sabe imprimir o seu conteúdo, página a página, num PrintDocument.
    /// Cada parágrafo sai com a fonte e a cor do seu primeiro caractere.
    /// </summary>
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        /// <summary>
        /// Imprime o texto de charFrom até charTo na página de e, dentro das margens.
        /// </summary>
        /// <returns>O índice do primeiro caractere que não coube na página (charTo quando acabou)</returns>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            // The margins come in hundredths of an inch; a page drawn in points gets them in points.
            float escala = e.Graphics.PageUnit == GraphicsUnit.Point ? 0.72f : 1f;
            RectangleF area = new RectangleF(e.MarginBounds.X * escala, e.MarginBounds.Y * escala, e.MarginBounds.Width * escala, e.MarginBounds.Height * escala);
            // Its own format: the printer's graphics has an empty clip, so text must not be clipped.
            StringFormat formato = new StringFormat(StringFormatFlags.NoClip);
            string texto = Text;
            float y = area.Top;
            int posicao = charFrom;

            while (posicao < charTo)
            {
                // Paragraph = text up to the next line break, or up to charTo.
                int fim = texto.IndexOf('\n', posicao, charTo - posicao);
                int tamanho = (fim < 0 ? charTo : fim) - posicao;

                Select(posicao, 1);
                Font fonte = SelectionFont ?? Font;
                string paragrafo = texto.Substring(posicao, tamanho).TrimEnd('\r');
                if (paragrafo.Trim().Length == 0) paragrafo = " ";

                int cabem, linhas;
                SizeF medida = e.Graphics.MeasureString(paragrafo, fonte, new SizeF(area.Width, area.Bottom - y), formato, out cabem, out linhas);

                // Not even one line fits below what is already on the page: go on in the next one.
                if (linhas == 0 && y > area.Top)
                    break;

                using (Brush pincel = new SolidBrush(SelectionColor.IsEmpty ? ForeColor : SelectionColor))
                    e.Graphics.DrawString(paragrafo.Substring(0, Math.Max(cabem, 1)), fonte, pincel, new RectangleF(area.Left, y, area.Width, medida.Height), formato);

                y += medida.Height;

                // Trailing blanks need not fit.
                if (cabem < paragrafo.TrimEnd().Length)
                {
                    // The rest of the paragraph goes to the next page.
                    posicao += Math.Max(cabem, 1);
                    break;
                }

                posicao += tamanho + (fim < 0 ? 0 : 1);
            }

            Select(0, 0);
            return Math.Min(posicao, charTo);
        }
    }
}
