/*
 * Carries the criteria for searching e-mails: a date range, text to look for in subject and body,
 * and a status, with no logic of its own. Both dates start at DateTime.MinValue and both text
 * filters start empty, so an untouched filter holds those values.
 */
using System;
using System.Net.Mail;

namespace EasyTaskControl.Entidade
{
    public class FiltroEmail
    {
        private System.DateTime dataDe = DateTime.MinValue;
        private System.DateTime dataAte = DateTime.MinValue;
        private string filtroAssunto = string.Empty;
        private string filtroMensagem = string.Empty;
        /// <summary>
        /// Holds EmailStatus's zero value until set, so an unset filter reads the same as one
        /// explicitly set to that value.
        /// </summary>
        private EmailStatus status;

        public FiltroEmail() { }

        public DateTime DataDe
        {
            get { return this.dataDe; }
            set { this.dataDe = value; }
        }

        public DateTime DataAte
        {
            get { return this.dataAte; }
            set { this.dataAte = value; }
        }

        public string FiltroAssunto
        {
            get { return this.filtroAssunto; }
            set { this.filtroAssunto = value; }
        }

        public string FiltroMensagem
        {
            get { return this.filtroMensagem; }
            set { this.filtroMensagem = value; }
        }

        public EmailStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
    }
}
