namespace EasyTaskControl.Entidade
{
    /// <summary>
    /// Estado (aberto/fechado) de um nó da árvore de tasks.
    /// </summary>
    public class NodeLista
    {
        public string Id { get; set; }
        public EstadoNode Estado { get; set; }

        public NodeLista(string id, EstadoNode estado)
        {
            this.Id = id;
            this.Estado = estado;
        }
    }
}
