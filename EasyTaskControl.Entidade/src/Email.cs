/*
 * Holds one e-mail message as plain get/set properties with no logic of its own: recipients, copy,
 * subject, body, priority, sending account, attachments, date, status and a numeric code. Strings
 * start empty, Data starts at DateTime.MinValue and Codigo at int.MinValue. Conta and Anexos start
 * null, so a caller must assign a list to Anexos before adding to it.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace EasyTaskControl.Entidade
{
    public class Email
    {
        private string destino = string.Empty;
        private string copia = string.Empty;
        private string assunto = string.Empty;
        private string mensagem = string.Empty;
        /// <summary>
        /// MailPriority.Normal is the enum's zero value, so a new Email has Normal priority until
        /// this is set.
        /// </summary>
        private MailPriority prioridade;
        private ContaEmail conta;
        private List<AnexoEmail> anexos;
        /// <summary>
        /// A date that was never assigned reads as DateTime.MinValue, not null, because DateTime is
        /// a value type.
        /// </summary>
        private DateTime data = DateTime.MinValue;
        /// <summary>
        /// Holds the zero value of EmailStatus until set.
        /// </summary>
        private EmailStatus status;
        /// <summary>
        /// A new Email reads int.MinValue here until a code is assigned.
        /// </summary>
        private int codigo = int.MinValue;

        public Email() { }

        public string Destino
        {
            get { return this.destino; }
            set { this.destino = value; }
        }

        public string Copia
        {
            get { return this.copia; }
            set { this.copia = value; }
        }

        public string Assunto
        {
            get { return this.assunto; }
            set { this.assunto = value; }
        }

        public string Mensagem
        {
            get { return this.mensagem; }
            set { this.mensagem = value; }
        }

        public MailPriority Prioridade
        {
            get { return this.prioridade; }
            set { this.prioridade = value; }
        }

        public ContaEmail Conta
        {
            get { return this.conta; }
            set { this.conta = value; }
        }

        public List<AnexoEmail> Anexos
        {
            get { return this.anexos; }
            set { this.anexos = value; }
        }

        public DateTime Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        public EmailStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        public int Codigo
        {
            get
            {
                return this.codigo;
            }
            set { this.codigo = value; }
        }
    }
}
