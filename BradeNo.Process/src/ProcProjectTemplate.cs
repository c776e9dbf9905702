/*
 * Passes template reads and deletes through to PerProjectTemplate, adding the logic that saves a
 * template with its child lists. A TemplateId of 0 or Int32.MinValue means a new template. It is
 * inserted, the returned id is written back onto the entity, and its database, language, platform
 * and translation lists are stored. For an existing template the row is updated, each of those
 * four lists is deleted, and then the lists are rewritten from the entity, so the stored lists
 * match it. Deleting removes the template row and then each child list.
 */
using System;
using System.Collections.Generic;
using BradeNo.Entity;
using BradeNo.Persistance;

namespace BradeNo.Process
{
    /// <summary>
    ///     Processamento da classe de modelos.
    /// <remarks>
    ///     Data: 24/04/2009 
    ///     
    ///     v. 1.0
    /// </remarks>
    /// </summary>
    public class ProcProjectTemplate
    {
        /// <summary>
        ///     Obtem todos os modelos.
        /// </summary>
        /// <returns>Lista de modelos.</returns>
        public List<EntProjectTemplate> GetTemplates()
        {
            PerProjectTemplate data = new PerProjectTemplate();
            return data.GetTemplates();
        }

        /// <summary>
        ///     Busca o modelo pelo identificador.
        /// </summary>
        /// <param name="idTemplate">Identificador</param>
        /// <returns>Modelo</returns>
        public EntProjectTemplate GetTemplate(int idTemplate)
        {
            PerProjectTemplate data = new PerProjectTemplate();
            return data.GetTemplate(idTemplate);            
        }
        
        /// <summary>
        ///     Salva o modelo no banco de dados.
        /// </summary>
        /// <param name="template"></param>
        public void SaveProjectTemplate(EntProjectTemplate template)
        {
            PerProjectTemplate data = new PerProjectTemplate();

            // Both 0 and Int32.MinValue count as unsaved, so either default id leads to an insert
            // rather than an update.
            if (template.TemplateId == Int32.MinValue || 
                template.TemplateId == 0)
            {
                // The new id must be on the entity before the lists are saved, because every list
                // row is written with this template object.
                template.TemplateId = data.SaveProjectTemplate(template);                
                SaveProjectTemplateLists(template, data);
            }
            else
            {
                // Deleting all four lists before rewriting them means entries dropped from the
                // entity also disappear from storage, instead of surviving beside the new rows.
                data.UpdateProjectTemplate(template);
                data.DeleteProjectTemplateDataBase(template.TemplateId);
                data.DeleteProjectTemplateLanguages(template.TemplateId);
                data.DeleteProjectTemplatePlataforms(template.TemplateId);
                data.DeleteProjectTemplateTranslations(template.TemplateId);
                SaveProjectTemplateLists(template, data);
            }            

        }

        /// <summary>
        ///     Método que salva todas as listas inferiores do modelo.
        /// </summary>
        private void SaveProjectTemplateLists(EntProjectTemplate template, PerProjectTemplate data)
        {
            // Each list is iterated directly, so a null DataBases, Languages, Plataforms or
            // Translations collection throws here; an empty one simply saves nothing.
            foreach (EntProjectDataBase dataBase in template.DataBases)
            {
                SaveProjectTemplateDataBase(data, dataBase, template);
            }

            foreach (EntProjectLanguage language in template.Languages)
            {
                SaveProjectTemplateLanguages(data, language, template);
            }

            foreach (EntProjectPlataforms plataform in template.Plataforms)
            {
                SaveProjectTemplatePlataforms(data, plataform, template);
            }

            foreach (EntProjectTranslation translation in template.Translations)
            {
                SaveProjectTemplateTranslations(data, translation, template);
            }
        }


        /// <summary>
        /// Public so callers can add one entry; passing null for data makes it open its own
        /// PerProjectTemplate, while SaveProjectTemplateLists passes its shared instance.
        /// </summary>
        public void SaveProjectTemplateDataBase(
            PerProjectTemplate data, 
            EntProjectDataBase database,
            EntProjectTemplate template)
        {
            if (data == null)
            {
                data = new PerProjectTemplate();
            }

            data.SaveProjectTemplateDataBase(database, template);

        }

        /// <summary>
        /// Same null handling as SaveProjectTemplateDataBase, but for one language entry.
        /// </summary>
        public void SaveProjectTemplateLanguages(
            PerProjectTemplate data,
            EntProjectLanguage database,
            EntProjectTemplate template)
        {
            if (data == null)
            {
                data = new PerProjectTemplate();
            }

            data.SaveProjectTemplateLanguages(database, template);

        }

        /// <summary>
        /// Same pattern for a single platform entry.
        /// </summary>
        public void SaveProjectTemplatePlataforms(
            PerProjectTemplate data,
            EntProjectPlataforms database,
            EntProjectTemplate template)
        {
            if (data == null)
            {
                data = new PerProjectTemplate();
            }

            data.SaveProjectTemplatePlataforms(database, template);

        }

        /// <summary>
        /// Same pattern for a single translation entry.
        /// </summary>
        public void SaveProjectTemplateTranslations(
            PerProjectTemplate data,
            EntProjectTranslation database,
            EntProjectTemplate template)
        {
            if (data == null)
            {
                data = new PerProjectTemplate();
            }
            
            data.SaveProjectTemplateTranslations(database, template);

        }

        /// <summary>
        ///     Deleta o modelo e, em seguida, as suas listas inferiores
        ///     (bases de dados, linguagens, plataformas e traduções).
        /// </summary>
        /// <param name="idTemplate">Identificador do modelo.</param>
        public void DeleteProjectTemplate(int idTemplate)
        {
            PerProjectTemplate data = new PerProjectTemplate();
            // The template row goes first, then the four child lists, each keyed by the same
            // idTemplate.
            data.DeleteProjectTemplate(idTemplate);
            data.DeleteProjectTemplateDataBase(idTemplate);
            data.DeleteProjectTemplateLanguages(idTemplate);
            data.DeleteProjectTemplatePlataforms(idTemplate);
            data.DeleteProjectTemplateTranslations(idTemplate);
        }
    }
}
