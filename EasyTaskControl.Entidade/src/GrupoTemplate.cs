using System.Collections.Generic;

namespace EasyTaskControl.Entidade
{
    /// <summary>
    /// Template de grupo com as tasks que ele cria.
    /// </summary>
    public class GrupoTemplate
    {
        /// <summary>
        /// int.MinValue marks a new template.
        /// </summary>
        public int Codigo { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public GrupoTemplateStatus Status { get; set; }
        public List<Task> Tasks { get; set; }

        /// <summary>
        /// Stored as int (tt_status); Todos is the "no filter" value.
        /// </summary>
        public enum GrupoTemplateStatus
        {
            Todos = 0
        }
    }
}
