/*
 * Pairs one task-list sort key with a direction; both fields are public and mutable.
 */
namespace EasyTaskControl.Entidade.Configuracoes
{
    /// <summary>
    /// Um critério de ordenação da lista de tasks.
    /// </summary>
    public class ConfigurationSort
    {
        public SorterType type;
        public SentidoOrdenacao order;

        public ConfigurationSort(SorterType type, SentidoOrdenacao order)
        {
            this.type = type;
            this.order = order;
        }

        /// <summary>
        /// Keys number from 0 in declared order: Nome is 0 and PercentualConclusao is 4.
        /// </summary>
        public enum SorterType
        {
            Nome,
            DataInicio,
            DataFim,
            Prioridade,
            PercentualConclusao
        }
    }
}
