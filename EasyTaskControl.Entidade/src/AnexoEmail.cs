/*
 * Holds one e-mail attachment as a name, a path and an in-memory stream; the two strings start
 * empty, while the stream stays null until a caller assigns it.
 */
using System;

namespace EasyTaskControl.Entidade
{
    public class AnexoEmail
	{
        private string nome = string.Empty;
        private string path = string.Empty;
        private System.IO.MemoryStream buffer;
        public string Nome
		{
			get
			{
				return nome;
			}
			set
			{
			    nome = value;
			}
		}
        public string Path
		{
			get
			{
				return path;
			}
			set
			{
			    path = value;
			}
		}
        public System.IO.MemoryStream Buffer
		{
			get
			{
				return buffer;
			}
			set
			{
			    buffer = value;
			}
		}

		public AnexoEmail()
		{
		}
	}
}
