/*
 * Runs Access database work through OleDb for the persistence classes that inherit from
 * AcessoDadosBase, and can also compact the database file. Each open builds the connection string
 * from a configured prefix plus a database path taken from app settings. The helpers without a
 * transaction open a new connection, run a stored procedure or command, and close it. The
 * transaction overloads reuse the caller's transaction connection and leave opening, committing
 * and closing to the caller. Readers are returned still open and close their connection when the
 * caller closes them, and the MinValue helpers turn null or empty column values into fixed
 * sentinel values during row mapping.
 */
using System;
using System.Data.OleDb;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.Globalization;

namespace TaskControl.Persistencia.AcessoDadosBase
{
    public class AcessoDadosBase
    {
        #region [ DECLARAÇÕES ]

	    /// <summary>
	    /// These fields belong to the instance, and each Execute call replaces connection and
	    /// command, so overlapping calls on the same instance overwrite each other's fields.
	    /// </summary>
	    private OleDbConnection connection;
        private OleDbCommand command;
	    /// <summary>
	    /// Subclasses assign this from ExecuteReader and read it in their row mapping methods.
	    /// </summary>
	    protected OleDbDataReader reader;

        private DataSet dataSet = null;
        protected string comando = string.Empty;
        private OleDbDataAdapter adapter;

        #endregion [ DECLARAÇÕES ]

        #region [ MÉTODOS PRIVADOS ]

        private string getStringConnection()
        {
            string DataBaseFileName = getDataBaseFileName();

            // The configured "ConexaoBancoAccess" value is a prefix with the resolved file path
            // appended directly, so it must end exactly where the data source path belongs.
            return ConfigurationManager.ConnectionStrings["ConexaoBancoAccess"].ToString() + DataBaseFileName;
        }

        private string getDataBaseFileName()
        {
            string DataBaseFileName = string.Empty;
            string DB = ConfigurationManager.AppSettings["NomeArquivoBanco"].ToString();

            // A letter followed by a colon, such as "C:" in "C:\dados\base.mdb", marks the setting
            // as an absolute path.
            Regex r = new Regex("[a-z]{1}:", RegexOptions.IgnoreCase);

            // A relative setting is joined to the executable folder after the build output part is
            // stripped. A startup path of "C:\App\bin\Debug" becomes "C:\App", so "base.mdb"
            // resolves to "C:\App\base.mdb". A startup path of "C:\App\bin\Release" becomes
            // "C:\App\" before the join.
            if (!r.IsMatch(DB))
                // se não achar o processando inicia detalhando o caminho do banco de dados:
                DataBaseFileName = Path.Combine(Application.StartupPath.Replace(@"\bin\Debug", "").Replace(@"bin\Release", ""), DB);
            else
                // se achar o processando inicia apenas passando o caminho do banco como parametro para o BD access:
                DataBaseFileName = DB;

            return DataBaseFileName;
        }

        private void OpenConnection()
	    {
		    try
		    {
			    // Each open creates a new connection object from the current configuration.
			    connection = new OleDbConnection(getStringConnection());
			    connection.Open();
		    }
		    catch (Exception ex)
		    {
			    // The field is cleared before the rethrow, so a failed open leaves no half-built
			    // connection behind.
			    connection = null;
			    throw ex;
		    }
	    }

	    private void CloseConnection()
	    {
		    try
		    {
			    connection.Close();
		    }
		    catch (Exception ex)
		    {
			    connection = null;
			    throw ex;
		    }
	    }       
        
        #endregion [ MÉTODOS PRIVADOS ]

        #region [ MÉTODOS PROTEGIDOS ]

        protected void ExecuteNonQuery(string procedure)
	    {
		    OpenConnection();
		    // CommandType stays at its default of Text here, so procedure is sent as a SQL
		    // statement. All the other overloads send it as a stored procedure name.
		    command = new OleDbCommand(procedure, connection);
		    command.ExecuteNonQuery();
		    CloseConnection();
	    }

	    protected void ExecuteNonQuery(string procedure, OleDbParameter[] parametros)
	    {
		    OpenConnection();
		    command = new OleDbCommand(procedure, connection);
		    command.CommandType = CommandType.StoredProcedure;
		    
		    // A null parameter array is accepted and runs the procedure with no parameters.
		    if (parametros != null)
			    foreach (var parametro in parametros)
				    command.Parameters.Add(parametro);
		    
		    command.ExecuteNonQuery();
		    CloseConnection();
	    }

