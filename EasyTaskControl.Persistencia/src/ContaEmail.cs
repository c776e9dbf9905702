/*
 * Reads and writes e-mail account records through stored procedures, using the connection helpers
 * and the shared reader field inherited from AcessoDadosBase. The read methods open the reader and
 * turn each current row into an Entidade.ContaEmail through AlimentaDadosConta. They close the
 * reader in a finally block. The write methods only build a parameter array and run a non-query.
 * Every public data method reports failures to ExceptionHandler as a critical DataBaseException
 * naming its procedure, then rethrows so the caller still sees the error.
 */
using System;
using System.Collections.Generic;
using EasyTaskControl.Persistencia.AcessoDadosBase;
using System.Data.OleDb;
using EasyTaskControl.Entidade;
using EasyTaskControl.Comum;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;

namespace EasyTaskControl.Persistencia
{
    public class ContaEmail: AcessoDadosBase.AcessoDadosBase
    {

        /// <summary>
        /// Returns null, not an empty list, when the procedure gives no reader or no rows, because
        /// the list is only created inside the HasRows branch, so callers must check for null.
        /// </summary>
        public List<Entidade.ContaEmail> ListaContas()
        {
            List<Entidade.ContaEmail> lsContas = null;
            try
            {
                // Assigns the inherited reader field, which AlimentaDadosConta reads from, so both
                // methods work on the same reader instance.
                reader = ExecuteReader("sp_ContasEmail_se");
                if (reader != null && reader.HasRows)
                {
                    lsContas = new List<Entidade.ContaEmail>();

                    while (reader.Read())
                    {
                        lsContas.Add(AlimentaDadosConta());
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new DataBaseException(ex, "Ocorreu um erro ao consultar as contas de e-mail", new EntLocationClass("Persistencia.ContasEmail", "ListaContas", "Consulta das Contas de E-Mail"), "sp_ContasEmail_se", ExceptionControl.SystemException.Criticality.Critical));
                // After logging, the exception is rethrown, so the finally block still closes the
                // reader and the caller receives the failure.
                throw ex;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return lsContas;
        }


        /// <summary>
        /// Looks up one account by address and maps only the first row, so any further rows are
        /// ignored; null comes back when nothing matches.
        /// </summary>
        public Entidade.ContaEmail ObtemConta(string email)
        {
            Entidade.ContaEmail conta = null;
            try
            {
                OleDbParameter[] parameters = new OleDbParameter[1];
                parameters[0] = new OleDbParameter("param_email", email);
                reader = ExecuteReader("sp_ObtemContaEmail_se", parameters);
                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    conta = AlimentaDadosConta();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new DataBaseException(ex, "Ocorreu um erro ao obter uma conta de e-mail", new EntLocationClass("Persistencia.ContasEmail", "ObtemConta(String email)", "Obtem os dados de uma Conta de E-Mail"), "sp_ObtemContaEmail_se", ExceptionControl.SystemException.Criticality.Critical));
                throw ex;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return conta;
        }


        /// <summary>
        /// Maps the row the shared reader is currently on, so it is only valid after Read() has
        /// returned true and before the reader is closed. The column names must match what both
        /// select procedures return, and the value conversions are left to the inherited MinValue
        /// helpers.
        /// </summary>
        public Entidade.ContaEmail AlimentaDadosConta()
        {
            Entidade.ContaEmail conta = new Entidade.ContaEmail();
            conta.ConexaoSegura = MinValueBoolean(reader["tc_conexao_segura"]);
            conta.Email = MinValueString(reader["tc_email"]);
            conta.Nome = MinValueString(reader["tc_nome"]);
            conta.Senha = MinValueString(reader["tc_senha"]);
            conta.Smtp = MinValueString(reader["tc_smtp"]);
            return conta;
        }



        public void SalvaConta(Entidade.ContaEmail conta)
        {

            try
            {
                // OleDb binds parameters by position, so this order must match the order of the
                // procedure's parameters; the names only describe them.
                OleDbParameter[] parameters = new OleDbParameter[5];
                // Convert.ToInt32 turns the flag into 1 for true and 0 for false, so ConexaoSegura
                // = true is sent as 1.
                parameters[0] = new OleDbParameter("param_conexao_segura", Convert.ToInt32(conta.ConexaoSegura));
                parameters[1] = new OleDbParameter("param_email", conta.Email);
                parameters[2] = new OleDbParameter("param_nome", conta.Nome);
                parameters[3] = new OleDbParameter("param_senha", conta.Senha);
                parameters[4] = new OleDbParameter("param_smtp", conta.Smtp);

                ExecuteNonQuery("sp_InsereContaEmail_in", parameters);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new DataBaseException(ex, "Ocorreu um erro ao salvar uma conta de e-mail", new EntLocationClass("Persistencia.ContasEmail", "SalvaConta(Entidade.ContaEmail conta)", "Salva os dados de uma Conta de E-Mail"), "sp_InsereContaEmail_in", ExceptionControl.SystemException.Criticality.Critical));
                throw ex;
            }
        }


        /// <summary>
        /// Sends the same five values in the same order as SalvaConta, only to the update
        /// procedure; which value selects the row to change is decided by that procedure.
        /// </summary>
        public void AtualizaConta(Entidade.ContaEmail conta)
        {

            try
            {
                OleDbParameter[] parameters = new OleDbParameter[5];
                parameters[0] = new OleDbParameter("param_conexao_segura", Convert.ToInt32(conta.ConexaoSegura));
                parameters[1] = new OleDbParameter("param_email", conta.Email);
                parameters[2] = new OleDbParameter("param_nome", conta.Nome);
                parameters[3] = new OleDbParameter("param_senha", conta.Senha);
                parameters[4] = new OleDbParameter("param_smtp", conta.Smtp);

                ExecuteNonQuery("sp_AtualizaContaEmail_in", parameters);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new DataBaseException(ex, "Ocorreu um erro ao atualizar uma conta de e-mail", new EntLocationClass("Persistencia.ContasEmail", "AtualizaConta(Entidade.ContaEmail conta)", "Atualiza os dados de uma Conta de E-Mail"), "sp_AtualizaContaEmail_in", ExceptionControl.SystemException.Criticality.Critical));
                throw ex;
            }
        }


        /// <summary>
        /// Deletes by e-mail address, the same key ObtemConta looks up.
        /// </summary>
        public void ExcluiConta(string email)
        {
            try
            {
                OleDbParameter[] parameters = new OleDbParameter[1];
                parameters[0] = new OleDbParameter("param_email", email);


                ExecuteNonQuery("sp_ExcluiContaEmail_in", parameters);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new DataBaseException(ex, "Ocorreu um erro ao excluir uma conta de e-mail", new EntLocationClass("Persistencia.ContasEmail", "ExcluiConta(String email)", "Exclui os dados de uma Conta de E-Mail"), "sp_ExcluiContaEmail_in", ExceptionControl.SystemException.Criticality.Critical));
                throw ex;
            }
        }
    }
}
