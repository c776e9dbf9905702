using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace BradeNo.Persistance.BasePersistance
{
    /// <summary>
    /// Base for persistence classes; each call opens its own connection, and the command, reader,
    /// adapter and data set fields are overwritten on every call, so one instance must not run two
    /// calls at once.
    /// </summary>
    public class BasePersistance
    {
        protected string comando = string.Empty;
        private MySqlConnection connection;
        protected MySqlCommand command;
        protected MySqlDataReader reader;
        protected string sqlStatement;
        private MySqlDataAdapter adapter;
        private DataSet dataSet;


        private string getStringConnection()
        {
            // Reads the "SqlConnection" entry from the application config; if that entry is absent
            // the indexer returns null and ToString throws before any connection is attempted.
            var conexao = ConfigurationManager.ConnectionStrings["SqlConnection"].ToString();
            return conexao;
        }

        private void OpenConnection()
        {
            try
            {
                // A new connection is created on every call and replaces the field, so any earlier
                // connection is no longer reachable through this instance.
                connection = new MySqlConnection(getStringConnection());
                connection.Open();
            }
            catch (Exception e)
            {
                connection = null;
                // Rethrowing with "throw e" resets the stack trace to this line; the field is
                // nulled first so a later Close does not act on a half-opened connection.
                throw e;
            }
        }

        private void CloseConnection()
        {
            try
            {
                // Throws if the connection is null, which happens when an earlier open failed and
                // set the field to null.
                connection.Close();
            }
            catch (Exception e)
            {
                connection = null;
                throw e;
            }
        }

        /// <summary>
        /// Método para salvar no banco de dados
        /// </summary>
        /// <param name="procedure">Script SQL</param>
        protected void ExecuteNonQuery(string procedure)
        {
            // The connection is closed in the finally block, whether or not the execute succeeds.
            OpenConnection();

            try
            {
                // CommandType is left at its default of Text, so the string runs as raw SQL, unlike
                // the overloads that take parameters.
                command = new MySqlCommand(procedure, connection);
                command.ExecuteNonQuery();
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Método sobrecarregado, para salvar no banco de dados
        /// </summary>
        /// <param name="procedure">Script SQL</param>
        /// <param name="parametros">Parâmetros</param>
        protected void ExecuteNonQuery(string procedure, SqlParameter[] parametros)
        {
            OpenConnection();

            command = new MySqlCommand(procedure, connection);
            // Runs a stored procedure by name; the parameters are SqlParameter from
            // System.Data.SqlClient, not MySqlParameter, so each one is copied into a
            // MySqlParameter when it is added.
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
            {
                foreach (var item in parametros)
                    command.Parameters.Add(new MySqlParameter(item.ParameterName, item.Value) { Direction = item.Direction });
            }

            command.ExecuteNonQuery();

            CloseConnection();
        }

        /// <summary>
        /// Método para salvar no banco de dados, com script SQL parametrizado
        /// </summary>
        /// <param name="comando">Script SQL</param>
        /// <param name="parametros">Parâmetros</param>
        protected void ExecuteNonQueryText(string comando, MySqlParameter[] parametros)
        {
            OpenConnection();

            command = new MySqlCommand(comando, connection);
            // Text command whose @-placeholders are bound from the MySqlParameter array; a null
            // array runs the SQL with no parameters.
            command.CommandType = CommandType.Text;

            if (parametros != null)
            {
                foreach (var item in parametros)
                    command.Parameters.Add(item);
            }

            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                CloseConnection();
            }
        }

        protected void ExecuteNonQuery(MySqlTransaction transaction, string procedure)
        {
            // The command runs on the connection the transaction was started on, which the
            // caller opens and closes.
            command = new MySqlCommand(procedure, transaction.Connection);
            command.CommandType = CommandType.StoredProcedure;

            command.Transaction = transaction;

            command.ExecuteNonQuery();
        }


        protected void ExecuteNonQuery(MySqlTransaction transaction, string procedure, SqlParameter[] parametros)
        {
            command = new MySqlCommand(procedure, transaction.Connection);
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
            {
                foreach (var item in parametros)
                    command.Parameters.Add(new MySqlParameter(item.ParameterName, item.Value) { Direction = item.Direction });
            }

            command.Transaction = transaction;

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Método para obtenção de resultados unitários
        /// </summary>
        /// <param name="procedure">Script SQL</param>
        protected int ExecuteScalar(string procedure)
        {
            OpenConnection();

            command = new MySqlCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;

            var retorno = command.ExecuteScalar();

            CloseConnection();

            // Convert.ToInt32 returns 0 for a null result (no row); a DBNull result throws
            // InvalidCastException, and a value outside the int range throws OverflowException.
            return Convert.ToInt32(retorno);
        }

        /// <summary>
        /// Método sobrecarregado, para obtenção de resultados unitários
        /// </summary>
        /// <param name="transaction">Transação</param>
        /// <param name="procedure">Script SQL</param>
        protected int ExecuteScalar(MySqlTransaction transaction, string procedure)
        {
            command = new MySqlCommand(procedure, transaction.Connection);
            command.CommandType = CommandType.StoredProcedure;
            command.Transaction = transaction;

            var retorno = command.ExecuteScalar();

            return Convert.ToInt32(retorno);
        }

        protected int ExecuteScalar(string procedure, SqlParameter[] parametros)
        {
            OpenConnection();

            command = new MySqlCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
            {
                foreach (var item in parametros)
                    command.Parameters.Add(new MySqlParameter(item.ParameterName, item.Value) { Direction = item.Direction });
            }

            var retorno = command.ExecuteScalar();

            CloseConnection();

            return Convert.ToInt32(retorno);
        }

        protected int ExecuteScalar(MySqlTransaction transaction, string procedure, SqlParameter[] parametros)
        {
            command = new MySqlCommand(procedure, transaction.Connection);
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
            {
                foreach (var item in parametros)
                    command.Parameters.Add(new MySqlParameter(item.ParameterName, item.Value) { Direction = item.Direction });
            }

            command.Transaction = transaction;

            var retorno = command.ExecuteScalar();

            return Convert.ToInt32(retorno);
        }


        /// <summary>
        /// Método para obtenção de resultados tabulados, via objetos DataReader
        /// </summary>
        /// <param name="comando">Scripts SQL</param>
        protected MySqlDataReader ExecuteReader(string comando)
        {
            OpenConnection();

            command = new MySqlCommand(comando, connection);
            command.CommandType = CommandType.Text;
            

            // CloseConnection is called here only if ExecuteReader throws; otherwise
            // CommandBehavior.CloseConnection closes the connection when the caller closes the
            // returned reader, so callers must close it.
            try
            {
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                CloseConnection();
                throw;
            }
        }

        /// <summary>
        /// Método sobrecarregado, para obtenção de resultados tabulados, via objetos DataReader
        /// </summary>
        /// <param name="comando">Scripts SQL</param>
        /// <param name="parametros">Parâmetros</param>
        protected MySqlDataReader ExecuteReader(string comando, SqlParameter[] parametros)
        {
            OpenConnection();

            command = new MySqlCommand(comando, connection);
            // Unlike the overload that takes only a string, this one runs the string as a stored
            // procedure name, not as SQL text.
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
            {
                foreach (var item in parametros)
                    command.Parameters.Add(new MySqlParameter(item.ParameterName, item.Value) { Direction = item.Direction });
            }

            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }


        /// <summary>
        /// Método para obtenção de resultados tabulados, via objetos DataSet
        /// </summary>
        /// <param name="procedure">Scripts SQL</param>
        protected DataSet ExecuteDataSet(string procedure)
        {
            OpenConnection();

            command = new MySqlCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;

            adapter = new MySqlDataAdapter(command);
            dataSet = new DataSet();
            // Fill reads all rows into memory before the connection is closed, so the DataSet
            // stays usable after CloseConnection.
            try
            {
                adapter.Fill(dataSet);
            }
            finally
            {
                CloseConnection();
            }

            return dataSet;
        }

        /// <summary>
        /// Método sobrecarregado, para obtenção de resultados tabulados, via objetos DataSet
        /// </summary>
        /// <param name="procedure">Scripts SQL</param>
        /// <param name="parametros">Parâmetros</param>
        protected DataSet ExecuteDataSet(string procedure, SqlParameter[] parametros)
        {
            OpenConnection();

            command = new MySqlCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
            {
                foreach (var item in parametros)
                    command.Parameters.Add(new MySqlParameter(item.ParameterName, item.Value) { Direction = item.Direction });
            }

            adapter = new MySqlDataAdapter(command);
            dataSet = new DataSet();
            adapter.Fill(dataSet);

            CloseConnection();

            return dataSet;
        }

        /// <summary>
        ///  Retornar um valor de tipo DateTime Min caso a propriedade seja Null
        /// </summary>
        /// <param name="objeto">Valor a ser convertido</param>
        /// <returns>DateTime</returns>
        protected DateTime MinValueDateTime(object objeto)
        {
            // Treats both null and an empty string as missing, giving DateTime.MinValue;
            // DBNull.ToString() is also "", so a NULL column maps to MinValue too.
            if (objeto == null || objeto.ToString() == "")
                return DateTime.MinValue;
            else
                return Convert.ToDateTime(objeto);
        }

        protected DateTime MaxValueDateTime(object objeto)
        {
            // Null and DBNull map to MaxValue; "" reaches Convert.ToDateTime, which throws on an
            // empty string.
            if (objeto == null || objeto is DBNull)
                return DateTime.MaxValue;
            else
                return Convert.ToDateTime(objeto);
        }

        /// <summary>
        /// Retornar um valor de tipo int Min caso a propriedade seja Null
        /// </summary>
        /// <param name="objeto">Valor a ser convertido</param>
        /// <returns>int</returns>
        protected int MinValueInt(object objeto)
        {
            // int.MinValue (-2147483648) marks a missing value; callers must test for it rather
            // than for 0.
            if (objeto == null || objeto.ToString() == "")
                return int.MinValue;
            else
                return Convert.ToInt32(objeto);
        }


        /// <summary>
        ///  Retornar um valor de tipo decimal Min caso a propriedade seja Null
        /// </summary>
        /// <param name="objeto">Valor a ser convertido</param>
        /// <returns>decimal</returns>
        protected decimal MinValueDecimal(object objeto)
        {
            // A DBNull value is treated like null and gives decimal.MinValue.
            if (objeto == null || objeto is DBNull)
                return decimal.MinValue;
            else
                return Convert.ToDecimal(objeto);
        }

        /// <summary>
        /// Retornar um valor de tipo long Min caso a propriedade seja Null
        /// </summary>
        /// <param name="objeto">a ser convertido</param>
        /// <returns>long</returns>
        protected long MinValueLong(object objeto)
        {
            if (objeto == null || objeto is DBNull)
                return long.MinValue;
            else
                return Convert.ToInt64(objeto);
        }

        protected string MinValueString(object objeto)
        {
            // Convert.ToString turns DBNull into "", so a NULL column gives an empty string as
            // well.
            if (objeto == null)
                return string.Empty;
            else
                return Convert.ToString(objeto);
        }

        protected double MinValueDouble(object objeto)
        {
            if (objeto == null || objeto is DBNull)
                return double.MinValue;
            else
                return Convert.ToDouble(objeto);
        }

        protected bool MinValueBoolean(object objeto)
        {
            // Null and an empty string both give false; any other text must be "True" or "False"
            // or Convert.ToBoolean throws FormatException.
            if (objeto == null || objeto.ToString() == "")
                return false;
            else
                return Convert.ToBoolean(objeto);
        }
    }
}
