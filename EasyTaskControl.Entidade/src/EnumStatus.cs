namespace EasyTaskControl.Entidade
{
	public enum EnumStatus
	{
		Todos		= 0,
		Pendente	= 1,
		Resolvida	= 2,
		Atrasada	= 3
	}
}
