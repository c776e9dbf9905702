/*
 * Describes the presentation-layer window where an error occurred: its name, the method that was
 * running and a description of the functionality. ApplicationException embeds the ToString output
 * in the HTML report that ExceptionHandler logs and may email.
 */
namespace EasyTaskControl.ExceptionControl.Entity
{
    public class EntWindow
    {
        #region PRIVATE MEMBERS
        private string windowName;
        private string methodName;
        private string functionalityDescription;
        #endregion

        #region CONSTRUCTOS
        public EntWindow() {}

        /// <summary>
        /// The third argument fills FunctionalityDescription. None of the values is checked, and
        /// null prints as empty text.
        /// </summary>
        public EntWindow(string windowName, string methodName, string functionality)
        {
            this.windowName = windowName;
            this.methodName = methodName;
            this.functionalityDescription = functionality;

        }


        #endregion

        #region PUBLIC MEMBERS
        public string WindowName
        {
            get
            {
                return windowName;
            }
            set
            {
                windowName = value;
            }
        }

        public string MethodName
        {
            get
            {
                return methodName;
            }
            set
            {
                methodName = value;
            }
        }

        public string FunctionalityDescription
        {
            get
            {
                return functionalityDescription;
            }
            set
            {
                functionalityDescription = value;
            }
        }
        #endregion


        #region METHODS
        /// <summary>
        /// Uses the same layout as EntLocationClass.ToString: three indented, bold-labelled lines
        /// joined by &lt;br/&gt;, with no break after the last. Text that follows starts on the
        /// same line unless the caller adds a break, which ExceptionHandler does with htmlNewLine.
        /// </summary>
        public override string ToString()
        {
            return "&nbsp;&nbsp;&nbsp;" +
                   "<b>Window Name:</b>&nbsp;" + WindowName +
                   "<br/>" +
                   "&nbsp;&nbsp;&nbsp;" +
                   "<b>Window Method:</b>&nbsp;" + MethodName +
                   "<br/>" +
                   "&nbsp;&nbsp;&nbsp;" +
                   "<b>Window Functionality:</b>&nbsp;" + FunctionalityDescription;

        }
        #endregion
    }
}
