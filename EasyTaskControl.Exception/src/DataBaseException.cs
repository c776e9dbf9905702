using System;

namespace EasyTaskControl.Exception
{
	/// <summary> 
	///		Classe que irá tratar todas as exceções de Dados e acesso a Banco.
	/// </summary>
	class DataBaseException
	{
		/// <summary>
		/// Holds no state; constructing it records nothing about the failure.
		/// </summary>
		public DataBaseException()
		{

		}
	}
}
