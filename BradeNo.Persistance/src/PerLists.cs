using System.Collections.Generic;
using BradeNo.Entity;
using BradeNo.Persistance.BasePersistance;
using MySql.Data.MySqlClient;

namespace BradeNo.Persistance
{
    /// <summary>
    /// Reads and writes the catalog tables T04 to T10, one table per region. Every list and
    /// single-row getter returns null, not an empty list or a blank entity, when nothing comes
    /// back, so callers must test for null before using the result.
    /// </summary>
    public class PerLists : BasePersistance.BasePersistance
    {
        #region Metodos para las listas

        #region Data Base

        /// <summary>
        /// Obtiene una Lista con Las Bases de Datos
        /// </summary>
        /// <returns>Lista con las Bases de Datos</returns>
        public List<EntProjectDataBase> GetDataBaseList()
        {
            // Stays null unless the query returns rows. An empty table therefore gives null rather
            // than an empty list.
            List<EntProjectDataBase> dataBase = null;
            try
            {
                // Sorting by description lets callers fill pick lists in alphabetical order
                // without sorting again.
                sqlStatement = @"select 
                    T09_ID_DATA_BASE,
                    T09_DESCRIPTION
                from T09_DATA_BASES
                ORDER BY T09_DESCRIPTION";
                // reader is a member, not a local. Each call overwrites it, and the finally block
                // below closes whatever this call opened.
                reader = ExecuteReader(sqlStatement);
                // The null test covers ExecuteReader handing back no reader. HasRows keeps the
                // list from being created when the result set is empty.
                if (reader != null && reader.HasRows)
                {
                    dataBase = new List<EntProjectDataBase>();
                    while (reader.Read())
                    {
                        EntProjectDataBase dBase = new EntProjectDataBase(
                            MinValueInt(reader["T09_ID_DATA_BASE"]),
                            MinValueString(reader["T09_DESCRIPTION"]));
                        dataBase.Add(dBase);
                    }
                }
            }
            finally
            {
                // Runs on success and on exception, so the connection behind the reader is
                // released before any error propagates to the caller.
                if (reader != null) { reader.Close(); }
            }
            return dataBase;
        }

        #endregion

        #region Developers

