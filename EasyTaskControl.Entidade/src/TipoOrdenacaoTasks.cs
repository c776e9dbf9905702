/*
 * Ways to sort tasks, numbered zero to three: Prioridade, DataInicio, DataFim and Nome.
 */
namespace EasyTaskControl.Entidade
{
	public enum TipoOrdenacaoTasks
	{
		Prioridade		= 0,
		DataInicio		= 1,
		DataFim			= 2,
		Nome			= 3
	}
}
