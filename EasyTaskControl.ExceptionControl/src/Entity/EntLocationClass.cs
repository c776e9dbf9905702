/*
 * Holds the class, method and role text that describe where an error was raised. It formats them
 * as an HTML fragment that the Business, DataBase and Service exceptions append to their
 * descriptions.
 */
namespace EasyTaskControl.ExceptionControl.Entity
{
    public class EntLocationClass
    {
        #region  PRIVATE PROPERTIES

        private string className;
        private string methodName;
        private string role;

        #endregion

        #region  PUBLIC PROPERTIES

        public string ClassName
        {
            get
            {
                return this.className;
            }
            set
            {
                this.className = value;
            }
        }

        public string MethodName
        {
            get
            {
                return this.methodName;
            }
            set
            {
                this.methodName = value;
            }
        }
        public string Role
        {
            get
            {
                return this.role;
            }
            set
            {
                this.role = value;
            }
        }

        #endregion

        #region  CONSTRUCTORS

        public EntLocationClass()
        { }

        /// <summary>
        /// Values are stored as given; null is accepted and later prints as empty text.
        /// </summary>
        public EntLocationClass(string className, string methodName, string role)
        {
            this.className = className;
            this.methodName = methodName;
            this.role = role;
        }

        #endregion

        #region  METHODS

        /// <summary>
        /// Builds three lines, each indented by three non-breaking spaces with a bold label, joined
        /// by &lt;br/&gt; and with no break after the last. ExceptionHandler's log writer later
        /// turns each &amp;nbsp; into a space and each &lt;br/&gt; into a line break.
        /// </summary>
        public override string ToString()
        {
            return   "&nbsp;&nbsp;&nbsp;" + 
                    "<b>Class Name:</b>&nbsp;" + this.ClassName +
                    "<br/>" +
                    "&nbsp;&nbsp;&nbsp;" +
                    "<b>Method Name:</b>&nbsp;" + this.MethodName + 
                    "<br/>" +
                    "&nbsp;&nbsp;&nbsp;"  +
                    "<b>Role:</b>&nbsp;" + this.Role;

        }

        #endregion
    }

}
