using System;

namespace EasyTaskControl.Exception
{
	/// <summary> 
	///		Classe que irá tratar todas as exceções de negócio.
	/// </summary>
	class BusinessException
	{
		/// <summary>
		/// Holds no state; constructing it records nothing about the failure.
		/// </summary>
		public BusinessException()
		{

		}
	}
}
