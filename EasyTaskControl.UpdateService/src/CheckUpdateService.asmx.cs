using System;
using System.Web;
using System.Web.Services;
using BradeNo.Process;
using System.Data.SqlClient;
using System.Configuration;
using BradeNo.Entity;
using System.Text.RegularExpressions;


namespace EasyTaskControl.UpdateService
{
    /// <summary>
    /// Compares the caller's version with the version stored for a project.
    /// </summary>
    class UpdateProcess
    {
        /// <summary>
        /// Returns true when the caller's version is at least the stored one.
        /// </summary>
        internal bool CheckProjectNewVersion(int systemId, string currentVersion)
        {
            bool IsUpdated = false;
            ProcProject processUpdate = new ProcProject();
            EntProject project = processUpdate.GetProjectInformation(systemId);
            processUpdate = null;

            // If no project is stored for the system id, the result stays false.
            if (project != null)
            {
                string dbProjectVersion = project.Version;
                project = null;

                // Both versions are split on dots and compared part by part as integers; a missing
                // or empty part counts as zero. For example, "1.10.0" is newer than "1.2".
                string[] dbParts = dbProjectVersion.Split('.');
                string[] currentParts = currentVersion.Split('.');
                int compare = 0;

                // Convert.ToInt32 throws FormatException if a part holds anything other than digits,
                // and OverflowException once a part exceeds the Int32 range.
                for (int i = 0; compare == 0 && i < Math.Max(dbParts.Length, currentParts.Length); i++)
                {
                    int dbVersion = i < dbParts.Length && dbParts[i].Length > 0 ? Convert.ToInt32(dbParts[i]) : 0;
                    int versionToDownload = i < currentParts.Length && currentParts[i].Length > 0 ? Convert.ToInt32(currentParts[i]) : 0;
                    compare = versionToDownload.CompareTo(dbVersion);
                }

                // An equal version counts as up to date, so the caller is told to update only when
                // the stored version is higher.
                IsUpdated = compare >= 0;

            }
           
            return IsUpdated;
        }
    }

    /// <summary>
    /// Usado para encapsular a verificação de atualizações e disponibilizar o serviço para atualização do WebService.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class CheckUpdateService : System.Web.Services.WebService
    {

        /// <summary>
        /// Armazena objeto contendo credenciais de autorização para validação de uso no Webservice.
        /// </summary>
        public UpdateServiceValidation UpdateServiceValidationCredentials = new UpdateServiceValidation();

        /// <summary>
        /// Usado para encapsular as credenciais de autenticação.
        /// </summary>
        public class UpdateServiceValidation : System.Web.Services.Protocols.SoapHeader
        {
            private string user;

            /// <summary>
            /// Armazena o usuário para validação do Webservice.
            /// </summary>
            public string User
            {
                get { return user; }
                set { user = value; }
            }

            private string pass;

            /// <summary>
            /// Armazena a senha para validação do Webservice.
            /// </summary>
            public string Pass
            {
                get { return pass; }
                set { pass = value; }
            }
        }

        /// <summary>
        /// Verifica a aplicação que chamou o WebService na base de dados local e verifica se existe nova atualização.
        /// </summary>
        /// <param name="currentVersion">Versão atual do aplicativo que está chamando WebService.</param>
        /// <returns>Retorna se a aplicação já está na versão da base de dados ou superior</returns>
        [WebMethod]
        [System.Web.Services.Protocols.SoapHeader("UpdateServiceValidationCredentials")]
        public bool CheckNewVersion(string currentVersion)
        {
            // The header must carry the user and password of the Web.config settings exactly, case
            // included.
            if (UpdateServiceValidationCredentials.User != ConfigurationManager.AppSettings["UpdateServiceUser"] || UpdateServiceValidationCredentials.Pass != ConfigurationManager.AppSettings["UpdateServicePassword"])
                throw new Exception("Validation error. System not authenticated to use this WebService");

            if (string.IsNullOrEmpty(currentVersion.Trim()))
                throw new InvalidOperationException("The current version could not be null or empty");

            Regex reg = new Regex("([0-9]|[0-9.0-9])+");
            if (!reg.IsMatch(currentVersion))
                throw new InvalidOperationException("The provided version is in a wrong format. The value should be like this:  e.g:1.0.1 or only numbers. e.g:1");

            // Convert.ToInt32 returns 0 when the SystemID setting is absent, so the lookup then
            // uses id 0.
            int systemId = Convert.ToInt32(ConfigurationManager.AppSettings["SystemID"]);
            UpdateProcess processUpdate = new UpdateProcess();

            return processUpdate.CheckProjectNewVersion(systemId, currentVersion);
        }
    }
}
