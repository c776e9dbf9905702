/*
 * Sorts the rows of a WinForms ListView by the text of one column, read as plain text, whole
 * numbers, decimals or dates, ascending or descending. The column, value type and direction are
 * stored as fields, set through a constructor or the properties, and the ListView calls Compare on
 * each pair of items while it sorts. Util.OrdenaListView builds an instance from the list's
 * Sorting value and then triggers the sort.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace TaskControl.Comum
{
    /// <summary>
    /// Compare expects ListViewItem arguments; any other object fails at the cast.
    /// </summary>
    public class OrdenacaoListView : IComparer
    {
        /// <summary>
        /// Descendente is done by swapping the two operands, not by negating the result.
        /// </summary>
        public enum Direcao
        {
            Ascendente = 0,
            Descendente = 1
        }
        /// <summary>
        /// Chooses how the column text is parsed before comparing: "10" sorts before "9" with
        /// Alfabetica, but after it with Numerica because 10 &gt; 9.
        /// </summary>
        public enum Tipo
        {
            Alfabetica = 0,
            Numerica = 1,
            Decimal = 2,
            Data = 3
        }

        public OrdenacaoListView.Direcao DirecaoLista
        {
            set { direcaoLista = value; }
            get { return direcaoLista; }
        }

        public int Coluna
        {
            set { coluna = value; }
            get { return coluna; }
        }

        public OrdenacaoListView.Tipo TipoOrdem
        {
            set { tipoOrdem = value; }
            get { return tipoOrdem; }
        }

        /// <summary>
        /// Defaults give an ascending text sort on the first column when a constructor leaves these
        /// unset.
        /// </summary>
        private int coluna = 0;
        private OrdenacaoListView.Tipo tipoOrdem = OrdenacaoListView.Tipo.Alfabetica;
        private OrdenacaoListView.Direcao direcaoLista = OrdenacaoListView.Direcao.Ascendente;

        /// <summary>
        /// int.MinValue in colunaItem is turned into column 0.
        /// </summary>
        public OrdenacaoListView(int colunaItem, OrdenacaoListView.Tipo tipoOrdenacao, OrdenacaoListView.Direcao direcaoParam)
        {
            coluna = colunaItem != int.MinValue ? colunaItem : 0;
            tipoOrdem = tipoOrdenacao;
            direcaoLista = direcaoParam;
        }

        public OrdenacaoListView(int colunaItem, OrdenacaoListView.Tipo tipoOrdenacao)
        {
            coluna = colunaItem != int.MinValue ? colunaItem : 0;
            tipoOrdem = tipoOrdenacao;
        }

        public OrdenacaoListView(int colunaItem)
        {
            coluna = colunaItem != int.MinValue ? colunaItem : 0;
        }

        public OrdenacaoListView()
        {
        }
        /// <summary>
        /// Returns a negative, zero or positive value as the ListView contract requires. The column
        /// index must exist on both items or SubItems throws. For the numeric, decimal and date
        /// types, text that does not parse, empty text included, throws FormatException in the
        /// middle of the sort. A type or direction outside the declared enum values leaves
        /// resultado at 0, so the two items count as equal.
        /// </summary>
        public int Compare(object x, object y)
        {
            int resultado = 0;
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            switch (tipoOrdem)
            {
                case OrdenacaoListView.Tipo.Alfabetica:
                    switch (direcaoLista)
                    {
                        case OrdenacaoListView.Direcao.Ascendente:
                            // String.CompareTo compares by the current culture, not ordinal code
                            // points.
                            resultado = itemX.SubItems[coluna].Text.CompareTo(itemY.SubItems[coluna].Text);
                            break;
                        case OrdenacaoListView.Direcao.Descendente:
                            resultado = itemY.SubItems[coluna].Text.CompareTo(itemX.SubItems[coluna].Text);
                            break;
                    }
                    break;
                case OrdenacaoListView.Tipo.Numerica:
                    switch (direcaoLista)
                    {
                        case OrdenacaoListView.Direcao.Ascendente:
                            resultado = int.Parse(itemX.SubItems[coluna].Text, CultureInfo.CurrentCulture).CompareTo(int.Parse(itemY.SubItems[coluna].Text));
                            break;
                        case OrdenacaoListView.Direcao.Descendente:
                            resultado = int.Parse(itemY.SubItems[coluna].Text, CultureInfo.CurrentCulture).CompareTo(int.Parse(itemX.SubItems[coluna].Text));
                            break;
                    }
                    break;
                case OrdenacaoListView.Tipo.Decimal:
                    switch (direcaoLista)
                    {
                        case OrdenacaoListView.Direcao.Ascendente:
                            resultado = decimal.Parse(itemX.SubItems[coluna].Text).CompareTo(decimal.Parse(itemY.SubItems[coluna].Text));
                            break;
                        case OrdenacaoListView.Direcao.Descendente:
                            resultado = decimal.Parse(itemY.SubItems[coluna].Text).CompareTo(decimal.Parse(itemX.SubItems[coluna].Text));
                            break;
                    }
                    break;

                case OrdenacaoListView.Tipo.Data:
                    switch (direcaoLista)
                    {
                        case OrdenacaoListView.Direcao.Ascendente:
                            // DateTime.Parse reads the text in the current culture's date format,
                            // so the sort order depends on that setting.
                            resultado = DateTime.Parse(itemX.SubItems[coluna].Text).CompareTo(DateTime.Parse(itemY.SubItems[coluna].Text));
                            break;
                        case OrdenacaoListView.Direcao.Descendente:
                            resultado = DateTime.Parse(itemY.SubItems[coluna].Text).CompareTo(DateTime.Parse(itemX.SubItems[coluna].Text));
                            break;
                    }
                    break;
            }
            return resultado;
        }
    }
}
