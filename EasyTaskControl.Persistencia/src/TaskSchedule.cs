/*
 * Saves task schedule entities through two stored procedures on the base data-access class, one
 * that inserts a schedule and one that updates it by its code. Both build positional OLE DB
 * parameters from the entity, passing the next execution as formatted text and the status and
 * repetition enums as their integer values. A failure is reported to the exception handler as a
 * critical database error and then rethrown to the caller.
 */
using System;

using EasyTaskControl.ExceptionControl;
using System.Data.OleDb;
using EasyTaskControl.Entidade;
using static EasyTaskControl.ExceptionControl.SystemException;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Persistencia.AcessoDadosBase;

namespace EasyTaskControl.Persistencia
{
    public class TaskSchedule : AcessoDadosBase.AcessoDadosBase
    {
        public void SalvaSchedule(Entidade.TaskSchedule schedule)
        {
            try
            {
                OleDbParameter[] param = new OleDbParameter[4];
                param[0] = new OleDbParameter("param_ts_codigo_task", schedule.Task.Codigo);
                // The date goes in as text, not as a DateTime; in a custom format, "/" and ":"
                // become the current culture's date and time separators.
                param[1] = new OleDbParameter("param_ts_proxima_execucao", schedule.ProximaExecucao.ToString("dd/MM/yyyy HH:mm:ss"));
                param[2] = new OleDbParameter("param_ts_status", (int)schedule.StatusScheduleTask);
                param[3] = new OleDbParameter("param_ts_repeticao", (int)schedule.Repeticao);

                ExecuteNonQuery("sp_TaskSchedule_in", param);
            }
            catch (Exception ex)
            {
                // The failure is logged with the procedure name and a location description before
                // it is rethrown, so the caller still sees it.
                ExceptionHandler.HandleException(new DataBaseException(ex, "Ocorreu um erro ao salvar um Schedule", new EntLocationClass("Persistencia.TaskSchedule", "SalvaSchedule(Entidade.TaskSchedule schedule)", "Salva os dados de um Schedule"), "sp_TaskSchedule_in", Criticality.Critical));
                throw ex;
            }
        }

        public void AtualizaSchedule(Entidade.TaskSchedule schedule)
        {
            try
            {
                // The update puts the schedule code first, ahead of the same four values the
                // insert sends, because the parameters bind by position to sp_TaskSchedule_up.
                OleDbParameter[] param = new OleDbParameter[5];
                param[0] = new OleDbParameter("param_ts_codigo", schedule.CodigoSchedule);
                param[1] = new OleDbParameter("param_ts_codigo_task", schedule.Task.Codigo);
                param[2] = new OleDbParameter("param_ts_proxima_execucao", schedule.ProximaExecucao.ToString("dd/MM/yyyy HH:mm:ss"));
                param[3] = new OleDbParameter("param_ts_status", (int)schedule.StatusScheduleTask);
                param[4] = new OleDbParameter("param_ts_repeticao", (int)schedule.Repeticao);

                ExecuteNonQuery("sp_TaskSchedule_up", param);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new DataBaseException(ex, "Ocorreu um erro ao atualizar um Schedule", new EntLocationClass("Persistencia.TaskSchedule", "AtualizaSchedule(Entidade.TaskSchedule schedule)", "Atualiza os dados de um Schedule"), "sp_TaskSchedule_up", Criticality.Critical));
                throw ex;
            }
        }
    }
}
