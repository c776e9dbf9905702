/*
 * Data classes for a task and the work efforts logged against it. Task holds name, priority,
 * dates, status, text, group links, dependency flags, related tasks, attachments, estimated and
 * worked hours, percent done and a list of Effort records. Effort holds days, hours per day, a
 * description, when the work was executed and a flag. Codes and dates start at int.MinValue and
 * DateTime.MinValue; Grupos starts as an empty list, while the other lists start null until
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace EasyTaskControl.Entidade
{
    /// <summary>
    /// [Serializable] lets runtime serializers such as BinaryFormatter write a Task, which also
    /// requires every field's type, including RelacionamentoTask, AnexoTask and Effort, to be
    /// serializable.
    /// </summary>
    [Serializable]
    public class Task
    {
        private int codigo = int.MinValue;
        private string nome = string.Empty;
        private EnumPrioridade prioridade;
        private System.DateTime dataInicio = DateTime.MinValue;
        private System.DateTime dataFim = DateTime.MinValue;
        private EnumStatus status;
        private string descricao = string.Empty;
        private string observacoes = string.Empty;
        /// <summary>
        /// A single group code and name kept beside the Grupos list of codes; nothing in this class
        /// keeps the two in step.
        /// </summary>
        private int codigoGrupo = int.MinValue;
        private string nomeGrupo = string.Empty;
        /// <summary>
        /// This is the only list created up front, so Grupos.Add works on a new Task while
        /// TasksRelacionadas, Anexos and Efforts must be assigned first.
        /// </summary>
        private List<int> grupos = new List<int>();
        /// <summary>
        /// Both dependency fields start at Dependencia.Nenhum instead of the enum's zero value.
        /// </summary>
        private Dependencia dependeAlguem = Dependencia.Nenhum;
        private Dependencia alguemDepende = Dependencia.Nenhum;
        private List<RelacionamentoTask> tasksRelacionadas;
        private List<AnexoTask> anexos;
        /// <summary>
        /// The estimate is a whole number of hours, while worked hours are a double and can be
        /// fractional.
        /// </summary>
        private int previsaoHoras;
        private double horasRealizadas;
        /// <summary>
        /// No range check is made here, so the percentage is not held to 0 to 100.
        /// </summary>
        private int percentualRealizado;
        private List<Effort> efforts;

        public Task()
        {
        }
        /// <summary>
        /// Sets only the code; every other field keeps its initializer.
        /// </summary>
        public Task(int codigo)
        {
            this.codigo = codigo;
        }
        public int Codigo
        {
            get { return codigo; }
            set { this.codigo = value; }
        }
        
        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }
        public EnumPrioridade Prioridade
        {
            get { return prioridade; }
            set { this.prioridade = value; }
        }
        public System.DateTime DataInicio
        {
            get { return dataInicio; }
            set { this.dataInicio = value; }
        }
        public System.DateTime DataFim
        {
            get { return dataFim; }
            set { this.dataFim = value; }
        }
        public EnumStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        public string Descricao
        {
            get { return this.descricao; }
            set { this.descricao = value; }
        }
        public string Observacoes
        {
            get { return this.observacoes; }
            set { this.observacoes = value; }
        }
        public int CodigoGrupo
        {
            get { return this.codigoGrupo; }
            set { this.codigoGrupo = value; }
        }
        public string NomeGrupo
        {
            get { return this.nomeGrupo; }
            set { this.nomeGrupo = value; }
        }
        public List<int> Grupos
        {
            get { return grupos; }
            set { this.grupos = value; }
        }
        public Dependencia DependeAlguem
        {
            get { return dependeAlguem; }
            set { this.dependeAlguem = value; }
        }
        public Dependencia AlguemDepende
        {
            get { return alguemDepende; }
            set { this.alguemDepende = value; }
        }
        public List<RelacionamentoTask> TasksRelacionadas
        {
            get
            {
                return this.tasksRelacionadas;
            }
            set { this.tasksRelacionadas = value; }
        }
        public List<AnexoTask> Anexos
        {
            get
            {
                return this.anexos;
            }
            set { this.anexos = value; }
        }
        public int PrevisaoHoras
        {
            get
            {
                return this.previsaoHoras;
            }
            set { this.previsaoHoras = value; }
        }
        public double HorasRealizadas
        {
            get
            {
                return this.horasRealizadas;
            }
            set { this.horasRealizadas = value; }
        }
        public int PercentualRealizado
        {
            get
            {
                return this.percentualRealizado;
            }
            set { this.percentualRealizado = value; }
        }

        public List<Effort> Efforts
        {
            get
            {
                return this.efforts;
            }
            set { this.efforts = value; }
        }

        /// <summary>
        /// Tipo de nó na árvore de tasks; the value is the node's Tag (1 group, 2 task). The trees tag
        /// sub-groups as groups, so no node carries SubGrupo.
        /// </summary>
        public enum TipoNo
        {
            /// <summary>
            /// Values start at 1, so default(TipoNo), which is 0, matches none of the named
            /// members.
            /// </summary>
            Grupo = 1,
            Task = 2,
            SubGrupo = 3
        }
    }

    [Serializable]
    public class Effort
    {
        private int codigo = int.MinValue;
        /// <summary>
        /// Unset days and hours per day read as int.MinValue, not 0.
        /// </summary>
        private int days = int.MinValue;
        private int hoursDay = int.MinValue;
        private string description = String.Empty;
        private DateTime executedTime = DateTime.MinValue;
        /// <summary>
        /// A bool, while TypeAction below has two members; nothing in this class converts between
        /// them.
        /// </summary>
        private bool actionOnTaskPercent = false;

        public Effort() { }

        public int Codigo
        {
            get
            {
                return this.codigo;
            }
            set { this.codigo = value; }
        }
        
        public int Days
        {
            get
            {
                return this.days;
            }
            set { this.days = value; }
        }
        public int HoursDay
        {
            get
            {
                return this.hoursDay;
            }
            set { this.hoursDay = value; }
        }
        public string Description
        {
            get
            {
                return this.description;
            }
            set { this.description = value; }
        }
        public DateTime ExecutedTime
        {
            get
            {
                return this.executedTime;
            }
            set { this.executedTime = value; }
        }
        public bool ActionOnTaskPercent
        {
            get { return this.actionOnTaskPercent; }
            set { this.actionOnTaskPercent = value; }
        }

        /// <summary>
        /// Ação a ser efetuada no Percentual de término da task
        /// </summary>
        public enum TypeAction
        {
            /// <summary>
            /// Add is 0, so default(TypeAction) is Add.
            /// </summary>
            Add = 0,
            Remove = 1
        }
    }
}
