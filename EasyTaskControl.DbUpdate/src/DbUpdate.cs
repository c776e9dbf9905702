/*
 * Brings a database catalog, fetched through the inherited GetAdoxObject as an ADOX Catalog, in
 * line with caller-supplied definitions of procedures, views and tables. UpdateProcedures matches
 * each requested name against existing procedures and views, ignoring case. It rewrites the
 * command text of a match only when Update is set, and appends anything unmatched as a new
 * procedure. UpdateTables drops columns the definition lacks from existing tables and adds the
 * missing ones, or builds an unmatched table from scratch. The nested DbProcedure and DbTable
 * classes carry those definitions, and each update method fetches its own catalog.
 */
using System;
using System.Collections.Generic;
using EasyTaskControl.Persistencia.AcessoDadosBase;
using ADODB;
using ADOX;

namespace EasyTaskControl.DbUpdate
{
    public class DbUpdate : AcessoDadosBase
    {
        #region Métodos
        public void UpdateProcedures(List<DbProcedure> procedureList)
        {
            Catalog catalog = GetAdoxObject();

            // A null or empty list leaves the catalog untouched.
            if (procedureList != null && procedureList.Count > 0)
            {
                Command command;
                bool knowProcedure;
                bool knowView;

                foreach (DbProcedure proc in procedureList)
                {
                    knowProcedure = false;
                    knowView = false;

                    foreach (Procedure p in catalog.Procedures)
                    {
                        if (p.Name.ToLowerInvariant() == proc.ProcedureName.ToLowerInvariant())
                        {
                            knowProcedure = true;
                            break;
                        }
                    }

                    // The view search runs even after a procedure match, so a name found among
                    // views is always treated as a view.
                    foreach (View v in catalog.Views)
                    {
                        if (v.Name.ToLowerInvariant() == proc.ProcedureName.ToLowerInvariant())
                        {
                            knowProcedure = true;
                            knowView = true;
                            break;
                        }
                    }

                    if (knowProcedure)
                    {
                        if (proc.Update)
                        {
                            command = new CommandClass();

                            if (knowView)
                            {
                                // The existing command object is edited and then assigned back,
                                // because the assignment is what applies the new text to the
                                // catalog.
                                command = catalog.Views[proc.ProcedureName].Command as Command;
                                command.CommandText = proc.ProcedureScript;

                                catalog.Views[proc.ProcedureName].Command = command;
                            }
                            else
                            {
                                command = catalog.Procedures[proc.ProcedureName].Command as Command;
                                command.CommandText = proc.ProcedureScript;

                                catalog.Procedures[proc.ProcedureName].Command = command;
                            }
                        }
                    }
                    else
                    {
                        // Unmatched names are always appended as procedures, never as views,
                        // whatever Update says.
                        command = new CommandClass();
                        command.CommandText = proc.ProcedureScript;

                        catalog.Procedures.Append(proc.ProcedureName, command);
                    }
                }
            }

            #region .: Fim :.
            catalog = null;
            #endregion
        }

