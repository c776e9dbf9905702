/*
 * Writes task schedule entities to the Access database through insert and update stored
 * procedures. Both use the base class's ExecuteNonQuery without a transaction, so each call opens
 * and closes its own connection.
 */
using TaskControl.Persistencia.AcessoDadosBase;
using System.Data.OleDb;

using entScheduleTask = TaskControl.Entidade.TaskSchedule;

namespace TaskControl.Persistencia
{
    public class TaskSchedule : AcessoDadosBase.AcessoDadosBase
    {
        public void SalvaSchedule(entScheduleTask schedule)
        {
            OleDbParameter[] parametro = new OleDbParameter[4];

            parametro[0] = new OleDbParameter("param_ts_codigo_task", schedule.Task.Codigo);
            parametro[1] = new OleDbParameter("param_ts_proxima_execucao", schedule.ProximaExecucao);
            parametro[2] = new OleDbParameter("param_ts_status", (int)schedule.StatusScheduleTask);
            // The status and repetition enums are sent as their underlying integers. The array
            // order must match the procedure's parameter order, because OleDb binds parameters by
            // position.
            parametro[3] = new OleDbParameter("param_ts_repeticao", (int)schedule.Repeticao);

            ExecuteNonQuery("sp_TaskSchedule_in", parametro);
        }

        public void AtualizaSchedule(entScheduleTask schedule)
        {
            OleDbParameter[] parametro = new OleDbParameter[5];

            // Unlike the insert, the update starts with the schedule's own code, so the other four
            // parameters each move one position later.
            parametro[0] = new OleDbParameter("param_ts_codigo", schedule.CodigoSchedule);
            parametro[1] = new OleDbParameter("param_ts_codigo_task", schedule.Task.Codigo);
            parametro[2] = new OleDbParameter("param_ts_proxima_execucao", schedule.ProximaExecucao);
            parametro[3] = new OleDbParameter("param_ts_status", (int)schedule.StatusScheduleTask);
            parametro[4] = new OleDbParameter("param_ts_repeticao", (int)schedule.Repeticao);

            ExecuteNonQuery("sp_TaskSchedule_up", parametro);
        }
    }
}
