using System;
using Entities = EasyTaskControl.Entidade;
using System.Collections.Generic;
using EasyTaskControl.Persistencia;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using System.Windows.Forms;
using System.Xml;
using EasyTaskControl.DbUpdate;
using System.IO;
using System.Xml.XPath;

namespace EasyTaskControl.Processo
{
    /// <summary>
    /// Classe responsável por efetuar os processamentos relativos à classe auxiliar Comum.
    /// </summary>
    public class Comum
    {
        /// <summary>
        /// Builds one translated label per enum member in Enum.GetValues order, which is ascending
        /// underlying value, so a list index matches that member's position. Each key is
        /// "&lt;enumName&gt;_&lt;member&gt;"; for example "EnumStatus" and member Aberto give
        /// "EnumStatus_Aberto", and the raw member name is the fallback text.
        /// </summary>
        private static List<string> EngineTranslateEnum(string enumName, Type enumType)
        {
            List<string> lstEnum = new List<string>();
            try
            {
                Array itens = Enum.GetValues(enumType);
                foreach (var item in itens)
                    lstEnum.Add(Translator.Translate(enumName + "_" + item.ToString(), item.ToString()));
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, 
                    "Ocorreu um erro ao traduzir os valores de um enum.", 
                    new EntLocationClass("Processo.Comum", "EngineTranslateEnum(String enumName, Type enumType)", "Mecanismo que traduz uma descrição de um enum. Este processo utiliza o Translator que consome recurso do Resource para identificar o nome do enum e seu respectivo valor."),
                    ExceptionControl.SystemException.Criticality.Low));
                // After logging, the exception is rethrown, so callers receive it with the stack
                // trace reset to this line.
                throw ex;
            }
            return lstEnum;
        }

        /// <summary>
        /// Obtém a lista de valores existentes para descrever o enum EnumStatus.
        /// </summary>
        /// <returns>Lista contendo os valores existentes no enum EnumStatus.</returns>
        public static List<string> GetEnumEnumStatus()
        {
            // The prefix must match the resource key prefix exactly or every item shows its
            // untranslated member name.
            return EngineTranslateEnum("EnumStatus", typeof(Entities.EnumStatus));
        }

        /// <summary>
        /// Obtém um valor transformado para string para o enum EnumStatus.
        /// </summary>
        /// <param name="status">O status que se deseja obter a string</param>
        /// <returns>Descrição relacionada ao status requisitado</returns>
        public static string GetItemEnumEnumStatus(Entities.EnumStatus status)
        {
            // Uses the same key scheme as the list method, so the single label always equals the
            // matching list entry.
            return Translator.Translate("EnumStatus_" + status.ToString(), status.ToString());
        }

        /// <summary>
        /// Obtém a lista de valores existentes para descrever o enum GrupoTemplateStatus.
        /// </summary>
        /// <returns>Lista contendo os valores existentes no enum GrupoTemplateStatus</returns>
        public static List<string> GetEnumStatusGrupoTemplate()
        {
            return EngineTranslateEnum("GrupoTemplateStatus", typeof(Entities.GrupoTemplate.GrupoTemplateStatus));
        }

        /// <summary>
        /// Obtém um valor transformado para string para o enum GrupoTemplateStatus.
        /// </summary>
        /// <param name="item">O status que se deseja obter a string</param>
        /// <returns>Descrição relacionada ao status requisitado.</returns>
        public static string GetItemEnumStatusGrupoTemplate(Entities.GrupoTemplate.GrupoTemplateStatus item)
        {
            return Translator.Translate("GrupoTemplateStatus_" + item.ToString(), item.ToString());
        }

        /// <summary>
        /// Obtém a lista de valores existentes para descrever o enum EnumStatusSchedule.
        /// </summary>
        /// <returns>Lista contendo os valores existentes no enum EnumStatusSchedule.</returns>
        public static List<string> GetEnumEnumStatusSchedule()
        {
            return EngineTranslateEnum("EnumStatusSchedule", typeof(Entities.EnumStatusSchedule));
        }

        /// <summary>
        /// Obtém a lista de valores existentes para descrever o enum TipoOrdenacaoTasks.
        /// </summary>
        /// <returns>Lista contendo os valores existentes no enum TipoOrdenacaoTasks.</returns>
        public static List<string> GetEnumTipoOrdenacaoTasks()
        {
            return EngineTranslateEnum("TipoOrdenacaoTasks", typeof(Entities.TipoOrdenacaoTasks));
        }

        /// <summary>
        /// Obtém a lista de valores existentes para descrever o enum SentidoOrdenacao
        /// </summary>
        /// <returns>Lista contendo os valores existentes no enum SentidoOrdenacao. </returns>
        public static List<string> GetEnumSentidoOrdenacao()
        {

            return EngineTranslateEnum("SentidoOrdenacao", typeof(Entities.SentidoOrdenacao));
        }

        /// <summary>
        /// Obtém a lista de valores existentes para descrever o enum Dependencia.
        /// </summary>
        /// <returns>Lista contendo os valores existentes no enum Dependencia.</returns>
        public static List<string> GetEnumDependencia()
        {
            return EngineTranslateEnum("Dependencia", typeof(Entities.Dependencia));
        }

        /// <summary>
        /// Obtém um valor transformado para string para o enum Dependencia.
        /// </summary>
        /// <param name="dependencia">O status que se deseja obter a string</param>
        /// <returns>Descrição relacionada ao status requisitado</returns>
        public static string GetItemEnumDependencia(Entities.Dependencia dependencia)
        {
            return Translator.Translate("Dependencia_" + dependencia.ToString(), dependencia.ToString());
        }

        /// <summary>
        /// Efetua compactação do arquivo mdb.
        /// </summary>
        public void CompactAccessDB()
        {
            try
            {
                Persistencia.AcessoDadosBase.AcessoDadosBase acBdBase = new Persistencia.AcessoDadosBase.AcessoDadosBase();
                acBdBase.CompactAccessDB();
            }
            catch (Exception ex)
            {
                // Compaction failures are logged and not rethrown, so startup or shutdown
                // continues with an uncompacted file.
                ExceptionHandler.HandleException(new BusinessException(ex, 
                    "Ocorreu um erro ao compactar o arquivo de banco de dados.",
                    new EntLocationClass("Processo.Comum", "CompactAccessDB()", "Compacta o arquivo de banco de dados."),
                    ExceptionControl.SystemException.Criticality.Low));
            }
        }

        private static string GetPathXmlUpdates()
        {
            string resultPath = string.Empty;
            // "bin\debug" and "bin\release" are removed in any case ("Bin\Debug" also matches), so
            // running from the IDE resolves to the project folder instead of the output folder; the
            // rest of the path keeps its case. In a deployed install neither pattern occurs and the
            // file is read from the startup folder itself.
            resultPath = Path.Combine(System.Text.RegularExpressions.Regex.Replace(Application.StartupPath, @"bin\\(debug|release)", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "DbUpdates.xml");
            return resultPath;
        }

        /// <summary>
        /// Efetua a atualização da estrutura do banco de dados, caso exista instrução xml válida.
        /// </summary>
        public static void UpdateDataBaseObjects()
        {
            try
            {
                string pathXml = GetPathXmlUpdates();

                // With no update file this method does nothing, so it can run on every start.
                if (File.Exists(pathXml))
                {
                    DbUpdate.DbUpdate objDbUpdate = new DbUpdate.DbUpdate();
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver keeps the loader from fetching external DTDs or entities
                    // that the file refers to.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(pathXml);

                    //Atualiza as procedures do xml caso existam
                    if ((xmlDoc.DocumentElement.SelectSingleNode("Procedures") != null)
                        && (xmlDoc.DocumentElement.SelectSingleNode("Procedures").SelectNodes("Procedure") != null)
                        && (xmlDoc.DocumentElement.SelectSingleNode("Procedures").SelectNodes("Procedure").Count > 0))
                    {
                        List<DbUpdate.DbUpdate.DbProcedure> lstDbProcedures = new List<DbUpdate.DbUpdate.DbProcedure>();
                        foreach (XmlNode node in xmlDoc.DocumentElement.SelectSingleNode("Procedures").SelectNodes("Procedure"))
                        {
                            DbUpdate.DbUpdate.DbProcedure dbproc = new DbUpdate.DbUpdate.DbProcedure();
                            // Each Procedure needs a Name attribute and a Script child; a missing
                            // one throws, is logged below, and stops the whole update with the
                            // file kept.
                            dbproc.ProcedureName = node.Attributes["Name"].Value;
                            dbproc.ProcedureScript = node.SelectSingleNode("Script").InnerText;
                            // ForcarAtualizacao is optional and defaults to false; when present it
                            // must read "true" or "false", or Convert.ToBoolean throws.
                            dbproc.Update = node.SelectSingleNode("ForcarAtualizacao") != null ? Convert.ToBoolean(node.SelectSingleNode("ForcarAtualizacao").InnerText) : false;
                            lstDbProcedures.Add(dbproc);
                        }
                        // Procedures are applied before tables, so a procedure script runs before
                        // any table change later in this same file.
                        objDbUpdate.UpdateProcedures(lstDbProcedures);
                    }

                    //Atualiza as tabelas do xml caso existam
                    if ((xmlDoc.DocumentElement.SelectSingleNode("Tables") != null)
                        && (xmlDoc.DocumentElement.SelectSingleNode("Tables").SelectNodes("Table") != null)
                        && (xmlDoc.DocumentElement.SelectSingleNode("Tables").SelectNodes("Table").Count > 0))
                    {
                        List<DbUpdate.DbUpdate.DbTable> lstDbTables = new List<DbUpdate.DbUpdate.DbTable>();
                        foreach (XmlNode node in xmlDoc.DocumentElement.SelectSingleNode("Tables").SelectNodes("Table"))
                        {
                            DbUpdate.DbUpdate.DbTable dbTable = new DbUpdate.DbUpdate.DbTable();
                            dbTable.TableName = node.Attributes["Name"].Value;
                            dbTable.Columns = new List<DbUpdate.DbUpdate.DbTable.Column>();
                            // A Table without a Columns child throws here; Name, Type, Size and
                            // AutoNmber must all be present on every Column.
                            foreach (XmlNode columnNode in node.SelectSingleNode("Columns").SelectNodes("Column"))
                            {
                                DbUpdate.DbUpdate.DbTable.Column coluna = new DbUpdate.DbUpdate.DbTable.Column();
                                coluna.Name = columnNode.Attributes["Name"].Value;
                                coluna.Type = Convert.ToInt32(columnNode.Attributes["Type"].Value);
                                coluna.Size = columnNode.Attributes["Size"].Value;
                                // The attribute is read by the exact spelling "AutoNmber", so
                                // update files must use that name.
                                coluna.AutoNumber = Convert.ToBoolean(columnNode.Attributes["AutoNmber"].Value);
                                dbTable.Columns.Add(coluna);
                            }
                            // The primary key is optional; only the Name of its ColumnKey child is
                            // read, and other column data is not copied into it.
                            if (node.SelectSingleNode("Columns").SelectSingleNode("PrimaryKey") != null)
                            {
                                XmlNode primaryKeyNode = node.SelectSingleNode("Columns").SelectSingleNode("PrimaryKey");
                                dbTable.PrimaryKey = new DbUpdate.DbUpdate.DbTable.Column();
                                dbTable.PrimaryKey.Name = primaryKeyNode.SelectSingleNode("ColumnKey").Attributes["Name"].Value;
                            }
                            lstDbTables.Add(dbTable);
                        }
                        objDbUpdate.UpdateTables(lstDbTables);
                    }

                    // The file is deleted only after procedures and tables have been applied; any
                    // exception skips this, so a failed update is retried on the next run.
                    File.Delete(pathXml);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex,
                    "Ocorreu um erro ao efetuar a atualização dos objetos de banco de dados",
                    new EntLocationClass("EasyTaskControl.Processo.Comum", "UpdateDataBaseObjects()",
                    "Efetua a atualização dos objetos de Banco de Dados (Procedures e Tabelas)."),
                    EasyTaskControl.ExceptionControl.SystemException.Criticality.Low));
            }
        }
    }
}
