/*
 * Records a service-layer failure with the EntLocationClass of the calling code and the service
 * name, and renders them as an HTML fragment for ExceptionHandler's report. The full constructor
 * sets both, plus the base exception and the criticality. The message-only constructors leave both
 * null.
 */
using System;
using System.Runtime.Serialization;
using EasyTaskControl.ExceptionControl.Entity;

namespace EasyTaskControl.ExceptionControl
{
    public class ServiceException : SystemException
    {
        #region PRIVATE MEMBERS
        
        private EntLocationClass location;
        private string serviceName;
        #endregion
       
        #region CONSTRUCTORS
        /// <summary>
        /// Criticality comes before location and service name here, unlike the other subclasses'
        /// constructors, and it has no default.
        /// </summary>
        public ServiceException(Exception baseException,string message,
                                Criticality criticality,
                                EntLocationClass  location, 
                                string serviceName ) 
            : base(baseException,message,criticality)
        {
            this.location = location;
            this.serviceName = serviceName;
             
        }

        public ServiceException(string message) : base(message) { }

        public ServiceException(string message, Exception innerException) : base (message, innerException) { }

        public ServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        
        }
        #endregion

        #region PUBLIC MEMBERS

        public EntLocationClass Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        public string ServiceName
        {
            get
            {
                return this.serviceName;
            }
            set
            {
                this.serviceName = value;
            }
        }
        #endregion

        #region METHODS
               
       

        public override string GetDescription()
        {
            // The conditional covers only the location part, so the service-name line is always
            // appended. With no location, the fragment is just "<br/>Service Name:&nbsp;" followed
            // by the name, or by nothing when the name is null.
            return (this.location != null?"<b>&nbsp;-&nbsp;Service Exception</b><br/>" + 
                                          this.location.ToString():String.Empty) +
                                          "<br/>Service Name:&nbsp;" + this.serviceName;
        }
        #endregion
    }
}
