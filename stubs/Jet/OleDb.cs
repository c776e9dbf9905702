// Stand-in for System.Data.OleDb with the Jet provider: the members AcessoDadosBase calls, compiled into EasyTaskControl.Persistencia from
// source (they take precedence over the framework's own, CS0436). Commands run on the Jet stand-in (JetDatabase.cs);
// a StoredProcedure command runs the stored query of that name.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jet;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string connectionString;
        internal SqliteConnection Conexao;

        public OleDbConnection(string connectionString) { this.connectionString = connectionString; }

        public void Open() { Conexao = JetDatabase.Open(connectionString); }

        /// <summary>
        /// Unlike the framework's connection, where Close on a connection that is not open does
        /// nothing, this one throws a NullReferenceException if Open was never called, because
        /// Conexao is still null.
        /// </summary>
        public void Close() { Conexao.Close(); }

        /// <summary>The rows carry the OLE DB schema columns at the positions AcessoDadosBase reads them from.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tabela = new DataTable();
            // The columns get the default names Column1 to Column14, not the OLE DB schema names,
            // so these rows can only be read by position.
            for (int i = 0; i < 14; i++) tabela.Columns.Add();
            // Only the third restriction is read, and only the last branch uses it. The table,
            // view and procedure lists come back unfiltered, whereas the framework applies every
            // restriction.
            string nome = restrictions != null && restrictions.Length > 2 ? (string)restrictions[2] : null;
            if (schema == OleDbSchemaGuid.Procedures)
                foreach (object[] l in JetDatabase.Consulta(Conexao, "SELECT Name, Script FROM MSysQueries")) tabela.Rows.Add(null, null, l[0], null, l[1]);
            else if (schema == OleDbSchemaGuid.Views)
                foreach (object[] l in JetDatabase.Consulta(Conexao, "SELECT name, sql FROM sqlite_master WHERE type = 'view'")) tabela.Rows.Add(null, null, l[0], l[1]);
            else if (schema == OleDbSchemaGuid.Tables)
                foreach (object[] l in JetDatabase.Consulta(Conexao, JetDatabase.UserTables)) tabela.Rows.Add(null, null, l[0], "TABLE");
            else
                foreach (object[] l in JetDatabase.Consulta(Conexao, "PRAGMA table_info([" + nome + "])"))
                {
                    // Jet reports Text and Memo as 130 (Memo with flags 234), an AutoNumber key with flags 90.
                    int tipo = JetDatabase.TipoAdox((string)l[2]);
                    string[] tamanho = ((string)l[2]).Split('(', ')');
                    if (schema == OleDbSchemaGuid.Columns)
                        tabela.Rows.Add(null, null, nome, l[1], null, null, null, null, null, tipo == 203 ? 234 : (tipo == 3 && (long)l[5] == 1) ? 90 : 0,
                            null, tipo >= 202 ? 130 : tipo, null, tamanho.Length > 1 ? tamanho[1] : null);
                    else if ((long)l[5] == 1)
                        tabela.Rows.Add(null, null, nome, l[1]);
                }
            return tabela;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Procedures = new Guid("c8b52224-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Views = new Guid("c8b5222c-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Primary_Keys = new Guid("c8b5223c-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbTransaction
    {
        public OleDbConnection Connection { get; internal set; }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter> { }

    public class OleDbCommand
    {
        private readonly string cmdText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection) { this.cmdText = cmdText; this.connection = connection; Parameters = new OleDbParameterCollection(); }

        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }
        /// <summary>
        /// The transaction is only stored. Comando does not use it, so a command runs the same with
        /// or without one.
        /// </summary>
        public OleDbTransaction Transaction { get; set; }

        internal SqliteCommand Comando()
        {
            string sql = CommandType == CommandType.StoredProcedure ? JetDatabase.QueryScript(connection.Conexao, cmdText) : cmdText;
            return JetDatabase.Comando(connection.Conexao, sql, Parameters.Select(p => p.Value).ToList());
        }

        public int ExecuteNonQuery() { using (SqliteCommand comando = Comando()) return comando.ExecuteNonQuery(); }

        public object ExecuteScalar() { using (SqliteCommand comando = Comando()) return comando.ExecuteScalar(); }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(Comando().ExecuteReader(behavior)); }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader leitor;
        internal OleDbDataReader(SqliteDataReader leitor) { this.leitor = leitor; }

        public bool HasRows { get { return leitor.HasRows; } }
        public bool Read() { return leitor.Read(); }
        public void Close() { leitor.Close(); }
        public object this[string name] { get { return leitor[name]; } }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;
        public OleDbDataAdapter(OleDbCommand selectCommand) { this.selectCommand = selectCommand; }

        public int Fill(DataSet dataSet)
        {
            DataTable tabela = dataSet.Tables.Add();
            using (SqliteCommand comando = selectCommand.Comando())
            using (SqliteDataReader leitor = comando.ExecuteReader()) tabela.Load(leitor);
            return tabela.Rows.Count;
        }
    }
}
