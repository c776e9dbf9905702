/*
 * Maps e-mail account rows from the Access database to ContaEmail entities and writes them back
 * through stored procedures, using the base class helpers. The lookups fill the inherited reader
 * field and pass each current row to AlimentaDadosConta. They close the reader, and with it the
 * connection, in a finally block. The save, update and delete methods each open and close their
 * own connection.
 */
using System;
using System.Collections.Generic;
using TaskControl.Persistencia.AcessoDadosBase;
using System.Data.OleDb;
using System.Globalization;

using entContaEmail = TaskControl.Entidade.ContaEmail;

namespace TaskControl.Persistencia
{
    public class ContaEmail : AcessoDadosBase.AcessoDadosBase
    {
        public List<entContaEmail> ListaContas()
        {
            // This stays null when the procedure returns no rows, so callers receive null rather
            // than an empty list.
            List<entContaEmail> lContas = null;

            try
            {
                reader = ExecuteReader("sp_ContasEmail_se");

                if (reader != null && reader.HasRows)
                {
                    lContas = new List<entContaEmail>();

                    while (reader.Read())
                        lContas.Add(AlimentaDadosConta());
                }
            }
            finally
            {
                // Closing the reader also closes the connection that ExecuteReader opened with
                // CommandBehavior.CloseConnection.
                if (reader != null)
                    reader.Close();
            }

            return lContas;
        }

        public entContaEmail ObtemConta(string email)
        {
            entContaEmail conta = null;

            try
            {
                OleDbParameter[] parametro = new OleDbParameter[1];
                parametro[0] = new OleDbParameter("param_email", email);

                reader = ExecuteReader("sp_ObtemContaEmail_se", parametro);

                if (reader != null && reader.HasRows)
                {
                    // Only the first row is mapped, and any further matching rows are ignored.
                    reader.Read();
                    conta = AlimentaDadosConta();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return conta;
        }

        /// <summary>
        /// Reads the current row of the inherited reader, so it must only be called after a
        /// successful Read. Missing text columns become "" and a missing secure-connection flag
        /// becomes false.
        /// </summary>
        public entContaEmail AlimentaDadosConta()
        {
            entContaEmail conta = new entContaEmail();

            conta.ConexaoSegura = MinValueBoolean(reader["tc_conexao_segura"]);
            conta.Email = MinValueString(reader["tc_email"]);
            conta.Nome = MinValueString(reader["tc_nome"]);
            conta.Senha = MinValueString(reader["tc_senha"]);
            conta.Smtp = MinValueString(reader["tc_smtp"]);

            return conta;
        }

        public void SalvaConta(entContaEmail conta)
        {
            OleDbParameter[] parametro = new OleDbParameter[5];

            // Convert.ToInt32 stores the boolean as 1 or 0. OleDb binds parameters by position,
            // not by name, so the array order must match the procedure's parameter order.
            parametro[0] = new OleDbParameter("param_conexao_segura", Convert.ToInt32(conta.ConexaoSegura, CultureInfo.CurrentCulture));
            parametro[1] = new OleDbParameter("param_email", conta.Email);
            parametro[2] = new OleDbParameter("param_nome", conta.Nome);
            parametro[3] = new OleDbParameter("param_senha", conta.Senha);
            parametro[4] = new OleDbParameter("param_smtp", conta.Smtp);

            ExecuteNonQuery("sp_InsereContaEmail_in", parametro);
        }

        public void AtualizaConta(entContaEmail conta)
        {
            OleDbParameter[] parametro = new OleDbParameter[5];

            // The update uses the same five parameters in the same positional order as the insert.
            parametro[0] = new OleDbParameter("param_conexao_segura", Convert.ToInt32(conta.ConexaoSegura, CultureInfo.CurrentCulture));
            parametro[1] = new OleDbParameter("param_email", conta.Email);
            parametro[2] = new OleDbParameter("param_nome", conta.Nome);
            parametro[3] = new OleDbParameter("param_senha", conta.Senha);
            parametro[4] = new OleDbParameter("param_smtp", conta.Smtp);

            ExecuteNonQuery("sp_AtualizaContaEmail_in", parametro);
        }

        public void ExcluiConta(string email)
        {
            OleDbParameter[] parametro = new OleDbParameter[1];

            // The e-mail address is the only value passed to identify the account to delete.
            parametro[0] = new OleDbParameter("param_email", email);

            ExecuteNonQuery("sp_ExcluiContaEmail_in", parametro);
        }
    }
}
