/*
 * Integration tests for a running SOAP update service and for the BradeNo data layer over a
 * MariaDB database. InService runs a delegate in a separate AppDomain whose configuration file is
 * the service's Web.config, so ConfigurationManager lookups inside it (SqlConnection, SystemID)
 * resolve as they would in the service. CheckNewVersion posts a hand-built SOAP envelope over HTTP
 * and returns the response body, fault bodies included. The version test stores a known version
 * through InService before calling the service, and puts the previous value back in finally. The
 * other two tests create rows, read them back, delete them and fold every outcome into one string
 * compared with an expected value.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security;
using BradeNo.Entity;
using BradeNo.Process;
using BradeNo.Process.Encrypt;
using MySql.Data.MySqlClient;
using Xunit;

namespace EasyTaskControl.Tests.UpdateService
{
    /// <summary>
    /// Needs start-services.sh: MariaDB with the BradeNo schema, the update service on 127.0.0.1:8380.
    /// </summary>
    public class UpdateServiceTests
    {
        /// <summary>
        /// The tests start no server: every CheckNewVersion call posts here, so the service must
        /// already be listening.
        /// </summary>
        const string Url = "http://127.0.0.1:8380/EasyTaskControlUpdateService/CheckUpdateService.asmx";

        /// <summary>Runs f in an AppDomain configured by the service's Web.config (SqlConnection, SystemID).</summary>
        static string InService(Func<string, string> f, string arg)
        {
            // The test output directory becomes ApplicationBase so the new domain loads the same
            // assemblies, and the Web.config path is resolved three levels up from it.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("BradeNo", null, new AppDomainSetup
            {
                ApplicationBase = bin,
                ConfigurationFile = Path.Combine(bin, "../../../EasyTaskControl.UpdateService/src/Web.config")
            });
            // The finally block unloads the domain even when f throws, so no configured domain
            // outlives a call.
            try
            {
                // f and arg cross into the new domain through its data slots, so the callback
                // below captures nothing and reads them back from its own domain.
                domain.SetData("f", f);
                domain.SetData("arg", arg);
                // The result is stored under "r" inside the new domain and read from outside
                // before the domain is unloaded.
                domain.DoCallBack(() => AppDomain.CurrentDomain.SetData("r",
                    ((Func<string, string>)AppDomain.CurrentDomain.GetData("f"))((string)AppDomain.CurrentDomain.GetData("arg"))));
                return (string)domain.GetData("r");
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>
        /// The default user must match exactly: the same letters with different case are rejected,
        /// as the fault test shows.
        /// </summary>
        static string CheckNewVersion(string version, string user = "easytaskcontrolsystem")
        {
            // Credentials travel in an UpdateServiceValidation SOAP header and the version in the
            // body; only the password goes through SecurityElement.Escape.
            string envelope = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Header>" +
                "<UpdateServiceValidation xmlns=\"http://tempuri.org/\"><User>" + user + "</User><Pass>" + SecurityElement.Escape("<service-password>") +
                "</Pass></UpdateServiceValidation></soap:Header><soap:Body><CheckNewVersion xmlns=\"http://tempuri.org/\"><currentVersion>" +
                version + "</currentVersion></CheckNewVersion></soap:Body></soap:Envelope>";
            using (WebClient client = new WebClient())
            {
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                // SOAPAction names the operation the service dispatches to, matching the body
                // element.
                client.Headers["SOAPAction"] = "\"http://tempuri.org/CheckNewVersion\"";
                // A SOAP fault comes back as an HTTP error that WebClient throws as WebException,
                // so the error response body is read and returned for the tests to search.
                try { return client.UploadString(Url, envelope); }
                catch (WebException e) { return new StreamReader(e.Response.GetResponseStream()).ReadToEnd(); }
            }
        }

        /// <summary>
        /// Runs inside the service domain so that SystemID comes from Web.config; it returns the
        /// replaced version so the caller can restore it.
        /// </summary>
        static string SetStoredVersion(string version)
        {
            ProcProject process = new ProcProject();
            EntProject project = process.GetProjectInformation(Convert.ToInt32(ConfigurationManager.AppSettings["SystemID"]));
            string old = project.Version;
            project.Version = version;
            process.SaveProject(project);
            return old;
        }

        [Fact]
        public void CheckNewVersion_is_true_from_the_stored_version_up()
        {
            // Stores 2.1 as the current version before any service call, keeping the old value for
            // the finally block.
            string old = InService(SetStoredVersion, "2.1");
            try
            {
                Assert.Contains("<CheckNewVersionResult>true<", CheckNewVersion("2.1"));
                Assert.Contains("<CheckNewVersionResult>true<", CheckNewVersion("2.1.0.1"));
                Assert.Contains("<CheckNewVersionResult>false<", CheckNewVersion("2.0.9"));
                // Parts are compared as numbers: 10.0 is newer than 2.1.
                Assert.Contains("<CheckNewVersionResult>true<", CheckNewVersion("10.0"));
            }
            finally { InService(SetStoredVersion, old); }
        }

        [Fact]
        public void CheckNewVersion_faults_for_wrong_credentials_or_empty_version()
        {
            // The first call fails on an unknown user. The second sends the default user in
            // different case and is also rejected. The third sends only a space, which counts as
            // empty.
            Assert.Contains("Validation error", CheckNewVersion("9.9", "someone"));
            Assert.Contains("Validation error", CheckNewVersion("9.9", "EasyTaskControlSystem"));
            Assert.Contains("could not be null or empty", CheckNewVersion(" "));
        }

        [Fact]
        public void Project_with_lists_download_and_screenshot_is_saved_and_read_back()
        {
            // Expected string: Desativo is the download status after DisableProjectDownload, True
            // is LocalLink, and the trailing word is deleted only when all three lookups return
            // null after the deletes.
            Assert.Equal("Agenda 1.2 Versão Beta Ana/Tester MariaDB Desativo True main/a_s.png deleted", InService(_ =>
            {
                ProcLists lists = new ProcLists();
                lists.SaveDeveloper(new EntProjectDeveloper(0, "Ana", "Tester"));
                lists.SaveDataBase(new EntProjectDataBase(0, "MariaDB"));
                // FindLast takes the last match when several rows share the name, and that row's
                // ID is then used for the project and for cleanup.
                EntProjectDeveloper developer = lists.GetDeveloperList().FindLast(d => d.Name == "Ana");
                EntProjectDataBase dataBase = lists.GetDataBaseList().FindLast(d => d.Description == "MariaDB");

                ProcProject process = new ProcProject();
                EntProject project = new EntProject { Name = "Agenda", Version = "1.2", CreationDate = DateTime.Now, Stage = EntProjectStages.Beta,
                    TypeProject = EntProjectTypes.Desktop, Developers = new List<EntProjectDeveloper> { developer }, DataBases = new List<EntProjectDataBase> { dataBase } };
                // SaveProject must fill project.ID on the same instance, since every later call
                // uses it.
                process.SaveProject(project);
                process.SaveProjectDownload(project.ID, new EntProjectDownload { Url = "http://127.0.0.1/a.zip", FileName = "a.zip", LocalLink = true });
                // Index 0 is the download just saved, because the project is new.
                int idDownload = process.GetProjectDownloadList(project.ID)[0].ID;
                process.DisableProjectDownload(project.ID, idDownload);
                process.SaveScreenshot(project.ID, new EntProjectScreenshot { Description = "main", UrlImage = "a.png", UrlSmallImage = "a_s.png" });

                EntProject read = process.GetProjectInformation(project.ID);
                EntProjectDownload download = process.GetProjectDownload(project.ID, idDownload);
                EntProjectScreenshot screen = process.GetProjectScreenshots(project.ID)[0];
                string result = read.Name + " " + read.Version + " " + read.Stage.Description + " " + read.Developers[0].Name + "/" + read.Developers[0].Ocupation +
                    " " + read.DataBases[0].Description + " " + download.Status + " " + download.LocalLink + " " + screen.Description + "/" + screen.UrlSmallImage;
                // Deletes run children first, then the project, then the list entries it referred
                // to.
                process.DeleteProjectDownload(project.ID, idDownload);
                process.DeleteProjectScreenshot(project.ID, screen.Codigo);
                process.DeleteProject(project.ID);
                lists.DeleteDeveloper(developer.ID);
                lists.DeleteDataBase(dataBase.ID);
                // After deletion each lookup is expected to return null rather than an empty list.
                return result + (process.GetProjectInformation(project.ID) == null && process.GetProjectDownloadList(project.ID) == null &&
                    process.GetProjectScreenshots(project.ID) == null ? " deleted" : " kept");
            }, null));
        }

        [Fact]
        public void Template_user_features_history_and_licences_are_read_back()
        {
            // Expected string, section by section: template name, author and language; the user
            // name for the right password and null for a wrong one; then feature name, feature
            // status, history version and licence name.
            Assert.Equal("Web C# Ana C# | Ana null | Login Desativo 2.0 GPL", InService(_ =>
            {
                ProcLists lists = new ProcLists();
                lists.SaveLanguage(new EntProjectLanguage(0, "C#"));
                EntProjectLanguage language = lists.GetLanguageList().FindLast(l => l.Description == "C#");
                ProcProjectTemplate templates = new ProcProjectTemplate();
                EntProjectTemplate template = new EntProjectTemplate { TemplateName = "Web C#", Author = "Ana", CreationDate = DateTime.Now,
                    Stage = EntProjectStages.Planning, TypeProject = EntProjectTypes.Web, Languages = new List<EntProjectLanguage> { language },
                    DataBases = new List<EntProjectDataBase>(), Plataforms = new List<EntProjectPlataforms>(), Translations = new List<EntProjectTranslation>() };
                templates.SaveProjectTemplate(template);
                // SaveProjectTemplate must set TemplateId on the instance for this read and the
                // delete.
                EntProjectTemplate read = templates.GetTemplate(template.TemplateId);
                templates.DeleteProjectTemplate(template.TemplateId);
                lists.DeleteLanguage(language.ID);

                // Users, features, history and licences are only read by BradeNo: a project id no project has (-1) gets one of each here.
                string login = "ana" + Guid.NewGuid().ToString("N");
                // The connection string is resolved from Web.config because this code runs in the
                // InService domain.
                using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["SqlConnection"].ToString()))
                {
                    connection.Open();
                    // The leading deletes clear earlier rows for project -1 so that index 0 below
                    // reads these inserts. LAST_INSERT_ID links the licence row to the T15 row
                    // inserted just before it. The user row carries a fresh GUID-based login, so
                    // repeated runs don't collide.
                    MySqlCommand command = new MySqlCommand(@"DELETE FROM T13_PROJECT_FUNCTIONALITIES WHERE T01_ID_PROJECT = -1;
                        DELETE FROM T14_PROJECT_HISTORY_CHANGES WHERE T01_ID_PROJECT = -1; DELETE FROM T16_PROJECT_LICENSE WHERE T01_ID_PROJECT = -1;
                        INSERT INTO T00_USER (T00_NAME, T00_LOGIN, T00_PASSWORD) VALUES ('Ana', @login, @password);
                        INSERT INTO T13_PROJECT_FUNCTIONALITIES (T01_ID_PROJECT, T13_NAME, T13_DESCRIPTION, T13_STATUS) VALUES (-1, 'Login', 'Sign in', 1);
                        INSERT INTO T14_PROJECT_HISTORY_CHANGES (T01_ID_PROJECT, T14_DESCRIPTION, T14_DATE, T14_CURRENT_VERSION) VALUES (-1, 'Sign in', NOW(), '2.0');
                        INSERT INTO T15_LICENSES (T15_NAME) VALUES ('GPL');
                        INSERT INTO T16_PROJECT_LICENSE (T01_ID_PROJECT, T15_ID_LICENSE) VALUES (-1, LAST_INSERT_ID());", connection);
                    command.Parameters.AddWithValue("@login", login);
                    // AuthenticateUser with the plain "segredo" must find this row, so the stored
                    // password goes through Crypt with RC2.
                    command.Parameters.AddWithValue("@password", new Crypt(CryptProvider.RC2).Encrypt("segredo"));
                    command.ExecuteNonQuery();
                }
                ProcUser users = new ProcUser();
                ProcProject process = new ProcProject();
                // Project -1 has exactly one feature after the script above, so index 0 is the
                // Login row, inserted with status 1.
                EntProjectFeatures feature = process.GetProjectFeatures(-1)[0];
                return read.TemplateName + " " + read.Author + " " + read.Languages[0].Description + " | " + users.AuthenticateUser(login, "segredo").UserName + " " +
                    (users.AuthenticateUser(login, "errada") == null ? "null" : "user") + " | " + feature.Name + " " + feature.Status + " " +
                    process.GetProjectHistoryChanges(-1)[0].CurrentVersion + " " + process.GetProjectLicenses(-1)[0].Name;
            }, null));
        }
    }
}
