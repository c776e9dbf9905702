namespace EasyTaskControl.Entidade
{
	public enum EnumStatusSchedule
	{
		Todos		= 0,
		Ativo		= 1,
		Inativo		= 2
	}
}
