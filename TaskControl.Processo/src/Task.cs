/*
 * Converts task entities to and from an XML text form, and acts as the process layer between the
 * screens and a persistence class of the same name, a new instance of which is created for each
 * call instead of being held in a field. Saving, loading and deleting a task chain several
 * persistence calls in a fixed order: the task row, then its attachments, then its relationships.
 * Group deletion recurses through child groups and deletes their tasks before the group row.
 * Reports are built by replacing bracketed tokens in HTML and RTF templates from resources.
 * Sending an e-mail writes an RTF file to the temp folder, attaches it, sends it over SMTP and
 * then records the e-mail and its attachments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TaskControl.Entidade;
using TaskControl.Persistencia;
using TaskControl.Processo.Properties;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Net;
using TaskControl.Comum;
using System.Globalization;
using System.Xml;
using System.Configuration;
using TaskControl.Entidade.Comum.Translating;

namespace TaskControl.Processo
{
    public class Task
    {
        /// <summary>
        /// Returns an empty string for a null task. Otherwise it puts an XML declaration in front
        /// of the element tree built by ObtemXmlNodeTask, so the text can be parsed and its task
        /// element handed back to ObtemTaskXml.
        /// </summary>
        public static string ObtemXmlTask(TaskControl.Entidade.Task task)
        {
            String xmlTask = String.Empty;

            if(task != null)
            {
                xmlTask = "<?xml version=\"1.0\"?>";

                xmlTask += ObtemXmlNodeTask(task);
            }

            return xmlTask;
        }

        /// <summary>
        /// Rebuilds a task from a task element written by ObtemXmlNodeTask. The required child
        /// elements are checked before the try, so a missing one raises the configuration exception
        /// directly. Any failure while parsing, such as a bad number, a bad date or a missing
        /// attachment field, is caught and rethrown as that same exception type, with the original
        /// as inner exception. Attachments and related tasks are optional: when their container is
        /// absent or empty, those lists keep whatever the new entity holds.
        /// </summary>
        public static TaskControl.Entidade.Task ObtemTaskXml(XmlNode nodeTask)
        {
            TaskControl.Entidade.Task t = null;

            ValidaXmlTask(nodeTask);

            try
            {
                t = new TaskControl.Entidade.Task();
                // Enum fields travel as their integer values. The cast accepts any integer, so an
                // out-of-range number gives an undefined enum value rather than an error.
                t.AlguemDepende = (Dependencia)Convert.ToInt32(nodeTask.SelectSingleNode("AlguemDepende").InnerText);

                //Carrega os anexos
                if(nodeTask.SelectSingleNode("anexos") != null && nodeTask.SelectSingleNode("anexos").SelectNodes("anexo").Count > 0)
                {
                    // The list is created only when at least one anexo element exists.
                    t.Anexos = new List<AnexoTask>();

                    foreach(XmlNode nodeAnexo in nodeTask.SelectSingleNode("anexos").SelectNodes("anexo"))
                    {
                        // Each attachment is validated inside the try, so a missing attachment
                        // field is wrapped by the catch below, with this attachment node's
                        // exception as the inner one.
                        ValidaXmlAnexo(nodeAnexo);

                        AnexoTask a = new AnexoTask();
                        // The buffer text is turned back into bytes by Util.ObtemBytesString, the
                        // counterpart of the Util.ObtemStringBytes call used when writing.
                        a.Buffer = Util.ObtemBytesString(nodeAnexo.SelectSingleNode("buffer").InnerText);
                        a.Codigo = Convert.ToInt32(nodeAnexo.SelectSingleNode("codigo").InnerText);
                        
                        a.Local = nodeAnexo.SelectSingleNode("local").InnerText;
                        
                        a.NomeArquivo = nodeAnexo.SelectSingleNode("nomeArquivo").InnerText;
                        a.Tamanho = nodeAnexo.SelectSingleNode("tamanho").InnerText;
                        a.Tipo = nodeAnexo.SelectSingleNode("tipo").InnerText;

                        t.Anexos.Add(a);
                    }
                }

                t.Codigo = Convert.ToInt32(nodeTask.SelectSingleNode("codigo").InnerText);
                t.CodigoGrupo = Convert.ToInt32(nodeTask.SelectSingleNode("codigoGrupo").InnerText);
                // Dates go through ObtemDataXml, which tries the fixed export format before a
                // culture-dependent parse.
                t.DataFim = ObtemDataXml(nodeTask.SelectSingleNode("dataFim").InnerText);
                t.DataInicio = ObtemDataXml(nodeTask.SelectSingleNode("dataInicio").InnerText);
                t.DependeAlguem = (Dependencia)Convert.ToInt32(nodeTask.SelectSingleNode("dependeAlguem").InnerText);
                t.Descricao = nodeTask.SelectSingleNode("descricao").InnerText;
                t.Nome = nodeTask.SelectSingleNode("nome").InnerText;
                t.Observacoes = nodeTask.SelectSingleNode("observacoes").InnerText;
                t.Prioridade = (EnumPrioridade)Convert.ToInt32(nodeTask.SelectSingleNode("prioridade").InnerText);
                t.Status = (EnumStatus)Convert.ToInt32(nodeTask.SelectSingleNode("status").InnerText);

                //Carrega os relacionamentos
                if(nodeTask.SelectSingleNode("tasksRelacionadas") != null && nodeTask.SelectSingleNode("tasksRelacionadas").SelectNodes("taskRelacionada").Count > 0)
                {
                    t.TasksRelacionadas = new List<RelacionamentoTask>();

                    foreach(XmlNode nodeTaskRelacionada in nodeTask.SelectSingleNode("tasksRelacionadas").SelectNodes("taskRelacionada"))
                    {
                        RelacionamentoTask r = new RelacionamentoTask();
                        // Each relationship carries a complete nested task element, parsed by a
                        // recursive call. A failure in it is wrapped once by the nested call and
                        // again by this method's catch, with the outer node attached.
                        r.TaskRelacionada = ObtemTaskXml(nodeTaskRelacionada.SelectSingleNode("task"));
                        r.Tipo = (RelacionamentoTask.TipoRelacionamento)Convert.ToInt32(nodeTaskRelacionada.SelectSingleNode("tipo").InnerText);

                        t.TasksRelacionadas.Add(r);
                    }
                }
            }
            catch(Exception ex)
            {
                // ThrowXmlTaskConfigurationException always throws, so the return below is reached
                // only when parsing succeeded.
                ThrowXmlTaskConfigurationException(nodeTask, ex);
            }

            return t;
        }

        /// <summary>
        /// Parses the dd/MM/yyyy HH:mm:ss text that ObtemXmlNodeTask writes, whatever the current
        /// culture. If that fails, Convert.ToDateTime parses the text with the current culture and
        /// throws FormatException when that fails too. ObtemTaskXml turns that exception into its
        /// configuration exception.
        /// </summary>
        private static DateTime ObtemDataXml(String texto)
        {
            DateTime data;
            if(DateTime.TryParseExact(texto, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                return data;
            return Convert.ToDateTime(texto);
        }

        /// <summary>
        /// The XML is built by string concatenation. The text fields and attachment fields escape
        /// &amp;, &lt; and &gt;. Descricao and observacoes must not be null, while a null nome is
        /// written as empty.
        /// </summary>
        private static String ObtemXmlNodeTask(TaskControl.Entidade.Task task)
        {
            String xmlTask = String.Empty;            

            if(task != null)
            {
                xmlTask += "<task>";

                // Enums are written as their integer values, to match the integer casts in
                // ObtemTaskXml.
                xmlTask += "<AlguemDepende>" + Convert.ToString((int) task.AlguemDepende) + "</AlguemDepende>";

                //Carrega os anexos
                if(task.Anexos != null && task.Anexos.Count > 0)
                {
                    xmlTask += "<anexos>";

                    foreach(AnexoTask a in task.Anexos)
                    {
                        // The attachment bytes are read from storage by a.Codigo, not taken from
                        // a.Buffer, so the export holds whatever storage has for that code. An
                        // instance is created here because ObtemBufferAnexo is an instance method
                        // and this method is static.
                        Task t = new Task();

                        xmlTask += "<anexo>";
                        xmlTask += "<buffer>" + Util.ObtemStringBytes( t.ObtemBufferAnexo(a.Codigo)  ) + "</buffer>";
                        xmlTask += "<codigo>" + a.Codigo.ToString() + "</codigo>";
                        // The ampersand is replaced first, so the entities produced by the later
                        // replacements are not escaped a second time. For example, a<b&c becomes
                        // a&lt;b&amp;c. A null attachment text field is written as an empty
                        // element.
                        xmlTask += "<local>" + (a.Local ?? String.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</local>";
                        xmlTask += "<nomeArquivo>" + (a.NomeArquivo ?? String.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</nomeArquivo>";
                        xmlTask += "<tamanho>" + (a.Tamanho ?? String.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</tamanho>";
                        xmlTask += "<tipo>" + (a.Tipo ?? String.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</tipo>";
                        xmlTask += "</anexo>";
                    }

                    xmlTask += "</anexos>";
                }

                xmlTask += "<codigo>" + task.Codigo.ToString() + "</codigo>";
                xmlTask += "<codigoGrupo>" + task.CodigoGrupo.ToString() + "</codigoGrupo>";
                // Dates are written as dd/MM/yyyy HH:mm:ss. The import reads them back with this
                // exact format first, so both sides must agree on this format.
                xmlTask += "<dataFim>" + task.DataFim.ToString("dd/MM/yyyy HH:mm:ss") + "</dataFim>";
                xmlTask += "<dataInicio>" + task.DataInicio.ToString("dd/MM/yyyy HH:mm:ss") + "</dataInicio>";
                xmlTask += "<dependeAlguem>" + Convert.ToString((int)task.DependeAlguem) + "</dependeAlguem>";
                // Descricao and observacoes hold RTF text, which the report code loads into a
                // RichTextBox. Here they are escaped but otherwise written as they are.
                xmlTask += "<descricao>" + task.Descricao.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</descricao>";
                xmlTask += "<nome>" + (task.Nome ?? String.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</nome>";
                xmlTask += "<observacoes>" + task.Observacoes.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</observacoes>";
                xmlTask += "<prioridade>" + Convert.ToString((int)task.Prioridade) + "</prioridade>";
                xmlTask += "<status>" + Convert.ToString((int)task.Status) + "</status>";

                //Carrega os relacionamentos
                if(task.TasksRelacionadas != null && task.TasksRelacionadas.Count > 0)
                {
                    xmlTask += "<tasksRelacionadas>";

                    foreach(RelacionamentoTask r in task.TasksRelacionadas)
                    {
                        xmlTask += "<taskRelacionada>";
                        // Each related task is serialized recursively with its own attachments and
                        // relationships, so the output nests one task element per relationship
                        // level. The tipo element follows the nested task, which is where
                        // ObtemTaskXml looks for it.
                        xmlTask += ObtemXmlNodeTask(r.TaskRelacionada);
                        xmlTask += "<tipo>" + Convert.ToString((int)r.Tipo) + "</tipo>";
                        xmlTask += "</taskRelacionada>";
                    }

                    xmlTask += "</tasksRelacionadas>";
                }

                xmlTask += "</task>";
            }

            return xmlTask;
        }

        /// <summary>
        /// Checks only that each required child element of a task exists, in the same order as the
        /// reads in ObtemTaskXml. A null node fails at once, and after the first miss the ok flag
        /// skips the remaining checks. The contents are not checked, and anexos and
        /// tasksRelacionadas are not required.
        /// </summary>
        private static void ValidaXmlTask(XmlNode nodeTask)
        {
            bool ok = true;

            if(nodeTask == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("AlguemDepende") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("codigo") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("codigoGrupo") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("dataFim") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("dataInicio") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("dependeAlguem") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("descricao") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("nome") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("observacoes") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("prioridade") == null)
                ok = false;
            if(ok && nodeTask.SelectSingleNode("status") == null)
                ok = false;

            if(!ok)
                ThrowXmlTaskConfigurationException(nodeTask, null);
        }

        /// <summary>
        /// Runs the same presence check for one attachment element: buffer, codigo, local,
        /// nomeArquivo, tamanho and tipo must all exist, whatever their text.
        /// </summary>
        private static void ValidaXmlAnexo(XmlNode xml)
        {
            bool ok = true;

            if(xml == null)
                ok = false;
            if(ok && xml.SelectSingleNode("buffer") == null)
                ok = false;
            if(ok && xml.SelectSingleNode("codigo") == null)
                ok = false;
            if(ok && xml.SelectSingleNode("local") == null)
                ok = false;
            if(ok && xml.SelectSingleNode("nomeArquivo") == null)
                ok = false;
            if(ok && xml.SelectSingleNode("tamanho") == null)
                ok = false;
            if(ok && xml.SelectSingleNode("tipo") == null)
                ok = false;

            if(!ok)
                ThrowXmlTaskConfigurationException(xml, null);
        }

        /// <summary>
        /// Always throws ConfigurationErrorsException. The message is what Translator.Translate
        /// returns for Msg96 with the Portuguese text given alongside it, the inner exception is
        /// the one passed (null for validation failures), and the offending node is attached.
        /// Callers can therefore tell a malformed file from other errors by the exception type.
        /// </summary>
        private static void ThrowXmlTaskConfigurationException(XmlNode xml, Exception innerException)
        {
            throw new ConfigurationErrorsException(Translator.Translate("Msg96", "Formato de task inválido. Verifique o arquivo e tente novamente pois pode estar corrompido ou não ser uma task válida."), innerException, xml);
        }


        #region Métodos

        #region Métodos que listam dados

        /// <summary>
        /// Each listing method in this region creates its own persistence object, passes the call
        /// straight through and returns the persistence result unchanged. Nothing is cached on this
        /// class.
        /// </summary>
        public List<TaskControl.Entidade.Grupo> ListaGrupos(TaskControl.Entidade.EnumStatus status)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaGrupos(status);
        }

        public List<TaskControl.Entidade.Grupo> ListaTodosGrupos()
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaTodosGrupos();
        }

        public List<TaskControl.Entidade.Task> ListaTasks(TaskControl.Entidade.EnumStatus status)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaTasks(status);
        }

        /// <summary>
        /// AtrasadasPendentes is turned into a query before it reaches persistence. It becomes
        /// Pendentes, with DataFim set to the current moment minus one day, so the query receives a
        /// pending status plus an end date one day back. The caller's filter object is changed in
        /// place, so after the call it no longer carries AtrasadasPendentes.
        /// </summary>
        public List<TaskControl.Entidade.Task> ListaTasks(TaskControl.Entidade.Task filtro)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            if(filtro.Status == EnumStatus.AtrasadasPendentes)
            {
                filtro.Status = EnumStatus.Pendentes;
                filtro.DataFim = DateTime.Now.AddDays(-1);
            }

            return t.ListaTasks(filtro);
        }

        public List<TaskControl.Entidade.Task> ListaTasksSemSchedule()
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaTasksSemSchedule();
        }

        public List<TaskControl.Entidade.RelacionamentoTask> ListaTasksRelacionadas(int codigo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaTasksRelacionadas(codigo);
        }

        public List<TaskControl.Entidade.RelacionamentoTask> ListaRelacionamentosRecebidos(int codigo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaRelacionamentosRecebidos(codigo);
        }

        /// <summary>
        /// Loads the relationships of task codigo and returns only the related task entities,
        /// without the relationship type.
        /// </summary>
        public List<TaskControl.Entidade.Task> ListaTasksRelacionadasTasks(int codigo)
        {
            List<TaskControl.Entidade.RelacionamentoTask> rel = ListaTasksRelacionadas(codigo);
            return ObtemListaTasksDeRelacionadas(rel);
        }

        /// <summary>
        /// Never returns null: a null or empty list gives an empty list. The input order is kept.
        /// </summary>
        public List<TaskControl.Entidade.Task> ObtemListaTasksDeRelacionadas(List<RelacionamentoTask> listaRelacionadas)
        {
            List<TaskControl.Entidade.Task> tasks = new List<TaskControl.Entidade.Task>();

            if(listaRelacionadas != null && listaRelacionadas.Count > 0)
            {
                foreach(RelacionamentoTask r in listaRelacionadas)
                {
                    tasks.Add(r.TaskRelacionada);
                }
            }

            return tasks;
        }

        public List<TaskControl.Entidade.Task> ListaTasksNaoRelacionadas(int codigo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaTasksNaoRelacionadas(codigo);
        }

        public List<TaskControl.Entidade.TaskSchedule> ListaTasksSchedule(DateTime dataAtual, EnumStatusSchedule status)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaTasksSchedule(dataAtual, status);
        }
        #endregion

        /// <summary>
        /// Returns true when the task has no stored relationships. When relationships exist, Padrao
        /// is refused outright. Any other status is refused when some Depende relationship points
        /// to a task whose current status equals the requested one, and is allowed otherwise.
        /// Relationships of other types never refuse. For example, with one Depende relationship to
        /// a task in Pendentes, asking for Pendentes gives false and asking for Resolvido gives
        /// true.
        /// </summary>
        public bool ValidaRelacionamentos(TaskControl.Entidade.Task task, EnumStatus status)
        {
            bool permitir = true;
            
            // Relationships are read from storage by task.Codigo, not taken from
            // task.TasksRelacionadas, so changes to that list that are not yet saved have no
            // effect here.
            List<TaskControl.Entidade.RelacionamentoTask> relacionadas = this.ListaTasksRelacionadas(task.Codigo);

            if(relacionadas != null && relacionadas.Count > 0)
            {
                if(status == EnumStatus.Padrao)
                {
                    permitir = false;
                }
                else
                {
                    foreach(RelacionamentoTask r in relacionadas)
                    {
                        // The first matching relationship decides, so the loop stops there.
                        if(r.Tipo == RelacionamentoTask.TipoRelacionamento.Depende && r.TaskRelacionada.Status == status)
                        {
                            permitir = false;
                            break;
                        }
                    }
                }
            }

            return permitir;
        }

        /// <summary>
        /// Returns null when the task row is not found, and then skips the two extra queries.
        /// Otherwise the attachments and relationships are loaded separately and set on the entity.
        /// </summary>
        public TaskControl.Entidade.Task ObtemTask(int codigo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            TaskControl.Entidade.Task task = t.ObtemTask(codigo);

            if(task != null)
            {
                //Carrega os anexos
                task.Anexos = this.ListaAnexosTasks(task);

                //Carrega os relacionamentos
                task.TasksRelacionadas = this.ListaTasksRelacionadas(task.Codigo);
            }

            return task;
        }

        /// <summary>
        /// Returns whatever the persistence layer treats as the latest task. SalvaDadosTask uses it
        /// to learn the code of a task it has just inserted.
        /// </summary>
        public TaskControl.Entidade.Task ObtemUltimaTask()
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ObtemUltimaTask();
        }

        public Grupo ObtemGrupo(int codigo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ObtemGrupo(codigo);
        }

        /// <summary>
        /// Int32.MinValue in Codigo marks a task that is not yet stored. On insert, the attachments
        /// and relationships are added after the row. On update, every stored attachment and
        /// relationship is removed first and the entity's lists are written again. The lists must
        /// therefore be complete, attachment buffers included, because anything missing from them
        /// is removed.
        /// </summary>
        public void SalvaDadosTask(TaskControl.Entidade.Task task)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            //Quando o código é mínimo, então é um insert, caso contrário é update
            if(task.Codigo == Int32.MinValue)
            {
                t.SalvaTask(task);

                //Busca o código da task que foi gerado
                task.Codigo = ObtemUltimaTask().Codigo;

                //Salva os anexos da task
                AdicionaListaAnexos(task);

                //Salva os relacionamentos da task
                SalvaRelacionamentoTask(task);
            }
            else
            {
                // The row update runs before the attachments and relationships are replaced, and
                // uses the entity's existing code.
                t.AtualizaTask(task);

                //Remove todos anexos se existir
                List<AnexoTask> anexos = this.ListaAnexosTasks(task);

                if(anexos != null && anexos.Count > 0)
                {
                    foreach(AnexoTask a in anexos)
                    {
                        this.RemoveAnexo(a.Codigo, task);
                    }
                }

                //Salva os anexos da task
                AdicionaListaAnexos(task);

                //Remove todos os relacionamentos que a task tinha sido ela for excluida os mesmos também serão
                List<RelacionamentoTask> relacionadas = ListaTasksRelacionadas(task.Codigo);
                if(relacionadas != null && relacionadas.Count > 0)
                {
                    foreach(RelacionamentoTask r in relacionadas)
                    {
                        ExcluiRelacionamento(task, r);
                    }
                }

                //Salva os relacionamentos da task
                SalvaRelacionamentoTask(task);
            }
        }

        private void ExcluiTodosRelacionamentos(TaskControl.Entidade.Task task)
        {
            //Remove todos os relacionamentos que a task tinha sido ela for excluida os mesmos também serão
            if(task.TasksRelacionadas != null && task.TasksRelacionadas.Count > 0)
            {
                foreach(RelacionamentoTask r in task.TasksRelacionadas)
                {
                    ExcluiRelacionamento(task, r);
                }
            }
        }

        #region Métodos para tratamento de Anexos

        /// <summary>
        /// Does nothing for a null or empty list. Otherwise each attachment goes to AdicionaAnexo
        /// in list order, each with a new persistence object.
        /// </summary>
        public void AdicionaListaAnexos(TaskControl.Entidade.Task task)
        {
            if(task.Anexos != null && task.Anexos.Count > 0)
            {
                foreach(AnexoTask a in task.Anexos)
                {
                    AdicionaAnexo(a, task);
                }
            }
        }

        public void AdicionaAnexo(TaskControl.Entidade.AnexoTask anexo, TaskControl.Entidade.Task task)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            t.AdicionaAnexo(anexo, task);
        }

        /// <summary>
        /// Removes by the codes in task.Anexos, not by what storage holds, so attachments missing
        /// from the list stay stored.
        /// </summary>
        public void RemoveListaAnexos(TaskControl.Entidade.Task task)
        {
            if(task.Anexos != null && task.Anexos.Count > 0)
            {
                foreach(AnexoTask a in task.Anexos)
                {
                    RemoveAnexo(a.Codigo, task);
                }
            }
        }

        public void RemoveAnexo(int codigoAnexo, TaskControl.Entidade.Task task)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            t.RemoveAnexo(codigoAnexo, task);
        }

        public List<AnexoTask> ListaAnexosTasks(TaskControl.Entidade.Task task)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ListaAnexosTasks(task);
        }

        /// <summary>
        /// Reads the attachment bytes by attachment code alone. ObtemXmlNodeTask uses this to fetch
        /// the content at export time.
        /// </summary>
        public byte[] ObtemBufferAnexo(int codigoAnexo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ObtemBufferAnexo(codigoAnexo);
        }
        #endregion

        /// <summary>
        /// One persistence object serves every relationship of the task. Nothing happens for a null
        /// or empty list.
        /// </summary>
        public void SalvaRelacionamentoTask(TaskControl.Entidade.Task task)
        {
            if(task.TasksRelacionadas != null && task.TasksRelacionadas.Count > 0)
            {
                TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

                foreach(RelacionamentoTask r in task.TasksRelacionadas)
                {
                    t.SalvaRelacionamentoTask(task, r);
                }
            }
        }

        /// <summary>
        /// Deletes in this order: the task row, then each relationship listed for task.Codigo, then
        /// each attachment listed for the task.
        /// </summary>
        public void ExcluiTask(TaskControl.Entidade.Task task)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            //Exclui a task do banco
            t.ExcluiTask(task);

            //Exclui todos os relacionamentos da task
            List<RelacionamentoTask> relacionadas = ListaTasksRelacionadas(task.Codigo);
            if(relacionadas != null && relacionadas.Count > 0)
            {
                foreach(RelacionamentoTask r in relacionadas)
                {
                    ExcluiRelacionamento(task, r);
                }
            }

            //Obtem todos os anexos da task
            List<AnexoTask> anexos = this.ListaAnexosTasks(task);

            if(anexos != null && anexos.Count > 0)
            {
                //Exclui todos os anexos da task
                foreach(AnexoTask a in anexos)
                {
                    this.RemoveAnexo(a.Codigo, task);
                }
            }
        }

        public void ExcluiRelacionamento(TaskControl.Entidade.Task task, RelacionamentoTask relacionamento)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            t.ExcluiRelacionamento(task, relacionamento);
        }

        /// <summary>
        /// The schedule methods address a schedule by its id and pass the call straight to
        /// persistence, with no checks of their own.
        /// </summary>
        public void DesabilitaSchedule(int id)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            t.DesabilitaSchedule(id);
        }

        public void HabilitaSchedule(int id)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            t.HabilitaSchedule(id);
        }

        public void ExcluiSchedule(int id)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            t.ExcluiSchedule(id);
        }

        public void AtualizaDataSchedule(int id, int minutos)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            t.AtualizaDataSchedule(id, minutos);
        }

        /// <summary>
        /// As with tasks, Int32.MinValue in Codigo selects an insert, and any other code updates
        /// the existing group.
        /// </summary>
        public void SalvaNovoGrupo(TaskControl.Entidade.Grupo grupo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            if(grupo.Codigo == Int32.MinValue)
                t.SalvaNovoGrupo(grupo);
            else
                t.AtualizaGrupo(grupo);
        }

        /// <summary>
        /// Deletes depth first. Each child group is deleted recursively, with its own children and
        /// tasks, before this group's tasks and finally the group row. The recursion ends only
        /// where ObtemGruposFilhos returns no children, so the parent links must not form a cycle.
        /// </summary>
        public void ExcluiGrupo(int codigo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            //Verifica quais são os grupos filhos do grupo que será excluido
            List<Grupo> gruposFilhos = ObtemGruposFilhos(codigo);

            //Verifica se existe algum grupo filho para excluir
            if(gruposFilhos != null && gruposFilhos.Count > 0)
            {
                //Chama recursivamente o método de exclusão passando o código de cada grupo filho
                foreach(Grupo g in gruposFilhos)
                {
                    ExcluiGrupo(g.Codigo);
                }
            }

            //Busca todas as tasks que estão dentro do grupo que será excluido
            TaskControl.Entidade.Task filtro = new TaskControl.Entidade.Task();
            // The filter is a new entity with only CodigoGrupo set, and its other fields keep the
            // entity's defaults. ListaTasks passes it to persistence unchanged unless its status
            // is AtrasadasPendentes.
            filtro.CodigoGrupo = codigo;
            List<TaskControl.Entidade.Task> tasks = ListaTasks(filtro);
            if(tasks != null && tasks.Count > 0)
            {
                foreach(TaskControl.Entidade.Task task in tasks)
                {
                    // Each task goes through ExcluiTask so that its relationships and attachments
                    // are removed with it.
                    ExcluiTask(task);
                }
            }

            //Por ultimo exclui o grupo selecionado.
            t.ExcluiGrupo(codigo);
        }

        public List<Grupo> ObtemGruposFilhos(int codigo)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            return t.ObtemGruposFilhos(codigo);
        }

        /// <summary>
        /// The three HTML report bodies differ only in the stored list they fetch and the status
        /// they pass on. That status picks the title and, for Pendentes only, the red marking of
        /// overdue rows.
        /// </summary>
        public String ObtemCorpoRelatorioTasksPendentes(Languages currentLanguage)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            List<TaskControl.Entidade.Task> lista = t.ObtemRelatorioTasksStatus(EnumStatus.Pendentes);

            return ParseHTMLRelatorioTasks(lista, EnumStatus.Pendentes, true, currentLanguage);
        }

        public String ObtemCorpoRelatorioTasksResolvidas(Languages currentLanguage)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            List<TaskControl.Entidade.Task> lista = t.ObtemRelatorioTasksStatus(EnumStatus.Resolvido);

            return ParseHTMLRelatorioTasks(lista, EnumStatus.Resolvido, true, currentLanguage);
        }

        public String ObtemCorpoRelatorioTasksAtrasadas(Languages currentLanguage)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            List<TaskControl.Entidade.Task> lista = t.ObtemRelatorioTasksAtrasadas();

            return ParseHTMLRelatorioTasks(lista, EnumStatus.AtrasadasPendentes, true, currentLanguage);
        }

        /// <summary>
        /// Returns a localized report title for the status. For Padrao the Portuguese title is set
        /// before the language switch, so a language outside the three listed still gets it. For
        /// the other statuses such a language gives an empty string, and so does any status not
        /// listed.
        /// </summary>
        public String ObtemTituloStatus(EnumStatus status, Languages currentLanguage)
        {
            String titulo = String.Empty;
            switch (status)
            {
                case EnumStatus.Padrao:
                    titulo = "Relatório de Todos Status";
                    switch (currentLanguage)
                    {
                        case Languages.English:
                            titulo = "All Tasks Report";
                            break;
                        case Languages.Portuguese:
                            titulo = "Relatório de Todos Status";
                            break;
                        case Languages.Spanish:
                            titulo = "Informe de situación de todas las";
                            break;
                    }
                    break;
                case EnumStatus.Pendentes:
                    switch (currentLanguage)
                    {
                        case Languages.English:
                            titulo = "Pending Tasks Report";
                            break;
                        case Languages.Portuguese:
                            titulo = "Relatório de Tasks Pendentes";
                            break;
                        case Languages.Spanish:
                            titulo = "Informe de Tareas Pendientes";
                            break;
                    }
                    break;
                case EnumStatus.Resolvido:
                    switch (currentLanguage)
                    {
                        case Languages.English:
                            titulo = "Solved Tasks Report";
                            break;
                        case Languages.Portuguese:
                            titulo = "Relatório de Tasks Resolvidas";
                            break;
                        case Languages.Spanish:
                            titulo = "Informe de Determinada Tarea";
                            break;
                    }
                    break;
                case EnumStatus.AtrasadasPendentes:
                    switch (currentLanguage)
                    {
                        case Languages.English:
                            titulo = "Latest Tasks Report";
                            break;
                        case Languages.Portuguese:
                            titulo = "Relatório de Tasks Atrasadas";
                            break;
                        case Languages.Spanish:
                            titulo = "Informe de Tareas Tardías";
                            break;
                    }
                    break;
            }
            return titulo;
        }

        public String ParseHTMLRelatorioTasks(List<TaskControl.Entidade.Task> lista, EnumStatus status, bool logo, Languages currentLanguage)
        {
            String html = String.Empty;

            if(lista != null && lista.Count > 0)
            {
                // A null or empty list gives an empty string and the template is not used at all.
                // Otherwise Resources.TemplateRelatorioTasks is filled by replacing its bracketed
                // tokens.
                html = Resources.TemplateRelatorioTasks;

                html = html.Replace("[data]", DateTime.Now.ToString("dd/MM/yyyy"));
                html = html.Replace("[hora]", DateTime.Now.ToString("HH:mm:ss"));
                                
                if(logo)
                {
                    // The logo image is written into the application's startup folder, and the
                    // page refers to it by that file path.
                    String path = Application.StartupPath + "\\imgTasks.png";

                    // The image is saved only when no file is at the path yet, so an existing file
                    // there is used as it is.
                    if(!File.Exists(path))
                         Resources.Applications.Save(path);

                    html = html.Replace("[img_logo]", path);
                    html = html.Replace("[inicio_logo]", String.Empty);
                    html = html.Replace("[fim_logo]", String.Empty);
                    html = html.Replace("[titulo]", this.ObtemTituloStatus(status, currentLanguage));
                }
                else
                {
                    //Obtem o index da tag de inicio do logo
                    int inicio = html.IndexOf("[inicio_logo]", StringComparison.OrdinalIgnoreCase);
                    //Obtem o index da tag de fim do logo
                    int fim = html.IndexOf("[fim_logo]", StringComparison.OrdinalIgnoreCase);
                    //Obtem o conteudo do logo
                    String rm = html.Substring(inicio, fim - (inicio - 10));
                    //Substitui a tag do logo por um texto "Report de Tasks", pois estará sendo gerado um relatorio escondendo o logo.
                    html = html.Replace(rm, "&nbsp;");
                    // This title is fixed text; it does not go through ObtemTituloStatus or the
                    // translator.
                    html = html.Replace("[titulo]", "Report de Tasks");
                }
                
                //Define os titulos das colunas que estarão sendo exibidos no relatorio html
                html = html.Replace("[TituloColum_ID]", Translator.Translate("TituloColum_ID", "ID"));
                // Column titles come from the translator by key. The fallback texts are given in
                // HTML entity form because they go straight into the page.
                html = html.Replace("[TituloColum_Nome]", Translator.Translate("TituloColum_Nome", "Nome"));
                html = html.Replace("[TituloColum_Prioridade]", Translator.Translate("TituloColum_Prioridade", "Prioridade"));
                html = html.Replace("[TituloColum_DataInicio]", Translator.Translate("TituloColum_DataInicio", "Data In&iacute;cio"));
                html = html.Replace("[TituloColum_DataFim]", Translator.Translate("TituloColum_DataFim", "Data Fim"));
                html = html.Replace("[TituloColum_Status]", Translator.Translate("TituloColum_Status", "Status"));
                html = html.Replace("[TituloColum_DependeAlguem]", Translator.Translate("TituloColum_DependeAlguem", "Depende Algu&eacute;m"));
                html = html.Replace("[TituloColum_AlguemDepende]", Translator.Translate("TituloColum_AlguemDepende", "Algu&eacute;m Depende"));
                html = html.Replace("[TituloColum_Descricao]", Translator.Translate("TituloColum_Descricao", "Descri&ccedil;&atilde;o"));
                html = html.Replace("[TituloColum_Observacoes]", Translator.Translate("TituloColum_Observacoes", "Descri&ccedil;&atilde;o"));

                String dadosTask = String.Empty;

                //Monta os dados da grid de itens.
                int totalTask = 0;
                if(lista != null && lista.Count > 0)
                {
                    // A single RichTextBox turns each task's RTF Descricao and Observacoes into
                    // plain text: the code assigns Rtf and reads Text. Setting Rtf to text that is
                    // not valid RTF throws ArgumentException.
                    RichTextBox r = new RichTextBox();

                    foreach(TaskControl.Entidade.Task t in lista)
                    {
                        // A row counts as overdue only in the Pendentes report, and only when
                        // DataFim's date is before today's date, so a task ending today is not
                        // overdue. Each cell of an overdue row is wrapped in a red font tag.
                        bool semRespostaAtrasada = status == EnumStatus.Pendentes && t.DataFim.Date < DateTime.Now.Date;

                        dadosTask += "<tr style=\"background-color: white; color: black; font-size: 8pt; font-family: verdana;\">";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.Codigo.ToString() + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.Nome + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        // Enum values are concatenated as text, so these cells show the enum
                        // member names, not numbers.
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.Prioridade + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.DataInicio.ToString("dd/MM/yyyy") + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.DataFim.ToString("dd/MM/yyyy") + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.Status + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.DependeAlguem + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + t.AlguemDepende + (semRespostaAtrasada ? "</font>" : "") + "</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";

                        r.Rtf = t.Descricao;
                        String temp = r.Text;

                        // Newlines in the converted text become <br> so the line breaks survive in
                        // the HTML cell. The trailing &nbsp; keeps the cell from being empty.
                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + temp.Replace("\n", "<br>") + (semRespostaAtrasada ? "</font>" : "") + "&nbsp;</td>";
                        dadosTask += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";

                        r.Rtf = t.Observacoes;
                        temp = r.Text + "&nbsp;";

                        dadosTask += (semRespostaAtrasada ? "<font color='red'>" : "") + temp.Replace("\n", "<br>") + (semRespostaAtrasada ? "</font>" : "") + "&nbsp;</td>";
                        dadosTask += "</tr>";

                        // totalTask ends equal to the number of rows written and feeds the TOTAL
                        // row below.
                        totalTask++;
                    }
                }

                //Adiciona os dados no HTML final
                html = html.Replace("[lista_itens_tasks]", dadosTask);

                //--------------------------- INICIO - SUMARIO DE TOTALIZADORES SIMPLES -------------------------------
                String dadosTotalizadores = "<tr style=\"background-color: white; color: black; font-size: 8pt; font-family: verdana;\">";
                dadosTotalizadores += "<td class=\"HeaderGrade\">TOTAL:</td>";
                // The label cell plus colspan 9 span the ten data columns of each row.
                dadosTotalizadores += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\" colspan=\"9\" style=\"text-align:right;\">&nbsp;" + totalTask.ToString() + "</td>";
                dadosTotalizadores += "</tr>";

                html = html.Replace("[sumario_totalizador]", dadosTotalizadores);

                //--------------------------- FIM - SUMARIO DE TOTALIZADORES SIMPLES -------------------------------
            }
            return html;
        }
        
        /// <summary>
        /// Builds an RTF document for one task by inserting text into the task's own RTF Descricao.
        /// Every header insert uses the same index, so each one lands before the previous ones and
        /// the blocks appear in reverse order of the calls. The result reads: export time, the data
        /// heading, Nome, Grupo, start date, end date, Status, the description heading, then the
        /// original description. Observacoes is added near the end. The returned control holds the
        /// result in its Rtf property.
        /// </summary>
        public RichTextBox ObtemRtfObjectFormatedFromTask(TaskControl.Entidade.Task taskToSave)
        {
            Task t = new Task();
            // The group is looked up through another instance of this class. When no group is
            // found, the Grupo line stays empty.
            Grupo grupo = t.ObtemGrupo(taskToSave.CodigoGrupo);

            RichTextBox rtbTaskToSave = new RichTextBox();
            rtbTaskToSave.Rtf = (taskToSave.Descricao);
            // The index is the first CRLF in the RTF the control produced after loading Descricao.
            // It is taken once, and each following insert reuses it while reading Rtf back from
            // the control.
            int firstIndexOf = rtbTaskToSave.Rtf.IndexOf("\r\n");
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \par ");
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \par {\b\insrsid545244 _____________________ Descri\'e7\'e3o da Task _____________________ }  ");
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \b Status: \b0 " + taskToSave.Status);
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \b Data Fim: \b0 " + taskToSave.DataFim.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture));
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \b Data Início: \b0 " + taskToSave.DataInicio.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture));
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \b Grupo: \b0 " + ((grupo != null)? grupo.Descricao : String.Empty));
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \par \b Nome: \b0 " + taskToSave.Nome);
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @" \par \par {\b\insrsid545244 _____________________ Dados da Task _____________________ } ");
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(firstIndexOf, @"\b Data da Exportação: \b0 " + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss", CultureInfo.CurrentCulture));

            int lastIndexOf = rtbTaskToSave.Rtf.LastIndexOf("\r\n") - 3;
            // Observacoes goes in as raw text, after its own heading, near the last CRLF of the
            // RTF.
            rtbTaskToSave.Rtf = rtbTaskToSave.Rtf.Insert(lastIndexOf, @" \par \par {\b\insrsid545244\charrsid545244 _____________________ Observa\'e7\'f5es da Task _____________________ \par } \par \par " + taskToSave.Observacoes + " ");

            return rtbTaskToSave;
        }

        /// <summary>
        /// Sends one task as an RTF attachment. The document from ObtemRtfObjectFormatedFromTask is
        /// saved to a temp .rtf file, read back into memory, added to email.Anexos and sent over
        /// SMTP. On failure the status becomes NaoEnviado and the error is rethrown inside a
        /// generic Exception. In both cases the finally block stores the e-mail with its status,
        /// and each attachment under the id that storage returns.
        /// </summary>
        public void EnviaEmailTask(Email email, TaskControl.Entidade.Task tasks, Languages currentLanguage)
        {
            TaskControl.Persistencia.Task tp = new TaskControl.Persistencia.Task();
            MailMessage objMailMessage = null;

            try
            {
                if (email != null)
                {
                    objMailMessage = new MailMessage();

                    /* Constrói o coreo com relatorio de tasks. */

                    RichTextBox rtfTempView = this.ObtemRtfObjectFormatedFromTask(tasks);
                    // Path.GetTempFileName creates an empty .tmp file and returns its path. Only
                    // its base name is reused, with an .rtf extension, to name the RTF file in the
                    // temp folder.
                    String pathCompletoFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ".rtf");

                    rtfTempView.SaveFile(pathCompletoFile, RichTextBoxStreamType.RichText);
                    rtfTempView = null;

                    AnexoEmail anexoCorpoEmail = new AnexoEmail();
                    anexoCorpoEmail.Nome = Path.GetFileName(pathCompletoFile);
                    anexoCorpoEmail.Path = pathCompletoFile;

                    // The file content is copied into a MemoryStream, so the attachment is sent
                    // from memory after the file stream is closed.
                    FileStream fsAnexo = File.Open(pathCompletoFile, FileMode.Open);
                    Byte[] fileData = new Byte[fsAnexo.Length];
                    fsAnexo.Read(fileData, 0, fileData.Length);
                    fsAnexo.Close();

                    anexoCorpoEmail.Buffer = new MemoryStream(fileData);

                    // The attachment is appended to the caller's email object, so the finally
                    // block below stores it too.
                    email.Anexos.Add(anexoCorpoEmail);

                    objMailMessage = GetObjectMailMessageTask(email);

                    // SSL and credentials are set only when the account asks for a secure
                    // connection; otherwise the client sends to the host with its default
                    // settings.
                    SmtpClient smtp = new SmtpClient(email.Conta.Smtp.Trim());
                    if (email.Conta.ConexaoSegura)
                    {
                        smtp.EnableSsl = true;
                        smtp.Credentials = new NetworkCredential(email.Conta.Email.Trim(), email.Conta.Senha.Trim());
                    }
                    smtp.Send(objMailMessage);

                    // Enviado is set only after Send returns without throwing.
                    email.Status = EmailStatus.Enviado;
                }
            }
            catch (Exception e)
            {
                email.Status = EmailStatus.NaoEnviado;

                //load the errors occurred
                throw new Exception("Erro ao enviar email", e);
            }
            finally
            {
                // Runs after success and after failure alike, so each attempt is recorded with its
                // final status. The returned id links each stored attachment to this record.
                int idEmail = tp.SalvaEmailEnviado(email);

                if (email.Anexos != null && email.Anexos.Count > 0)
                {
                    foreach (AnexoEmail a in email.Anexos)
                    {
                        tp.SalvaArquivosEmailEnviado(a, idEmail);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as EnviaEmailTask, but the attachment is the RTF report that
        /// ParseRtfRelatorioTasks builds for the given list, with the Padrao title.
        /// </summary>
        public void EnviaEmailReportTask(Email email, List<TaskControl.Entidade.Task> listaTasks, Languages currentLanguage)
        {
            TaskControl.Persistencia.Task tp = new TaskControl.Persistencia.Task();
            MailMessage objMailMessage = null;

            try
            {
                if (email != null)
                {
                    objMailMessage = new MailMessage();

                    /* Constrói o coreo com relatorio de tasks. */
                    String rtfTempPath = ParseRtfRelatorioTasks(listaTasks, EnumStatus.Padrao, false, currentLanguage);
                    RichTextBox rtfTempView = new RichTextBox();
                    rtfTempView.Rtf = rtfTempPath;

                    String pathCompletoFile = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ".rtf");

                    rtfTempView.SaveFile(pathCompletoFile, RichTextBoxStreamType.RichText);
                    rtfTempView = null;

                    AnexoEmail anexoCorpoEmail = new AnexoEmail();
                    anexoCorpoEmail.Nome = Path.GetFileName(pathCompletoFile);
                    anexoCorpoEmail.Path = pathCompletoFile;

                    FileStream fsAnexo = File.Open(pathCompletoFile, FileMode.Open);
                    Byte[] fileData = new Byte[fsAnexo.Length];
                    fsAnexo.Read(fileData, 0, fileData.Length);
                    fsAnexo.Close();

                    anexoCorpoEmail.Buffer = new MemoryStream(fileData);

                    // A resend passes no tasks: the stored e-mail already holds its report.
                    if (listaTasks.Count > 0)
                        email.Anexos.Add(anexoCorpoEmail);

                    objMailMessage = GetObjectMailMessageTask(email);

                    SmtpClient smtp = new SmtpClient(email.Conta.Smtp.Trim());
                    if (email.Conta.ConexaoSegura)
                    {
                        smtp.EnableSsl = true;
                        smtp.Credentials = new NetworkCredential(email.Conta.Email.Trim(), email.Conta.Senha.Trim());
                    }
                    smtp.Send(objMailMessage);

                    email.Status = EmailStatus.Enviado;
                }
            }
            catch (Exception e)
            {
                email.Status = EmailStatus.NaoEnviado;

                //load the errors occurred
                throw new Exception("Erro ao enviar email", e);
            }
            finally
            {
                int idEmail = tp.SalvaEmailEnviado(email);

                if (email.Anexos != null && email.Anexos.Count > 0)
                {
                    foreach (AnexoEmail a in email.Anexos)
                    {
                        tp.SalvaArquivosEmailEnviado(a, idEmail);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the message from the e-mail entity. Each entry in Anexos becomes an attachment
        /// from its Buffer stream, and the body is sent as UTF-8 HTML. Semicolons in recipient
        /// lists are turned into commas, the separator MailAddressCollection.Add accepts. Destino
        /// and Copia must not be null because they are trimmed. An empty Copia adds no CC. A null
        /// e-mail gives null.
        /// </summary>
        private MailMessage GetObjectMailMessageTask(Email email)
        {
            MailMessage objMailMessage = null;

            if (email != null)
            {
                objMailMessage = new MailMessage();

                if (email.Anexos != null && email.Anexos.Count > 0)
                {
                    foreach (AnexoEmail a in email.Anexos)
                    {
                        // Attachment reads the Buffer stream from its current position, so each
                        // buffer must still be at its start when the message is sent.
                        objMailMessage.Attachments.Add(new System.Net.Mail.Attachment(a.Buffer, a.Nome));
                    }
                }

                objMailMessage.Body = email.Mensagem;
                objMailMessage.BodyEncoding = System.Text.Encoding.UTF8;
                objMailMessage.To.Add(email.Destino.Trim().Replace(";", ","));

                if (email.Copia.Trim() != String.Empty)
                    objMailMessage.CC.Add(email.Copia.Trim().Replace(";", ","));
                
                // The sender address and display name come from the account, trimmed, so the From
                // header matches the account whose credentials may be used.
                objMailMessage.From = new MailAddress(email.Conta.Email.Trim(), email.Conta.Nome.Trim());
                objMailMessage.IsBodyHtml = true;
                objMailMessage.Priority = email.Prioridade;
                objMailMessage.Subject = email.Assunto;
                objMailMessage.SubjectEncoding = System.Text.Encoding.UTF8;
            }

            return objMailMessage;
        }

        /// <summary>
        /// The stored e-mail is loaded again and its account is refreshed by address, and sent with
        /// the stored attachments only.
        /// </summary>
        public void ReenviarEmailReportTask(int idEmail, Languages currentLanguage)
        {

            Email e = this.ObtemEmailEnviado(idEmail);

            ContaEmail cp = new ContaEmail();
            // The send uses the host, secure flag and credentials of the account now stored under
            // that address, not those saved with the e-mail.
            e.Conta = cp.ObtemConta(e.Conta.Email);

            EnviaEmailReportTask(e, new List<TaskControl.Entidade.Task>(), currentLanguage);
        }

        public Email ObtemEmailEnviado(int idEmail)
        {
            Persistencia.Task t = new Persistencia.Task();

            return t.ObtemEmailEnviado(idEmail);
        }

        public List<Email> ListaEmailsEnviados(FiltroEmail filtro)
        {
            Persistencia.Task t = new Persistencia.Task();

            return t.ListaEmailsEnviados(filtro);
        }

        public void ExcluiEmailEnviado(int idEmail)
        {
            Persistencia.Task t = new Persistencia.Task();

            t.ExcluiEmailEnviado(idEmail);
        }

        /// <summary>
        /// The RTF report bodies mirror the HTML ones: the same lists and statuses, rendered
        /// through ParseRtfRelatorioTasks.
        /// </summary>
        public String ObtemCorpoRtfRelatorioTasksPendentes(Languages currentLanguage)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            List<TaskControl.Entidade.Task> lista = t.ObtemRelatorioTasksStatus(EnumStatus.Pendentes);

            return ParseRtfRelatorioTasks(lista, EnumStatus.Pendentes, true, currentLanguage);
        }

        public String ObtemCorpoRtfRelatorioTasksResolvidas(Languages currentLanguage)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            List<TaskControl.Entidade.Task> lista = t.ObtemRelatorioTasksStatus(EnumStatus.Resolvido);

            return ParseRtfRelatorioTasks(lista, EnumStatus.Resolvido, true, currentLanguage);
        }

        public String ObtemCorpoRtfRelatorioTasksAtrasadas(Languages currentLanguage)
        {
            TaskControl.Persistencia.Task t = new TaskControl.Persistencia.Task();

            List<TaskControl.Entidade.Task> lista = t.ObtemRelatorioTasksAtrasadas();

            return ParseRtfRelatorioTasks(lista, EnumStatus.AtrasadasPendentes, true, currentLanguage);
        }

        /// <summary>
        /// Fills Resources.TemplateRtfRelatorioTasks. Date, time, title and column titles are
        /// replaced by token. The row section between [inicio_dados_task] and [fim_dados_task] then
        /// serves as a template and is copied once per task. Unlike the HTML report, a null or
        /// empty list still returns the filled template, with a total of zero. The variable named
        /// html holds RTF.
        /// </summary>
        public String ParseRtfRelatorioTasks(List<TaskControl.Entidade.Task> lista, EnumStatus status, bool logo, Languages currentLanguage)
        {
            String html = String.Empty;

                html = Resources.TemplateRtfRelatorioTasks;

                html = html.Replace("[data]", DateTime.Now.ToString("dd/MM/yyyy"));
                html = html.Replace("[hora]", DateTime.Now.ToString("HH:mm:ss"));

                html = html.Replace("[titulo]", this.ObtemTituloStatus(status, currentLanguage));

                //Define os titulos das colunas que estarão sendo exibidos no relatorio html
                html = html.Replace("[titulo_id]", Translator.Translate("TituloColum_ID", "ID"));
                html = html.Replace("[titulo_nome]", Translator.Translate("TituloColum_Nome", "Nome"));
                html = html.Replace("[titulo_grupo]", Translator.Translate("TituloColum_Grupo", "Grupo"));
                html = html.Replace("[titulo_prioridade]", Translator.Translate("TituloColum_Prioridade", "Prioridade"));
                html = html.Replace("[titulo_dataInicio]", Translator.Translate("TituloColum_DataInicio", "Data Inicio"));
                html = html.Replace("[titulo_DataFim]", Translator.Translate("TituloColum_DataFim", "Data Fim"));
                html = html.Replace("[titulo_Status]", Translator.Translate("TituloColum_Status", "Status"));
                html = html.Replace("[titulo_DependeAlguem]", Translator.Translate("TituloColum_DependeAlguem", "Depende Alguem"));
                html = html.Replace("[titulo_AlguemDepende]", Translator.Translate("TituloColum_AlguemDepende", "Alguem Depende"));
                html = html.Replace("[titulo_Descricao]", Translator.Translate("TituloColum_Descricao", "Descricao"));
                html = html.Replace("[titulo_Observacoes]", Translator.Translate("TituloColum_Observacoes", "Observacoes"));

                //Obtem a seção que contém os itens de tasks
                String secao_item = String.Empty;
                // 19 is the length of [inicio_dados_task], so the section starts right after the
                // start marker and ends just before [fim_dados_task]. Both markers must be in the
                // template, or Substring throws.
                int ini_secao_item = html.IndexOf("[inicio_dados_task]") + 19;
                int fin_secao_item = html.IndexOf("[fim_dados_task]");
                secao_item = html.Substring(ini_secao_item, fin_secao_item - ini_secao_item);

                //Substitui as tags que estão dentro da grid de itens por seus valores.

                //Monta os dados da grid de itens.
                int totalTask = 0;
                if(lista != null && lista.Count > 0)
                {
                    foreach(TaskControl.Entidade.Task t in lista)
                    {
                        bool semRespostaAtrasada = status == EnumStatus.Pendentes && t.DataFim.Date < DateTime.Now.Date;

                        String item_temp = secao_item;

                        // Each row starts from an untouched copy of the section, so the
                        // placeholders are still there for every task.
                        item_temp = item_temp.Replace("[value_id]", t.Codigo.ToString());
                        item_temp = item_temp.Replace("[value_nome]", t.Nome);
                        // A null Nome or NomeGrupo just removes its token, because String.Replace
                        // treats a null replacement as empty.
                        item_temp = item_temp.Replace("[value_grupo]", t.NomeGrupo);
                        item_temp = item_temp.Replace("[value_prioridade]", t.Prioridade.ToString());
                        item_temp = item_temp.Replace("[value_dataInicio]", t.DataInicio.ToString("dd-MM-yyyy"));
                        item_temp = item_temp.Replace("[value_DataFim]", t.DataFim.ToString("dd-MM-yyyy"));
                        item_temp = item_temp.Replace("[value_Status]", t.Status.ToString());
                        item_temp = item_temp.Replace("[value_DependeAlguem]", t.DependeAlguem.ToString());
                        item_temp = item_temp.Replace("[value_AlguemDepende]", t.AlguemDepende.ToString());

                        // The filled row is inserted in front of the remaining template section,
                        // so rows build up in list order just before it. With tasks A and B and
                        // section S, the text reads A S, then A B S. String.Replace acts on every
                        // occurrence of the section text.
                        html = html.Replace(secao_item, item_temp + secao_item);

                        totalTask++;
                    }
                }
                // The total is the number of rows inserted, zero for a null or empty list.
                html = html.Replace("[qtd_total]", totalTask.ToString());

                // The markers are removed first. Then the leftover template section is deleted, so
                // only the filled rows remain.
                html = html.Replace("[inicio_dados_task]", "");
                html = html.Replace("[fim_dados_task]", "");

                html = html.Replace(secao_item, "");

            return html;
        }
        
        #endregion
    }
}
