// Stand-in for the ADOX and ADODB COM interop assemblies (Microsoft ADO Ext. for DDL and Security, Microsoft ActiveX
// Data Objects): the catalog members DbUpdate and AcessoDadosBase call, working on the database through the Jet
// stand-in (JetDatabase.cs). Stored queries appended through Procedures are kept in the file's MSysQueries table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jet;
using Mono.Data.Sqlite;

namespace ADODB
{
    public class Command
    {
        public string CommandText { get; set; }
    }

    public class CommandClass : Command { }
}

namespace ADOX
{
    public enum DataTypeEnum { adInteger = 3, adDouble = 5, adDate = 7, adBoolean = 11, adVarWChar = 202, adLongVarWChar = 203 }

    public enum KeyTypeEnum { adKeyPrimary = 1 }

    public class Catalog
    {
        private string conexao;

        /// <summary>
        /// Only the text is kept, unlike ADOX, which opens the connection when this is set; each
        /// catalog query opens and closes its own connection, so a bad path fails only at the first
        /// query.
        /// </summary>
        public void let_ActiveConnection(object pVal) { conexao = pVal.ToString(); }

        public Procedures Procedures { get { return new Procedures(this); } }

        public Views Views { get { return new Views(this); } }

        public Tables Tables { get { return new Tables(this); } }

        internal List<object[]> Consulta(string sql, params object[] valores)
        {
            using (SqliteConnection c = JetDatabase.Open(conexao)) return JetDatabase.Consulta(c, sql, valores);
        }
    }

    public class CatalogClass : Catalog { }

    public class Procedures : IEnumerable
    {
        private readonly Catalog catalog;
        internal Procedures(Catalog catalog) { this.catalog = catalog; }

        /// <summary>
        /// Item is always matched as a name through ToString, unlike ADOX, which also takes an
        /// ordinal position; the Views and Tables indexers do the same.
        /// </summary>
        public Procedure this[object Item]
        {
            get
            {
                List<object[]> linhas = catalog.Consulta("SELECT Name FROM MSysQueries WHERE Name = @nome", Item.ToString());
                if (linhas.Count == 0) throw new ArgumentException("Item cannot be found in the collection: " + Item);
                return new Procedure(catalog, (string)linhas[0][0]);
            }
        }

        public void Append(string Name, object Command)
        {
            catalog.Consulta("INSERT INTO MSysQueries (Name, Script) VALUES (@nome, @script)", Name, ((ADODB.Command)Command).CommandText);
        }

        public IEnumerator GetEnumerator()
        {
            return catalog.Consulta("SELECT Name FROM MSysQueries").Select(l => new Procedure(catalog, (string)l[0])).GetEnumerator();
        }
    }

    public class Procedure
    {
        private readonly Catalog catalog;
        internal Procedure(Catalog catalog, string name) { this.catalog = catalog; Name = name; }

        public string Name { get; private set; }

        public object Command
        {
            get { return new ADODB.CommandClass { CommandText = (string)catalog.Consulta("SELECT Script FROM MSysQueries WHERE Name = @nome", Name)[0][0] }; }
            set { catalog.Consulta("UPDATE MSysQueries SET Script = @script WHERE Name = @nome", ((ADODB.Command)value).CommandText, Name); }
        }
    }

    /// <summary>The SQLite views of the file (the stored queries are all under Procedures).</summary>
    public class Views : IEnumerable
    {
        private readonly Catalog catalog;
        internal Views(Catalog catalog) { this.catalog = catalog; }

        public View this[object Item]
        {
            get
            {
                View view = this.Cast<View>().FirstOrDefault(v => string.Equals(v.Name, Item.ToString(), StringComparison.OrdinalIgnoreCase));
                if (view == null) throw new ArgumentException("Item cannot be found in the collection: " + Item);
                return view;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return catalog.Consulta("SELECT name FROM sqlite_master WHERE type = 'view'").Select(l => new View(catalog, (string)l[0])).GetEnumerator();
        }
    }

    /// <summary>The view's command is its SELECT; assigning a new one recreates the view.</summary>
    public class View
    {
        private readonly Catalog catalog;
        internal View(Catalog catalog, string name) { this.catalog = catalog; Name = name; }

        public string Name { get; private set; }

        public object Command
        {
            get
            {
                string sql = (string)catalog.Consulta("SELECT sql FROM sqlite_master WHERE type = 'view' AND name = @nome", Name)[0][0];
                return new ADODB.CommandClass { CommandText = sql.Substring(sql.IndexOf(" AS ", StringComparison.OrdinalIgnoreCase) + 4) };
            }
            set
            {
                catalog.Consulta("DROP VIEW [" + Name + "]");
                catalog.Consulta("CREATE VIEW [" + Name + "] AS " + ((ADODB.Command)value).CommandText);
            }
        }
    }

    public class Tables : IEnumerable
    {
        private readonly Catalog catalog;
        internal Tables(Catalog catalog) { this.catalog = catalog; }

