using System;
using Entity = EasyTaskControl.Entidade;
using Bd = EasyTaskControl.Persistencia;
using System.Collections.Generic;

namespace EasyTaskControl.Processo
{
    /// <summary>
    /// Classe responsável por efetuar os processamentos relativos ao schedule das tasks.
    /// </summary>
    public class TaskSchedule
    {
        /// <summary>
        /// Lista todos os tasks que se encaixem na regra de schedule, tasks abertas e tasks em andamento, futuros ou não.
        /// </summary>
        /// <returns>Entidade Schedule contendo uma descrição da situação do schedule. Retorna uma lista vazia caso não exista schedule a ser rodado.</returns>
        public List<Entity.TaskSchedule> GetScheduleTasks()
        {
            Task taskBd = new Task();
            // DateTime.MinValue is passed as the date, so no date bound is meant to narrow the
            // current and scheduled tasks returned.
            List<Entity.TaskSchedule> lstTaskSchedule = taskBd.ListaTasksSchedule(DateTime.MinValue, Entity.EnumStatusSchedule.Ativo);
            return lstTaskSchedule;
        }

        /// <summary>
        /// Salva uma schedule.
        /// </summary>
        /// <param name="schedule">Schedule a ser salvo</param>
        public void SalvaSchedule(Entity.TaskSchedule schedule)
        {
            Bd.TaskSchedule repSchedule = new Bd.TaskSchedule();
            // int.MinValue marks a schedule never stored, so it is inserted; any other code is
            // treated as an existing row and updated.
            if (schedule.CodigoSchedule == int.MinValue)
                repSchedule.SalvaSchedule(schedule);
            else
                repSchedule.AtualizaSchedule(schedule);
        }
    }
}
