namespace EasyTaskControl.Entidade.Comum.Translating
{
    /// <summary>
    /// The language combo lists these by Enum.GetValues and saves the index, so the values run
    /// 0, 1, 2 in order.
    /// </summary>
    public enum Languages
    {
        English = 0,
        Portuguese = 1,
        Spanish = 2
    }
}
