/*
 * Abstract base of the library's exceptions. It adds a criticality level and a separately held
 * base exception to Exception, and each subclass must supply an HTML description through
 * GetDescription. ExceptionHandler reads all three when building its report.
 */
using System;
using System.Runtime.Serialization;
using EasyTaskControl.ExceptionControl.Entity;

namespace EasyTaskControl.ExceptionControl
{
    /// <summary>
    /// Classe base do controle de excessões do sistema
    /// </summary>
    [Serializable]
    public abstract class SystemException : Exception
    {
        #region  PROTECTED MEMBERS
              
        protected Criticality criticalityError;
        protected Exception baseException;
        #endregion

        #region PUBLIC MEMBERS

        public Criticality CriticalityError
        {
            get
            {
                return this.criticalityError;
            }

            set
            {
                this.criticalityError = value;
            }

        }

        public Exception BaseException
        {
            get
            {
                return this.baseException;
            }

            set
            {
                this.baseException = value;
            }

        }


       public string ErrorMessage
        {
            get
            {
                return this.Message.ToString();
            }

        }

        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Only the message goes to Exception's constructor, so InnerException stays null; the
        /// wrapped exception is reachable through BaseException instead.
        /// </summary>
        public SystemException(Exception baseException, string message, Criticality criticality) : base(message)
        {
            this.criticalityError = criticality;
            this.baseException = baseException;
        }

       
        /// <summary>
        /// criticalityError keeps its default, Critical, the enum's first member, and baseException
        /// stays null.
        /// </summary>
        public SystemException(string message) : base(message) { }

        public SystemException(string message, Exception innerException) : base (message, innerException) { }

        public SystemException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            
        }
        #endregion

        #region METHODS

        public override System.Collections.IDictionary Data
        {
            get
            {
                return base.Data;
            }
        }

        public override void  GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
 	        base.GetObjectData(info, context);
             
            // Adds the criticality under the key "CriticalError" as its name text, for example
            // "Moderate".
            info.AddValue("CriticalError",this.criticalityError .ToString());
           

        }
        /// <summary>
        /// Subclasses return an HTML fragment, which ExceptionHandler inserts between the version
        /// line and the error message.
        /// </summary>
        public abstract string GetDescription();
        #endregion

        #region ENUM
        /// <summary>
        /// Critical has the value 0, so it is what any field of this type holds until it is set.
        /// </summary>
        public enum Criticality
        {
            Critical,
            Moderate,
            Low
        }

        #endregion

    }
}
