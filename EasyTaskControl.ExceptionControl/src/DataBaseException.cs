/*
 * Records a data-layer failure: the EntLocationClass of the data code and the name of the stored
 * procedure involved, which GetDescription turns into an HTML fragment for ExceptionHandler's
 * report. The full constructor fills both, plus the base exception and the criticality. The
 * message-only constructors leave them null and the criticality at the enum's first member,
 * Critical.
 */
using System.Runtime.Serialization;
using EasyTaskControl.ExceptionControl.Entity;
using System;

namespace EasyTaskControl.ExceptionControl
{
    /// <summary>
    /// Define a Classe que conterá as informações de exceção DataBase
    /// </summary>
    [Serializable]
    public class DataBaseException : SystemException
    {
        #region PRIVATE MEMBERS
        private EntLocationClass dataClass;
        private string procedureName;
        #endregion

        #region PUBLIC MEMBERS
        /// <summary>
        /// Classe DataBase
        /// </summary>
        public EntLocationClass DataClass
        {
            get
            {
                return this.dataClass;
            }
            set
            {
                this.dataClass = value;
            }
        }

        /// <summary>
        /// Nome da Procedure que disparou a exceção
        /// </summary>
        public string ProcedureName
        {
            get
            {
                return this.procedureName;
            }
            set
            {
                this.procedureName = value;
            }
        }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Define um novo construtor da classe DataBaseException
        /// </summary>
        public DataBaseException(Exception baseException, string message, 
                                                                EntLocationClass dataClass, 
                                                                string procedure,
                                                                Criticality criticality = Criticality.Critical)
            : base(baseException,message,criticality)
        {
            // Criticality defaults to Critical when omitted. Neither value is checked, so either
            // may be null.
            this.dataClass = dataClass;
            this.procedureName = procedure;
        }

        public DataBaseException(string message) : base(message) { }

        public DataBaseException(string message, Exception innerException) : base (message, innerException) { }

        public DataBaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion

        #region METHODS

        /// <summary>
        /// Obtém as informações da DataBaseException
        /// </summary>
        public override string GetDescription()
        {
            // The procedure name is printed only when dataClass is set; with a null dataClass the
            // whole fragment is empty even if a procedure name exists. A null procedureName
            // concatenates as empty text, giving "Stored Procedure:&nbsp;<br/>" followed by the
            // location lines.
            return (this.dataClass != null? "<b>&nbsp;-&nbsp;DataBase Exception</b><br/>"
                                          + "<b>Stored Procedure:&nbsp;</b>" + this.procedureName + "<br/>"
                                          + this.dataClass.ToString(): String.Empty);
        }

    
        #endregion
    }
}