        // usado para passar os executes em uma unica conexao/commit
        protected void ExecuteNonQuery(OleDbTransaction transaction, string procedure)
        {
            // This uses the connection the transaction is bound to and never opens or closes it,
            // so the caller keeps the connection and decides whether to commit or roll back.
            connection = transaction.Connection;
            command = new OleDbCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;
            // OleDb refuses to run a command on a connection with a pending local transaction
            // unless the command is enlisted in that transaction.
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }

        // usado para passar os executes em uma unica conexao/commit
        protected void ExecuteNonQuery(OleDbTransaction transaction, string procedure, OleDbParameter[] parametros)
        {
            connection = transaction.Connection;
            command = new OleDbCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
                foreach (var parametro in parametros)
                    command.Parameters.Add(parametro);

            // Enlisting the command is required here as well, because the borrowed connection has
            // a pending transaction.
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }

	    protected int ExecuteScalar(string procedure)
	    {
		    OpenConnection();
		    command = new OleDbCommand(procedure, connection);
		    command.CommandType = CommandType.StoredProcedure;
		    object retorno = command.ExecuteScalar();
		    CloseConnection();

		    // Convert.ToInt32 turns a null result (no rows) into 0 and parses string results with
		    // the current culture. A DBNull result throws InvalidCastException.
		    return Convert.ToInt32(retorno, CultureInfo.CurrentCulture);
	    }

        // usado para passar os executes em uma unica conexao/commit
        protected int ExecuteScalar(OleDbTransaction transaction, string procedure)
        {
            connection = transaction.Connection;
            command = new OleDbCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;
            command.Transaction = transaction;
            object retorno = command.ExecuteScalar();
            // This conversion follows the same rules as the non-transactional ExecuteScalar: null
            // gives 0 and DBNull throws.
            return Convert.ToInt32(retorno, CultureInfo.CurrentCulture);
        }

	    protected int ExecuteScalar(string procedure, OleDbParameter[] parametros)
	    {
		    OpenConnection();
		    command = new OleDbCommand(procedure, connection);
		    command.CommandType = CommandType.StoredProcedure;

		    if (parametros != null)
			    foreach (var parametro in parametros)
				    command.Parameters.Add(parametro);

		    object retorno = command.ExecuteScalar();

		    CloseConnection();

		    return Convert.ToInt32(retorno, CultureInfo.CurrentCulture);
	    }

        // usado para passar os executes em uma unica conexao/commit
        protected int ExecuteScalar(OleDbTransaction transaction, string procedure, OleDbParameter[] parametros)
        {
            connection = transaction.Connection;
            command = new OleDbCommand(procedure, connection);
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
                foreach (var parametro in parametros)
                    command.Parameters.Add(parametro);

            command.Transaction = transaction;

            object retorno = command.ExecuteScalar();

            return Convert.ToInt32(retorno, CultureInfo.CurrentCulture);
        }

	    protected OleDbDataReader ExecuteReader(string comando)
	    {
		    OpenConnection();
		    command = new OleDbCommand(comando, connection);
		    command.CommandType = CommandType.StoredProcedure;
		    // CommandBehavior.CloseConnection ties the connection to the reader, which is why no
		    // CloseConnection call follows. The connection stays open until the caller closes the
		    // returned reader.
		    return command.ExecuteReader(CommandBehavior.CloseConnection);
	    }

