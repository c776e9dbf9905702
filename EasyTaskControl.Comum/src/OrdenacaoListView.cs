using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace EasyTaskControl.Comum
{
	/// <summary>
	/// Summary description for OrdenacaoListView.
	/// </summary>
	public class OrdenacaoListView : IComparer
	{
        /// <summary>
        /// Direção da Ordenação
        /// </summary>
        public enum Direcao
        {
            /// <summary>
            /// Ascendente
            /// </summary>
            Ascendente = 0,
            /// <summary>
            /// Descendente
            /// </summary>
            Descendente = 1        
        };

        /// <summary>
        /// Tipo da Ordenação
        /// </summary>
        public enum Tipo
        {
            /// <summary>
            /// Ordenação Alfabética 
            /// </summary>
            Alfabetica = 0,

            /// <summary>
            /// Ordenação Numérica inteiros
            /// </summary>
            Numerica = 1,

            /// <summary>
            /// Ordenação Numérica Decimais
            /// </summary>
            Decimal = 2,

            /// <summary>
            /// Ordenação Numérica por datas
            /// </summary>
            Data = 3
        };

        /// <summary>
        /// Referente a distinção das ordenações solicitadas
        /// </summary>
        private int        coluna = 0;

        /// <summary>
        /// Tipo da ordenação atual <see cref="Tipo"/>
        /// </summary>
        private Tipo       tipoOrdem = Tipo.Alfabetica;

        /// <summary>
        /// Ordem Atual da Lista <see cref="Direcao"/>
        /// </summary>
        private Direcao    direcaoLista = Direcao.Ascendente;

        /// <summary>
        /// Atribuição ou substituição da Direção atual da ordenação <see cref="Direcao"/>
        /// </summary>
        public Direcao DirecaoLista
        {
            get { return direcaoLista; }
            set { direcaoLista = value; }
        }
        
        /// <summary>
        /// Atribuição ou retorno do valor da distinção da coluna que deseja realizar a ordenação
        /// </summary>
        public int Coluna
        {
            get { return coluna; }
            set { coluna = value; }
        }

        /// <summary>
        /// Atribuição ou retorno do tipo da ordenação que irá acontecer <see cref="Tipo"/>
        /// </summary>
        public Tipo TipoOrdem
        {
            get { return tipoOrdem; }
            set { tipoOrdem = value; }
        }


        /// <summary>
        /// Construtor da Classe de Ordenação da ListView
        /// </summary>
        /// <param name="colunaItem">Coluna onde está o valor de itens que irão ser ordenados</param>
        /// <param name="tipoOrdenacao">Tipo da Ordenação</param>
        /// <param name="direcaoParam">Direção da Ordenação</param>
        public OrdenacaoListView(int colunaItem, Tipo tipoOrdenacao, Direcao direcaoParam)
        {
            // int.MinValue is treated as "no column" and mapped to column 0; other out-of-range
            // values are kept and fail in Compare when SubItems is indexed.
            coluna = colunaItem != int.MinValue ? colunaItem :0;
            tipoOrdem = tipoOrdenacao;
            direcaoLista = direcaoParam;
        }

        /// <summary>
        /// Construtor da Classe de Ordenação da ListView
        /// </summary>
        /// <param name="colunaItem">Coluna onde está o valor de itens que irão ser ordenados</param>
        /// <param name="tipoOrdenacao">Tipo da Ordenação</param>
        public OrdenacaoListView(int colunaItem, Tipo tipoOrdenacao)
        {
            coluna = colunaItem != int.MinValue ? colunaItem : 0;
            tipoOrdem = tipoOrdenacao;

        }

        /// <summary>
        /// Construtor da Classe de Ordenação da ListView
        /// </summary>
        /// <param name="colunaItem">Coluna onde está o valor de itens que irão ser ordenados</param>
        public OrdenacaoListView(int colunaItem)
        {
            // The remaining settings keep their field defaults: alphabetical, ascending.
            coluna = colunaItem != int.MinValue ? colunaItem : 0;

        }


        /// <summary>
        /// Construtor da Classe de Ordenação da ListView
        /// </summary>
      	public OrdenacaoListView()
		{		
		}


        /// <summary>
        /// Método Interno que realiza a comparação e  retorna a ordenação solicitada
        /// </summary>
        /// <param name="x">1ª Comparação de ordenação</param>
        /// <param name="y">2ª Comparação de ordenação</param>
        /// <returns>Retorna o resultado da comparação recebida</returns>
        public int Compare(object x, object y) 
        {
            int resultadoOrdenacao = 0;

			// Only works for ListViewItem arguments; any other type throws InvalidCastException.
			ListViewItem itemOrdenacao1 = (ListViewItem)x;
			ListViewItem itemOrdenacao2 = (ListViewItem)y;

            // Descending order is obtained by swapping the operands rather than negating the
            // result.
            switch (this.tipoOrdem)
            {
                case Tipo.Alfabetica:
                    switch (this.direcaoLista)
                    {
                        case Direcao.Ascendente:
                            // string.CompareTo uses the current culture, so "10" sorts before "9"
                            // in this mode.
                            resultadoOrdenacao = itemOrdenacao1.SubItems[this.coluna].Text.CompareTo(itemOrdenacao2.SubItems[this.coluna].Text);
                            break;
                        case Direcao.Descendente:
                            resultadoOrdenacao = itemOrdenacao2.SubItems[this.coluna].Text.CompareTo(itemOrdenacao1.SubItems[this.coluna].Text);
                            break;
                    }
                    break;
                case Tipo.Numerica:
                    switch (this.direcaoLista)
                    {
                        case Direcao.Ascendente:
                            // Only the first operand is parsed with an explicit culture, the
                            // second uses the default; empty or non-integer text throws
                            // FormatException during the sort.
                            resultadoOrdenacao = Convert.ToInt32 (itemOrdenacao1.SubItems[this.coluna].Text,CultureInfo.CurrentCulture ).CompareTo(Convert.ToInt32(itemOrdenacao2.SubItems[this.coluna].Text)); 
                            break; 
                        case Direcao.Descendente:
                            resultadoOrdenacao = Convert.ToInt32 (itemOrdenacao2.SubItems[this.coluna].Text,CultureInfo.CurrentCulture ).CompareTo(Convert.ToInt32(itemOrdenacao1.SubItems[this.coluna].Text));
                            break; 
                    };
                    break;
                case Tipo.Decimal:
                    switch (this.direcaoLista)
                    {
                        case Direcao.Ascendente:
                            // Parsed with the current culture, so "1,5" and "1.5" read differently
                            // depending on regional settings; invalid text throws.
                            resultadoOrdenacao = Convert.ToDecimal(itemOrdenacao1.SubItems[this.coluna].Text).CompareTo(Convert.ToDecimal(itemOrdenacao2.SubItems[this.coluna].Text)); 
                            break;
                        case Direcao.Descendente:
                            resultadoOrdenacao = Convert.ToDecimal(itemOrdenacao2.SubItems[this.coluna].Text).CompareTo(Convert.ToDecimal(itemOrdenacao1.SubItems[this.coluna].Text));
                            break; 
                    };
                    break;
                case Tipo.Data:
                    switch (this.direcaoLista)
                    {
                        case Direcao.Ascendente:
                            // Hyphens are removed before parsing, so "2020-01-31" becomes
                            // "20200131", which must still be a date readable in the current
                            // culture or Convert.ToDateTime throws.
                            resultadoOrdenacao = Convert.ToDateTime(itemOrdenacao1.SubItems[coluna].Text.Replace("-","")).CompareTo(Convert.ToDateTime(itemOrdenacao2.SubItems[coluna].Text.Replace("-", "")));
                            break; 
                        case Direcao.Descendente:
                            resultadoOrdenacao = Convert.ToDateTime(itemOrdenacao2.SubItems[coluna].Text.Replace("-", "")).CompareTo(Convert.ToDateTime(itemOrdenacao1.SubItems[coluna].Text.Replace("-", "")));
                            break;
                    };
                    break;
               
            }

            // An unknown tipo or direction leaves the result at 0, treating every pair as equal.
            return resultadoOrdenacao;
        }
    }

}
