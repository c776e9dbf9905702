/*
 * Records where an error happened and turns a system exception into a report. ExceptionWindow
 * carries the window, method and functionality of the failure. HandleException reads that
 * location, the exception's date, criticality, stack trace and inner exceptions into an HTML text.
 * It then hands the exception's description first to the log step and then to the send step.
 */
using System;
using System.IO;
using EasyTaskControl.Comum;
using System.Diagnostics;

namespace EasyTaskControl.Exception 
{
    /// <summary>
    /// With the parameterless constructor, all three fields stay null until set through the
    /// properties, which store any value without checks.
    /// </summary>
    public class ExceptionWindow
    {
        // Atributos
        private string windowName;
        private string methodName;
        private string functionalityDescription;

        // Construtores
        public ExceptionWindow()
        {

        }

        /// <summary>
        /// The functionality argument is what FunctionalityDescription later returns.
        /// </summary>
        public ExceptionWindow(string windowName, string methodName, string functionality)
        {
            this.windowName = windowName;
            this.methodName = methodName;
            this.functionalityDescription = functionality;
        }

        // Getters e Setters
        public string WindowName
        {
            get { return this.windowName; }
            set { this.windowName = value; }
        }

        public string MethodName
        {
            get { return this.methodName; }
            set { this.methodName = value; }
        }

        public string FunctionalityDescription
        {
            get { return this.functionalityDescription; }
            set { this.functionalityDescription = value; }
        }
    }

    public class ExceptionHandler
    {
        /// <summary>
        /// Ends each labelled line of the HTML report built in HandleException.
        /// </summary>
        const string htmlNewLine = "<br/>";

        /// <summary>
        ///     Método que será chamado por todos os métodos que forem tratar Exceção.
        /// </summary>
        /// <param name="ex">Exceção personalizada do sistema; o método GetDescription() nos retorna uma string com o tratamento
        ///                  da Exception.
        /// </param>
        public static void HandleException(SystemException ex)
        {
            // ex must not be null; this same description string is what both later steps receive.
            string sExceptionDescription = ex.GetDescription();
            // Labels are bold and padded with non-breaking spaces, and the date is written
            // day-first with a 24-hour clock; ex.Window must be set, or reading its members throws
            // a NullReferenceException.
            string sFullBody = "<b>EasyTaskControl Exception.</b><br/>" +
            "<b>Date:</b>&nbsp;" + ex.DateOccurrence.ToString("dd/MM/yyyy - HH:mm:ss") + htmlNewLine +
            "<b>Criticaly:</b>&nbsp;" + ex.CriticalityError + htmlNewLine +
            "<b>Window:</b>&nbsp;" + ex.Window.WindowName + htmlNewLine +
            "&nbsp;&nbsp;<b>Method:</b>&nbsp;" + ex.Window.MethodName + htmlNewLine +
            "&nbsp;&nbsp;<b>Functionality:</b>&nbsp;" + ex.Window.FunctionalityDescription + htmlNewLine +
            "<b>StackTrace:</b>&nbsp;" + ex.ToString() + htmlNewLine +
            "<b>Inner Exceptions:</b>&nbsp;" + Util.ObtemInnerException(ex.InnerException, true) +
            htmlNewLine;

            // Logging runs before sending, so the log step is reached first for every handled
            // exception.
            WriteExceptionLog(sExceptionDescription);

            SendExceptionDescription(sExceptionDescription);
        }

        private static void WriteExceptionLog(string description)
        {
            // Pega assembly e obtém seu diretório.
            var assemblyPath = Path.GetDirectoryName(typeof(ExceptionHandler).Assembly.FullName);
        }

        private static void SendExceptionDescription(string descriptions)
        {
            
        }
    }
}
