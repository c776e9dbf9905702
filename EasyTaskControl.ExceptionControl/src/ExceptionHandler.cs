/*
 * Turns an exception from this library's SystemException hierarchy into an HTML report, appends a
 * plain-text copy to a daily log file and, when the deserialized system configuration allows it,
 * emails the HTML copy through the SendEmail web service client. HandleException builds the text
 * in a fixed order: header, timestamp, criticality, assembly version, the subclass's
 * GetDescription fragment, message, stack trace, inner exceptions and a separator. The log is
 * written before the email is tried, and a failed send is appended to the same log.
 */
using System;
using System.IO;
using System.Configuration;
using EasyTaskControl.ExceptionControl.EmailSender;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.Comum;

namespace EasyTaskControl.ExceptionControl
{
    public class ExceptionHandler
    {
        #region CONSTANT MEMBERS

        /// <summary>
        /// Line-break marker used throughout the HTML report; WriteExceptionLog replaces each
        /// occurrence with CRLF.
        /// </summary>
        const string htmlNewLine = "<br/>";
        #endregion

        #region METHODS

  
        /// <summary>
        /// SystemException here resolves to EasyTaskControl.ExceptionControl.SystemException, not
        /// System.SystemException. Any other exception type falls through with no log and no email.
        /// </summary>
        public static void HandleException(Exception exBase)
        {

          
            //Verifica se é uma exceção do sistema
            if (exBase is SystemException)
            {
                //conversão para exceção do sistema
                SystemException applicationExBase = (SystemException)exBase;

                //monta a descrição da exceção
                string descriptionException = applicationExBase.GetDescription();

                string descriptions = "<b>EasyTaskControl Exception.</b><br/>";

                descriptions += "<b>Date:</b>&nbsp;" + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss") + htmlNewLine;
                // Criticality prints as the enum member's name, for example Critical.
                descriptions += "<b>Criticaly:</b>&nbsp;" + applicationExBase.CriticalityError.ToString() + htmlNewLine;
                descriptions +=  "<b>System Version:</b>&nbsp;" + typeof(ExceptionHandler).Assembly.GetName().Version.ToString() + htmlNewLine;
                descriptions += descriptionException + htmlNewLine;
                descriptions += "<b>Error Message:</b>&nbsp;" + applicationExBase.Message +htmlNewLine;
                // Uses BaseException when set, which only the constructors taking baseException do,
                // and the exception itself otherwise. Its ToString() includes the type, message and stack trace.
                Exception reportedException = applicationExBase.BaseException ?? applicationExBase;
                descriptions += "<b>StackTrace:</b>&nbsp;" + reportedException.ToString() +htmlNewLine;
                descriptions += "<b>Inner Exceptions:</b>&nbsp;" + Comum.Util.ObtemInnerException(reportedException,true) +htmlNewLine;
                // Padding an empty string to 50 with '_' yields a row of 50 underscores that
                // separates entries in the shared log file.
                descriptions += String.Empty.PadRight(50, '_') + "<br/><br/>";

                //Escrita de Log
                WriteExceptionLog(descriptions);

                //Verifica se deverá haver o envio de email
                Entidade.Configuracoes.System sys = (Entidade.Configuracoes.System)Util.DeSerializa(typeof(Entidade.Configuracoes.System));

                // Email is skipped when the configuration object comes back null or when its
                // SendErrorReport is false.
                if (sys != null && sys.SendErrorReport)
                    SendExceptionDescription(descriptions);
            }
        }

        private static void WriteExceptionLog(string description)
        {
            // Strips only the markup used by this class and by the entity ToString methods. For
            // example, "<b>Role:</b>&nbsp;" becomes "Role: " and "<br/><br/>" becomes two CRLFs.
            description = description.Replace(htmlNewLine, "\r\n");
            description = description.Replace("<b>", "");
            description = description.Replace("</b>", "");
            description = description.Replace("&nbsp;", " ");

            string executionDirectory = Path.GetDirectoryName(typeof(ExceptionHandler).Assembly.Location);
            string logDirectory = Path.Combine(executionDirectory, "Log");

            // One file per day, named "Log" plus yyyyMMdd plus ".log", in a Log folder beside the
            // assembly.
            string fileName = Path.Combine(logDirectory, "Log" + DateTime.Now.ToString("yyyyMMdd") + ".log");

            if (!Directory.Exists(logDirectory))
                Directory.CreateDirectory(logDirectory);

            FileStream logFileStream = null;
            // The first write of the day creates the file; later writes open it in Append mode, so
            // entries accumulate.
            if (!File.Exists(fileName))
                logFileStream = File.Create(fileName);
            else
                logFileStream = File.Open(fileName, FileMode.Append, FileAccess.Write, FileShare.Write);

            byte[] descriptionBuffer = System.Text.Encoding.UTF8.GetBytes(description);
            logFileStream.Write(descriptionBuffer, 0, descriptionBuffer.Length);
            logFileStream.Close();
        }

        private static void SendExceptionDescription(string descriptions)
        {
            // Any failure is caught and logged rather than propagated out of HandleException. This
            // includes a missing DestinationEmailError or EmailSubject setting, because ToString
            // on a null setting throws.
            try
            {
                SendEmail sendEmail = new SendEmail();
                EntEmail email = new EntEmail();
                email.Body = descriptions;
                email.Destination = ConfigurationManager.AppSettings["DestinationEmailError"].ToString();
                email.HtmlMessage = true;
                email.Priority = EMailPriority.High;
                email.Subject = ConfigurationManager.AppSettings["EmailSubject"].ToString();
                sendEmail.Send(email, "errorreporter", "PASSWORD_PLACEHOLDER");
            }
            catch (Exception ex)
            {
                // The send error is written with its own separator, wrapped in the same way as a
                // report, but the original report is not repeated.
                WriteExceptionLog("<br/><br/>" + ex.ToString() + String.Empty.PadRight(50, '_') + "<br/><br/>");
            }

        }

       

        #endregion
    }
}
