/*
 * Loads and stores task templates and the tasks attached to them through stored procedures, on the
 * connection helpers inherited from AcessoDadosBase. FillTemplateInformatio maps each template row
 * and then runs a second query through GetTemplateTasks to fill that template's task list, so
 * reading N templates issues N+1 procedure calls. The write methods only build positional OleDb
 * parameters and run a non-query. No method here catches exceptions, so failures reach the caller
 * without passing through ExceptionHandler. Template headers and their tasks are saved, updated
 * and deleted by separate calls.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.Common;
using EasyTaskControl.Entidade;
using EasyTaskControl.Persistencia.AcessoDadosBase;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;

namespace EasyTaskControl.Persistencia
{
    public class GrupoTemplate : AcessoDadosBase.AcessoDadosBase
    {

        /// <summary>
        /// Returns null rather than an empty list when there are no templates. With three template
        /// rows, this runs the list procedure once and sp_TemplateTasks_se three times, once per
        /// row.
        /// </summary>
        public List<Entidade.GrupoTemplate> GetTemplates()
        {
            List<Entidade.GrupoTemplate> lsTemplates = null;
            try
            {
                reader = ExecuteReader("sp_TemplateList_se");
                if (reader != null && reader.HasRows)
                {
                    lsTemplates = new List<Entidade.GrupoTemplate>();
                    while (reader.Read())
                    {
                        lsTemplates.Add(FillTemplateInformatio(reader));
                    }
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return lsTemplates;
        }

        /// <summary>
        /// Maps only the first row and returns null when the code matches nothing.
        /// </summary>
        public Entidade.GrupoTemplate GetTemplate(int idTemplate)
        {
            Entidade.GrupoTemplate template = null;
            try
            {
                OleDbParameter[] parameters = new OleDbParameter[1];
                parameters[0] = new OleDbParameter("param_tt_codigo", idTemplate);
                reader = ExecuteReader("sp_Template_se", parameters);
                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    template = FillTemplateInformatio(reader);
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return template;
        }

        /// <summary>
        /// Which template counts as the last one is decided by sp_UltimoTemplate_se; only its first
        /// row is used.
        /// </summary>
        public Entidade.GrupoTemplate GetLastTemplate()
        {
            Entidade.GrupoTemplate template = null;
            try
            {
                reader = ExecuteReader("sp_UltimoTemplate_se");
                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    template = FillTemplateInformatio(reader);
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return template;
        }

        private List<Entidade.Task> GetTemplateTasks(int idTemplate)
        {
            List<Entidade.Task> lsTask = null;
            // This local reader hides the inherited field, so this query does not overwrite the
            // field that the calling loop in GetTemplates keeps reading from.
            OleDbDataReader reader = null;
            try
            {
                OleDbParameter[] parameters = new OleDbParameter[1];
                parameters[0] = new OleDbParameter("param_tt_codigo", idTemplate);
                reader = ExecuteReader("sp_TemplateTasks_se", parameters);
                // Leaves the list null when the template has no tasks, so GrupoTemplate.Tasks can
                // end up null rather than empty.
                if (reader != null && reader.HasRows)
                {
                    lsTask = new List<Entidade.Task>();
                    while (reader.Read())
                    {
                        Entidade.Task task = new Entidade.Task();
                        task.Codigo = MinValueInt(reader["tk_codigo"]);
                        task.Nome = MinValueString(reader["tk_nome"]);
                        // The stored ints are cast straight to the enums, and C# does not check
                        // such casts, so a number with no named member still becomes an enum value
                        // holding that number.
                        task.Prioridade = (EnumPrioridade)MinValueInt(reader["tk_prioridade"]);
                        task.DependeAlguem = (Dependencia)MinValueInt(reader["tk_depende_alguem"]);
                        task.AlguemDepende = (Dependencia)MinValueInt(reader["tk_alguem_depende"]);

                        lsTask.Add(task);
                    }
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return lsTask;
        }

        /// <summary>
        /// Codigo is read first because it is the key used to load the tasks; the reader passed in
        /// must already be positioned on a row.
        /// </summary>
        private Entidade.GrupoTemplate FillTemplateInformatio(OleDbDataReader reader)
        {
            Entidade.GrupoTemplate template = new Entidade.GrupoTemplate();
            template.Codigo = MinValueInt(reader["tt_codigo"]);
            template.Nome = MinValueString(reader["tt_nome"]);
            template.Status = (Entidade.GrupoTemplate.GrupoTemplateStatus)MinValueInt(reader["tt_status"]);
            template.Tasks = GetTemplateTasks(template.Codigo);
            return template;
        }



        /// <summary>
        /// Inserts only the name and status; no code is sent, the object's Codigo is not updated
        /// and its Tasks are not saved. To add tasks afterwards, the caller needs a template with
        /// Codigo filled, such as one read back through GetTemplate or GetLastTemplate, and then
        /// calls SaveTemplateTask once per task.
        /// </summary>
        public void SaveTemplate(Entidade.GrupoTemplate template)
        {
            OleDbParameter[] parameters = new OleDbParameter[2];
            parameters[0] = new OleDbParameter("param_tt_nome", template.Nome);
            parameters[1] = new OleDbParameter("param_tt_status", (int)template.Status);
            ExecuteNonQuery("sp_Template_in", parameters);
        }

        public void SaveTemplateTask(Entidade.GrupoTemplate template, Entidade.Task task)
        {
            // Enum fields are sent as their int values, the same numbers GetTemplateTasks casts
            // back; the task's own Codigo is not sent.
            OleDbParameter[] parameters = new OleDbParameter[5];
            parameters[0] = new OleDbParameter("param_tt_codigo", template.Codigo);
            parameters[1] = new OleDbParameter("param_tk_nome", task.Nome);
            parameters[2] = new OleDbParameter("param_tk_prioridade", (int)task.Prioridade);
            parameters[3] = new OleDbParameter("param_tk_depende_alguem", (int)task.DependeAlguem);
            parameters[4] = new OleDbParameter("param_tk_alguem_depende", (int)task.AlguemDepende);
            ExecuteNonQuery("sp_TemplateTask_in", parameters);
        }


        /// <summary>
        /// Sends Codigo together with the new name and status only; the template's task list is not
        /// touched here and is changed through the task methods.
        /// </summary>
        public void UpdateTemplate(Entidade.GrupoTemplate template)
        {
            OleDbParameter[] parameters = new OleDbParameter[3];
            parameters[0] = new OleDbParameter("param_tt_codigo", template.Codigo);
            parameters[1] = new OleDbParameter("param_tt_nome", template.Nome);
            parameters[2] = new OleDbParameter("param_tt_status", (int)template.Status);
            ExecuteNonQuery("sp_Template_up", parameters);
        }


        /// <summary>
        /// Runs only sp_Template_de; task rows have their own delete methods below.
        /// </summary>
        public void ExcludeTemplate(int idTemplate)
        {
            OleDbParameter[] parameters = new OleDbParameter[1];
            parameters[0] = new OleDbParameter("param_tt_codigo", idTemplate);
            ExecuteNonQuery("sp_Template_de", parameters);
        }

        /// <summary>
        /// Removes a single task, selected by both the template code and the task code.
        /// </summary>
        public void ExcludeTemplateTask(int idTemplate, int idTask)
        {
            OleDbParameter[] parameters = new OleDbParameter[2];
            parameters[0] = new OleDbParameter("param_tt_codigo", idTemplate);
            parameters[1] = new OleDbParameter("param_tk_codigo", idTask);
            ExecuteNonQuery("sp_TemplateTask_de", parameters);
        }

        /// <summary>
        /// Removes the tasks of one template with a single procedure call instead of one
        /// ExcludeTemplateTask call per task.
        /// </summary>
        public void ExcludeAllTemplateTask(int idTemplate)
        {
            OleDbParameter[] parameters = new OleDbParameter[1];
            parameters[0] = new OleDbParameter("param_tt_codigo", idTemplate);
            ExecuteNonQuery("sp_TemplateAllTask_de", parameters);
        }

    }
}
