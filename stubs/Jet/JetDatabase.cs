// Stand-in for the Jet database engine (Microsoft.Jet.OLEDB.4.0): the .mdb file is an SQLite database reached through
// Mono.Data.Sqlite, and the stored queries are kept inside it, in the table MSysQueries. Compiled into the ADOX/ADODB
// stand-in and, with the OLE DB stand-in, into EasyTaskControl.Persistencia.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
    internal static class JetDatabase
    {
        /// <summary>Opens the existing file named by the connection string's Data Source (a Windows path).</summary>
        internal static SqliteConnection Open(string connectionString)
        {
            string arquivo = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            // WAL lets several connections read and write at once, even past a reader left open.
            SqliteConnection conexao = new SqliteConnection("Data Source=" + arquivo.Replace('\\', Path.DirectorySeparatorChar) + ";FailIfMissing=True;Journal Mode=WAL");
            conexao.Open();
            using (SqliteCommand comando = Comando(conexao, "CREATE TABLE IF NOT EXISTS MSysQueries (Name TEXT PRIMARY KEY COLLATE NOCASE, Script TEXT)", new object[0]))
                comando.ExecuteNonQuery();
            return conexao;
        }

        /// <summary>
        /// Parameters are bound by position: in the order of a leading "PARAMETERS @a, @b;" clause, else in the order
        /// each @name first appears; a name may appear more than once.
        /// </summary>
        internal static SqliteCommand Comando(SqliteConnection conexao, string sql, IList<object> valores)
        {
            Match declaracao = Regex.Match(sql, @"^\s*PARAMETERS\s+([^;]*);", RegexOptions.IgnoreCase);
            IEnumerable<string> nomes = declaracao.Success
                ? declaracao.Groups[1].Value.Split(',').Select(p => p.Trim())
                : Regex.Matches(sql, @"@\w+").Cast<Match>().Select(m => m.Value);
            SqliteCommand comando = new SqliteCommand(sql.Substring(declaracao.Length), conexao);
            foreach (string nome in nomes.Distinct())
            {
                if (comando.Parameters.Count == valores.Count)
                    throw new InvalidOperationException("No value given for one or more required parameters.");
                comando.Parameters.Add(new SqliteParameter(nome, Valor(valores[comando.Parameters.Count])));
            }
            return comando;
        }

        /// <summary>Dates, as DateTime or as text in the current culture's dd/MM/yyyy HH:mm:ss, are kept as sortable text.</summary>
        private static object Valor(object valor)
        {
            DateTime data;
            if (valor is Enum) return Convert.ToInt32(valor, CultureInfo.InvariantCulture);
            if (valor is string && DateTime.TryParseExact((string)valor, "dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture, DateTimeStyles.None, out data)) valor = data;
            return valor is DateTime ? ((DateTime)valor).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : valor;
        }

        internal static List<object[]> Consulta(SqliteConnection conexao, string sql, params object[] valores)
        {
            List<object[]> linhas = new List<object[]>();
            using (SqliteCommand comando = Comando(conexao, sql, valores))
            using (SqliteDataReader leitor = comando.ExecuteReader())
                while (leitor.Read())
                {
                    object[] linha = new object[leitor.FieldCount];
                    leitor.GetValues(linha);
                    linhas.Add(linha);
                }
            return linhas;
        }

        internal static string QueryScript(SqliteConnection conexao, string nome)
        {
            List<object[]> linhas = Consulta(conexao, "SELECT Script FROM MSysQueries WHERE Name = @nome", nome);
            if (linhas.Count == 0) throw new InvalidOperationException("The database engine cannot find the input table or query '" + nome + "'.");
            return (string)linhas[0][0];
        }

        internal const string UserTables = "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'MSys%' AND name NOT LIKE 'sqlite%'";

        /// <summary>Column type declared for an ADOX DataTypeEnum value, and back (Text is VARCHAR(size), Memo is MEMO).</summary>
        internal static string TipoSql(int tipo, int tamanho)
        {
            switch (tipo)
            {
                case 3: return "INTEGER";
                case 5: return "DOUBLE";
                case 7: return "DATETIME";
                case 11: return "YESNO";
                case 203: return "MEMO";
                default: return "VARCHAR(" + tamanho + ")";
            }
        }

        internal static int TipoAdox(string tipoSql)
        {
            switch (tipoSql.Split('(')[0].ToUpperInvariant())
            {
                case "INTEGER": return 3;
                case "DOUBLE": return 5;
                case "DATETIME": return 7;
                case "YESNO": return 11;
                case "MEMO": return 203;
                default: return 202;
            }
        }
    }
}
