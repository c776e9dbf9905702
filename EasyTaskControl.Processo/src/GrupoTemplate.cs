using System.Collections.Generic;
using Entity = EasyTaskControl.Entidade;

namespace EasyTaskControl.Processo
{
    /// <summary>
    /// Classe responsável por processar os templates de grupo
    /// </summary>
    public class GrupoTemplate
    {
        /// <summary>
        /// Obtém lista de templates gravados na base de dados.
        /// </summary>
        /// <returns>Retorna uma lista de templates gravados na base de dados.</returns>
        public List<Entity.GrupoTemplate> GetTemplates()
        {
            Persistencia.GrupoTemplate bdTemplate = new Persistencia.GrupoTemplate();
            return bdTemplate.GetTemplates();
        }

        /// <summary>
        /// Obtém um template gravado na base de dados.
        /// </summary>
        /// <param name="idTemplate">Código do template a ser requisitado.</param>
        /// <returns>Retorna um template gravado na base de dados.</returns>
        public Entity.GrupoTemplate GetTemplate(int idTemplate)
        {
            Persistencia.GrupoTemplate bdTemplate = new Persistencia.GrupoTemplate();
            return bdTemplate.GetTemplate(idTemplate);
        }

        /// <summary>
        /// Grava o template de grupo passado como parâmetro na base de dados.
        /// </summary>
        /// <param name="template">O template a ser gravado</param>
        public void SaveTemplate(Entity.GrupoTemplate template)
        {
            Persistencia.GrupoTemplate bdTemplate = new Persistencia.GrupoTemplate();
            // int.MinValue marks a new template; the generated code is read back from the last
            // stored template before its tasks are saved, so the task rows carry the new code.
            if (template.Codigo == int.MinValue)
            {
                bdTemplate.SaveTemplate(template);
                // This relies on the last stored template being the one just inserted, so two
                // saves at once could give tasks the wrong code.
                Entity.GrupoTemplate objTemplate = bdTemplate.GetLastTemplate();
                template.Codigo = objTemplate.Codigo;
                SaveTemplateTasks(template);
            }
            else
            {
                bdTemplate.UpdateTemplate(template);
                // On update every task link is removed and then rewritten from the list, so tasks
                // dropped from the list are deleted too.
                ExcludeAllTemplateTask(template.Codigo);
                SaveTemplateTasks(template);
            }
        }

        /// <summary>
        /// Grava os templates de tasks na base de dados.
        /// </summary>
        /// <param name="template">Template a ser gravado na base de dados.</param>
        private void SaveTemplateTasks(Entity.GrupoTemplate template)
        {
            Persistencia.GrupoTemplate bdTemplate = new Persistencia.GrupoTemplate();
            // A null or empty task list stores no task rows, which leaves an updated template with
            // no tasks.
            if (template.Tasks != null && template.Tasks.Count > 0)
            {
                foreach (Entity.Task item in template.Tasks)
                    bdTemplate.SaveTemplateTask(template, item);
            }
        }

        /// <summary>
        /// Exclui o template de grupo passado como parâmetro da base de dados.
        /// </summary>
        /// <param name="template">Template a ser excluido da base de dados.</param>
        public void ExcludeTemplate(Entity.GrupoTemplate template)
        {
            Persistencia.GrupoTemplate bdTemplate = new Persistencia.GrupoTemplate();
            bdTemplate.ExcludeTemplate(template.Codigo);
            // Tasks must not be null here; each task is removed one by one using its own code
            // after the template row is removed.
            foreach (Entity.Task item in template.Tasks)
                ExcludeTemplateTask(template.Codigo, item.Codigo);
        }

        /// <summary>
        /// Exclui todas as tasks de um template.
        /// </summary>
        /// <param name="idTemplate">Identificador do template a ser excluído.</param>
        public void ExcludeAllTemplateTask(int idTemplate)
        {
            Persistencia.GrupoTemplate bdTemplate = new Persistencia.GrupoTemplate();
            bdTemplate.ExcludeAllTemplateTask(idTemplate);
        }

        /// <summary>
        /// Exclui uma task de um template.
        /// </summary>
        /// <param name="idTemplate">Identificador do template a ser excluído.</param>
        /// <param name="idTask">Identificador da task</param>
        public void ExcludeTemplateTask(int idTemplate, int idTask)
        {
            Persistencia.GrupoTemplate bdTemplate = new Persistencia.GrupoTemplate();
            bdTemplate.ExcludeTemplateTask(idTemplate, idTask);
        }

    }
}
