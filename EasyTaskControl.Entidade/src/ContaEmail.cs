namespace EasyTaskControl.Entidade
{
    /// <summary>
    /// Conta de e-mail usada para enviar tasks; Email is the key.
    /// </summary>
    public class ContaEmail
    {
        public string Email { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Senha { get; set; } = string.Empty;
        public string Smtp { get; set; } = string.Empty;
        /// <summary>
        /// SSL with credentials.
        /// </summary>
        public bool ConexaoSegura { get; set; }

        public ContaEmail() { }

        public ContaEmail(string nome)
        {
            this.Nome = nome;
        }
    }
}
