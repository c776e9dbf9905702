using System.Collections.Generic;
using TaskControl.Persistencia;

namespace TaskControl.Processo
{
    /// <summary>
    /// Gerencia as configurações de conta de E-Mail
    /// </summary>
    public class ContaEmail
    {
        /// <summary>
        /// Lista todas as contas de E-Mail cadastradas
        /// </summary>
        public List<TaskControl.Entidade.ContaEmail> ListaContas()
        {
            // A new data-layer object is created per call; nothing is held between calls.
            var contaEmailPers = new TaskControl.Persistencia.ContaEmail();
            return contaEmailPers.ListaContas();
        }

        /// <summary>
        /// Obtém configurações da conta de E-Mail informada
        /// </summary>
        public TaskControl.Entidade.ContaEmail ObtemConta(string email)
        {
            var contaEmailPers = new TaskControl.Persistencia.ContaEmail();
            return contaEmailPers.ObtemConta(email);
        }

        /// <summary>
        /// Salva ou atualiza as configurações de conta de E-Mail
        /// </summary>
        public void SalvaConta(TaskControl.Entidade.ContaEmail conta)
        {
            var contaEmailPers = new TaskControl.Persistencia.ContaEmail();

            // The e-mail address is the account key: a missing record is inserted, an existing one
            // overwritten, so saving twice never duplicates it. A null conta fails here before any
            // store call.
            if (contaEmailPers.ObtemConta(conta.Email) == null)
                contaEmailPers.SalvaConta(conta);
            else
                contaEmailPers.AtualizaConta(conta);
        }

        /// <summary>
        /// Exclui as configurações do E-Mail informado
        /// </summary>
        public void ExcluiConta(string email)
        {
            var contaEmailPers = new TaskControl.Persistencia.ContaEmail();
            // No existence check is made first, so deleting an unknown address is left to the data
            // layer.
            contaEmailPers.ExcluiConta(email);
        }
    }
}
