/*
 * Wraps OLE DB access to one Access database file for the persistence classes built on it. Each
 * call builds the connection string from the configured prefix plus the file path, opens a new
 * connection, runs a stored procedure or text command, and closes the connection again. The
 * transaction overloads instead run on the caller's connection and leave opening, closing and
 * committing to the caller. Commands, adapters and datasets live in shared instance fields that
 * every call overwrites. Helpers map null or empty database values to sentinel minimum or maximum
 * values. The class also compacts the file through the JRO COM engine behind a backup copy, and
 * exports procedure, view and table schemas as XML strings.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Configuration;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.InteropServices;

using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using EasyTaskControl.ExceptionControl.Entity;
using static EasyTaskControl.ExceptionControl.SystemException;
using EasyTaskControl.ExceptionControl;
using ADOX;
using System.Globalization;

namespace EasyTaskControl.Persistencia.AcessoDadosBase
{
    /// <summary>
    /// Derived classes pass procedure names and parameter arrays and get results back, while
    /// connection handling stays private to this class.
    /// </summary>
    public class AcessoDadosBase
    {
        #region VARIAVEIS PRIVADAS
        /// <summary>
        /// Replaced by every OpenConnection call and set to null when opening or closing fails; the
        /// transaction overloads never read it.
        /// </summary>
        private OleDbConnection connection = null;
        private OleDbCommand command = null;
        protected OleDbDataReader reader = null;
        private OleDbDataAdapter adapter = null;
        /// <summary>
        /// Reassigned by each ExecuteDataSet call and returned as is, so a later call replaces the
        /// field but not a DataSet already handed out.
        /// </summary>
        private DataSet dataSet = null;
        protected string comando = string.Empty;

        #endregion

        #region CONEXÃO

        /// <summary>
        /// Throws before any connection attempt if the database file is missing; otherwise the file
        /// path is appended directly to the "ConexaoBancoAccess" configuration string, so that
        /// entry has to end where the path belongs.
        /// </summary>
        private string getStringConnection()
        {
            string DBFile = Util.GetDataBaseFileName();
            
            if (!File.Exists(DBFile))
                throw new Exception("The DataBase file doesn't exists.\r\nCheck the file on the [InstalationFolder]\\Arquivos\\BaseDados\\EasyTaskControl.mdb.\r\nIf the file is not there, please reinstall the application.");

            return ConfigurationManager.ConnectionStrings["ConexaoBancoAccess"].ToString() + DBFile;
        }

        /// <summary>
        /// Creates a new connection every time rather than reusing one; on failure the field is
        /// cleared and the exception goes back to the caller.
        /// </summary>
        private void OpenConnection()
        {
            try
            {
                connection = new OleDbConnection(getStringConnection());
                connection.Open();
            }
            catch (Exception ex)
            {
                this.connection = null;
                throw ex;
            }
        }

        /// <summary>
        /// Closes but does not dispose the connection; on failure the field is cleared and the
        /// exception is rethrown.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                connection.Close();
            }
            catch (Exception ex)
            {
                this.connection = null;
                throw ex;
            }
        }
        #endregion

        #region EXECUTE NONQUERY

        /// <summary>
        /// Unlike the other overloads this one leaves CommandType at its default, Text, so the
        /// string is run as SQL rather than as a procedure name.
        /// </summary>
        protected void ExecuteNonQuery(string procedure)
        {
            OpenConnection();
            command = new OleDbCommand(procedure, connection);
            command.ExecuteNonQuery();
            CloseConnection();
        }

        /// <summary>
        /// Parameters are added in array order, and OLE DB binds them by position, so the array
        /// order must match the procedure's parameter order; a null array runs the procedure with
        /// no parameters.
        /// </summary>
        protected void ExecuteNonQuery(string procedure, OleDbParameter[] parametros)
        {
            OpenConnection();
            command = new OleDbCommand(procedure, connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            if (parametros != null)
            {
                foreach (OleDbParameter param in parametros)
                {
                    command.Parameters.Add(param);
                }
            }
            command.ExecuteNonQuery();
            CloseConnection();
        }

        /// <summary>
        /// Uses the transaction's connection and attaches the transaction, and neither opens nor
        /// closes anything, so the caller must supply an open connection and commit or roll back
        /// itself.
        /// </summary>
        protected void ExecuteNonQuery(OleDbTransaction transaction, string procedure)
        {
            command = new OleDbCommand(procedure, transaction.Connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Same contract as the transactional overload above; the parameters are added in array
        /// order before the transaction is attached.
        /// </summary>
        protected void ExecuteNonQuery(OleDbTransaction transaction, string procedure, OleDbParameter[] parametros)
        {
            command = new OleDbCommand(procedure, transaction.Connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            if (parametros != null)
            {
                foreach (OleDbParameter param in parametros)
                {
                    command.Parameters.Add(param);
                }
            }
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }
        #endregion

        #region ExecuteScalar
        /// <summary>
        /// Returns the first column of the first row as an int using the current culture;
        /// Convert.ToInt32 turns a null result (no rows) into 0, while a DBNull value throws.
        /// </summary>
        protected int ExecuteScalar(string procedure)
        {
            OpenConnection();
            command = new OleDbCommand(procedure, connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            object obj = command.ExecuteScalar();
            CloseConnection();
            return Convert.ToInt32(obj, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Transactional variant: same int conversion, with the caller's connection left open.
        /// </summary>
        protected int ExecuteScalar(OleDbTransaction transaction, string procedure)
        {
            command = new OleDbCommand(procedure, transaction.Connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Transaction = transaction;
            object obj = command.ExecuteScalar();
            return Convert.ToInt32(obj, CultureInfo.CurrentCulture);
        }

        protected int ExecuteScalar(string procedure, OleDbParameter[] parametros)
        {
            OpenConnection();
            command = new OleDbCommand(procedure, connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            if (parametros != null)
            {
                foreach (OleDbParameter param in parametros)
                {
                    command.Parameters.Add(param);
                }
            }
            object obj = command.ExecuteScalar();
            CloseConnection();
            return Convert.ToInt32(obj, CultureInfo.CurrentCulture);
        }

        protected int ExecuteScalar(OleDbTransaction transaction, string procedure, OleDbParameter[] parametros)
        {
            command = new OleDbCommand(procedure, transaction.Connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            if (parametros != null)
            {
                foreach (OleDbParameter param in parametros)
                {
                    command.Parameters.Add(param);
                }
            }
            command.Transaction = transaction;
            object obj = command.ExecuteScalar();
            return Convert.ToInt32(obj, CultureInfo.CurrentCulture);
        }
        #endregion

        #region EXECUTE READER

        /// <summary>
        /// Runs raw SQL text and returns an open reader; CommandBehavior.CloseConnection closes the
        /// connection only when the caller closes the reader, so the caller owns the reader.
        /// </summary>
        protected OleDbDataReader ExecuteReaderScript(string comando)
        {
            OpenConnection();
            command = new OleDbCommand(comando, connection);
            command.CommandType = System.Data.CommandType.Text;
            return command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Stored-procedure version of the reader call, with the same rule that closing the reader
        /// closes the connection.
        /// </summary>
        protected OleDbDataReader ExecuteReader(string comando)
        {
            OpenConnection();
            command = new OleDbCommand(comando, connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            return command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }

        protected OleDbDataReader ExecuteReader(string comando, OleDbParameter[] parametros)
        {
            OpenConnection();
            command = new OleDbCommand(comando, connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;

            if (parametros != null)
            {
                foreach (OleDbParameter param in parametros)
                {
                    command.Parameters.Add(param);
                }
            }
            return command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }
        #endregion

        #region EXECUTE ADAPTER
        /// <summary>
        /// Fill loads every result set into a new DataSet, and the connection is closed before
        /// returning, so the data stays usable without a connection.
        /// </summary>
        protected DataSet ExecuteDataSet(string procedure)
        {
            OpenConnection();
            command = new OleDbCommand(procedure, connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;
            adapter = new OleDbDataAdapter(command);
            dataSet = new DataSet();
            adapter.Fill(dataSet);
            CloseConnection();
            return dataSet;
        }

        protected DataSet ExecuteDataSet(string procedure, OleDbParameter[] parametros)
        {
            OpenConnection();
            command = new OleDbCommand(procedure, connection);
            command.CommandType = System.Data.CommandType.StoredProcedure;


            if (parametros != null)
            {
                foreach (OleDbParameter param in parametros)
                {
                    command.Parameters.Add(param);
                }
            }

            adapter = new OleDbDataAdapter(command);
            dataSet = new DataSet();
            adapter.Fill(dataSet);
            CloseConnection();
            return dataSet;
        }
        #endregion

        #region MIN E MAX VALUES
        /// <summary>
        /// A null, or any value whose ToString is empty, maps to DateTime.MinValue; DBNull's
        /// ToString is empty, so database nulls land there too.
        /// </summary>
        public DateTime MinValueDateTime(object objeto)
        {
            return objeto != null && objeto.ToString() != "" ? Convert.ToDateTime(objeto) : DateTime.MinValue;
        }

        public DateTime MaxValueDateTime(object objeto)
        {
            // Null and DBNull map to DateTime.MaxValue here; there is no empty-string check
            // as in the other helpers.
            return objeto != null && !(objeto is DBNull) ? Convert.ToDateTime(objeto) : DateTime.MaxValue;
        }


        /// <summary>
        /// Same check as the date helper: null, DBNull or "" gives Int32.MinValue; anything else is
        /// converted with the current culture.
        /// </summary>
        public int MinValueInt(object objeto)
        {
            return objeto != null && objeto.ToString() != "" ? Convert.ToInt32(objeto, CultureInfo.CurrentCulture) : Int32.MinValue;
        }

        public decimal MinValueDecimal(object objeto)
        {
            // Only null and DBNull fall back to Decimal.MinValue; every other value goes straight
            // to Convert.ToDecimal.
            return objeto != null && !(objeto is DBNull) ? Convert.ToDecimal(objeto) : Decimal.MinValue;
        }

        public long MinValueLong(object objeto)
        {
            return objeto != null && !(objeto is DBNull) ? Convert.ToInt64(objeto) : Int64.MinValue;
        }

        /// <summary>
        /// A DBNull is not a null reference, so it goes through Convert.ToString and yields an
        /// empty string; only null takes the String.Empty branch directly.
        /// </summary>
        public string MinValueString(object objeto)
        {
            return objeto != null ? Convert.ToString(objeto) : String.Empty;
        }

        public double MinValueDouble(object objeto)
        {
            return objeto != null && !(objeto is DBNull) ? Convert.ToDouble(objeto) : Double.MinValue;
        }

        public bool MinValueBoolean(object objeto)
        {
            // Null, DBNull and "" give false; otherwise Convert.ToBoolean decides, e.g. "True" or
            // a nonzero number gives true.
            return objeto != null && objeto.ToString() != "" && Convert.ToBoolean(objeto);
        }
        #endregion

        /// <summary>
        /// Compacts the database in place: the file is copied to a bk_ backup, then JRO writes a
        /// compacted copy to src_ plus the file name in the same folder, that copy replaces the
        /// original, and the backup is removed. Any failure inside the try restores the backup over
        /// the original and does not rethrow. A missing file still throws from getStringConnection,
        /// which runs before the try.
        /// </summary>
        public void CompactAccessDB()
        {
            string connectionString = getStringConnection();
            string DBFile = Util.GetDataBaseFileName();
            
            // Faz um backup, caso ocorra algum erro na compactação, ele restaura.
            string DBBackupFile = Path.Combine(Path.GetDirectoryName(DBFile), "bk_" + Path.GetFileName(DBFile));

            try
            {
                File.Copy(DBFile, DBBackupFile, true);

                // Configura o nome da base compactada (temporária)
                string DBSourceFile = Path.Combine(Path.GetDirectoryName(DBFile), "src_" + Path.GetFileName(DBFile));

                // CompactDatabase needs a destination that does not exist yet, so a leftover src_
                // file from an earlier run is deleted first.
                if (File.Exists(DBSourceFile)) File.Delete(DBSourceFile);

                // Configura e executa o objeto para compactar a base de dados
                object[] Parameters;
                // JRO is created late-bound from its ProgID and called through reflection; the
                // source is the live connection string and the destination a Jet OLE DB provider
                // string pointing at the src_ file.
                object JRO = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                Parameters = new object[2] { connectionString, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBSourceFile + ";Jet OLEDB:Engine Type=5" };
                JRO.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, JRO, Parameters);

                // Exclui e move as bases de dados
                File.Delete(DBFile);
                // The original is deleted and replaced only after compaction has succeeded; a
                // failure here also falls through to the restore in the catch.
                File.Move(DBSourceFile, DBFile);
                File.Delete(DBBackupFile);

                // Libera o objeto
                System.Runtime.InteropServices.Marshal.ReleaseComObject(JRO);
                JRO = null;
            }
            catch
            {
                // Voltando o backup
                File.Copy(DBBackupFile, DBFile, true);
                File.Delete(DBBackupFile);
            }
        }

        /// <summary>
        /// Returns an ADOX catalog bound to the same connection string, for schema work through
        /// ADOX; the returned COM object is left to the caller.
        /// </summary>
        public Catalog GetAdoxObject()
        {
            CatalogClass passwd = new CatalogClass();
            passwd.let_ActiveConnection(getStringConnection());
            return passwd;
        }

        /// <summary>
        /// Builds a single Procedures XML string from two schema queries on one open connection;
        /// stored procedures and views both become Procedure elements, with the name in a Name
        /// attribute and the definition in a Script element.
        /// </summary>
        public string GetXmlProcedures()
        {
            OpenConnection();

            StringBuilder xmlPrc = new StringBuilder();

            xmlPrc.Append("<Procedures>");

            // Procedures
            DataTable procSchema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Procedures, null);

            foreach (DataRow procedure in procSchema.Rows)
            {
                // Index 2 is the object name and index 4 the procedure definition; in the script,
                // & is replaced first so the entities added by the later replacements are not
                // escaped a second time.
                xmlPrc.Append("<Procedure Name=\"" + procedure[2].ToString() + "\">");
                xmlPrc.Append("<Script>");
                xmlPrc.Append(procedure[4].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
                xmlPrc.Append("</Script>");
                xmlPrc.Append("</Procedure>");
            }

            // Views
            DataTable ViewSchema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Views, null);

            foreach (DataRow procedure in ViewSchema.Rows)
            {
                xmlPrc.Append("<Procedure Name=\"" + procedure[2].ToString() + "\">");
                xmlPrc.Append("<Script>");
                // View rows keep their definition at index 3, one position before where procedure
                // rows keep theirs, but they are written as the same Procedure element.
                xmlPrc.Append(procedure[3].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
                xmlPrc.Append("</Script>");
                xmlPrc.Append("</Procedure>");
            }

            xmlPrc.Append("</Procedures>");

            CloseConnection();

            return xmlPrc.ToString();
        }

        /// <summary>
        /// Lists each table matching the "TABLE" restriction with its columns and, when present,
        /// its primary-key columns; each table runs two more schema queries on the connection
        /// opened at the start.
        /// </summary>
        public string GetXmlTables()
        {
            OpenConnection();

            DataTable tableSchema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

            StringBuilder xmlTbl = new StringBuilder();

            xmlTbl.Append("<Tables>");

            foreach (DataRow table in tableSchema.Rows)
            {
                xmlTbl.Append("<Table Name=\"" + table[2].ToString() + "\">");

                xmlTbl.Append("<Columns>");

                // Columns
                DataTable columnsSchema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, table[2].ToString(), null });

                foreach (DataRow column in columnsSchema.Rows)
                {
                    // Each column gets its name from index 3 and its Size from index 13. Type
                    // comes from index 11, except that the pair 234 at index 9 and 130 at index 11
                    // is written as 203. AutoNmber is true only when index 9 is 90.
                    xmlTbl.Append("<Column Name=\"" + column[3].ToString() + "\" Type=\"" + ((column[9].ToString() == "234" && column[11].ToString() == "130") ? "203" : column[11].ToString()) + "\" AutoNmber=\"" + ((column[9].ToString() == "90") ? "true" : "false") + "\" Size=\"" + column[13].ToString() + "\"/>");
                }

                // Primary Keys
                DataTable primaryKeysSchema = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, table[2].ToString() });

                // A PrimaryKey element is written only when the table has key rows, and it is
                // nested inside Columns.
                if (primaryKeysSchema.Rows.Count > 0)
                {
                    xmlTbl.Append("<PrimaryKey>");
                    foreach (DataRow primaryKey in primaryKeysSchema.Rows)
                    {
                        DataRow colPrimaryKey = null;

                        // Looks up the key column by name in the column rows already fetched for
                        // this table, so its Type can be computed with the same rule as above
                        // without another schema query.
                        foreach (DataRow column in columnsSchema.Rows)
                        {
                            if (primaryKey[3].ToString() == column[3].ToString())
                            {
                                colPrimaryKey = column;
                                break;
                            }
                        }

                        xmlTbl.Append("<ColumnKey Name=\"" + primaryKey[3].ToString() + "\" Type=\"" + ((colPrimaryKey[9].ToString() == "234" && colPrimaryKey[11].ToString() == "130") ? "203" : colPrimaryKey[11].ToString()) + "\"/>");
                    }

                    xmlTbl.Append("</PrimaryKey>");
                }

                xmlTbl.Append("</Columns>");

                xmlTbl.Append("</Table>");
            }

            xmlTbl.Append("</Tables>");

            CloseConnection();

            return xmlTbl.ToString();
        }
    }
}
