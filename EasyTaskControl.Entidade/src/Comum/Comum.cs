namespace EasyTaskControl.Entidade.Comum
{
    public class Comum
    {
        /// <summary>
        /// Tipo dos valores de uma coluna de ListView; mirrors OrdenacaoListView.Tipo.
        /// </summary>
        public enum TipoOrdenacoes
        {
            Alfabetica = 0,
            Numerica = 1,
            Decimal = 2,
            Data = 3
        }
    }
}
