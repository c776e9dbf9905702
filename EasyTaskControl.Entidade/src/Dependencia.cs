namespace EasyTaskControl.Entidade
{
	/// <summary>
	/// Resumo de Dependencia.
    /// </summary>
    public enum Dependencia
	{
        /// <summary>
        /// Nenhum is zero, the default for an unset field.
        /// </summary>
        Nenhum = 0,
        Sim = 1,
        Nao = 2
	}
}
