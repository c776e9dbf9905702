using BradeNo.Entity;
using BradeNo.Persistance.BasePersistance;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace BradeNo.Persistance
{
    /// <summary>
    /// Reads and writes project templates and their database, language, platform and translation
    /// link tables.
    /// </summary>
    public class PerProjectTemplate : BasePersistance.BasePersistance
    {
        public List<EntProjectTemplate> GetTemplates()
        {
            List<EntProjectTemplate> listaRetorno = null;

            try
            {
                sqlStatement = @"select 
                    T22_ID_TEMPLATE,
                    T22_NAME,
                    T22_CREATION_DATE,
                    T22_AUTHOR,
                    T22_PROJECT_TEMPLATES.T05_ID_STAGE,
                    T05_STAGES.T05_DESCRIPTION,
                    T22_PROJECT_TEMPLATES.T06_ID_TYPE,
                    T06_TYPES.T06_DESCRIPTION
                from T22_PROJECT_TEMPLATES
                INNER JOIN T05_STAGES ON T22_PROJECT_TEMPLATES.T05_ID_STAGE = T05_STAGES.T05_ID_STAGE
                INNER JOIN T06_TYPES ON T22_PROJECT_TEMPLATES.T06_ID_TYPE = T06_TYPES.T06_ID_TYPE
                ORDER BY T22_PROJECT_TEMPLATES.T22_NAME";

                // Closing this reader in the finally block also closes its connection, because
                // ExecuteReader opens it with CommandBehavior.CloseConnection.
                reader = ExecuteReader(sqlStatement);

                // When there are no rows the method returns null, not an empty list, so callers
                // must check for null.
                if (reader != null && reader.HasRows)
                {
                    listaRetorno = new List<EntProjectTemplate>();
                    while (reader.Read())
                    {
                        listaRetorno.Add(FillTemplateData(reader));
                    }
                }
            }
            finally
            {
                //fecha DataReader
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // Templates from this list have only the scalar fields and stage and type filled; the
            // four link lists are loaded only by GetTemplate.
            return listaRetorno;
        }

        public EntProjectTemplate GetTemplate(int idTemplate)
        {
            EntProjectTemplate listaRetorno = null;

            try
            {
                sqlStatement = @"select 
                    T22_ID_TEMPLATE,
                    T22_NAME,
                    T22_CREATION_DATE,
                    T22_AUTHOR,
                    T22_PROJECT_TEMPLATES.T05_ID_STAGE,
                    T05_STAGES.T05_DESCRIPTION,
                    T22_PROJECT_TEMPLATES.T06_ID_TYPE,
                    T06_TYPES.T06_DESCRIPTION
                from T22_PROJECT_TEMPLATES
                INNER JOIN T05_STAGES ON T22_PROJECT_TEMPLATES.T05_ID_STAGE = T05_STAGES.T05_ID_STAGE
                INNER JOIN T06_TYPES ON T22_PROJECT_TEMPLATES.T06_ID_TYPE = T06_TYPES.T06_ID_TYPE
                WHERE T22_ID_TEMPLATE = " + idTemplate.ToString() + @"
                ORDER BY T22_PROJECT_TEMPLATES.T22_NAME";

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    // Only the first row is read; T22_ID_TEMPLATE is expected to match at most one
                    // template.
                    reader.Read();
                    listaRetorno = FillTemplateData(reader);
                    reader.Close();
                    // Each child list opens its own connection and overwrites the shared reader
                    // field, so the template reader is closed once FillTemplateData has copied
                    // the row; the finally block then closes whichever reader was assigned last.
                    listaRetorno.DataBases = GetTemplateDataBases(listaRetorno.TemplateId);
                    listaRetorno.Languages = GetTemplateLanguages(listaRetorno.TemplateId);
                    listaRetorno.Plataforms = GetTemplatePlataforms(listaRetorno.TemplateId);
                    listaRetorno.Translations = GetTemplateTranslations(listaRetorno.TemplateId);

                }
            }
            finally
            {
                //fecha DataReader
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// The INNER JOINs mean a template whose stage or type row is missing never reaches this
        /// method.
        /// </summary>
        private EntProjectTemplate FillTemplateData(MySql.Data.MySqlClient.MySqlDataReader reader)
        {
            EntProjectTemplate retorno = new EntProjectTemplate();

            retorno.Author = MinValueString(reader["T22_AUTHOR"]);
            // A NULL creation date becomes DateTime.MinValue, and NULL ids become int.MinValue.
            retorno.CreationDate = MinValueDateTime(reader["T22_CREATION_DATE"]);
            retorno.Stage = new EntProjectStages(
                MinValueInt(reader["T05_ID_STAGE"]),
                MinValueString(reader["T05_DESCRIPTION"]));
            retorno.TemplateId = MinValueInt(reader["T22_ID_TEMPLATE"]);
            retorno.TemplateName = MinValueString(reader["T22_NAME"]);
            retorno.TypeProject = new EntProjectTypes(
                MinValueInt(reader["T06_ID_TYPE"]),
                MinValueString(reader["T06_DESCRIPTION"]));

            return retorno;
        }

        public List<EntProjectDataBase> GetTemplateDataBases(int idTemplate)
        {
            List<EntProjectDataBase> listaRetorno = null;

            try
            {
                sqlStatement = @"
                SELECT
                    T09_DATA_BASES.T09_ID_DATA_BASE,
                    T09_DATA_BASES.T09_DESCRIPTION
                FROM T26_PROJECT_TEMPLATES_DATA_BASES
                INNER JOIN T09_DATA_BASES
                    ON T26_PROJECT_TEMPLATES_DATA_BASES.T09_ID_DATA_BASE = T09_DATA_BASES.T09_ID_DATA_BASE
                WHERE T26_PROJECT_TEMPLATES_DATA_BASES.T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    listaRetorno = new List<EntProjectDataBase>();
                    while (reader.Read())
                    {
                        EntProjectDataBase item = new EntProjectDataBase();
                        item.ID = MinValueInt(reader["T09_ID_DATA_BASE"]);
                        item.Description = MinValueString(reader["T09_DESCRIPTION"]);
                        listaRetorno.Add(item);
                    }
                }
            }
            finally
            {
                //fecha DataReader
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // Null when the template has no linked databases; the other link readers behave the
            // same way.
            return listaRetorno;
        }

        public List<EntProjectLanguage> GetTemplateLanguages(int idTemplate)
        {
            List<EntProjectLanguage> listaRetorno = null;

            try
            {
                sqlStatement = @"
                SELECT
                    T08_LANGUAGES.T08_ID_LANGUAGE,
                    T08_LANGUAGES.T08_DESCRIPTION
                FROM T25_PROJECT_TEMPLATES_LANGUAGES
                INNER JOIN T08_LANGUAGES
                    ON T25_PROJECT_TEMPLATES_LANGUAGES.T08_ID_LANGUAGE = T08_LANGUAGES.T08_ID_LANGUAGE
                WHERE T25_PROJECT_TEMPLATES_LANGUAGES.T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    listaRetorno = new List<EntProjectLanguage>();
                    while (reader.Read())
                    {
                        EntProjectLanguage item = new EntProjectLanguage();
                        item.ID = MinValueInt(reader["T08_ID_LANGUAGE"]);
                        item.Description = MinValueString(reader["T08_DESCRIPTION"]);
                        listaRetorno.Add(item);
                    }
                }
            }
            finally
            {
                //fecha DataReader
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return listaRetorno;
        }

        public List<EntProjectPlataforms> GetTemplatePlataforms(int idTemplate)
        {
            List<EntProjectPlataforms> listaRetorno = null;

            try
            {
                sqlStatement = @"
                SELECT
                    T07_PLATAFORMS.T07_ID_PLATAFORM,
                    T07_PLATAFORMS.T07_DESCRIPTION
                FROM T24_PROJECT_TEMPLATES_PLATAFORMS
                INNER JOIN T07_PLATAFORMS
                    ON T24_PROJECT_TEMPLATES_PLATAFORMS.T07_ID_PLATAFORM = T07_PLATAFORMS.T07_ID_PLATAFORM
                WHERE T24_PROJECT_TEMPLATES_PLATAFORMS.T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    listaRetorno = new List<EntProjectPlataforms>();
                    while (reader.Read())
                    {
                        EntProjectPlataforms item = new EntProjectPlataforms();
                        item.ID = MinValueInt(reader["T07_ID_PLATAFORM"]);
                        item.Description = MinValueString(reader["T07_DESCRIPTION"]);
                        listaRetorno.Add(item);
                    }
                }
            }
            finally
            {
                //fecha DataReader
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return listaRetorno;
        }

        public List<EntProjectTranslation> GetTemplateTranslations(int idTemplate)
        {
            
            List<EntProjectTranslation> listaRetorno = null;

            try
            {
                sqlStatement = @"
                SELECT
                    T04_TRANSATIONS.T04_ID_TRANSLATION,
                    T04_TRANSATIONS.T04_DESCRIPTION
                FROM T23_PROJECT_TEMPLATES_TRANSLATIONS
                INNER JOIN T04_TRANSATIONS
                    ON T23_PROJECT_TEMPLATES_TRANSLATIONS.T04_ID_TRANSLATION = T04_TRANSATIONS.T04_ID_TRANSLATION
                WHERE T23_PROJECT_TEMPLATES_TRANSLATIONS.T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    listaRetorno = new List<EntProjectTranslation>();
                    while (reader.Read())
                    {
                        EntProjectTranslation item = new EntProjectTranslation();
                        item.ID = MinValueInt(reader["T04_ID_TRANSLATION"]);
                        item.Description = MinValueString(reader["T04_DESCRIPTION"]);
                        listaRetorno.Add(item);
                    }
                }
            }
            finally
            {
                //fecha DataReader
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return listaRetorno;
        }

        #region Manutenções
        public int SaveProjectTemplate(EntProjectTemplate template)
        {
            sqlStatement = @"
            INSERT INTO T22_PROJECT_TEMPLATES
            (T22_NAME, 
            T22_CREATION_DATE, 
            T05_ID_STAGE, 
            T22_AUTHOR, 
            T06_ID_TYPE)
            values
            (@name,
            '" + template.CreationDate.ToString("yyyy/MM/dd HH:mm:ss") + @"',
            " + template.Stage.ID.ToString() + @",
            @author,
            " + template.TypeProject.ID.ToString() + @")
            ";
            

            ExecuteNonQueryText(sqlStatement, new MySqlParameter[]
            {
                new MySqlParameter("@name", template.TemplateName ?? string.Empty),
                new MySqlParameter("@author", template.Author ?? string.Empty)
            });

            // The id generated by this insert on its own connection; inserts by other users do
            // not change it.
            return Convert.ToInt32(command.LastInsertedId);
        }

        public void SaveProjectTemplateDataBase(EntProjectDataBase database, EntProjectTemplate template)
        {
            sqlStatement = @"
            INSERT INTO T26_PROJECT_TEMPLATES_DATA_BASES
            (T22_ID_PROJECT_TEMPLATE,
            T09_ID_DATA_BASE)
            VALUES
            (" + template.TemplateId + @",
            " + database.ID.ToString() + @")
            ";

            ExecuteNonQuery(sqlStatement);
        }

        public void SaveProjectTemplateLanguages(EntProjectLanguage language, EntProjectTemplate template)
        {
            sqlStatement = @"
            INSERT INTO T25_PROJECT_TEMPLATES_LANGUAGES
            (T22_ID_PROJECT_TEMPLATE,
            T08_ID_LANGUAGE)
            VALUES
            (" + template.TemplateId + @",
            " + language.ID.ToString() + @")
            ";

            ExecuteNonQuery(sqlStatement);
        }

        public void SaveProjectTemplatePlataforms(EntProjectPlataforms plataform, EntProjectTemplate template)
        {
            sqlStatement = @"
            INSERT INTO T24_PROJECT_TEMPLATES_PLATAFORMS
            (T22_ID_PROJECT_TEMPLATE,
            T07_ID_PLATAFORM)
            VALUES
            (" + template.TemplateId + @",
            " + plataform.ID.ToString() + @")
            ";

            ExecuteNonQuery(sqlStatement);
        }

        public void SaveProjectTemplateTranslations(EntProjectTranslation translation, EntProjectTemplate template)
        {
            sqlStatement = @"
            INSERT INTO T23_PROJECT_TEMPLATES_TRANSLATIONS
            (T22_ID_PROJECT_TEMPLATE,
            T04_ID_TRANSLATION)
            VALUES
            (" + template.TemplateId + @",
            " + translation.ID.ToString() + @")
            ";

            ExecuteNonQuery(sqlStatement);
        }

        public void UpdateProjectTemplate(EntProjectTemplate template)
        {
            sqlStatement = @"
            UPDATE T22_PROJECT_TEMPLATES
            SET T22_NAME = @name, 
            T22_CREATION_DATE = '" + template.CreationDate.ToString("yyyy/MM/dd HH:mm:ss") + @"', 
            T05_ID_STAGE = " + template.Stage.ID.ToString() + @", 
            T22_AUTHOR = @author, 
            T06_ID_TYPE = " + template.TypeProject.ID.ToString() + @"
            WHERE T22_ID_TEMPLATE = " + template.TemplateId;

            ExecuteNonQueryText(sqlStatement, new MySqlParameter[]
            {
                new MySqlParameter("@name", template.TemplateName ?? string.Empty),
                new MySqlParameter("@author", template.Author ?? string.Empty)
            });
        }

        public void DeleteProjectTemplate(int idTemplate)
        {
            // Removes only the template row; the four link tables are cleared by their own Delete
            // methods, which callers must run as well.
            sqlStatement = "DELETE FROM T22_PROJECT_TEMPLATES WHERE T22_ID_TEMPLATE = " + idTemplate;

            ExecuteNonQuery(sqlStatement);
        }

        public void DeleteProjectTemplateDataBase(int idTemplate)
        {
            sqlStatement = @"DELETE FROM T26_PROJECT_TEMPLATES_DATA_BASES
            WHERE T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

            ExecuteNonQuery(sqlStatement);
        }

        public void DeleteProjectTemplateLanguages(int idTemplate)
        {
            sqlStatement = @"DELETE FROM T25_PROJECT_TEMPLATES_LANGUAGES
            WHERE T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

            ExecuteNonQuery(sqlStatement);
        }

        public void DeleteProjectTemplatePlataforms(int idTemplate)
        {
            sqlStatement = @"DELETE FROM T24_PROJECT_TEMPLATES_PLATAFORMS
            WHERE T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

            ExecuteNonQuery(sqlStatement);
        }

        public void DeleteProjectTemplateTranslations(int idTemplate)
        {
            sqlStatement = @"DELETE FROM T23_PROJECT_TEMPLATES_TRANSLATIONS
            WHERE T22_ID_PROJECT_TEMPLATE = " + idTemplate.ToString();

            ExecuteNonQuery(sqlStatement);
        }
        #endregion
    }
}