        public void UpdateTables(List<DbTable> tableList)
        {
            Catalog catalog = GetAdoxObject();

            if (tableList != null && tableList.Count > 0)
            {
                bool knowTable;
                foreach (DbTable tb in tableList)
                {
                    knowTable = false;
                    foreach (Table table in catalog.Tables)
                    {
                        if (table.Name.ToLowerInvariant() == tb.TableName.ToLowerInvariant())
                        {
                            knowTable = true;
                            break;
                        }
                    }

                    if (knowTable)
                    {
                        Table tableAdox = catalog.Tables[tb.TableName];

                        // Deleting a column shifts the later ones down one index, so i is stepped
                        // back to recheck the same slot. Example: with columns A, B and C,
                        // deleting B at i=1 moves C to index 1, and i-- followed by i++ examines C
                        // instead of skipping it.
                        for (int i = 0; i < tableAdox.Columns.Count; i++)
                        {
                            // Find returns null when no requested column has this name in any
                            // case, which marks the column for deletion. tb.Columns must not be
                            // null here.
                            if (tb.Columns.Find(delegate(DbTable.Column search) { return search.Name.ToLowerInvariant() == tableAdox.Columns[i].Name.ToLowerInvariant(); }) == null)
                            {
                                tableAdox.Columns.Delete(tableAdox.Columns[i].Name);

                                i--;
                            }
                        }

                        foreach (DbTable.Column column in tb.Columns)
	                    {
                            bool knowColumn = false;
                            foreach (Column currentColumn in tableAdox.Columns)
                            {
                                if (currentColumn.Name.ToLowerInvariant() == column.Name.ToLowerInvariant())
                                {
                                    knowColumn = true;
                                    break;
                                }
                            }

                            // Only absent columns are added. An existing column keeps its type and
                            // size even if the definition differs.
                            if(!knowColumn)
                            {
                                Column newColumn = new ColumnClass();
                                newColumn.Name = column.Name;
                                newColumn.Type = (ADOX.DataTypeEnum)column.Type;
                                // An empty Size gives a defined size of 0. Otherwise the text must
                                // parse as an integer, for example "50" gives 50, or
                                // Convert.ToInt32 throws.
                                tableAdox.Columns.Append(newColumn, (ADOX.DataTypeEnum)column.Type, column.Size != string.Empty ? Convert.ToInt32(column.Size) : 0);
                            }
                        }
                    }
                    else
                    {
                        Table newTable = new TableClass();
                        
                        newTable.Name = tb.TableName;
                        // ParentCatalog is set before the columns are appended so that provider
                        // properties such as Autoincrement can be reached on them.
                        newTable.ParentCatalog = catalog;

                        foreach (DbTable.Column column in tb.Columns)
                        {
                            Column newColumn = new ColumnClass();
                            newColumn.Name = column.Name;
                            newColumn.Type = (ADOX.DataTypeEnum)column.Type;
                            newTable.Columns.Append(newColumn, (ADOX.DataTypeEnum)column.Type, column.Size != string.Empty ? Convert.ToInt32(column.Size) : 0);

                            // The Autoincrement property is set after Append, with the column
                            // looked up by name on the new table.
                            if (column.AutoNumber)
                                newTable.Columns[column.Name].Properties["Autoincrement"].Value = true;
                        }

                        if (tb.PrimaryKey != null)
                        {
                            Key pk = new KeyClass();
                            // The key takes its name from the key column, so a column "Id" yields
                            // "PK_Id". The empty strings fill the related-table arguments, which a
                            // primary key does not use.
                            pk.Name = "PK_" + tb.PrimaryKey.Name;
                            pk.Type = KeyTypeEnum.adKeyPrimary;

                            newTable.Keys.Append(pk.Name, pk.Type, tb.PrimaryKey.Name, "", "");
                        }
                        
                        // The table reaches the catalog only after all of its columns and its key
                        // are built.
                        catalog.Tables.Append(newTable);
                    }
                }
            }

            #region .: Fim :.
            catalog = null;
            #endregion
        }
        #endregion

        #region Classes internas
        /// <summary>
        /// Describes one procedure or view. With Update false, an existing object of that name is
        /// left as it is, but a missing one is still created.
        /// </summary>
        public class DbProcedure
        {
            private string procedureName = string.Empty;

            public string ProcedureName
            {
                get { return procedureName; }
                set { procedureName = value; }
            }
            
            private string procedureScript = string.Empty;

            public string ProcedureScript
            {
                get { return procedureScript; }
                set { procedureScript = value; }
            }
            
            private bool update = false;

            public bool Update
            {
                get { return update; }
                set { update = value; }
            }
        }

        /// <summary>
        /// Describes one table. Columns starts as null and must be assigned before the table goes
        /// to UpdateTables, which iterates it in both branches. A null PrimaryKey means no key is
        /// created.
        /// </summary>
        public class DbTable
        {
            private string tableName = string.Empty;

            public string TableName
            {
                get { return tableName; }
                set { tableName = value; }
            }

            private List<Column> columns;

            public List<Column> Columns
            {
                get { return columns; }
                set { columns = value; }
            }

            private Column primaryKey;

            public Column PrimaryKey
            {
                get { return primaryKey; }
                set { primaryKey = value; }
            }

            public class Column
            {
                private string name = string.Empty;

                public string Name
                {
                    get { return name; }
                    set { name = value; }
                }

                /// <summary>
                /// The value is cast directly to ADOX.DataTypeEnum when a column is created.
                /// </summary>
                private int type = int.MinValue;

                public int Type
                {
                    get { return type; }
                    set { type = value; }
                }

                private string size = string.Empty;

                public string Size
                {
                    get { return size; }
                    set { size = value; }
                }

                /// <summary>
                /// Takes effect only when the whole table is newly created. Columns added to an
                /// existing table ignore it.
                /// </summary>
                private bool autoNumber = false;

                public bool AutoNumber
                {
                    get { return autoNumber; }
                    set { autoNumber = value; }
                }
            }
        }
        #endregion
    }
}
