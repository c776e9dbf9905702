using System;
using System.Runtime.Serialization;
using EasyTaskControl.ExceptionControl.Entity;

namespace EasyTaskControl.ExceptionControl
{
    /// <summary>
    /// Classe referente a controle de exceções na camada de apresentação
    /// </summary>
    [Serializable]
    public class ApplicationException : SystemException
    {

        #region PROTECTED MEMBERS
        protected EntWindow window;
        #endregion

        #region PUBLIC MEMBERS

        public EntWindow Window
        {
            get
            {
                return this.window;
            }
            set
            {
                this.window = value;
            }
        }
        
        #endregion

        #region CONSTRUCTORS

        
        /// <summary>
        /// Only this constructor sets window, criticality and BaseException; the message-only
        /// constructors leave them null or default. Without a criticality it is Critical.
        /// </summary>
        public ApplicationException(Exception baseException,
                                    string message,
                                    EntWindow window,
                                    SystemException.Criticality criticality = Criticality.Critical)
            : base(baseException, message, criticality)
        {
            this.window = window;
            

        }

        public ApplicationException(string message) : base(message) { }

        public ApplicationException(string message, Exception innerException) : base (message, innerException) { }

        public ApplicationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {}
        #endregion
        #region METHODS
        public override string GetDescription()
        {

            // A null window drops the whole section, header included, so the report then shows no
            // layer for this error.
            return (this.window != null ? "<b>&nbsp;-&nbsp;Application Exception</b><br/>" + this.window.ToString() : String.Empty);
        }
        #endregion

    }
}
