/*
 * Models the e-mail send status as code and description pairs, with three shared static instances.
 * ListaTodos builds a new list of those same instances on each call, and ObtemStatus scans that
 * list to map a numeric code back to its instance.
 */
using System;
using System.Windows.Forms;  
using System.Collections.Generic;


namespace EasyTaskControl.Entidade
{
    public class EmailStatus
    {
        public static EmailStatus Todos = new EmailStatus(0, "Todos");
        public static EmailStatus Enviado = new EmailStatus(1, "Enviado");
        public static EmailStatus NaoEnviado = new EmailStatus(2, "Não Enviado");
        /// <summary>
        /// int.MinValue is the code of any object built by the parameterless constructor, and it
        /// matches none of the predefined codes 0, 1 and 2.
        /// </summary>
        private int codigo = int.MinValue;
        private string descricao = string.Empty;
        public int Codigo
        {
            get
            {
                return codigo;
            }
            set
            {
                codigo = value;
            }
        }
        public string Descricao
        {
            get
            {
                return descricao;
            }
            set
            {
                descricao = value;
            }
        }
        public EmailStatus()
        {
        }
        public EmailStatus(int codigo, string descricao)
        {
            this.codigo = codigo;
            this.descricao = descricao;
        }
        public static List<EmailStatus> ListaTodos()
        {
            List<EmailStatus> retorno = new List<EmailStatus>() { EmailStatus.Todos, 
                                                                  EmailStatus.Enviado, 
                                                                  EmailStatus.NaoEnviado };
            return retorno;
        }
        /// <summary>
        /// Does a linear search and stops at the first match. For example, 2 returns NaoEnviado,
        /// while an unknown code such as 5 leaves the result null.
        /// </summary>
        public static EmailStatus ObtemStatus(Int32 codigo)
        {
            EmailStatus retorno = null;
            List<EmailStatus> lista = ListaTodos();
            foreach (EmailStatus status in lista)
            {
                if (status.codigo == codigo)
                {
                    retorno = status;
                    break;
                }
            }
            return retorno;
        }
    }
}