        public Table this[object Item]
        {
            get
            {
                Table table = this.Cast<Table>().FirstOrDefault(t => string.Equals(t.Name, Item.ToString(), StringComparison.OrdinalIgnoreCase));
                if (table == null) throw new ArgumentException("Item cannot be found in the collection: " + Item);
                return table;
            }
        }

        /// <summary>Creates the table with its columns, Autoincrement and primary key.</summary>
        public void Append(object Item)
        {
            Table table = (Table)Item;
            List<string> colunas = table.Columns.Cast<Column>().Select(c => "[" + c.Name + "] " + c.Declaracao()).ToList();
            if (table.Keys.Primary != null && !table.Columns[table.Keys.Primary].Autoincrement)
                colunas.Add("PRIMARY KEY ([" + table.Keys.Primary + "])");
            catalog.Consulta("CREATE TABLE [" + table.Name + "] (" + string.Join(", ", colunas) + ")");
            table.ParentCatalog = catalog;
            table.Existente = true;
        }

        /// <summary>
        /// Only user tables are listed, unlike ADOX, which also lists system tables; columns get a
        /// Type, but DefinedSize stays 0.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (object[] linha in catalog.Consulta(JetDatabase.UserTables))
            {
                Table table = new TableClass { Name = (string)linha[0], ParentCatalog = catalog };
                foreach (object[] coluna in catalog.Consulta("PRAGMA table_info([" + table.Name + "])"))
                    table.Columns.Lista.Add(new ColumnClass { Name = (string)coluna[1], Type = (DataTypeEnum)JetDatabase.TipoAdox((string)coluna[2]) });
                table.Existente = true;
                yield return table;
            }
        }
    }

    public class Table
    {
        public Table() { Columns = new Columns(this); Keys = new Keys(); }

        public string Name { get; set; }
        public Columns Columns { get; private set; }
        public Keys Keys { get; private set; }
        public Catalog ParentCatalog { get; set; }

        /// <summary>Set once the table is in the file: from then on Columns.Append and Delete alter it.</summary>
        internal bool Existente;
    }

    public class TableClass : Table { }

    public class Columns : IEnumerable
    {
        private readonly Table table;
        internal readonly List<Column> Lista = new List<Column>();
        internal Columns(Table table) { this.table = table; }

        public Column this[object Item]
        {
            // A name that is not found throws InvalidOperationException from First, where ADOX
            // reports that the item cannot be found.
            get { return Item is int ? Lista[(int)Item] : Lista.First(c => string.Equals(c.Name, Item.ToString(), StringComparison.OrdinalIgnoreCase)); }
        }

        public int Count { get { return Lista.Count; } }

        public void Append(object Item, DataTypeEnum Type, int DefinedSize)
        {
            Column column = (Column)Item;
            column.Type = Type;
            column.DefinedSize = DefinedSize;
            if (table.Existente)
                table.ParentCatalog.Consulta("ALTER TABLE [" + table.Name + "] ADD COLUMN [" + column.Name + "] " + column.Declaracao());
            Lista.Add(column);
        }

        public void Delete(object Item)
        {
            Column column = this[Item];
            if (table.Existente)
                table.ParentCatalog.Consulta("ALTER TABLE [" + table.Name + "] DROP COLUMN [" + column.Name + "]");
            Lista.Remove(column);
        }

        public IEnumerator GetEnumerator() { return Lista.GetEnumerator(); }
    }

    public class Column
    {
        public Column() { Properties = new Properties(); }

        public string Name { get; set; }
        public DataTypeEnum Type { get; set; }
        public int DefinedSize { get; set; }
        public Properties Properties { get; private set; }

        internal bool Autoincrement { get { return Properties.Valores.ContainsKey("Autoincrement") && Convert.ToBoolean(Properties.Valores["Autoincrement"]); } }

        internal string Declaracao()
        {
            return JetDatabase.TipoSql((int)Type, DefinedSize) + (Autoincrement ? " PRIMARY KEY AUTOINCREMENT" : "");
        }
    }

    public class ColumnClass : Column { }

    public class Properties
    {
        internal readonly Dictionary<string, object> Valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Any name is accepted without the column's ParentCatalog being set, unlike ADOX, which
        /// needs it before provider properties; only Autoincrement is read back.
        /// </summary>
        public Property this[object Item] { get { return new Property(this, Item.ToString()); } }
    }

    public class Property
    {
        private readonly Properties properties;
        private readonly string name;
        internal Property(Properties properties, string name) { this.properties = properties; this.name = name; }

        public object Value { set { properties.Valores[name] = value; } }
    }

    public class Keys
    {
        internal string Primary;

        /// <summary>
        /// Item, RelatedTable and RelatedColumn are ignored, unlike ADOX, which appends a named
        /// key; only a primary key's column is kept, and it is used only by Tables.Append.
        /// </summary>
        public void Append(object Item, KeyTypeEnum Type, object Column, string RelatedTable, string RelatedColumn)
        {
            if (Type == KeyTypeEnum.adKeyPrimary) Primary = Column.ToString();
        }
    }

    public class Key
    {
        public string Name { get; set; }
        public KeyTypeEnum Type { get; set; }
    }

    public class KeyClass : Key { }
}
