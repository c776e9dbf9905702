/*
 * Carries where a business-layer failure happened, as an EntLocationClass, and renders it as an
 * HTML fragment for ExceptionHandler's report. Only the four-argument constructor sets the
 * location, the base exception and the criticality. The message-only constructors leave the
 * location null, so GetDescription then returns an empty string.
 */
using System;
using System.Runtime.Serialization;
using EasyTaskControl.ExceptionControl.Entity;

namespace EasyTaskControl.ExceptionControl
{
    [Serializable]
    public class BusinessException : SystemException
    {
        #region PRIVATE MEMBERS
        private EntLocationClass business;
        #endregion

        #region PUBLIC MEMBERS
        public EntLocationClass Business
        {
            get
            {
                return this.business;
            }
            set
            {
                this.business = value;
            }
        }
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Unlike DataBaseException and ApplicationException, criticality has no default here and
        /// must be passed.
        /// </summary>
        public BusinessException(Exception baseException,string message,
                                EntLocationClass business,
                                Criticality criticality)
            : base(baseException,message, criticality)
        {
            this.business = business;
        }

        public BusinessException(string message) : base(message) { }

        public BusinessException(string message, Exception innerException) : base (message, innerException) { }

        public BusinessException(SerializationInfo info, StreamingContext context) : base(info, context)
        {}
        #endregion
        #region METHODS
        public override string GetDescription()
        {
            // Empty when no location is set, so the report shows only the header fields, the
            // message and the stack trace.
            return (this.business !=null ? "<b>&nbsp;-&nbsp;Business Exception</b><br/>" + this.business.ToString() : String.Empty);
        }
        #endregion
    }

}
