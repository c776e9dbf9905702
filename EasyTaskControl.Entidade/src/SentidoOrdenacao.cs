namespace EasyTaskControl.Entidade
{
	public enum SentidoOrdenacao
	{
		/// <summary>
		/// Crescente is zero, the default sort direction.
		/// </summary>
		Crescente		= 0,
		Decrescente		= 1,
		/// <summary>
		/// No direction chosen (combo SelectedIndex -1).
		/// </summary>
		Indefinido		= -1
	}
}
