using System.Collections.Generic;
using Entity = EasyTaskControl.Entidade;

namespace EasyTaskControl.Processo
{
    /// <summary>
    /// Classe responsável pelo processamento da entidade ContaEmail
    /// </summary>
    public class ContaEmail
    {
        /// <summary>
        /// Obtém uma lista de contas de e-mails gravadas na base de dados.
        /// </summary>
        /// <returns>A lista de contas de e-mails gravadas na base de dados.</returns>
        public List<Entity.ContaEmail> ListaContas()
        {
            Persistencia.ContaEmail bdConta = new Persistencia.ContaEmail();
            return bdConta.ListaContas();
        }

        /// <summary>
        /// Obtém uma conta de e-mail gravada na base de dados em específico.
        /// </summary>
        /// <param name="email">O e-mail obtido.</param>
        /// <returns>A conta de e-mail obtida.</returns>
        public Entity.ContaEmail ObtemConta(string email)
        {
            Persistencia.ContaEmail bdConta = new Persistencia.ContaEmail();
            return bdConta.ObtemConta(email);
        }

        /// <summary>
        /// Salva a conta de e-mail passada como parâmetro na base de dados.
        /// </summary>
        /// <param name="conta">A conta de e-mail a ser salva.</param>
        public void SalvaConta(Entity.ContaEmail conta)
        {
            Persistencia.ContaEmail bdConta = new Persistencia.ContaEmail();
            // The e-mail address acts as the key: an address not found is inserted and an existing
            // one is overwritten, so a second save with the same address never creates a
            // duplicate.
            if (bdConta.ObtemConta(conta.Email) == null)
                bdConta.SalvaConta(conta);
            else
                bdConta.AtualizaConta(conta);
        }

        /// <summary>
        /// Exclui uma conta de e-mail da base de dados.
        /// </summary>
        /// <param name="email">O e-mail da conta a ser excluída</param>
        public void ExcluiConta(string email)
        {
            Persistencia.ContaEmail bdConta = new Persistencia.ContaEmail();
            bdConta.ExcluiConta(email);
        }
    }
}
