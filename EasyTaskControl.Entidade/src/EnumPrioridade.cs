using System;

namespace EasyTaskControl.Entidade
{
	/// <summary>
	/// Gerencia do Enum Prioridade.
	/// </summary>
	public enum EnumPrioridade
	{
		/// <summary>
		/// Priorities run 1 to 10; zero (Todas) is the "no filter" value.
		/// </summary>
		Todas	= 0,
		P01	= 1,
		P02	= 2,
		P03	= 3,
		P04	= 4,
		P05	= 5,
		P06	= 6,
		P07	= 7,
		P08	= 8,
		P09	= 9,
		P10	= 10
	}
}
