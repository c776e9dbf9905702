/*
 * Reads and writes project data in a MySQL schema: the main T01_PROJECTS row, its link rows to
 * developers, translations, platforms, languages and databases, and its child rows for downloads,
 * screenshots, features, history changes and licenses. Each public method builds SQL text by
 * concatenating values into the statement, stores it in the inherited sqlStatement member and runs
 * it through the inherited ExecuteReader or ExecuteNonQuery. Read methods map columns through the
 * inherited MinValue helpers into entity objects and return null, not an empty list, when the
 * query yields no rows. Text values pass through EscapeText before being wrapped in quotes, while
 * ids, enum casts and flags go in as bare numbers. GetProjectInformation is the one composite
 * read: it maps one joined row and then runs five link-table queries while that row's reader is
 * still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BradeNo.Entity;
using MySql.Data.MySqlClient;

namespace BradeNo.Persistance
{
    public class PerProject : BasePersistance.BasePersistance
    {
        /// <summary>
        /// A null value becomes an empty string, so a null property is stored as '' and not as SQL
        /// NULL. Other text goes through MySqlHelper.EscapeString, which escapes quote and
        /// backslash characters so the value stays inside the single quotes that callers put around
        /// it.
        /// </summary>
        private static string EscapeText(string value)
        {
            return value == null ? string.Empty : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Loads the summary columns of every project row. Unlike GetProjectInformation, it fills
        /// no stage, type or link lists, and it leaves the source page, credits and support fields
        /// unset.
        /// </summary>
        public List<EntProject> GetProjects(EntProject filter)
        {
            // This stays null unless the reader has rows, so an empty table returns null rather
            // than an empty list, and callers must check for null.
            List<EntProject> lstProjects = null;

            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T01_ID_PROJECT,
                    T01_NAME,
                    T01_DESCRIPTION,
                    T01_CREATION_DATE,
                    T01_UPDATED_DATE,
                    T01_STATUS,
                    T01_VERSION,
                    T01_AUTHOR,
                    T01_URL_LOGO
                from T01_PROJECTS";
                // The reader is kept in the inherited reader member, and the finally block closes
                // it even when a column lookup or cast throws part way through the loop.
                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    lstProjects = new List<EntProject>();
                    while (reader.Read())
                    {
                        EntProject result = new EntProject();
                        result.ID = MinValueInt(reader["T01_ID_PROJECT"]);
                        result.Name = MinValueString(reader["T01_NAME"]);
                        result.Description = MinValueString(reader["T01_DESCRIPTION"]);
                        result.CreationDate = MinValueDateTime(reader["T01_CREATION_DATE"]);
                        result.UpdateDate = MinValueDateTime(reader["T01_UPDATED_DATE"]);
                        // The stored integer is cast straight to the enum without a range check,
                        // so a number with no named member still yields a ProjectStatus holding
                        // that number.
                        result.Status = (EntStatus.ProjectStatus)MinValueInt(reader["T01_STATUS"]);
                        result.Version = MinValueString(reader["T01_VERSION"]);
                        result.Author = MinValueString(reader["T01_AUTHOR"]);
                        result.UrlLogo = MinValueString(reader["T01_URL_LOGO"]);

                        lstProjects.Add(result);
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return lstProjects;
        }

        /// <summary>
        /// Returns the full project for one id, or null when no row matches. Because both joins are
        /// INNER JOINs, a project whose stage or type id has no row in T05_STAGES or T06_TYPES also
        /// comes back null.
        /// </summary>
        public EntProject GetProjectInformation(int idProject)
        {
            EntProject result = null;

            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T01_PROJECTS.T01_ID_PROJECT,
                    T01_PROJECTS.T01_NAME,
                    T01_PROJECTS.T01_DESCRIPTION,
                    T01_PROJECTS.T01_CREATION_DATE,
                    T01_PROJECTS.T01_UPDATED_DATE,
                    T01_PROJECTS.T01_STATUS,
                    T01_PROJECTS.T01_VERSION,
                    T01_PROJECTS.T01_URL_LOGO,
                    T01_PROJECTS.T01_AUTHOR,
                    T01_PROJECTS.T01_SOURCE_FORGE_PAGE,
                    T01_PROJECTS.T01_CREDITS,
                    T01_PROJECTS.T01_SUPPORT,
                    T01_PROJECTS.T05_ID_STAGE,
                    T05_STAGES.T05_DESCRIPTION,
                    T01_PROJECTS.T06_ID_TYPE,
                    T06_TYPES.T06_DESCRIPTION
                from T01_PROJECTS
                INNER JOIN T05_STAGES on T01_PROJECTS.T05_ID_STAGE = T05_STAGES.T05_ID_STAGE
                INNER JOIN T06_TYPES ON T01_PROJECTS.T06_ID_TYPE = T06_TYPES.T06_ID_TYPE
                where T01_ID_PROJECT = " + idProject.ToString();
                
                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    // Only the first row is read; any further rows the query returns are ignored.
                    reader.Read();
                    // FillProjectInformation runs five more queries before this reader is closed.
                    // Those queries use their own local readers, so the inherited reader still
                    // refers to this reader when the finally block below closes it.
                    result = FillProjectInformation(reader);
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return result;
        }

        /// <summary>
        /// Maps the current row of the joined query, then issues five separate link-table queries
        /// keyed by the id just read, so one project load takes six queries including the outer
        /// select. Each link list ends up null when the project has no links of that kind.
        /// </summary>
        private EntProject FillProjectInformation(MySqlDataReader reader)
        {
            EntProject result = new EntProject();
            result.ID = MinValueInt(reader["T01_ID_PROJECT"]);
            result.Name = MinValueString(reader["T01_NAME"]);
            result.Description = MinValueString(reader["T01_DESCRIPTION"]);
            result.CreationDate = MinValueDateTime(reader["T01_CREATION_DATE"]);
            result.UpdateDate = MinValueDateTime(reader["T01_UPDATED_DATE"]);
            result.Status = (EntStatus.ProjectStatus)MinValueInt(reader["T01_STATUS"]);
            result.Version = MinValueString(reader["T01_VERSION"]);
            result.UrlLogo = MinValueString(reader["T01_URL_LOGO"]);
            result.Author = MinValueString(reader["T01_AUTHOR"]);
            result.SourceForgePage = MinValueString(reader["T01_SOURCE_FORGE_PAGE"]);
            result.Credits = MinValueString(reader["T01_CREDITS"]);
            result.SupportDescription = MinValueString(reader["T01_SUPPORT"]);
            // Stage and type are built from the joined description columns, so these two objects
            // are complete without any further query.
            result.Stage = new EntProjectStages(MinValueInt(reader["T05_ID_STAGE"]), MinValueString(reader["T05_DESCRIPTION"]));
            result.TypeProject = new EntProjectTypes(MinValueInt(reader["T06_ID_TYPE"]), MinValueString(reader["T06_DESCRIPTION"]));

            // Each of these calls overwrites the inherited sqlStatement. That does no harm here
            // because the outer statement has already been executed and its text is not read
            // again.
            result.Developers = GetProjectDevelopers(result.ID);
            result.Translations = GetProjectTranslations(result.ID);
            result.Plataforms = GetProjectPlataforms(result.ID);
            result.Languages = GetProjectLanguages(result.ID);
            result.DataBases = GetProjectDataBases(result.ID);
            return result;
        }

        /// <summary>
        /// Returns the developers linked through T02_PROJECT_DEVELOPERS, with name and occupation
        /// taken from T10_DEVELOPERS, or null when no developer is linked.
        /// </summary>
        public List<EntProjectDeveloper> GetProjectDevelopers(int idProject)
        {
            List<EntProjectDeveloper> lstDevelopers = null;
            // A local reader is used instead of the inherited one because this method runs while
            // GetProjectInformation still holds its open reader there. Assigning to that member
            // would lose the outer reader, and the outer finally block would then close this one
            // instead.
            MySqlDataReader lReader = null;

            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T02_PROJECT_DEVELOPERS.T01_ID_PROJECT,
                    T02_PROJECT_DEVELOPERS.T10_ID_DEVELOPER,
                    T10_DEVELOPERS.T10_NAME,
                    T10_DEVELOPERS.T10_OCUPATION
                from T02_PROJECT_DEVELOPERS
                INNER JOIN T10_DEVELOPERS ON T02_PROJECT_DEVELOPERS.T10_ID_DEVELOPER = T10_DEVELOPERS.T10_ID_DEVELOPER
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                lReader = ExecuteReader(sqlStatement);

                if (lReader != null && lReader.HasRows)
                {
                    lstDevelopers = new List<EntProjectDeveloper>();
                    while (lReader.Read())
                    {
                        // The selected T01_ID_PROJECT column is not read; each developer is built
                        // from its id, name and occupation only.
                        lstDevelopers.Add(new EntProjectDeveloper(
                            MinValueInt(lReader["T10_ID_DEVELOPER"]),
                            MinValueString(lReader["T10_NAME"]),
                            MinValueString(lReader["T10_OCUPATION"])));
                    }
                }
            }
            finally
            {
                if (lReader != null)
                    lReader.Close();
            }

            return lstDevelopers;
        }

        /// <summary>
        /// Returns the translations linked to the project, each as an id and a description, or null
        /// when none are linked.
        /// </summary>
        public List<EntProjectTranslation> GetProjectTranslations(int idProject)
        {
            List<EntProjectTranslation> lstTranslations = null;
            // This is a local reader for the same reason as in GetProjectDevelopers: the method
            // runs inside GetProjectInformation while that method's reader is open.
            MySqlDataReader lReader = null;

            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T03_PROJECT_TRANSATIONS.T01_ID_PROJECT,
                    T03_PROJECT_TRANSATIONS.T04_ID_TRANSLATION,
                    T04_TRANSATIONS.T04_DESCRIPTION
                from T03_PROJECT_TRANSATIONS
                INNER JOIN T04_TRANSATIONS ON T03_PROJECT_TRANSATIONS.T04_ID_TRANSLATION = T04_TRANSATIONS.T04_ID_TRANSLATION
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                lReader = ExecuteReader(sqlStatement);

                if (lReader != null && lReader.HasRows)
                {
                    lstTranslations = new List<EntProjectTranslation>();
                    while (lReader.Read())
                    {
                        lstTranslations.Add(new EntProjectTranslation(
                            MinValueInt(lReader["T04_ID_TRANSLATION"]),
                            MinValueString(lReader["T04_DESCRIPTION"])));
                    }
                }
            }
            finally
            {
                if (lReader != null)
                    lReader.Close();
            }

            return lstTranslations;
        }

        /// <summary>
        /// Returns the platforms linked through T19_PROJECT_PLATAFORMS, or null when none are
        /// linked.
        /// </summary>
        public List<EntProjectPlataforms> GetProjectPlataforms(int idProject)
        {
            List<EntProjectPlataforms> lstPlataforms = null;
            // This is a local reader because the method is also called while
            // GetProjectInformation's reader is open.
            MySqlDataReader lReader = null;

            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T19_PROJECT_PLATAFORMS.T01_ID_PROJECT,
                    T19_PROJECT_PLATAFORMS.T07_ID_PLATAFORM,
                    T07_PLATAFORMS.T07_DESCRIPTION
                from T19_PROJECT_PLATAFORMS
                INNER JOIN T07_PLATAFORMS ON T19_PROJECT_PLATAFORMS.T07_ID_PLATAFORM = T07_PLATAFORMS.T07_ID_PLATAFORM
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                lReader = ExecuteReader(sqlStatement);

                if (lReader != null && lReader.HasRows)
                {
                    lstPlataforms = new List<EntProjectPlataforms>();
                    while (lReader.Read())
                    {
                        lstPlataforms.Add(new EntProjectPlataforms(
                            MinValueInt(lReader["T07_ID_PLATAFORM"]),
                            MinValueString(lReader["T07_DESCRIPTION"])));
                    }
                }
            }
            finally
            {
                if (lReader != null)
                    lReader.Close();
            }

            return lstPlataforms;
        }

        /// <summary>
        /// Returns the languages linked through T20_PROJECT_LANGUAGES, or null when none are
        /// linked.
        /// </summary>
        public List<EntProjectLanguage> GetProjectLanguages(int idProject)
        {
            List<EntProjectLanguage> lstLanguages = null;
            // This is a local reader because the method is also called while
            // GetProjectInformation's reader is open.
            MySqlDataReader lReader = null;

            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T20_PROJECT_LANGUAGES.T01_ID_PROJECT,
                    T20_PROJECT_LANGUAGES.T08_ID_LANGUAGE,
                    T08_LANGUAGES.T08_DESCRIPTION
                from T20_PROJECT_LANGUAGES
                INNER JOIN T08_LANGUAGES ON T20_PROJECT_LANGUAGES.T08_ID_LANGUAGE = T08_LANGUAGES.T08_ID_LANGUAGE
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                lReader = ExecuteReader(sqlStatement);

                if (lReader != null && lReader.HasRows)
                {
                    lstLanguages = new List<EntProjectLanguage>();
                    while (lReader.Read())
                    {
                        lstLanguages.Add(new EntProjectLanguage(
                            MinValueInt(lReader["T08_ID_LANGUAGE"]),
                            MinValueString(lReader["T08_DESCRIPTION"])));
                    }
                }
            }
            finally
            {
                if (lReader != null)
                    lReader.Close();
            }

            return lstLanguages;
        }

        /// <summary>
        /// Returns the databases linked through T21_PROJECT_DATA_BASES, or null when none are
        /// linked.
        /// </summary>
        public List<EntProjectDataBase> GetProjectDataBases(int idProject)
        {
            List<EntProjectDataBase> lstDataBases = null;
            // This is a local reader because the method is also called while
            // GetProjectInformation's reader is open.
            MySqlDataReader lReader = null;

            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T21_PROJECT_DATA_BASES.T01_ID_PROJECT,
                    T21_PROJECT_DATA_BASES.T09_ID_DATA_BASE,
                    T09_DATA_BASES.T09_DESCRIPTION
                from T21_PROJECT_DATA_BASES
                INNER JOIN T09_DATA_BASES ON T21_PROJECT_DATA_BASES.T09_ID_DATA_BASE = T09_DATA_BASES.T09_ID_DATA_BASE
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                lReader = ExecuteReader(sqlStatement);

                if (lReader != null && lReader.HasRows)
                {
                    lstDataBases = new List<EntProjectDataBase>();
                    while (lReader.Read())
                    {
                        lstDataBases.Add(new EntProjectDataBase(
                            MinValueInt(lReader["T09_ID_DATA_BASE"]),
                            MinValueString(lReader["T09_DESCRIPTION"])));
                    }
                }
            }
            finally
            {
                if (lReader != null)
                    lReader.Close();
            }

            return lstDataBases;
        }

        /// <summary>
        /// Lists every download row of the project through FillDownloadData, or returns null when
        /// there are none. Unlike the link readers, it uses the inherited reader, so calling it
        /// while another method's reader is open there would replace that reader.
        /// </summary>
        public List<EntProjectDownload> GetProjectDownloadList(int idProject)
        {
            List<EntProjectDownload> downloadList = null;
            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T11_ID_DOWNLOAD,
                    T01_ID_PROJECT,
                    T11_FILE_NAME,
                    T11_URL,
                    T11_LOCAL_LINK,
                    T11_DESCRIPTION,
                    T11_SIZE,
                    T11_STATUS
                from T11_PROJECT_DOWNLOADS
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    downloadList = new List<EntProjectDownload>();
                    while (reader.Read())
                    {
                        downloadList.Add(FillDownloadData(reader));
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return downloadList;
        }

        /// <summary>
        /// Shared by GetProjectDownloadList and GetProjectDownload, so both SELECT lists must
        /// include every column read here. Dropping a column from either query makes the name
        /// lookup fail for that caller.
        /// </summary>
        private EntProjectDownload FillDownloadData(MySqlDataReader reader)
        {
            EntProjectDownload result = new EntProjectDownload();
            result.ID = MinValueInt(reader["T11_ID_DOWNLOAD"]);
            result.Description = MinValueString(reader["T11_DESCRIPTION"]);
            // The flag is written by SaveProjectDownload and UpdateProjectDownload as
            // Convert.ToInt32 of the bool, so true is stored as 1 and false as 0.
            result.LocalLink = MinValueBoolean(reader["T11_LOCAL_LINK"]);
            result.Status = (EntStatus.FieldStatus)MinValueInt(reader["T11_STATUS"]);
            result.Url = MinValueString(reader["T11_URL"]);
            // Size is kept as text on both read and write, so no number parsing or unit handling
            // happens here.
            result.Size = MinValueString(reader["T11_SIZE"]);
            result.FileName = MinValueString(reader["T11_FILE_NAME"]);
            return result;
        }

        /// <summary>
        /// Returns the screenshots of one project with both image URLs, or null when there are
        /// none. GetProjectScreenshot repeats the same mapping, so a column added here must be
        /// added there too.
        /// </summary>
        public List<EntProjectScreenshot> GetProjectScreenshots(int idProject)
        {
            List<EntProjectScreenshot> screenshotList = null;
            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T12_ID_SCREEN_SHOT,
                    T12_URL_SCREEN_SHOT,
                    T12_URL_SMALL_IMAGE,
                    T12_DESCRIPTION,
                    T12_STATUS
                from T12_PROJECT_SCREEN_SHOTS
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    screenshotList = new List<EntProjectScreenshot>();
                    while (reader.Read())
                    {
                        EntProjectScreenshot screen = new EntProjectScreenshot();
                        // Codigo holds the screenshot key that UpdateScreenshot and
                        // DeleteProjectScreenshot match in their WHERE clauses.
                        screen.Codigo = MinValueInt(reader["T12_ID_SCREEN_SHOT"]);
                        screen.UrlImage = MinValueString(reader["T12_URL_SCREEN_SHOT"]);
                        screen.UrlSmallImage = MinValueString(reader["T12_URL_SMALL_IMAGE"]);
                        screen.Description = MinValueString(reader["T12_DESCRIPTION"]);
                        screen.Status = (EntStatus.FieldStatus)MinValueInt(reader["T12_STATUS"]);

                        screenshotList.Add(screen);
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return screenshotList;
        }

        /// <summary>
        /// Returns the project's rows from T13_PROJECT_FUNCTIONALITIES, or null when there are
        /// none.
        /// </summary>
        public List<EntProjectFeatures> GetProjectFeatures(int idProject)
        {
            List<EntProjectFeatures> featuresList = null;
            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T13_ID_FUNCTIONALITY,
                    T13_NAME,
                    T13_DESCRIPTION,
                    T13_STATUS
                from T13_PROJECT_FUNCTIONALITIES
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    featuresList = new List<EntProjectFeatures>();
                    while (reader.Read())
                    {
                        EntProjectFeatures features = new EntProjectFeatures(MinValueInt(reader["T13_ID_FUNCTIONALITY"]), MinValueString(reader["T13_DESCRIPTION"]));
                        features.Name = MinValueString(reader["T13_NAME"]);
                        // As with the other status columns, the integer is cast to FieldStatus
                        // without checking that it names a defined member.
                        features.Status = (EntStatus.FieldStatus)MinValueInt(reader["T13_STATUS"]);

                        featuresList.Add(features);
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return featuresList;
        }

        /// <summary>
        /// Returns the project's history entries, or null when there are none. The query has no
        /// ORDER BY, so the list order is whatever MySQL returns and is not guaranteed to follow
        /// T14_DATE.
        /// </summary>
        public List<EntProjectHistoryChanges> GetProjectHistoryChanges(int idProject)
        {
            List<EntProjectHistoryChanges> hisChangesList = null;
            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T14_ID_HISTORY,
                    T14_DESCRIPTION,
                    T14_DATE,
                    T14_CURRENT_VERSION
                from T14_PROJECT_HISTORY_CHANGES
                WHERE T01_ID_PROJECT = " + idProject.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    hisChangesList = new List<EntProjectHistoryChanges>();
                    while (reader.Read())
                    {
                        EntProjectHistoryChanges hisChanges = new EntProjectHistoryChanges(MinValueInt(reader["T14_ID_HISTORY"]), MinValueString(reader["T14_DESCRIPTION"]));
                        hisChanges.Date = MinValueDateTime(reader["T14_DATE"]);
                        hisChanges.CurrentVersion = MinValueString(reader["T14_CURRENT_VERSION"]);

                        hisChangesList.Add(hisChanges);
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return hisChangesList;
        }

        /// <summary>
        /// Licenses are reached through the T16_PROJECT_LICENSE link table, so a license appears
        /// only when it is linked to this project, and it appears once for each matching link row.
        /// </summary>
        public List<EntProjectLicense> GetProjectLicenses(int idProject)
        {
            List<EntProjectLicense> licenseLst = null;
            try
            {
                //SQL Statement
                sqlStatement = @"select 
                    T15_LICENSES.T15_ID_LICENSE,
                    T15_LICENSES.T15_NAME,
                    T15_LICENSES.T15_CONTENT,
                    T15_LICENSES.T15_URL_DOWNLOAD
                from T16_PROJECT_LICENSE
                    INNER JOIN T15_LICENSES ON T16_PROJECT_LICENSE.T15_ID_LICENSE = T15_LICENSES.T15_ID_LICENSE
                WHERE T16_PROJECT_LICENSE.T01_ID_PROJECT = " + idProject.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    licenseLst = new List<EntProjectLicense>();
                    while (reader.Read())
                    {
                        EntProjectLicense license = new EntProjectLicense();
                        license.ID = MinValueInt(reader["T15_ID_LICENSE"]);
                        license.Name = MinValueString(reader["T15_NAME"]);
                        license.Content = MinValueString(reader["T15_CONTENT"]);
                        license.UrlDownload = MinValueString(reader["T15_URL_DOWNLOAD"]);

                        licenseLst.Add(license);
                    }
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return licenseLst;
        }

        /// <summary>
        /// Inserts a project row and returns its generated id. Stage and TypeProject are
        /// dereferenced while the statement is built, so a null in either throws
        /// NullReferenceException before anything is sent. The link lists on the entity are not
        /// written here; SaveProjectDeveloper and the similar methods insert them one pair at a
        /// time using the returned id.
        /// </summary>
        public int SaveProject(EntProject project)
        {
            // Int32.MinValue is returned when the id query yields no row. In the statement below,
            // a CreationDate or UpdateDate equal to DateTime.MinValue is written as SQL NULL. Any
            // other date is written as a quoted 'yyyy-MM-dd HH:mm:ss' literal, using the 24-hour
            // clock and with fractional seconds dropped.
            int idProject = Int32.MinValue;
            sqlStatement = @"
            INSERT INTO T01_PROJECTS
            (T01_NAME,
            T01_DESCRIPTION,
            T01_CREATION_DATE,
            T01_UPDATED_DATE,
            T01_STATUS,
            T01_VERSION,
            T01_URL_LOGO,
            T01_AUTHOR,
            T01_SOURCE_FORGE_PAGE,
            T01_CREDITS,
            T01_SUPPORT,
            T05_ID_STAGE,
            T06_ID_TYPE)
            VALUES
            ('" + EscapeText(project.Name) + @"',
            '" + EscapeText(project.Description) + @"',
            " + (project.CreationDate != DateTime.MinValue ? "'" + project.CreationDate.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "NULL") + @",
            " + (project.UpdateDate != DateTime.MinValue ? "'" + project.UpdateDate.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "NULL") + @",
            " + (int)project.Status + @",
            '" + EscapeText(project.Version) + @"',
            '" + EscapeText(project.UrlLogo) + @"',
            '" + EscapeText(project.Author) + @"',
            '" + EscapeText(project.SourceForgePage) + @"',
            '" + EscapeText(project.Credits) + @"',
            '" + EscapeText(project.SupportDescription) + @"',
            "+ project.Stage.ID.ToString() + @",
            "+ project.TypeProject.ID.ToString() + @"
            )
            ";
            // The insert and the id lookup run as one batch, so if the insert throws, the id
            // lookup never runs and the exception reaches the caller.
            try
            {
                // The id returned is the one generated by this insert on this connection.
                // Inserts made by other sessions are not included.
                sqlStatement = sqlStatement + "; SELECT LAST_INSERT_ID() AS ID";
                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    // LAST_INSERT_ID() is returned as a 64-bit integer, and Convert.ToInt32
                    // narrows it. An id above Int32.MaxValue would throw OverflowException here,
                    // after the row has already been inserted.
                    idProject = Convert.ToInt32(reader["ID"]);
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            
            return idProject;
        }

        /// <summary>
        /// Overwrites every column of the row whose id is project.ID, using the same
        /// NULL-for-DateTime.MinValue and EscapeText rules as SaveProject. T01_UPDATED_DATE is
        /// taken from the entity, so the caller decides its value. If no row matches, nothing is
        /// updated, and this method raises no error for that case. Link tables are left as they
        /// are.
        /// </summary>
        public void UpdateProject(EntProject project)
        {
            sqlStatement = @"
            UPDATE T01_PROJECTS
            SET T01_NAME = '" + EscapeText(project.Name) + @"',
            T01_DESCRIPTION = '" + EscapeText(project.Description) + @"',
            T01_CREATION_DATE = " + (project.CreationDate != DateTime.MinValue ? "'" + project.CreationDate.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "NULL") + @", 
            T01_UPDATED_DATE = " + (project.UpdateDate != DateTime.MinValue ? "'" + project.UpdateDate.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "NULL") + @",
            T01_STATUS = " + (int)project.Status + @",
            T01_VERSION = '" + EscapeText(project.Version) + @"',
            T01_URL_LOGO = '" + EscapeText(project.UrlLogo) + @"',
            T01_AUTHOR = '" + EscapeText(project.Author) + @"',
            T01_SOURCE_FORGE_PAGE = '" + EscapeText(project.SourceForgePage) + @"',
            T01_CREDITS = '" + EscapeText(project.Credits) + @"',
            T01_SUPPORT = '" + EscapeText(project.SupportDescription) + @"',
            T05_ID_STAGE = " + project.Stage.ID.ToString() + @",
            T06_ID_TYPE = " + project.TypeProject.ID.ToString() + @"
            WHERE T01_ID_PROJECT = " + project.ID.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Inserts one link row that pairs the project with a database id. project.ID is
        /// concatenated through its implicit ToString, which gives the same digits as the explicit
        /// call used for the other id.
        /// </summary>
        public void SaveProjectDataBase(EntProject project, EntProjectDataBase dataBase)
        {
            sqlStatement = @"INSERT INTO T21_PROJECT_DATA_BASES
            (T01_ID_PROJECT, T09_ID_DATA_BASE)
            VALUES
            (" + project.ID + ", " + dataBase.ID.ToString() + ")";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// This is the same single-pair insert as SaveProjectDataBase, into T02_PROJECT_DEVELOPERS.
        /// Only developer.ID is used; the name and occupation are not written.
        /// </summary>
        public void SaveProjectDeveloper(EntProject project, EntProjectDeveloper developer)
        {
            sqlStatement = @"INSERT INTO T02_PROJECT_DEVELOPERS
            (T01_ID_PROJECT, T10_ID_DEVELOPER)
            VALUES
            (" + project.ID + ", " + developer.ID.ToString() + ")";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// This is a single-pair insert into T20_PROJECT_LANGUAGES; only language.ID is used.
        /// </summary>
        public void SaveProjectLanguage(EntProject project, EntProjectLanguage language)
        {
            sqlStatement = @"INSERT INTO T20_PROJECT_LANGUAGES
            (T01_ID_PROJECT, T08_ID_LANGUAGE)
            VALUES
            (" + project.ID + ", " + language.ID.ToString() + ")";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// This is a single-pair insert into T19_PROJECT_PLATAFORMS; only plataform.ID is used.
        /// </summary>
        public void SaveProjectPlataform(EntProject project, EntProjectPlataforms plataform)
        {
            sqlStatement = @"INSERT INTO T19_PROJECT_PLATAFORMS
            (T01_ID_PROJECT, T07_ID_PLATAFORM)
            VALUES
            (" + project.ID + ", " + plataform.ID.ToString() + ")";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// This is a single-pair insert into T03_PROJECT_TRANSATIONS; only translation.ID is used.
        /// </summary>
        public void SaveProjectTranslation(EntProject project, EntProjectTranslation translation)
        {
            sqlStatement = @"INSERT INTO T03_PROJECT_TRANSATIONS
            (T01_ID_PROJECT, T04_ID_TRANSLATION)
            VALUES
            (" + project.ID + ", " + translation.ID.ToString() + ")";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// This statement deletes only the T01_PROJECTS row. Link rows, downloads and screenshots
        /// live in other tables and are removed by their own delete methods.
        /// </summary>
        public void DeleteProject(int projectId)
        {
            sqlStatement = @"
            DELETE FROM T01_PROJECTS
            WHERE T01_ID_PROJECT = " + projectId.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Removes every database link of the project, and an id with no links deletes nothing.
        /// Calling this and then SaveProjectDataBase for each wanted item replaces the whole set.
        /// </summary>
        public void DeleteAllProjectDataBase(int projectId)
        {
            sqlStatement = @"DELETE FROM T21_PROJECT_DATA_BASES
            WHERE T01_ID_PROJECT = " + projectId.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Removes every developer link of the project. Calling this and then SaveProjectDeveloper
        /// for each item replaces the set.
        /// </summary>
        public void DeleteAllProjectDeveloper(int projectId)
        {
            sqlStatement = @"DELETE FROM T02_PROJECT_DEVELOPERS
            WHERE T01_ID_PROJECT = " + projectId.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Removes every language link of the project. Calling this and then SaveProjectLanguage
        /// for each item replaces the set.
        /// </summary>
        public void DeleteAllProjectLanguage(int projectId)
        {
            sqlStatement = @"DELETE FROM T20_PROJECT_LANGUAGES
            WHERE T01_ID_PROJECT = " + projectId.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Removes every platform link of the project. Calling this and then SaveProjectPlataform
        /// for each item replaces the set.
        /// </summary>
        public void DeleteAllProjectPlataform(int projectId)
        {
            sqlStatement = @"DELETE FROM T19_PROJECT_PLATAFORMS
            WHERE T01_ID_PROJECT = " + projectId.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Removes every translation link of the project. Calling this and then
        /// SaveProjectTranslation for each item replaces the set.
        /// </summary>
        public void DeleteAllProjectTranslation(int projectId)
        {
            sqlStatement = @"DELETE FROM T03_PROJECT_TRANSATIONS
            WHERE T01_ID_PROJECT = " + projectId.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Inserts a download row for idProject. download.ID is not part of the insert, and null
        /// text fields are stored as empty strings through EscapeText.
        /// </summary>
        public void SaveProjectDownload(int idProject, EntProjectDownload download)
        {
            sqlStatement = @"INSERT INTO T11_PROJECT_DOWNLOADS
            (
            T01_ID_PROJECT,
            T11_URL,
            T11_FILE_NAME,
            T11_LOCAL_LINK,
            T11_DESCRIPTION,
            T11_SIZE,
            T11_STATUS
            )
            VALUES
            (
            " + idProject.ToString() + @",
            '" + EscapeText(download.Url) + @"',
            '" + EscapeText(download.FileName) + @"',
            " + Convert.ToInt32(download.LocalLink).ToString() + @",
            '" + EscapeText(download.Description) + @"',
            '" + EscapeText(download.Size) + @"',
            " + (int)download.Status + @"
            )";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// The WHERE clause matches both the download id and the project id, so a download id that
        /// belongs to another project changes nothing.
        /// </summary>
        public void UpdateProjectDownload(int idProject, EntProjectDownload download)
        {
            sqlStatement = @"UPDATE T11_PROJECT_DOWNLOADS
            SET
            T11_URL = '" + EscapeText(download.Url) + @"',
            T11_FILE_NAME = '" + EscapeText(download.FileName) + @"',
            T11_LOCAL_LINK = " + Convert.ToInt32(download.LocalLink).ToString() + @",
            T11_DESCRIPTION = '" + EscapeText(download.Description) + @"',
            T11_SIZE = '" + EscapeText(download.Size) + @"',
            T11_STATUS = " + (int)download.Status + @"
            WHERE T11_ID_DOWNLOAD = " + download.ID.ToString() + @"
            AND T01_ID_PROJECT = " + idProject.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Returns the download only when it belongs to idProject, and null otherwise. The row is
        /// mapped by FillDownloadData, the same as in the list version.
        /// </summary>
        public EntProjectDownload GetProjectDownload(int idProject, int idDownload)
        {
            EntProjectDownload download = null;
            try
            {
                //SQL Statement
                sqlStatement = @"
                SELECT
                T11_ID_DOWNLOAD,
                T01_ID_PROJECT,
                T11_URL,
                T11_FILE_NAME,
                T11_LOCAL_LINK,
                T11_DESCRIPTION,
                T11_SIZE,
                T11_STATUS
                FROM T11_PROJECT_DOWNLOADS
                WHERE T11_ID_DOWNLOAD = " + idDownload.ToString() + @"
                AND T01_ID_PROJECT = " + idProject.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    download = FillDownloadData(reader);
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return download;
        }

        /// <summary>
        /// The project id in the WHERE clause means a download id belonging to another project
        /// deletes nothing.
        /// </summary>
        public void DeleteProjectDownload(int idProject, int idDownload)
        {
            sqlStatement = @"DELETE FROM T11_PROJECT_DOWNLOADS
            WHERE T11_ID_DOWNLOAD = " + idDownload.ToString() + @"
            AND T01_ID_PROJECT = " + idProject.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Inserts a screenshot row for idProject. screen.Codigo is not part of the insert, and
        /// null URLs or a null description are stored as empty strings.
        /// </summary>
        public void SaveScreenshot(int idProject, EntProjectScreenshot screen)
        {
            sqlStatement = @"INSERT INTO T12_PROJECT_SCREEN_SHOTS
            (T01_ID_PROJECT,
            T12_URL_SCREEN_SHOT,
            T12_URL_SMALL_IMAGE,
            T12_DESCRIPTION,
            T12_STATUS)
            VALUES
            (" + idProject.ToString() + @",
            '" + EscapeText(screen.UrlImage) + @"',
            '" + EscapeText(screen.UrlSmallImage) + @"',
            '" + EscapeText(screen.Description) + @"',
            " + (int)screen.Status + @")";
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// The update matches on Codigo and idProject together, so a Codigo from another project
        /// updates no row.
        /// </summary>
        public void UpdateScreenshot(int idProject, EntProjectScreenshot screen)
        {
            sqlStatement = @"UPDATE T12_PROJECT_SCREEN_SHOTS
            SET
            T12_URL_SCREEN_SHOT = '" + EscapeText(screen.UrlImage) + @"',
            T12_URL_SMALL_IMAGE = '" + EscapeText(screen.UrlSmallImage) + @"',
            T12_DESCRIPTION = '" + EscapeText(screen.Description) + @"',
            T12_STATUS = " + (int)screen.Status + @"
            WHERE T12_ID_SCREEN_SHOT = " + screen.Codigo.ToString() + @"
            AND T01_ID_PROJECT = " + idProject.ToString();
            ExecuteNonQuery(sqlStatement);
        }

        /// <summary>
        /// Returns null when no screenshot with that id belongs to idProject. Otherwise it maps the
        /// row the same way GetProjectScreenshots does.
        /// </summary>
        public EntProjectScreenshot GetProjectScreenshot(int idProject, int idScreen)
        {
            EntProjectScreenshot screen = null;
            try
            {
                //SQL Statement
                sqlStatement = @"
                SELECT
                T12_ID_SCREEN_SHOT,
                T01_ID_PROJECT,
                T12_URL_SCREEN_SHOT,
                T12_URL_SMALL_IMAGE,
                T12_DESCRIPTION,
                T12_STATUS
                FROM T12_PROJECT_SCREEN_SHOTS
                WHERE T12_ID_SCREEN_SHOT = " + idScreen.ToString() + @"
                AND T01_ID_PROJECT = " + idProject.ToString();

                reader = ExecuteReader(sqlStatement);

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    screen = new EntProjectScreenshot();
                    screen.Codigo = MinValueInt(reader["T12_ID_SCREEN_SHOT"]);
                    screen.Description = MinValueString(reader["T12_DESCRIPTION"]);
                    screen.Status = (EntStatus.FieldStatus)MinValueInt(reader["T12_STATUS"]);
                    screen.UrlImage = MinValueString(reader["T12_URL_SCREEN_SHOT"]);
                    screen.UrlSmallImage = MinValueString(reader["T12_URL_SMALL_IMAGE"]);
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return screen;
        }

        /// <summary>
        /// This uses the same two-key WHERE clause as UpdateScreenshot, so only a screenshot of
        /// idProject can be removed.
        /// </summary>
        public void DeleteProjectScreenshot(int idProject, int idScreen)
        {
            sqlStatement = @"
            DELETE FROM T12_PROJECT_SCREEN_SHOTS
            WHERE T12_ID_SCREEN_SHOT = " + idScreen.ToString() + @"
            AND T01_ID_PROJECT = " + idProject.ToString();
            ExecuteNonQuery(sqlStatement);
        }
    }
}
