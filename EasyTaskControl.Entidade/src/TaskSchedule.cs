using System;

namespace EasyTaskControl.Entidade
{
    /// <summary>
    /// Agendamento de uma Task.
    /// </summary>
    public class TaskSchedule
    {
        /// <summary>
        /// int.MinValue marks a new schedule: it is inserted rather than updated.
        /// </summary>
        public int CodigoSchedule { get; set; } = int.MinValue;
        public Task Task { get; set; }
        public DateTime ProximaExecucao { get; set; } = DateTime.MinValue;
        public StatusSchedule StatusScheduleTask { get; set; }
        /// <summary>
        /// Defaults to UmaVez (no repetition).
        /// </summary>
        public RepeticaoSchedule Repeticao { get; set; }

        /// <summary>
        /// Stored as int (ts_status); Ativo matches EnumStatusSchedule.Ativo.
        /// </summary>
        public enum StatusSchedule
        {
            Ativo = 1,
            Desabilitado = 2
        }

        /// <summary>
        /// Stored as int (ts_repeticao).
        /// </summary>
        public enum RepeticaoSchedule
        {
            UmaVez = 0,
            TodoDia = 1,
            DiaDaSemana = 2,
            DiaDoMes = 3
        }
    }
}