        /// <summary>
        /// Obtiene una Lista con Los Programadores
        /// </summary>
        /// <returns>Lista con los Programadores</returns>
        public List<EntProjectDeveloper> GetDeveloperList()
        {
            // Stays null when the table is empty, as with the other list methods.
            List<EntProjectDeveloper> developer = null;
            try
            {
                // Developers are sorted by name, not by occupation.
                sqlStatement = @"select 
                    T10_ID_DEVELOPER,
                    T10_NAME,
                    T10_OCUPATION
                from T10_DEVELOPERS
                ORDER BY T10_NAME";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    developer = new List<EntProjectDeveloper>();
                    while (reader.Read())
                    {
                        // The column order here must match the constructor's parameter order: id,
                        // name, occupation.
                        EntProjectDeveloper dev = new EntProjectDeveloper(
                            MinValueInt(reader["T10_ID_DEVELOPER"]),
                            MinValueString(reader["T10_NAME"]),
                            MinValueString(reader["T10_OCUPATION"]));
                        developer.Add(dev);
                    }
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return developer;
        }

        #endregion

        #region Languages

        /// <summary>
        /// Obtiene una Lista con Los Lenguajes
        /// </summary>
        /// <returns>Lista con los Lenguajes</returns>
        public List<EntProjectLanguage> GetLanguageList()
        {
            // Stays null when T08_LANGUAGES has no rows.
            List<EntProjectLanguage> language = null;
            try
            {
                sqlStatement = @"select 
                    T08_ID_LANGUAGE,
                    T08_DESCRIPTION
                from T08_LANGUAGES
                ORDER BY T08_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    language = new List<EntProjectLanguage>();
                    while (reader.Read())
                    {
                        EntProjectLanguage lng = new EntProjectLanguage(
                            MinValueInt(reader["T08_ID_LANGUAGE"]),
                            MinValueString(reader["T08_DESCRIPTION"]));
                        language.Add(lng);
                    }
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return language;
        }

        #endregion

        #region Plataforms

        /// <summary>
        /// Obtiene una Lista con Las Plataformas
        /// </summary>
        /// <returns>Lista con las Plataformas</returns>
        public List<EntProjectPlataforms> GetPlataformList()
        {
            // Stays null when T07_PLATAFORMS has no rows.
            List<EntProjectPlataforms> plataform = null;
            try
            {
                sqlStatement = @"select 
                    T07_ID_PLATAFORM,
                    T07_DESCRIPTION
                from T07_PLATAFORMS
                ORDER BY T07_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    plataform = new List<EntProjectPlataforms>();
                    while (reader.Read())
                    {
                        EntProjectPlataforms plat = new EntProjectPlataforms(
                            MinValueInt(reader["T07_ID_PLATAFORM"]),
                            MinValueString(reader["T07_DESCRIPTION"]));
                        plataform.Add(plat);
                    }
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return plataform;
        }

        #endregion

        #region Stages

        /// <summary>
        /// Obtiene una Lista con Las Etapas
        /// </summary>
        /// <returns>Lista con las Etapas</returns>
        public List<EntProjectStages> GetStageList()
        {
            // Holds stages despite its name. It stays null when T05_STAGES has no rows.
            List<EntProjectStages> state = null;
            try
            {
                sqlStatement = @"select 
                    T05_ID_STAGE,
                    T05_DESCRIPTION
                from T05_STAGES
                ORDER BY T05_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    state = new List<EntProjectStages>();
                    while (reader.Read())
                    {
                        EntProjectStages stg = new EntProjectStages(
                            MinValueInt(reader["T05_ID_STAGE"]),
                            MinValueString(reader["T05_DESCRIPTION"]));
                        state.Add(stg);
                    }
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return state;
        }
        #endregion

        #region Translations

        /// <summary>
        /// Obtiene una Lista con Las Traducciones
        /// </summary>
        /// <returns>Lista con las Traducciones</returns>
        public List<EntProjectTranslation> GetTranslationList()
        {
            List<EntProjectTranslation> translation = null;
            try
            {
                // The table name is spelled T04_TRANSATIONS and must match the schema exactly. The
                // column names use TRANSLATION.
                sqlStatement = @"select 
                    T04_ID_TRANSLATION,
                    T04_DESCRIPTION
                from T04_TRANSATIONS
                ORDER BY T04_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    translation = new List<EntProjectTranslation>();
                    while (reader.Read())
                    {
                        EntProjectTranslation transl = new EntProjectTranslation(
                            MinValueInt(reader["T04_ID_TRANSLATION"]),
                            MinValueString(reader["T04_DESCRIPTION"]));
                        translation.Add(transl);
                    }
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return translation;
        }

        #endregion

        #region Project Types

        /// <summary>
        /// Obtiene una Lista con los Tipos de Proyecto
        /// </summary>
        /// <returns>Lista con los Tipos de Proyecto</returns>
        public List<EntProjectTypes> GetProjecTypeList()
        {
            // Stays null when T06_TYPES has no rows.
            List<EntProjectTypes> project = null;
            try
            {
                sqlStatement = @"select 
                    T06_ID_TYPE,
                    T06_DESCRIPTION
                from T06_TYPES
                ORDER BY T06_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    project = new List<EntProjectTypes>();
                    while (reader.Read())
                    {
                        EntProjectTypes prt = new EntProjectTypes(
                            MinValueInt(reader["T06_ID_TYPE"]),
                            MinValueString(reader["T06_DESCRIPTION"]));
                        project.Add(prt);
                    }
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return project;
        }

        #endregion

        #endregion

        #region Metodos para las Bases De Datos

        /// <summary>
        /// Obtiene los datos de una Base de Datos
        /// </summary>
        /// <param name="idDataBase">Id de la Base de Datos a Consultar</param>
        /// <returns>Instancia con los Datos de la Base de Datos</returns>
        public EntProjectDataBase GetDataBase(int idDataBase)
        {
            // Stays null when no row has this id.
            EntProjectDataBase dataBase = null;
            try
            {
                // The int id goes in as a bare numeric literal. For example, GetDataBase(5)
                // produces "WHERE T09_ID_DATA_BASE = 5". The ORDER BY only matters if more than
                // one row shares the id, and then the first by description wins.
                sqlStatement = @"select 
                    T09_ID_DATA_BASE,
                    T09_DESCRIPTION
                from T09_DATA_BASES
                WHERE T09_ID_DATA_BASE = " + idDataBase.ToString() + @"
                ORDER BY T09_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    // The result of Read is not checked because HasRows has already shown that at
                    // least one row exists. Only that first row is read.
                    reader.Read();
                    dataBase = new EntProjectDataBase(
                        MinValueInt(reader["T09_ID_DATA_BASE"]),
                        MinValueString(reader["T09_DESCRIPTION"]));
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return dataBase;
        }

        /// <summary>
        /// Elimina de la Base de Datos una Instancia de una Base de Datos
        /// </summary>
        /// <param name="idDataBase">Id del Registro a Eliminar</param>
        public void DeleteDataBase(int idDataBase)
        {
            // The affected-row count is discarded. Deleting an id that does not exist is not
            // reported by this method.
            sqlStatement = @"DELETE FROM T09_DATA_BASES WHERE T09_ID_DATA_BASE = " + idDataBase.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Guarda en la base de datos la nueva Base de Datos
        /// </summary>
        /// <param name="dataBase">Instancia de Base de datos con los registros</param>
        public void SaveDataBase(EntProjectDataBase dataBase)
        {
            // The id column is not sent, and the entity's ID is never updated with the new row's
            // key. A null Description is stored as an empty string, not SQL NULL. EscapeString
            // keeps quotes in the text inside the quoted literal.
            sqlStatement = @"INSERT INTO T09_DATA_BASES (T09_DESCRIPTION) values ('" +
                MySqlHelper.EscapeString(dataBase.Description ?? string.Empty) + @"')";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Actualiza en la Base de Datos una Base de Datos
        /// </summary>
        /// <param name="dataBase">Instancia de Base de datos con los registros</param>
        public void UpdateDataBase(EntProjectDataBase dataBase)
        {
            // Only the description changes. The row is found by dataBase.ID, so an entity whose ID
            // matches no row updates nothing and raises no error here.
            sqlStatement = @"UPDATE T09_DATA_BASES
            SET T09_DESCRIPTION = '" + MySqlHelper.EscapeString(dataBase.Description ?? string.Empty) + @"'
            WHERE T09_ID_DATA_BASE = " + dataBase.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        #endregion

        #region Metodos para los Programadores

        /// <summary>
        /// Obtiene los datos de los Programadores
        /// </summary>
        /// <param name="idDeveloper">Id del Programador</param>
        /// <returns>Instancia del Programador que se encuentra en la Base de Datos</returns>
        public EntProjectDeveloper GetDeveloper(int idDeveloper)
        {
            // Stays null when no developer has this id.
            EntProjectDeveloper developer = null;
            try
            {
                // Same pattern as GetDataBase. The id is concatenated as a number, and only the
                // first matching row is used.
                sqlStatement = @"select 
                    T10_ID_DEVELOPER,
                    T10_NAME,
                    T10_OCUPATION
                from T10_DEVELOPERS
                WHERE T10_ID_DEVELOPER = " + idDeveloper.ToString() + @"
                ORDER BY T10_NAME";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    developer = new EntProjectDeveloper(
                        MinValueInt(reader["T10_ID_DEVELOPER"]),
                        MinValueString(reader["T10_NAME"]),
                        MinValueString(reader["T10_OCUPATION"]));
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return developer;
        }

        /// <summary>
        /// Elimina de la Base de Datos una Instancia de un Programador
        /// </summary>
        /// <param name="idDeveloper">Id del Registro a Eliminar</param>
        public void DeleteDeveloper(int idDeveloper)
        {
            // The affected-row count is not checked, so an unknown id passes silently.
            sqlStatement = @"DELETE FROM T10_DEVELOPERS WHERE T10_ID_DEVELOPER = " + idDeveloper.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Guarda en la base de datos la nuevo Programador
        /// </summary>
        /// <param name="developer">Instancia de Programador con los registros</param>
        public void SaveDeveloper(EntProjectDeveloper developer)
        {
            // Name and occupation are each escaped and defaulted to empty strings separately. A
            // null in either one is stored as an empty string.
            sqlStatement = @"INSERT INTO T10_DEVELOPERS (T10_NAME,T10_OCUPATION) values ('" +
                MySqlHelper.EscapeString(developer.Name ?? string.Empty) + @"','" +
                MySqlHelper.EscapeString(developer.Ocupation ?? string.Empty) + @"')";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Actualiza en la Base de Datos un Programador
        /// </summary>
        /// <param name="developer">Instancia de Programador con los registros</param>
        public void UpdateDeveloper(EntProjectDeveloper developer)
        {
            // Both columns are overwritten on every call. A null Name or Ocupation clears that
            // column to an empty string rather than leaving it unchanged.
            sqlStatement = @"UPDATE T10_DEVELOPERS
            SET T10_NAME = '" + MySqlHelper.EscapeString(developer.Name ?? string.Empty) + @"',
            T10_OCUPATION = '" + MySqlHelper.EscapeString(developer.Ocupation ?? string.Empty) + @"'
            WHERE T10_ID_DEVELOPER = " + developer.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        #endregion

        #region Metodos para los Lenguajes

        /// <summary>
        /// Obtiene los datos de un Lenguaje
        /// </summary>
        /// <param name="idLanguage">Id del Lenguaje</param>
        /// <returns>Instancia del Lenguaje que se encuentra en la Base de Datos</returns>
        public EntProjectLanguage GetLanguage(int idLanguage)
        {
            // Stays null when no language has this id.
            EntProjectLanguage language = null;
            try
            {
                sqlStatement = @"select 
                    T08_ID_LANGUAGE,
                    T08_DESCRIPTION
                from T08_LANGUAGES
                WHERE T08_ID_LANGUAGE = " + idLanguage.ToString() + @"
                ORDER BY T08_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    // HasRows guarantees this Read finds a row. Any further rows with the same id
                    // are ignored.
                    reader.Read();
                    language = new EntProjectLanguage(
                        MinValueInt(reader["T08_ID_LANGUAGE"]),
                        MinValueString(reader["T08_DESCRIPTION"]));
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return language;
        }

        /// <summary>
        /// Elimina de la Base de Datos una Instancia de un Lenguaje
        /// </summary>
        /// <param name="idLanguage">Id del Registro a Eliminar</param>
        public void DeleteLanguage(int idLanguage)
        {
            // No check of rows affected. An unknown id is not reported.
            sqlStatement = @"DELETE FROM T08_LANGUAGES WHERE T08_ID_LANGUAGE = " + idLanguage.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Guarda en la base de datos el nuevo Lenguaje
        /// </summary>
        /// <param name="language">Instancia de Lenguaje</param>
        public void SaveLanguage(EntProjectLanguage language)
        {
            // A null Description is written as an empty string. The entity's ID is not read and
            // not updated.
            sqlStatement = @"INSERT INTO T08_LANGUAGES (T08_DESCRIPTION) values ('" +
                MySqlHelper.EscapeString(language.Description ?? string.Empty) + @"')";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Actualiza en la Base de Datos un Lenguaje
        /// </summary>
        /// <param name="language">Instancia de Lenguaje</param>
        public void UpdateLanguage(EntProjectLanguage language)
        {
            // Matches on language.ID. An ID that fits no row leaves the table unchanged with no
            // error from this method.
            sqlStatement = @"UPDATE T08_LANGUAGES
            SET T08_DESCRIPTION = '" + MySqlHelper.EscapeString(language.Description ?? string.Empty) + @"'
            WHERE T08_ID_LANGUAGE = " + language.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        #endregion

        #region Metodos para las Plataformas

        /// <summary>
        /// Obtiene los datos de una Plataforma
        /// </summary>
        /// <param name="idPlataforms">Id de la Plataforma</param>
        /// <returns>Instancia de la Plataforma que se encuentra en la Base de Datos</returns>
        public EntProjectPlataforms GetPlataforms(int idPlataforms)
        {
            // Stays null when no platform has this id.
            EntProjectPlataforms plat = null;
            try
            {
                sqlStatement = @"select 
                    T07_ID_PLATAFORM,
                    T07_DESCRIPTION
                from T07_PLATAFORMS
                WHERE T07_ID_PLATAFORM = " + idPlataforms.ToString() + @"
                ORDER BY T07_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    // HasRows guarantees this Read finds a row. Any further rows with the same id
                    // are ignored.
                    reader.Read();
                    plat = new EntProjectPlataforms(
                        MinValueInt(reader["T07_ID_PLATAFORM"]),
                        MinValueString(reader["T07_DESCRIPTION"]));
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return plat;
        }

        /// <summary>
        /// Elimina de la Base de Datos una Instancia de una Plataforma
        /// </summary>
        /// <param name="idPlataforms">Id del Registro a Eliminar</param>
        public void DeletePlataforms(int idPlataforms)
        {
            // No check of rows affected. An unknown id is not reported.
            sqlStatement = @"DELETE FROM T07_PLATAFORMS WHERE T07_ID_PLATAFORM = " + idPlataforms.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Guarda en la base de datos la nueva Plataforma
        /// </summary>
        /// <param name="plataform">Instancia de Plataforma con los registros</param>
        public void SavePlataforms(EntProjectPlataforms plataform)
        {
            // A null Description becomes an empty string. The generated key is not copied back to
            // the entity.
            sqlStatement = @"INSERT INTO T07_PLATAFORMS (T07_DESCRIPTION) values ('" +
                MySqlHelper.EscapeString(plataform.Description ?? string.Empty) + @"')";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Actualiza en la Base de Datos una Plataforma
        /// </summary>
        /// <param name="plataform">Instancia de Plataforma con los registros</param>
        public void UpdatePlataforms(EntProjectPlataforms plataform)
        {
            // Only the description is updated. The row is selected by plataform.ID.
            sqlStatement = @"UPDATE T07_PLATAFORMS
            SET T07_DESCRIPTION = '" + MySqlHelper.EscapeString(plataform.Description ?? string.Empty) + @"'
            WHERE T07_ID_PLATAFORM = " + plataform.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        #endregion

        #region Metodos para las Traduccions

        /// <summary>
        /// Obtiene los datos de una Traduccion
        /// </summary>
        /// <param name="idTranslation">Id de la Traduccion</param>
        /// <returns>Instancia de la Traduccion que se encuentra en la Base de Datos</returns>
        public EntProjectTranslation GetTranslation(int idTranslation)
        {
            // Stays null when no translation has this id.
            EntProjectTranslation transl = null;
            try
            {
                // Reads from T04_TRANSATIONS, spelled as in the list query.
                sqlStatement = @"select 
                    T04_ID_TRANSLATION,
                    T04_DESCRIPTION
                from T04_TRANSATIONS
                WHERE T04_ID_TRANSLATION = " + idTranslation.ToString() + @"
                ORDER BY T04_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    transl = new EntProjectTranslation(
                        MinValueInt(reader["T04_ID_TRANSLATION"]),
                        MinValueString(reader["T04_DESCRIPTION"]));
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return transl;
        }

        /// <summary>
        /// Elimina de la Base de Datos una Instancia de una Traduccion
        /// </summary>
        /// <param name="idTranslation">Id del Registro a Eliminar</param>
        public void DeleteTranslation(int idTranslation)
        {
            // No check of rows affected. An unknown id is not reported.
            sqlStatement = @"DELETE FROM T04_TRANSATIONS WHERE T04_ID_TRANSLATION = " + idTranslation.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Guarda en la base de datos la nueva Traduccion
        /// </summary>
        /// <param name="translation">Instancia de Traduccion con los registros</param>
        public void SaveTranslation(EntProjectTranslation translation)
        {
            // A null Description becomes an empty string. The entity's ID is neither sent nor
            // updated.
            sqlStatement = @"INSERT INTO T04_TRANSATIONS (T04_DESCRIPTION) values ('" +
                MySqlHelper.EscapeString(translation.Description ?? string.Empty) + @"')";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Actualiza en la Base de Datos una Traduccion
        /// </summary>
        /// <param name="translation">Instancia de Traduccion con los registros</param>
        public void UpdateTranslation(EntProjectTranslation translation)
        {
            // Overwrites the description of the row with translation.ID. Nothing happens if that
            // id is absent.
            sqlStatement = @"UPDATE T04_TRANSATIONS
            SET T04_DESCRIPTION = '" + MySqlHelper.EscapeString(translation.Description ?? string.Empty) + @"'
            WHERE T04_ID_TRANSLATION = " + translation.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        #endregion

        #region Metodos para las Tipo de Proyecto

        /// <summary>
        /// Obtiene los datos de una Tipo de Proyecto
        /// </summary>
        /// <param name="idProjectTypes">Id de la Tipo</param>
        /// <returns>Instancia de la Tipo que se encuentra en la Base de Datos</returns>
        public EntProjectTypes GetProjectTypes(int idProjectTypes )
        {
            // Stays null when no project type has this id.
            EntProjectTypes TypeProj = null;
            try
            {
                sqlStatement = @"select 
                    T06_ID_TYPE,
                    T06_DESCRIPTION
                from T06_TYPES
                WHERE T06_ID_TYPE = " + idProjectTypes.ToString() + @"
                ORDER BY T06_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    // HasRows guarantees this Read finds a row. Any further rows with the same id
                    // are ignored.
                    reader.Read();
                    TypeProj = new EntProjectTypes(
                        MinValueInt(reader["T06_ID_TYPE"]),
                        MinValueString(reader["T06_DESCRIPTION"]));
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return TypeProj;
        }

        /// <summary>
        /// Elimina de la Base de Datos una Instancia de un Tipo
        /// </summary>
        /// <param name="idProjectTypes">Id del Registro a Eliminar</param>
        public void DeleteProjectTypes(int idProjectTypes)
        {
            // No check of rows affected. An unknown id is not reported.
            sqlStatement = @"DELETE FROM T06_TYPES WHERE T06_ID_TYPE = " + idProjectTypes.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Guarda en la base de datos el nuevo Tipo
        /// </summary>
        /// <param name="projectTypes">Instancia de Tipo con los registros</param>
        public void SaveProjectTypes(EntProjectTypes projectTypes)
        {
            // A null Description becomes an empty string. The generated key is not returned.
            sqlStatement = @"INSERT INTO T06_TYPES (T06_DESCRIPTION) values ('" +
                MySqlHelper.EscapeString(projectTypes.Description ?? string.Empty) + @"')";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Actualiza en la Base de Datos un Tipo de Proyecto
        /// </summary>
        /// <param name="projectTypes">Instancia de Tipo con los registros</param>
        public void UpdateProjectTypes(EntProjectTypes projectTypes)
        {
            // Overwrites the description of the row with projectTypes.ID. Nothing happens if that
            // id is absent.
            sqlStatement = @"UPDATE T06_TYPES
            SET T06_DESCRIPTION = '" + MySqlHelper.EscapeString(projectTypes.Description ?? string.Empty) + @"'
            WHERE T06_ID_TYPE = " + projectTypes.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        #endregion

        #region Metodos para las Etapas de Proyecto

        /// <summary>
        /// Obtiene los datos de una Etapa
        /// </summary>
        /// <param name="idProjectStages">Id de la Etapa</param>
        /// <returns>Instancia de la Etapa que se encuentra en la Base de Datos</returns>
        public EntProjectStages GetProjectStages(int idProjectStages)
        {
            // Stays null when no stage has this id.
            EntProjectStages stages = null;
            try
            {
                sqlStatement = @"select 
                    T05_ID_STAGE,
                    T05_DESCRIPTION
                from T05_STAGES
                WHERE T05_ID_STAGE = " + idProjectStages.ToString() + @"
                ORDER BY T05_DESCRIPTION";
                reader = ExecuteReader(sqlStatement);
                if (reader != null && reader.HasRows)
                {
                    // HasRows guarantees this Read finds a row. Any further rows with the same id
                    // are ignored.
                    reader.Read();
                    stages = new EntProjectStages(
                        MinValueInt(reader["T05_ID_STAGE"]),
                        MinValueString(reader["T05_DESCRIPTION"]));
                }
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return stages;
        }

        /// <summary>
        /// Elimina de la Base de Datos una Instancia de una Etapa
        /// </summary>
        /// <param name="idProjectStages">Id del Registro a Eliminar</param>
        public void DeleteProjectStages(int idProjectStages)
        {
            // No check of rows affected. An unknown id is not reported.
            sqlStatement = @"DELETE FROM T05_STAGES WHERE T05_ID_STAGE = " + idProjectStages.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Guarda en la base de datos la nueva Etapa
        /// </summary>
        /// <param name="projectStages">Instancia de Etapa con los registros</param>
        public void SaveProjectStages(EntProjectStages projectStages)
        {
            // A null Description becomes an empty string. The entity's ID is ignored.
            sqlStatement = @"INSERT INTO T05_STAGES (T05_DESCRIPTION) values ('" +
                MySqlHelper.EscapeString(projectStages.Description ?? string.Empty) + @"')";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Actualiza en la Base de Datos un Etapa de Proyecto
        /// </summary>
        /// <param name="projectStages">Instancia de Etapa con los registros</param>
        public void UpdateProjectStages(EntProjectStages projectStages)
        {
            // Overwrites the description of the row with projectStages.ID. Nothing happens if that
            // id is absent.
            sqlStatement = @"UPDATE T05_STAGES
            SET T05_DESCRIPTION = '" + MySqlHelper.EscapeString(projectStages.Description ?? string.Empty) + @"'
            WHERE T05_ID_STAGE = " + projectStages.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        #endregion
    }
}
