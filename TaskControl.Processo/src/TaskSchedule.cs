/*
 * Fetches the schedules pending execution as of the current time through Task, and saves a
 * schedule by inserting or updating it through persistence.
 */
using System;
using System.Collections.Generic;
using TaskControl.Entidade;

namespace TaskControl.Processo
{
    public class TaskSchedule
    {
        public List<Entidade.TaskSchedule> GetScheduleTasks()
        {
            Task task = new Task();
            return task.ListaTasksSchedule(DateTime.Now, EnumStatusSchedule.PendenteExecucao);
        }

        public void SalvaSchedule(Entidade.TaskSchedule schedule)
        {
            Persistencia.TaskSchedule persistenciaSchedule = new Persistencia.TaskSchedule();
            
            // A CodigoSchedule of int.MinValue sends the schedule to SalvaSchedule; any other code
            // goes to AtualizaSchedule.
            if (schedule.CodigoSchedule == int.MinValue)
                persistenciaSchedule.SalvaSchedule(schedule);
            else
                persistenciaSchedule.AtualizaSchedule(schedule);
        }
    }
}