        protected OleDbDataReader ExecuteReader(string comando, OleDbParameter[] parametros)
        {
            OpenConnection();
            command = new OleDbCommand(comando, connection);
            command.CommandType = CommandType.StoredProcedure;

            if (parametros != null)
                foreach (var parametro in parametros)
                    command.Parameters.Add(parametro);

            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

	    protected DataSet ExecuteDataSet(string procedure)
	    {
		    OpenConnection();
		    command = new OleDbCommand(procedure, connection);
		    command.CommandType = CommandType.StoredProcedure;
		    adapter = new OleDbDataAdapter(command);
		    dataSet = new DataSet();
		    // Fill runs the procedure on the connection that is already open and loads every
		    // result set into a new DataSet, which also replaces the dataSet field.
		    adapter.Fill(dataSet);
		    CloseConnection();

		    return dataSet;
	    }

	    protected DataSet ExecuteDataSet(string procedure, OleDbParameter[] parametros)
	    {
		    OpenConnection();
		    command = new OleDbCommand(procedure, connection);
		    command.CommandType = CommandType.StoredProcedure;

		    if (parametros != null)
			    foreach (var parametro in parametros)
				    command.Parameters.Add(parametro);

		    adapter = new OleDbDataAdapter(command);
		    dataSet = new DataSet();
		    adapter.Fill(dataSet);
		    CloseConnection();

		    return dataSet;
	    }

	    public DateTime MinValueDateTime(object objeto)
	    {
		    // DBNull.Value converts to an empty string, so both null and DBNull give the
		    // DateTime.MinValue sentinel.
		    return (objeto != null && objeto.ToString() != "") ? Convert.ToDateTime(objeto) : DateTime.MinValue;
	    }

	    public DateTime MaxValueDateTime(object objeto)
	    {
		    // Only null and DBNull map to DateTime.MaxValue here. Any other value, an empty string
		    // included, goes to Convert.ToDateTime.
		    return (objeto != null && objeto != DBNull.Value) ? Convert.ToDateTime(objeto) : DateTime.MaxValue;
	    }

	    public int MinValueInt(object objeto)
	    {
		    // Null, DBNull and empty text give int.MinValue. Other values are converted with the
		    // current culture, so "42" gives 42.
		    return (objeto != null && objeto.ToString() != "") ? Convert.ToInt32(objeto, CultureInfo.CurrentCulture) : int.MinValue;
	    }

	    public decimal MinValueDecimal(object objeto)
	    {
		    return (objeto != null && objeto != DBNull.Value) ? Convert.ToDecimal(objeto) : decimal.MinValue;
	    }

	    public long MinValueLong(object objeto)
	    {
		    return (objeto != null && objeto != DBNull.Value) ? Convert.ToInt64(objeto) : long.MinValue;
	    }

	    public string MinValueString(object objeto)
	    {
		    // Only null is tested here, but Convert.ToString turns DBNull into an empty string, so
		    // both come back as "".
		    return (objeto != null) ? Convert.ToString(objeto) : string.Empty;
	    }

	    public double MinValueDouble(object objeto)
	    {
		    return (objeto != null && objeto != DBNull.Value) ? Convert.ToDouble(objeto) : double.MinValue;
	    }

	    public bool MinValueBoolean(object objeto)
	    {
		    // Null, DBNull and empty text read as false. Convert.ToBoolean treats any nonzero
		    // number as true and also accepts the strings "True" and "False".
		    return (objeto != null && objeto.ToString() != "") ? Convert.ToBoolean(objeto) : false;
	    }

        #endregion [ MÉTODOS PROTEGIDOS ]

        #region [ MÉTODOS PUBLICOS ]

	    /// <summary>
	    /// Compacts the Access file in place and keeps a "bk_" copy beside it until the swap is
	    /// done. For example, "C:\App\base.mdb" is backed up as "C:\App\bk_base.mdb" and compacted
	    /// into "C:\App\src_base.mdb".
	    /// </summary>
	    public void CompactAccessDB()
	    {
            string stringConnection = getStringConnection();
            string dataBaseFileName = getDataBaseFileName();

		    string backup = Path.Combine(Path.GetDirectoryName(dataBaseFileName), "bk_" + Path.GetFileName(dataBaseFileName));

		    try
		    {
			    File.Copy(dataBaseFileName, backup, true);

			    string newName = Path.Combine(Path.GetDirectoryName(dataBaseFileName), "src_" + Path.GetFileName(dataBaseFileName));
			    
			    // JRO is created late-bound from its COM ProgID, and CompactDatabase is invoked by
			    // reflection. The current connection string is the source, and the destination is
			    // a Jet 4.0 file with engine type 5.
			    object jro = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
			    object[] connectStrings = new object[] { stringConnection, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + newName + ";Jet OLEDB:Engine Type=5" };
			    jro.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, jro, connectStrings);

			    // The original is deleted only after compaction succeeds. The compacted copy then
			    // takes its name, and only after that is the backup removed.
			    File.Delete(dataBaseFileName);
			    File.Move(newName, dataBaseFileName);
			    File.Delete(backup);

			    System.Runtime.InteropServices.Marshal.ReleaseComObject(jro);
			    jro = null;
		    }
		    catch
		    {
			    // Any failure restores the original from the backup and then deletes the backup.
			    // The exception is not rethrown, so callers are not told that compaction failed.
			    File.Copy(backup, dataBaseFileName, true);
			    File.Delete(backup);
		    }
	    }

        #endregion [ MÉTODOS PUBLICOS ]
    }
}
