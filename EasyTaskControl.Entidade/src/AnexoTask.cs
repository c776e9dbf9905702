using System;

namespace EasyTaskControl.Entidade
{
    /// <summary>
    /// Arquivo anexado a uma Task. Serializable because Task is.
    /// </summary>
    [Serializable]
    public class AnexoTask
    {
        public int Codigo { get; set; } = int.MinValue;
        public string NomeArquivo { get; set; } = string.Empty;
        /// <summary>
        /// File extension.
        /// </summary>
        public string Tipo { get; set; } = string.Empty;
        /// <summary>
        /// Display size, e.g. "4 Kb" or "800 bytes".
        /// </summary>
        public string Tamanho { get; set; } = string.Empty;
        /// <summary>
        /// Directory the file came from.
        /// </summary>
        public string Local { get; set; } = string.Empty;
        public byte[] Buffer { get; set; }
    }
}
