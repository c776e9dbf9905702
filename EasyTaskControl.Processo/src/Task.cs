using System;
using System.Collections.Generic;
using EasyTaskControl.Entidade;
using EasyTaskControl.Persistencia;
using System.Windows.Forms;
using static EasyTaskControl.ExceptionControl.SystemException;
using System.IO;
using System.Text;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Processo.Properties;
using System.Xml;
using EasyTaskControl.Comum;
using System.Globalization;
using System.Configuration;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.ExceptionControl.Entity;
using System.Net.Mail;
using System.Net;

namespace EasyTaskControl.Processo
{
    /// <summary>
    /// Classe base para tasks
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Delegate para notificar o andamento de um processamento
        /// </summary>
        /// <param name="arg">Informação do andamento</param>
        public delegate void UpdateEventDelegate(object arg);

        #region Métodos estáticos

        #region XML

        /// <summary>
        /// Obtém o string no formato xml de uma task
        /// </summary>
        /// <param name="task">Objeto task que será obtido o xml</param>
        /// <returns>String em formato xml da task</returns>
        public static string ObtemXmlTask(Entidade.Task task)
        {
            // A null task produces an empty string, not an XML document.
            string retorno = string.Empty;

            try
            {
                if (task != null)
                {
                    // The XML declaration is added only for the outer task. Nested related tasks
                    // are built by ObtemXmlNodeTask and carry no declaration.
                    retorno = ("<?xml version=\"1.0\"?>");

                    retorno += ObtemXmlNodeTask(task);                    
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao converter uma task para o formato XML.",
                    new EntLocationClass("Processo.Task", "ObtemXmlTask(Entidade.Task task)", "Processo que converte todos atributos da entidade Task em um formato XML para ser utilizado na exportação e importação de tasks."),
                    Criticality.Moderate));

                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Obtém objeto Task de xml
        /// </summary>
        /// <param name="nodeTask">Node a ser convertido em task</param>
        /// <returns>Retorna task configurada</returns>
        public static Entidade.Task ObtemTaskXml(XmlNode nodeTask)
        {
            Entidade.Task task = null;

            // Validation runs outside the try block. A missing element therefore raises the format
            // exception directly, without being logged as a conversion error.
            ValidaXmlTask(nodeTask);

            try
            {
                task = new Entidade.Task();

                task.AlguemDepende = (Dependencia)Convert.ToInt32(nodeTask.SelectSingleNode("AlguemDepende").InnerText);

                AnexoTask anexo;

                if ((nodeTask.SelectSingleNode("anexos") != null) && (nodeTask.SelectSingleNode("anexos").SelectNodes("anexo").Count > 0))
                {

                    task.Anexos = new List<AnexoTask>();

                    foreach (XmlNode xml in nodeTask.SelectSingleNode("anexos").SelectNodes("anexo"))
                    {
                        ValidaXmlAnexo(xml);

                        anexo = new AnexoTask();

                        anexo.Buffer = Util.ObtemBytesString(xml.SelectSingleNode("buffer").InnerText);
                        anexo.Codigo = Convert.ToInt32(xml.SelectSingleNode("codigo").InnerText);
                        anexo.Local = xml.SelectSingleNode("local").InnerText;
                        anexo.NomeArquivo = xml.SelectSingleNode("nomeArquivo").InnerText;
                        anexo.Tamanho = xml.SelectSingleNode("tamanho").InnerText;
                        anexo.Tipo = xml.SelectSingleNode("tipo").InnerText;

                        task.Anexos.Add(anexo);
                    }
                }

                task.Codigo = Convert.ToInt32(nodeTask.SelectSingleNode("codigo").InnerText);
                task.CodigoGrupo = Convert.ToInt32(nodeTask.SelectSingleNode("codigoGrupo").InnerText);

                DateTime dtConvert = DateTime.MinValue;

                // The format must match the one written in ObtemXmlNodeTask. If parsing fails,
                // dtConvert is reset to DateTime.MinValue and that value is stored, with no error.
                DateTime.TryParseExact(nodeTask.SelectSingleNode("dataFim").InnerText, "dd/MM/yyyy HH:mm:ss",
                                       CultureInfo.InvariantCulture, DateTimeStyles.None, out dtConvert);

                task.DataFim = dtConvert;

                DateTime.TryParseExact(nodeTask.SelectSingleNode("dataInicio").InnerText, "dd/MM/yyyy HH:mm:ss",
                                       CultureInfo.InvariantCulture, DateTimeStyles.None, out dtConvert);
                task.DataInicio = dtConvert;

                task.DependeAlguem = (Dependencia)Convert.ToInt32(nodeTask.SelectSingleNode("dependeAlguem").InnerText);
                task.Descricao = nodeTask.SelectSingleNode("descricao").InnerText;
                task.Nome = nodeTask.SelectSingleNode("nome").InnerText;
                task.Observacoes = nodeTask.SelectSingleNode("observacoes").InnerText;
                task.Prioridade = (EnumPrioridade)Convert.ToInt32(nodeTask.SelectSingleNode("prioridade").InnerText);
                task.Status = (EnumStatus)Convert.ToInt32(nodeTask.SelectSingleNode("status").InnerText);

                task.HorasRealizadas = nodeTask.SelectSingleNode("HorasRealizadas") != null &&
                    nodeTask.SelectSingleNode("HorasRealizadas").InnerText.Trim() != string.Empty ? 
                        Convert.ToDouble(nodeTask.SelectSingleNode("HorasRealizadas").InnerText) : int.MinValue;

                task.PercentualRealizado = Convert.ToInt32(nodeTask.SelectSingleNode("PercentualRealizado").InnerText);
                
                task.PrevisaoHoras = nodeTask.SelectSingleNode("PrevisaoHoras") != null &&
                    nodeTask.SelectSingleNode("PrevisaoHoras").InnerText.Trim() != string.Empty ?
                        Convert.ToInt32(nodeTask.SelectSingleNode("PrevisaoHoras").InnerText) : int.MinValue;

                if ((nodeTask.SelectSingleNode("tasksRelacionadas") != null) && (nodeTask.SelectSingleNode("tasksRelacionadas").SelectNodes("taskRelacionada").Count > 0))
                {
                    task.TasksRelacionadas = new List<RelacionamentoTask>();

                    RelacionamentoTask relacionamentoTask;

                    foreach (XmlNode n in nodeTask.SelectSingleNode("tasksRelacionadas").SelectNodes("taskRelacionada"))
                    {
                        relacionamentoTask = new RelacionamentoTask();
                        // Related tasks are nested whole inside the "task" element and are rebuilt
                        // by the same method. Each one is validated, and parsing recurses as deep
                        // as the export nested them.
                        relacionamentoTask.TaskRelacionada = ObtemTaskXml(n.SelectSingleNode("task"));
                        relacionamentoTask.Tipo = (RelacionamentoTask.TipoRelacionamento)Convert.ToInt32(n.SelectSingleNode("tipo").InnerText);

                        task.TasksRelacionadas.Add(relacionamentoTask);
                    }
                }

                Effort tempEffort = null;
                if (nodeTask.SelectSingleNode("Efforts") != null)
                {
                    if (nodeTask.SelectSingleNode("Efforts").SelectNodes("Effort").Count > 0)
                    {
                        task.Efforts = new List<Effort>();

                        foreach (XmlNode n in nodeTask.SelectSingleNode("Efforts").SelectNodes("Effort"))
                        {
                            tempEffort = new Effort();

                            tempEffort.ActionOnTaskPercent = Convert.ToBoolean(n.SelectSingleNode("ActionOnTaskPercent").InnerText);
                            tempEffort.Codigo = Convert.ToInt32(n.SelectSingleNode("Codigo").InnerText);
                            tempEffort.Days = Convert.ToInt32(n.SelectSingleNode("Days").InnerText);
                            tempEffort.Description = n.SelectSingleNode("Description").InnerText;
                            tempEffort.ExecutedTime = DateTime.ParseExact(n.SelectSingleNode("ExecutedTime").InnerText, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                            tempEffort.HoursDay = Convert.ToInt32(n.SelectSingleNode("HoursDay").InnerText);

                            task.Efforts.Add(tempEffort);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao converter um XML de task em um objeto task.",
                    new EntLocationClass("Processo.Task", "ObtemTaskXml(XmlNode nodeTask)", "Converte uma task do formato XML para um objeto do sistema."),
                    Criticality.Moderate));

                // Any conversion error, such as a non-numeric code or a missing Effort element, is
                // turned into the same format exception, with the original error as the inner
                // exception.
                ThrowXmlTaskConfigurationException(nodeTask, ex);
            }

            return task;
        }

        /// <summary>
        /// Obtem o Node para task em xml
        /// </summary>
        /// <param name="task">Tarefa que deseja exportar</param>
        /// <returns>Retorna o node dobre a task</returns>
        private static string ObtemXmlNodeTask(Entidade.Task task)
        {
            //Cria uma instancia do mesmo process para ser usado os métodos não staticos
            Task processo = new Task();

            string sbXmlData = string.Empty;

            if (task != null)
            {
                sbXmlData = sbXmlData + "<task>";
                sbXmlData = sbXmlData + "<codigo>" + Convert.ToString(task.Codigo) + "</codigo>";
                // "&" is escaped first. Doing it after "<" and ">" would turn their "&lt;" and
                // "&gt;" into "&amp;lt;" and "&amp;gt;".
                sbXmlData = sbXmlData + "<nome>" + task.Nome.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</nome>";
                sbXmlData = sbXmlData + "<codigoGrupo>" + Convert.ToString(task.CodigoGrupo) + "</codigoGrupo>";
                sbXmlData = sbXmlData + "<AlguemDepende>" + Convert.ToString((int)task.AlguemDepende) + "</AlguemDepende>";
                sbXmlData = sbXmlData + "<dependeAlguem>" + Convert.ToString((int)task.DependeAlguem) + "</dependeAlguem>";
                // The date format must stay in step with the TryParseExact pattern used on import.
                sbXmlData = sbXmlData + "<dataFim>" + task.DataFim.ToString("dd/MM/yyyy HH:mm:ss") + "</dataFim>";
                sbXmlData = sbXmlData + "<dataInicio>" + task.DataInicio.ToString("dd/MM/yyyy HH:mm:ss") + "</dataInicio>";
                sbXmlData = sbXmlData + "<prioridade>" + Convert.ToString((int)task.Prioridade) + "</prioridade>";
                sbXmlData = sbXmlData + "<status>" + Convert.ToString((int)task.Status) + "</status>";
                sbXmlData = sbXmlData + "<HorasRealizadas>" + Convert.ToString(task.HorasRealizadas) + "</HorasRealizadas>";
                sbXmlData = sbXmlData + "<PercentualRealizado>" + Convert.ToString(task.PercentualRealizado) + "</PercentualRealizado>";
                sbXmlData = sbXmlData + "<PrevisaoHoras>" + Convert.ToString(task.PrevisaoHoras) + "</PrevisaoHoras>";
                sbXmlData = sbXmlData + "<descricao>" + task.Descricao.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</descricao>";
                sbXmlData = sbXmlData + "<observacoes>" + task.Observacoes.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</observacoes>";

                if ((task.Anexos != null) && (task.Anexos.Count > 0))
                {
                    sbXmlData = sbXmlData + "<anexos>";

                    foreach (AnexoTask anexo in task.Anexos)
                    {
                        sbXmlData = sbXmlData + "<anexo>";
                        // The attachment bytes are read from persistence by code, not from
                        // anexo.Buffer. A task whose attachments were not loaded still exports
                        // their contents.
                        sbXmlData = sbXmlData + "<buffer>" + Util.ObtemStringBytes(processo.ObtemBufferAnexo(anexo.Codigo)) + "</buffer>";
                        sbXmlData = sbXmlData + "<codigo>" + Convert.ToString(anexo.Codigo) + "</codigo>";
                        sbXmlData = sbXmlData + "<local>" + (anexo.Local ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</local>";
                        sbXmlData = sbXmlData + "<nomeArquivo>" + (anexo.NomeArquivo ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</nomeArquivo>";
                        sbXmlData = sbXmlData + "<tamanho>" + anexo.Tamanho + "</tamanho>";
                        sbXmlData = sbXmlData + "<tipo>" + anexo.Tipo + "</tipo>";

                        sbXmlData = sbXmlData + "</anexo>";
                    }
                    sbXmlData = sbXmlData + "</anexos>";
                }

                if ((task.Efforts != null) && (task.Efforts.Count > 0))
                {
                    sbXmlData = sbXmlData + "<Efforts>";

                    foreach (Effort effort in task.Efforts)
                    {
                        sbXmlData = sbXmlData + "<Effort>";
                        sbXmlData = sbXmlData + "<ActionOnTaskPercent>" + Convert.ToString(effort.ActionOnTaskPercent) + "</ActionOnTaskPercent>";
                        sbXmlData = sbXmlData + "<Codigo>" + Convert.ToString(effort.Codigo) + "</Codigo>";
                        sbXmlData = sbXmlData + "<Days>" + Convert.ToString(effort.Days) + "</Days>";
                        sbXmlData = sbXmlData + "<Description>" + (effort.Description ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</Description>";
                        sbXmlData = sbXmlData + "<ExecutedTime>" + effort.ExecutedTime.ToString("dd/MM/yyyy HH:mm:ss") + "</ExecutedTime>";
                        sbXmlData = sbXmlData + "<HoursDay>" + Convert.ToString(effort.HoursDay) + "</HoursDay>";

                        sbXmlData = sbXmlData + "</Effort>";
                    }
                    sbXmlData = sbXmlData + "</Efforts>";
                }

                if ((task.TasksRelacionadas != null) && (task.TasksRelacionadas.Count > 0))
                {
                    sbXmlData = sbXmlData + "<tasksRelacionadas>";

                    foreach (RelacionamentoTask relacionamentoTask in task.TasksRelacionadas)
                    {
                        sbXmlData = sbXmlData + "<taskRelacionada>";

                        // Before a related task is serialized, its own relations are loaded from
                        // persistence. The export therefore follows the relation graph as deep as
                        // the stored data reaches.
                        relacionamentoTask.TaskRelacionada.TasksRelacionadas = processo.ListaTasksRelacionadas(relacionamentoTask.TaskRelacionada.Codigo);

                        sbXmlData = sbXmlData + ObtemXmlNodeTask(relacionamentoTask.TaskRelacionada);

                        sbXmlData = sbXmlData + "<tipo>" + Convert.ToString((int)relacionamentoTask.Tipo) + "</tipo>";

                        sbXmlData = sbXmlData + "</taskRelacionada>";
                    }

                    sbXmlData = sbXmlData + "</tasksRelacionadas>";
                }

                sbXmlData = sbXmlData + "</task>";
            }
            return sbXmlData;
        }

        /// <summary>
        /// Valida xml de task para validar se ele não foi alterado a ponto de ficar invalido no sistema
        /// </summary>
        /// <param name="nodeTask">Node de task</param>
        private static void ValidaXmlTask(XmlNode nodeTask)
        {
            // The checks short-circuit once valid is false, so a null node never reaches
            // SelectSingleNode.
            bool valid = true;

            // Only these elements are required. HorasRealizadas, PrevisaoHoras, anexos,
            // tasksRelacionadas and Efforts may be absent, although PercentualRealizado is read
            // without a check.
            if (nodeTask == null)
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("AlguemDepende") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("codigo") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("codigoGrupo") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("dataFim") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("dataInicio") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("dependeAlguem") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("descricao") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("nome") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("observacoes") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("prioridade") == null))
                valid = false;

            if (valid && (nodeTask.SelectSingleNode("status") == null))
                valid = false;

            if (!valid)
                ThrowXmlTaskConfigurationException(nodeTask, null);
        }

        /// <summary>
        /// Valida xml de anexo para ver se ele não foi alterado a ponto de ficar invalido no sistema
        /// </summary>
        /// <param name="xml">Node de anexo</param>
        private static void ValidaXmlAnexo(XmlNode xml)
        {
            bool valid = true;

            if (xml == null)
                valid = false;

            if (valid && (xml.SelectSingleNode("buffer") == null))
                valid = false;

            if (valid && (xml.SelectSingleNode("codigo") == null))
                valid = false;

            if (valid && (xml.SelectSingleNode("local") == null))
                valid = false;

            if (valid && (xml.SelectSingleNode("nomeArquivo") == null))
                valid = false;

            if (valid && (xml.SelectSingleNode("tamanho") == null))
                valid = false;

            if (valid && (xml.SelectSingleNode("tipo") == null))
                valid = false;

            if (!valid)
                ThrowXmlTaskConfigurationException(xml, null);
        }

        /// <summary>
        /// Lança exceção de XML incorreto
        /// </summary>
        /// <param name="xml">Codigo xml inválido</param>
        /// <param name="innerException">Exception</param>
        private static void ThrowXmlTaskConfigurationException(XmlNode xml, Exception innerException)
        {
            // The offending node is attached to the exception so the handler can show which part
            // of the file was rejected.
            throw new ConfigurationErrorsException(Translator.Translate("Msg96", "Formato de task inválido. Verifique o arquivo e tente novamente pois pode estar corrompido ou não ser uma task válida."), innerException, xml);
        }

        #endregion

        #endregion

        #region Métodos de instância

        #region Tasks

        /// <summary>
        /// Obtém a lista de todos os grupos
        /// </summary>
        /// <param name="status">Status filtro, null para obter todos grupos</param>
        /// <returns>Lista de grupos para combo</returns>
        public List<Entidade.Grupo> ListaGrupos(EnumStatus status)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaGrupos(status);
        }

        public List<Entidade.Grupo> ListaTodosGrupos()
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaTodosGrupos();
        }

        /// <summary>
        /// Obtém a lista de tasks
        /// </summary>
        /// <param name="status">Status para filtrar as tasks, null para trazer todas as tasks</param>
        /// <returns>Lista de tasks</returns>
        public List<Entidade.Task> ListaTasks(EnumStatus status)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaTasks(status);
        }

        /// <summary>
        /// Lista tasks
        /// </summary>
        /// <param name="filtro">Filtro</param>
        /// <returns>Lista de tasks</returns>
        public List<Entidade.Task> ListaTasks(Entidade.Task filtro)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            if (filtro.Status == EnumStatus.Atrasada)
            {
                // An overdue filter is expressed as an end date of yesterday relative to now. The
                // filter object passed in is changed.
                filtro.DataFim = DateTime.Now.AddDays(-1);
            }

            return task.ListaTasks(filtro);
        }

        /// <summary>
        /// Lista tasks
        /// </summary>
        /// <returns>Lista de tasks</returns>
        public List<Entidade.Task> ListaTasksSemSchedule()
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaTasksSemSchedule();
        }

        /// <summary>
        /// Obtém a lista de tasks relacionadas a uma task
        /// </summary>
        /// <param name="codigo">Código da task para efetuar a consulta</param>
        /// <returns>Lista de tasks</returns>
        public List<RelacionamentoTask> ListaTasksRelacionadas(int codigo)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaTasksRelacionadas(codigo);
        }

        /// <summary>
        /// Obtém a lista de tasks que a task em parâmetro
        /// foi relacionada
        /// </summary>
        /// <param name="codigo">Código da task para efetuar a consulta</param>
        /// <returns>Lista de tasks</returns>
        public List<RelacionamentoTask> ListaRelacionamentosRecebidos(int codigo)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaRelacionamentosRecebidos(codigo);
        }

        /// <summary>
        /// Obtém a lista de tasks relacionadas a uma task
        /// </summary>
        /// <param name="codigo">Código da task para efetuar a consulta</param>
        /// <returns>Lista de tasks</returns>
        public List<Entidade.Task> ListaTasksRelacionadasTasks(int codigo)
        {
            List<RelacionamentoTask> listaRelacionadas = ListaTasksRelacionadas(codigo);

            return ObtemListaTasksDeRelacionadas(listaRelacionadas);
        }

        /// <summary>
        /// Obtém lista de tasks de uma lista de relacionamentos
        /// </summary>
        /// <param name="listaRelacionadas">Lista de relacionamentos para serem convertidos para tasks</param>
        /// <returns>Lista de tasks</returns>
        public List<Entidade.Task> ObtemListaTasksDeRelacionadas(List<RelacionamentoTask> listaRelacionadas)
        {
            List<Entidade.Task> lista = new List<Entidade.Task>();

            if ((listaRelacionadas != null) && (listaRelacionadas.Count > 0))
            {
                foreach (RelacionamentoTask tempTask in listaRelacionadas)
                    lista.Add(tempTask.TaskRelacionada);
            }

            return lista;
        }

        /// <summary>
        /// Obtém a lista de tasks que não estão relacionadas a uma task
        /// </summary>
        /// <param name="codigo">Código da task para efetuar a busca</param>
        /// <returns>Lista de tasks</returns>
        public List<Entidade.Task> ListaTasksNaoRelacionadas(int codigo)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaTasksNaoRelacionadas(codigo);
        }

        /// <summary>
        /// Obtém a lista de tasks a serem executadas
        /// </summary>
        /// <param name="dataAtual">Data para buscar tasks a executar</param>
        /// <param name="status">Obtém as tasks no status</param>
        /// <returns>Lista de tasks</returns>
        public List<Entidade.TaskSchedule> ListaTasksSchedule(DateTime dataAtual, EnumStatusSchedule status)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaTasksSchedule(dataAtual, status);
        }

        /// <summary>
        /// Obtém dados do schedule
        /// </summary>
        /// <param name="idSchedule">Id do schedule</param>
        /// <returns>Retorna o schedule</returns>
        public Entidade.TaskSchedule GetSchedule(int idSchedule)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.GetSchedule(idSchedule);
        }

        /// <summary>
        /// Valida as relacionamentos da task
        /// </summary>
        /// <param name="task">Task base</param>
        /// <param name="status">Status em que deseja que a task esteja</param>
        /// <returns>Indicativo de resultado</returns>
        public bool ValidaRelacionamentos(Entidade.Task task, EnumStatus status)
        {
            bool retorno = true;

            try
            {
                // The rule only looks at relations this task declares, not relations it receives.
                List<RelacionamentoTask> tasksRelacionadas = ListaTasksRelacionadas(task.Codigo);

                if ((tasksRelacionadas != null) && (tasksRelacionadas.Count > 0))
                {
                    // With Todos, any relation at all makes the result false.
                    if (status == EnumStatus.Todos)
                        retorno = false;
                    else
                    {
                        foreach (RelacionamentoTask tempRelacionamento in tasksRelacionadas)
                        {
                            // Only dependency relations count. The result is false as soon as one
                            // related task is already in the requested status.
                            if ((tempRelacionamento.Tipo == RelacionamentoTask.TipoRelacionamento.Obrigatorio) &&
                                (tempRelacionamento.TaskRelacionada.Status == status))
                            {
                                retorno = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao efetuar a validação de relacionamentos.",
                    new EntLocationClass("Processo.Task", "ValidaRelacionamentos(Entidade.Task task, Entidade.EnumStatus status)", "Valida relacionamentos para permitir que uma task seja resolvida ou não dependendo de suas tasks relacionadas."),
                    Criticality.Low));

                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Obtém uma instancia detalhada de uma task
        /// </summary>
        /// <param name="codigo">Código da task a ser consultada</param>
        /// <returns>Objeto com os dados detalhados de uma task</returns>
        public Entidade.Task ObtemTask(int codigo)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();
            Entidade.Task tempTask = task.ObtemTask(codigo);

            // The detail lists are only loaded when the task exists. A missing code returns null.
            if (tempTask != null)
            {
                tempTask.Anexos = ListaAnexosTasks(tempTask);
                tempTask.TasksRelacionadas = ListaTasksRelacionadas(tempTask.Codigo);
                tempTask.Efforts = ListaTaskEffort(tempTask.Codigo);
            }

            return tempTask;
        }

        /// <summary>
        /// Obtém a última task cadastrada
        /// </summary>
        /// <returns>Última task cadastrada</returns>
        public Entidade.Task ObtemUltimaTask()
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ObtemUltimaTask();
        }

        /// <summary>
        /// Obtem meta data de um grupo
        /// </summary>
        /// <param name="codigo">Codigo do grupo</param>
        /// <returns>Tambem de meta data de um grupo</returns>
        public Grupo ObtemGrupo(int codigo)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ObtemGrupo(codigo);
        }

        /// <summary>
        /// Método que salva os dados de uma task
        /// </summary>
        /// <param name="task">Objeto task contendo as informações para serem salvas, caso o campo código seja igual a int.MinValue, a rotina irá inserir
        /// </param>
        public void SalvaDadosTask(Entidade.Task task)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            // int.MinValue marks a new task. After insert, the code is taken from the last saved
            // task so the caller's object gets its new key.
            if (task.Codigo == int.MinValue)
            {
                p.SalvaTask(task);
                task.Codigo = ObtemUltimaTask().Codigo;
            }
            else
            {
                p.AtualizaTask(task);
            }
        }

        /// <summary>
        /// Método que garante que todos os relacionamentos anteriores sejam excluídos do banco de dados
        /// </summary>
        /// <param name="task">Task a ser usada como base da interação</param>
        public void ExcluiTodosRelacionamentos(Entidade.Task task)
        {
            if ((task.TasksRelacionadas != null) && (task.TasksRelacionadas.Count > 0))
            {
                foreach (RelacionamentoTask relacionamento in task.TasksRelacionadas)
                    ExcluiRelacionamento(task, relacionamento);
            }
        }

        /// <summary>
        /// Método que salva a lista de anexos de uma task
        /// </summary>
        /// <param name="task">Task a ser utilizada na base da interação</param>
        public void AdicionaListaAnexos(Entidade.Task task)
        {
            if ((task.Anexos != null) && (task.Anexos.Count > 0))
            {
                foreach (AnexoTask anexo in task.Anexos)
                    AdicionaAnexo(anexo, task);
            }
        }

        /// <summary>
        /// Método que adiciona um anexo a uma task
        /// </summary>
        /// <param name="anexo">Anexo a ser incluído</param>
        /// <param name="task">Task a ser usada como base</param>
        public void AdicionaAnexo(AnexoTask anexo, Entidade.Task task)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();
            p.AdicionaAnexo(anexo, task);
        }

        /// <summary>
        /// Método que remove a lista de anexos do sistema
        /// </summary>
        /// <param name="task">Task a ser usada como base</param>
        public void RemoveListaAnexos(Entidade.Task task)
        {
            if ((task.Anexos != null) && (task.Anexos.Count > 0))
            {
                foreach (AnexoTask anexo in task.Anexos)
                    RemoveAnexo(anexo.Codigo, task);
            }
        }

        /// <summary>
        /// Método que remove um anexo do sistema
        /// </summary>
        /// <param name="codigoAnexo">Código do anexo a ser removido</param>
        /// <param name="task">Task a ser usada como base</param>
        public void RemoveAnexo(int codigoAnexo, Entidade.Task task)
        {
            EasyTaskControl.Persistencia.Task t = new Persistencia.Task();
            t.RemoveAnexo(codigoAnexo, task);
        }

        /// <summary>
        /// Método que lista os anexos de uma task
        /// </summary>
        /// <param name="task">Task a ser usada como base</param>
        /// <returns>Lista de anexos para uma task</returns>
        public List<AnexoTask> ListaAnexosTasks(Entidade.Task task)
        {
            EasyTaskControl.Persistencia.Task t = new Persistencia.Task();

            return t.ListaAnexosTasks(task);
        }

        /// <summary>
        /// Método que obtém o buffer de um anexo
        /// </summary>
        /// <param name="codigoAnexo">Código do anexo</param>
        /// <returns>Anexo referente ao código passado</returns>
        public byte[] ObtemBufferAnexo(int codigoAnexo)
        {
            EasyTaskControl.Persistencia.Task t = new Persistencia.Task();

            return t.ObtemBufferAnexo(codigoAnexo);
        }

        /// <summary>
        /// Método que salva um relacionamento entre tasks
        /// </summary>
        public void SalvaRelacionamentoTask(Entidade.Task task)
        {
            if ((task.TasksRelacionadas != null) && (task.TasksRelacionadas.Count > 0))
            {
                EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

                foreach (RelacionamentoTask relacionamento in task.TasksRelacionadas)
                    p.SalvaRelacionamentoTask(task, relacionamento);
            }
        }

        /// <summary>
        /// Inclui um novo task effort
        /// </summary>
        /// <param name="task">Task base</param>
        /// <param name="effort">Retorna dados informados</param>
        public void IncludeTaskEffort(Entidade.Task task, Effort effort)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            // int.MinValue means a new effort. Any other code is treated as an update of an
            // existing effort.
            if (effort.Codigo == int.MinValue)
                p.IncludeTaskEffort(task, effort);
            else
                UpdateEffort(effort);
        }

        /// <summary>
        /// Atualiza task effort
        /// </summary>
        /// <param name="effort">Effort a ser alterado</param>
        public void UpdateEffort(Entidade.Effort effort)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.UpdateEffort(effort);
        }

        /// <summary>
        /// Excliui task effort
        /// </summary>
        /// <param name="effort">Effort a ser excluido</param>
        /// <param name="task">Direciona para retornar dados que sejam modificados na task</param>
        public void ExcludeEffort(Effort effort, Entidade.Task task)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.ExcludeEffort(effort.Codigo);
        }

        /// <summary>
        /// Obtém efforts de uma task
        /// </summary>
        /// <param name="id">Id do effort design</param>
        /// <returns>Retorna effort</returns>
        public Effort GetEffort(int id)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            return p.GetEffort(id);
        }

        /// <summary>
        /// Lista efforts da task
        /// </summary>
        /// <param name="idTask">Task a ser filtrado os efforts</param>
        /// <returns>Retorna lista de efforts</returns>
        public List<Effort> ListaTaskEffort(int idTask)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            return p.ListaTaskEffort(idTask);
        }

        /// <summary>
        /// Desconta horas realizadas
        /// </summary>
        /// <param name="timeDeduce">Horas a serem descontadas da task realizadas</param>
        /// <param name="taskEdicao">Task em questão</param>
        public Entidade.Task DeduceHoursRealized(DateTime timeDeduce, int days, int hoursDay, Entidade.Task taskEdicao, Effort.TypeAction type)
        {
            // Hours are only recalculated when a forecast exists and is positive. This also keeps
            // the percentage below from dividing by zero. Without a forecast the task is returned
            // unchanged and is not saved.
            if ((taskEdicao.PrevisaoHoras != int.MinValue) && (taskEdicao.PrevisaoHoras > 0))
            {
                double timeActionUsed = 0;

                if (type == Effort.TypeAction.Add)
                    timeActionUsed = taskEdicao.HorasRealizadas + timeDeduce.TimeOfDay.TotalHours + ((days != int.MinValue ? days : 0) * hoursDay);
                else
                    timeActionUsed = taskEdicao.HorasRealizadas - (timeDeduce.TimeOfDay.TotalHours + ((days != int.MinValue ? days : 0) * hoursDay));

                // Subtracting more than was realized would go negative, so the result is floored
                // at 0.
                if (timeActionUsed < 0)
                    timeActionUsed = 0;

                if (timeActionUsed < taskEdicao.PrevisaoHoras)
                {
                    taskEdicao.HorasRealizadas = timeActionUsed;
                    // The percentage is taken against the forecast and rounded through decimal.
                    // Example: 11.5 h of a 20 h forecast is 57.5, which rounds to 58.
                    taskEdicao.PercentualRealizado = Convert.ToInt32(Math.Round((decimal)((taskEdicao.HorasRealizadas * 100)) / (decimal)taskEdicao.PrevisaoHoras));
                }
                else
                {
                    // Reaching or passing the forecast caps realized hours at the forecast and the
                    // percentage at 100. Hours beyond the forecast are not kept.
                    taskEdicao.HorasRealizadas = taskEdicao.PrevisaoHoras;
                    taskEdicao.PercentualRealizado = 100;
                }

                SalvaDadosTask(taskEdicao);
            }

            return taskEdicao;
        }

        /// <summary>
        /// Método que exclui uma task do sistema
        /// </summary>
        /// <param name="task">Task a ser excluída do banco de dados</param>
        public void ExcluiTask(Entidade.Task task)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            //Exclui primeiros os relacionamentos com tasks existentes
            p.ExcluiTodosRelacionamentos(task);

            //Exclui os anexos existentes desta task
            p.ExcluiTodosAnexos(task);

            p.ExcluiTodosEffort(task);

            p.ExcluiTodosSchedule(task);

            //E por fim a task em si
            p.ExcluiTask(task);
        }

        /// <summary>
        /// Método que exclui todos anexos de uma task
        /// </summary>
        /// <param name="task">Task a ser usada como base</param>
        public void ExcluiTodosAnexos(Entidade.Task task)
        {
            if ((task.Anexos != null) && (task.Anexos.Count > 0))
            {
                foreach (AnexoTask anexo in task.Anexos)
                    RemoveAnexo(anexo.Codigo, task);
            }
        }

        /// <summary>
        /// Método que exclui um relacionamento entre duas tasks
        /// </summary>
        /// <param name="task">Task base para exclusão</param>
        /// <param name="relacionamento">Relacionamento com outra task para exclusão</param>
        public void ExcluiRelacionamento(Entidade.Task task, RelacionamentoTask relacionamento)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();
            p.ExcluiRelacionamento(task, relacionamento);
        }

        /// <summary>
        /// Método para desabilitar uma task schedule
        /// </summary>
        /// <param name="id">Id da task schedule</param>
        public void DesabilitaSchedule(int id)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.DesabilitaSchedule(id);
        }

        /// <summary>
        /// Método para habilitar uma task schedule
        /// </summary>
        /// <param name="id">Id da task schedule</param>
        public void HabilitaSchedule(int id)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.HabilitaSchedule(id);
        }

        /// <summary>
        /// Método para excluir uma task schedule
        /// </summary>
        /// <param name="id">Id da task schedule</param>
        public void ExcluiSchedule(int id)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.ExcluiSchedule(id);
        }

        /// <summary>
        /// Método para atualizar uma data schedule
        /// </summary>
        /// <param name="id">Id do schedule</param>
        /// <param name="minutos">Minutos para adiantar ou atrasar</param>
        public void AtualizaDataSchedule(int id, int minutos)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.AtualizaDataSchedule(id, minutos);
        }

        /// <summary>
        /// Salva grupo
        /// </summary>
        /// <param name="grupo">Grupo a ser gravado</param>
        public void SalvaNovoGrupo(Grupo grupo)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            // Same convention: int.MinValue inserts a new group, anything else updates.
            if (grupo.Codigo == int.MinValue)
                p.SalvaNovoGrupo(grupo);
            else
                p.AtualizaGrupo(grupo);
        }

        /// <summary>
        /// Método para excluir um grupo do sistema
        /// </summary>
        /// <param name="codigo">Código do grupo a ser excluído</param>
        /// <param name="eventUpdate">Evento event delagate para atualizar barra de processamento</param>
        public void ExcluiGrupo(int codigo, UpdateEventDelegate eventUpdate)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            // Child groups are deleted first, depth-first, so a parent group is removed only after
            // everything under it.
            List<Entidade.Grupo> grupos = ObtemGruposFilhos(codigo);

            if (grupos != null)
            {
                if (grupos.Count > 0)
                    foreach (Entidade.Grupo grupoInterno in grupos)
                        ExcluiGrupo(grupoInterno.Codigo, eventUpdate);
            }

            Entidade.Task task = new Entidade.Task();
            task.CodigoGrupo = codigo;
            List<Entidade.Task> tasks = ListaTasks(task);

            if (tasks != null)
            {
                if (tasks.Count > 0)
                {
                    foreach (Entidade.Task tempTask in tasks)
                    {
                        // Each task is removed with its dependents through ExcluiTask, and
                        // progress is reported once per task.
                        ExcluiTask(tempTask);

                        if (eventUpdate != null)
                            eventUpdate("Task Excluded");
                    }
                }
            }

            // The group row is removed last, after its subgroups and tasks.
            p.ExcluiGrupo(codigo);

            if (eventUpdate != null)
                eventUpdate("Group Excluded");
        }

        /// <summary>
        /// Obtém grupos filhos
        /// </summary>
        /// <param name="codigo">Código do grupo pai</param>
        /// <returns>Grupos filhos</returns>
        public List<Entidade.Grupo> ObtemGruposFilhos(int codigo)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            return p.ObtemGruposFilhos(codigo);
        }

        /// <summary>
        /// Obtém corpo do relatório de tasks
        /// </summary>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <returns>Retorna lista de tasks</returns>
        public string ObtemCorpoRelatorioTasksPendentes(Languages currentLanguage, Entidade.Task filter)
        {
            // The status is written into the caller's filter, and GetReportTaskList also changes
            // its group code.
            filter.Status = EnumStatus.Pendente;

            return ObtemCorpoRelatorioTasks(currentLanguage, filter);
        }

        /// <summary>
        /// Obtém corpo do relatório de tasks
        /// </summary>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <returns>Retorna lista de tasks</returns>
        public string ObtemCorpoRelatorioTasksResolvidas(Languages currentLanguage, Entidade.Task filter)
        {
            filter.Status = EnumStatus.Resolvida;

            return ObtemCorpoRelatorioTasks(currentLanguage, filter);
        }

        /// <summary>
        /// Obter corpo de relatório de tranforma em string as informações de task
        /// </summary>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <returns>Retorna lista de tasks</returns>
        public string ObtemCorpoRelatorioTasksAtrasadas(Languages currentLanguage, Entidade.Task filter)
        {
            filter.Status = EnumStatus.Atrasada;

            return ObtemCorpoRelatorioTasks(currentLanguage, filter);
        }

        public string ObtemCorpoRelatorioTasks(Entidade.Comum.Translating.Languages currentLanguage, Entidade.Task filter)
        {
            // The flag that asks for a logo is passed as true, but ParseHTMLRelatorioTasks does
            // not read it.
            return ParseHTMLRelatorioTasks(GetReportTaskList(filter), filter.Status, true, currentLanguage);
        }

        /// <summary>
        /// Obtém a lista de tasks do relatório
        /// </summary>
        /// <param name="filter">Filtro a ser utilizado</param>
        /// <returns>Retorna a lista de tasks</returns>
        private System.Collections.Generic.List<Entidade.Task> GetReportTaskList(EasyTaskControl.Entidade.Task filter)
        {
            List<Entidade.Task> tasksRetorno = new List<Entidade.Task>();

            if (filter != null)
            {
                if ((filter.Grupos != null) && (filter.Grupos.Count > 0))
                {
                    foreach (int i in filter.Grupos)
                    {
                        // The filter's CodigoGrupo is overwritten on each pass. After the call the
                        // caller's filter holds the last group in the list.
                        filter.CodigoGrupo = i;

                        List<Entidade.Task> tasks = ListaTasks(filter);

                        if (tasks != null)
                        {
                            // For the "no group" entry (int.MinValue), only tasks without a group
                            // are kept from the result.
                            if (filter.CodigoGrupo == int.MinValue)
                                tasksRetorno.AddRange(tasks.FindAll(search => search.CodigoGrupo == int.MinValue));
                            else
                                tasksRetorno.AddRange(tasks);
                        }
                    }
                }
                else
                    tasksRetorno = ListaTasks(filter);
            }

            return tasksRetorno;
        }

        /// <summary>
        /// Obtém o título do relatorio de acordo com o status passado como parâmetro
        /// </summary>
        /// <param name="status">Status</param>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <returns>Retorna o Título do relatório</returns>
        public string ObtemTituloStatus(EnumStatus status, Languages currentLanguage)
        {
            string retorno = string.Empty;

            try
            {

                // Statuses without a case leave the title empty.
                switch (status)
                {
                    case EnumStatus.Todos:
                        retorno = "Relatório de Todos Status";

                        switch (currentLanguage)
                        {
                            case Languages.English: retorno = "All Tasks Report"; break;
                            case Languages.Portuguese: retorno = "Relatório de Todos Status"; break;
                            case Languages.Spanish: retorno = "Informe de situación de todas las"; break;
                        }
                        break;

                    case EnumStatus.Pendente:
                        switch (currentLanguage)
                        {
                            case Languages.English: retorno = "Pending Tasks Report"; break;
                            case Languages.Portuguese: retorno = "Relatório de Tasks Pendentes"; break;
                            case Languages.Spanish: retorno = "Informe de Tareas Pendientes"; break;
                        }
                        break;

                    case EnumStatus.Resolvida:
                        switch (currentLanguage)
                        {
                            case Languages.English: retorno = "Solved Tasks Report"; break;
                            case Languages.Portuguese: retorno = "Relatório de Tasks Resolvidas"; break;
                            case Languages.Spanish: retorno = "Informe de Determinada Tarea"; break;
                        }
                        break;

                    case EnumStatus.Atrasada:
                        switch (currentLanguage)
                        {
                            case Languages.English: retorno = "Overdue Tasks Report"; break;
                            case Languages.Portuguese: retorno = "Relatório de Tasks Atrasadas"; break;
                            case Languages.Spanish: retorno = "Informe de Tareas Tardías"; break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao tentar obter o titulo do relatorio de tasks.",
                 new EntLocationClass("Processo.Task", "ObtemTituloStatus(Entidade.EnumStatus status, Entidade.Comum.Translating.Languages currentLanguage)", "Obtem o título do relatório de tasks dependendo da cultura corrente."),
                 Criticality.Low));

                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Coverte uma lista de tasks em html para ser usado no corpo do email
        /// </summary>
        /// <param name="lista">Lista de tasks</param>
        /// <param name="status">Status para definir o titulo do html</param>
        /// <param name="logo">Se possui logomarca no html</param>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <returns></returns>
        public string ParseHTMLRelatorioTasks(List<Entidade.Task> lista, EnumStatus status, bool logo, Languages currentLanguage)
        {
            string retorno = string.Empty;

            try
            {
                if ((lista != null) && (lista.Count > 0))
                {
                    // An empty or null list returns an empty string rather than an empty report
                    // template.
                    retorno = Resources.TemplateRelatorioTasks;

                    retorno = retorno.Replace("[data]", DateTime.Now.ToString("dd/MM/yyyy"));
                    retorno = retorno.Replace("[hora]", DateTime.Now.ToString("HH:mm:ss"));

                    retorno = retorno.Replace("[titulo]", ObtemTituloStatus(status, currentLanguage));

                    retorno = retorno.Replace("[TituloColum_Nome]", Translator.Translate("TituloColum_NomeHTML", "Nome"));
                    retorno = retorno.Replace("[TituloColum_Prioridade]", Translator.Translate("TituloColum_Prioridade", "Prioridade"));
                    retorno = retorno.Replace("[TituloColum_DataInicio]", Translator.Translate("TituloColum_DataInicioHTML", "Data In&iacute;cio"));
                    retorno = retorno.Replace("[TituloColum_DataFim]", Translator.Translate("TituloColum_DataFim", "Data Fim"));

                    string listaTasks = string.Empty;

                    RichTextBox rtb;

                    int totalGeral = 0;

                    // The list was already checked above, so this branch is always taken here.
                    if ((lista != null) && (lista.Count > 0))
                    {
                        rtb = new RichTextBox();

                        foreach (Entidade.Task tempTask in lista)
                        {
                            // Rows are marked red only in the pending report, and only when the
                            // end date is before today.
                            bool atrasada = (status == EnumStatus.Pendente) ? ((tempTask.DataFim.Date < DateTime.Now.Date) ? true : false) : false;

                            listaTasks += "<tr style=\"background-color: white; color: black; font-size: 8pt; font-family: verdana;\">";

                            listaTasks += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                            listaTasks = listaTasks + ((atrasada ? "<font color='red'>" : "")) + tempTask.DataInicio.ToString("dd/MM/yyyy") + ((atrasada ? "</font>" : "")) + "</td>";

                            listaTasks += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                            listaTasks = listaTasks + ((atrasada ? "<font color='red'>" : "")) + tempTask.DataFim.ToString("dd/MM/yyyy") + ((atrasada ? "</font>" : "")) + "</td>";

                            //Prioridade

                            listaTasks += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                            listaTasks = listaTasks + ((atrasada ? "<font color='red'>" : "")) + ((EnumPrioridade)tempTask.Prioridade).ToString() + ((atrasada ? "</font>" : "")) + "</td>";

                            listaTasks += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">";
                            listaTasks = listaTasks + ((atrasada ? "<font color='red'>" : "")) + tempTask.Nome + ((atrasada ? "</font>" : "")) + "</td>";


                            listaTasks += "</tr>";
                            totalGeral++;
                        }
                    }

                    retorno = retorno.Replace("[lista_itens_tasks]", listaTasks);

                    string sumario = "<tr style=\"background-color: white; color: black; font-size: 8pt; font-family: verdana;\">";
                    sumario += "<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">TOTAL:</td>";
                    // The total cell spans the remaining four columns of the five-column table
                    // that the template defines.
                    sumario = sumario + "<td style=\"border-right: solid 1px; border-bottom: solid 1px; text-align:right;\" colspan=\"4\">&nbsp;" +
                        totalGeral + "</td>";
                    sumario += "</tr>";

                    retorno = retorno.Replace("[sumario_totalizador]", sumario);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao converter o relatório de tasks para o formato HTML",
                    new EntLocationClass("Processo.Task", "ParseHTMLRelatorioTasks(List<Entidade.Task> lista, Entidade.EnumStatus status, bool logo, Entidade.Comum.Translating.Languages currentLanguage)", "Converte um relatório de tasks para o formato HTML"),
                    Criticality.Low));

                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Get Name of Column Description
        /// </summary>
        /// <returns>Retrun string de coluna</returns>
        private string GetTranslateDescriptionTitle()
        {
            string retorno = string.Empty;
            // The current language is read from the serialized system settings on every call, not
            // from the language argument of the report methods.
            Entidade.Configuracoes.System dadosSistema = (Entidade.Configuracoes.System)Util.DeSerializa(typeof(Entidade.Configuracoes.System));

            switch (dadosSistema.currentLanguage)
            {
                case Languages.English:
                    retorno = "Task Description";
                    break;

                case Languages.Portuguese:
                    // These Portuguese titles go straight into RTF text, so the accented
                    // characters are written as RTF escapes.
                    retorno = "Descri\\'e7\\'e3o da Task";
                    break;

                case Languages.Spanish:
                    retorno = "Descripcion de la Tarea";
                    break;

                default:
                    retorno = "Descri\\'e7\\'e3o da Task";
                    break;

            }

            return retorno;
        }

        /// <summary>
        /// Get Name of Column Description
        /// </summary>
        /// <returns>Retrun string de coluna</returns>
        private string GetTranslateTaskInformationTitle()
        {
            string retorno = string.Empty;
            Entidade.Configuracoes.System dadosSistema = (Entidade.Configuracoes.System)Util.DeSerializa(typeof(Entidade.Configuracoes.System));

            switch (dadosSistema.currentLanguage)
            {
                case Languages.English:
                    retorno = "Task Information";
                    break;

                case Languages.Portuguese:
                    retorno = "Dados da Task";
                    break;

                case Languages.Spanish:
                    retorno = "Los datos de la Tarea";
                    break;

                default:
                    retorno = "Dados da Task";
                    break;

            }

            return retorno;
        }

        /// <summary>
        /// Get Name of Column Description
        /// </summary>
        /// <returns>Retrun string de coluna</returns>
        private string GetTranslateObservationsTitle()
        {
            string retorno = string.Empty;
            Entidade.Configuracoes.System dadosSistema = (Entidade.Configuracoes.System)Util.DeSerializa(typeof(Entidade.Configuracoes.System));

            switch (dadosSistema.currentLanguage)
            {
                case Languages.English:
                    retorno = "Task Observations";
                    break;

                case Languages.Portuguese:
                    retorno = "Observa\\'e7\\'f5es da Task";
                    break;

                case Languages.Spanish:
                    retorno = "Comentarios de Tarea";
                    break;

                default:
                    retorno = "Observa\\'e7\\'f5es da Task";
                    break;

            }

            return retorno;
        }

        /// <summary>
        /// Método que envia um e-mail contendo uma task no corpo do e-mail
        /// </summary>
        /// <param name="email">Objeto com as informações para o envio do e-mail</param>
        /// <param name="tasks">Lista de tasks a ser "impresso" no email</param>
        /// <param name="currentLanguage">Cultura corrente</param>
        public void EnviaEmailTask(Entidade.Email email, Entidade.Task tasks, Languages currentLanguage)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            try
            {
                if (email != null)
                {
                    MailMessage mail = new MailMessage();

                    RichTextBox rtt = ObtemRtfObjectFormatedFromTask(tasks);

                    // GetTempFileName creates a zero-byte .tmp file. Only its unique name is
                    // reused, with an .rtf extension.
                    string caminho = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ".rtf");
                    rtt.SaveFile(caminho, RichTextBoxStreamType.RichText);

                    rtt = null;

                    AnexoEmail anexo = new AnexoEmail();

                    anexo.Nome = Path.GetFileName(caminho);
                    anexo.Path = caminho;

                    // The saved file is read back into memory so that the attachment stream does
                    // not keep the temp file open while sending.
                    FileStream fs = File.Open(caminho, FileMode.Open);
                    byte[] buf = new byte[fs.Length];
                    fs.Read(buf, 0, buf.Length);
                    fs.Close();

                    anexo.Buffer = new MemoryStream(buf);

                    // The generated file is added to the caller's Email object, so it is also
                    // stored with the sent-email record in finally.
                    email.Anexos.Add(anexo);

                    mail = GetObjectMailMessageTask(email);

                    SmtpClient smtp = new SmtpClient(email.Conta.Smtp.Trim());

                    // Credentials are only set when a secure connection is configured. Otherwise
                    // the SMTP client sends without authentication.
                    if (email.Conta.ConexaoSegura)
                    {
                        smtp.EnableSsl = true;
                        smtp.Credentials = new NetworkCredential(email.Conta.Email.Trim(), email.Conta.Senha.Trim());
                    }

                    smtp.Send(mail);

                    email.Status = EmailStatus.Enviado;
                }
            }
            catch (Exception ex)
            {
                // Status is set before the finally block, so a failed send is still recorded,
                // marked as not sent.
                email.Status = EmailStatus.NaoEnviado;

                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao enviar um e-mail de uma task.",
                    new EntLocationClass("Processo.Task", "EnviaEmailTask(Entidade.Email email, Entidade.Task tasks, Entidade.Comum.Translating.Languages currentLanguage)", "Dispara um e-mail com uma task."),
                    Criticality.Low));

                throw new Exception("Erro ao enviar email", ex);
            }
            finally
            {
                //Salva email
                int idEmail = task.SalvaEmailEnviado(email);

                if ((email.Anexos != null) && (email.Anexos.Count > 0))
                {
                    foreach (AnexoEmail a in email.Anexos)
                    {
                        task.SalvaArquivosEmailEnviado(a, idEmail);
                    }
                }
            }
        }

        /// <summary>
        /// Método que envia e-mail com o relatório de tasks
        /// </summary>
        /// <param name="email">Objeto de e-mail com os dados para envio</param>
        /// <param name="listaTasks">Lista de tasks para ser utilizada no corpo do relatório</param>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <param name="detalhado">Define se for detalhado irá enviar com base no Rtf, caso contrário o arquivo será .html</param>
        public void EnviaEmailReportTask(Entidade.Email email, List<Entidade.Task> listaTasks, Languages currentLanguage, bool detalhado)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            try
            {
                if (email != null)
                {
                    MailMessage mail = new MailMessage();

                    // The extension follows the output format: RTF for the detailed report, HTML
                    // otherwise.
                    string caminho = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ((detalhado) ? ".rtf" : ".html"));

                    // Both formats use the Todos title, whatever the statuses in the list.
                    string saida = (detalhado) ? ParseRtfRelatorioTasks(listaTasks, EnumStatus.Todos, false, currentLanguage) :
                        ParseHTMLRelatorioTasks(listaTasks, EnumStatus.Todos, false, currentLanguage);

                    if (detalhado)
                    {
                        //Cria um richtexteditor, atribui o rtf a esse controle para criar o arquivo no formato
                        RichTextBox rtb = new RichTextBox();
                        // The RTF text is loaded into a RichTextBox so that SaveFile writes it as
                        // a proper RTF file.
                        rtb.Rtf = saida;

                        rtb.SaveFile(caminho, RichTextBoxStreamType.RichText);

                        rtb = null;
                    }
                    else
                    {
                        FileStream fs = File.Open(caminho, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Write);

                        byte[] buf = new byte[saida.Length];
                        buf = Encoding.UTF8.GetBytes(saida);

                        fs.Write(buf, 0, buf.Length);

                        fs.Close();
                        fs = null;
                    }

                    AnexoEmail anexo = new AnexoEmail();

                    anexo.Nome = Path.GetFileName(caminho);
                    anexo.Path = caminho;

                    FileStream fStream = File.Open(caminho, FileMode.Open);
                    byte[] buffer = new byte[fStream.Length];
                    fStream.Read(buffer, 0, buffer.Length);
                    fStream.Close();

                    anexo.Buffer = new MemoryStream(buffer);

                    // A resend passes no tasks: the stored e-mail already holds its report.
                    if (listaTasks.Count > 0)
                        email.Anexos.Add(anexo);

                    mail = GetObjectMailMessageTask(email);

                    SmtpClient smtp = new SmtpClient(email.Conta.Smtp.Trim());

                    if (email.Conta.ConexaoSegura)
                    {
                        smtp.EnableSsl = true;
                        smtp.Credentials = new NetworkCredential(email.Conta.Email.Trim(), email.Conta.Senha.Trim());
                    }

                    smtp.Send(mail);

                    email.Status = EmailStatus.Enviado;
                }
            }
            catch (Exception ex)
            {
                email.Status = EmailStatus.NaoEnviado;

                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao enviar e-mail de um relatório de tasks.",
                    new EntLocationClass("Processo.Task", "EnviaEmailReportTask(Entidade.Email email, List<Entidade.Task> listaTasks, Entidade.Comum.Translating.Languages currentLanguage)", "Envia email de um relatório de tasks."),
                    Criticality.Low));

                throw new Exception("Erro ao enviar email", ex);
            }
            finally
            {
                //Salva email
                int idEmail = task.SalvaEmailEnviado(email);

                if ((email.Anexos != null) && (email.Anexos.Count > 0))
                {
                    foreach (AnexoEmail a in email.Anexos)
                    {
                        task.SalvaArquivosEmailEnviado(a, idEmail);
                    }
                }
            }
        }

        /// <summary>
        /// Obtém o objeto para mensagem em mailMessage
        /// </summary>
        /// <param name="email">Dados do email</param>
        /// <returns>MailMessage populado</returns>
        private MailMessage GetObjectMailMessageTask(Entidade.Email email)
        {
            MailMessage retorno = null;

            if (email != null)
            {
                retorno = new MailMessage();

                if ((email.Anexos != null) && (email.Anexos.Count > 0))
                {
                    foreach (AnexoEmail anexo in email.Anexos)
                        retorno.Attachments.Add(new Attachment(anexo.Buffer, anexo.Nome));
                }

                retorno.Body = email.Mensagem;
                retorno.BodyEncoding = System.Text.Encoding.UTF8;    //Muito importante este comando, pois caso contrário o texto terá problemas de encoding

                // MailAddressCollection.Add accepts a comma-separated list, so user-entered ";"
                // separators are converted first.
                retorno.To.Add(email.Destino.Trim().Replace(";", ","));

                if (email.Copia.Trim() != string.Empty)
                    retorno.CC.Add(email.Copia.Trim().Replace(";", ","));

                retorno.From = new System.Net.Mail.MailAddress(email.Conta.Email.Trim(), email.Conta.Nome.Trim());
                retorno.IsBodyHtml = true;
                retorno.Priority = email.Prioridade;
                retorno.Subject = email.Assunto;
                retorno.SubjectEncoding = System.Text.Encoding.UTF8;
            }

            return retorno;
        }

        /// <summary>
        /// Método que reenvia um email de relatório de tasks
        /// </summary>
        /// <param name="idEmail">Código do email</param>
        /// <param name="currentLanguage">Cultura corrente</param>
        public void ReenviarEmailReportTask(int idEmail, Languages currentLanguage)
        {
            Entidade.Email email = ObtemEmailEnviado(idEmail);

            ContaEmail ce = new ContaEmail();
            // The account is reloaded by its e-mail address, because the stored record may refer
            // to an account that has since been removed.
            email.Conta = ce.ObtemConta(email.Conta.Email);

            if (email.Conta != null)
                EnviaEmailReportTask(email, new List<Entidade.Task>(), currentLanguage, true);
            else
                throw new ExceptionControl.BusinessException(Translator.Translate("Msg101", "A conta utilizada para este e-mail não existe mais. Não é possível reenviar"));
        }

        /// <summary>
        /// Método que obtém um email enviado
        /// </summary>
        /// <param name="idEmail">Código id do email a ser pesquisado</param>
        /// <returns>Retorna email enviado</returns>
        public Entidade.Email ObtemEmailEnviado(int idEmail)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ObtemEmailEnviado(idEmail);
        }

        /// <summary>
        /// Método que lista emails enviados
        /// </summary>
        /// <param name="filtro">Objeto com a configuração de filtro</param>
        /// <returns>Retorna lista de emails enviados</returns>
        public List<Entidade.Email> ListaEmailsEnviados(FiltroEmail filtro)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ListaEmailsEnviados(filtro);
        }

        /// <summary>
        /// Método que exclui um email do sistema
        /// </summary>
        /// <param name="idEmail">Código do email a ser excluído</param>
        public void ExcluiEmailEnviado(int idEmail)
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();
            task.ExcluiEmailEnviado(idEmail);
        }

        /// <summary>
        /// Converte um objeto task para RTF
        /// </summary>
        /// <param name="task">Task que será convertida</param>
        /// <returns>Retorna a descrição formatada</returns>
        public RichTextBox ObtemRtfObjectFormatedFromTask(Entidade.Task taskToSave)
        {
            RichTextBox rtb = new RichTextBox();
            // The RTF template comes from resources, and all placeholders are filled in place on
            // this control.
            rtb.Rtf = Resources.templateimprimirtask;

            try
            {
                // Each Replace writes the whole RTF back through the control, so placeholders are
                // replaced in the RTF source text.
                rtb.Rtf = rtb.Rtf.Replace("[data]", DateTime.Now.ToString("dd/MM/yyyy"));
                rtb.Rtf = rtb.Rtf.Replace("[hora]", DateTime.Now.ToString("HH:mm:ss"));

                rtb.Rtf = rtb.Rtf.Replace("[titulo_dados_task]", GetTranslateTaskInformationTitle());

                #region Nomes das Colunas

                rtb.Rtf = rtb.Rtf.Replace("[titulo_id]", Translator.Translate("TituloColum_ID", "ID"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_nome]", Translator.Translate("TituloColum_Nome", "Nome"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_grupo]", Translator.Translate("TituloColum_Grupo", "Grupo"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_prioridade]", Translator.Translate("TituloColum_Prioridade", "Prioridade"));

                rtb.Rtf = rtb.Rtf.Replace("[titulo_dataInicio]", Translator.Translate("TituloColum_DataInicio", "Data Inicio"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_DataFim]", Translator.Translate("TituloColum_DataFim", "Data Fim"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_Status]", Translator.Translate("TituloColum_Status", "Status"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_DependeAlguem]", Translator.Translate("TituloColum_DependeAlguem", "Depende Alguem"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_AlguemDepende]", Translator.Translate("TituloColum_AlguemDepende", "Alguem Depende"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_Descricao]", Translator.Translate("TituloColum_Descricao", "Descricao"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_Observacoes]", Translator.Translate("TituloColum_Observacoes", "Observacoes"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_PrevisaoHoras]", Translator.Translate("TituloColum_PrevisaoHoras", "Previsao Horas"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_HorasRealizadas]", Translator.Translate("TituloColum_HorasRealizadas", "Horas Realizadas"));
                rtb.Rtf = rtb.Rtf.Replace("[titulo_PercentualRealizado]", Translator.Translate("TituloColum_PercentualRealizado", "Percentual Realizado"));


                #endregion

                #region Detalhes Names Columns

                rtb.Rtf = rtb.Rtf.Replace("[value_id]", taskToSave.Codigo.ToString());
                // Texts that may hold accented letters go in as RTF Unicode escapes.
                rtb.Rtf = rtb.Rtf.Replace("[value_nome]", EscapaRtf(taskToSave.Nome));
                rtb.Rtf = rtb.Rtf.Replace("[value_grupo]", EscapaRtf(taskToSave.NomeGrupo));
                rtb.Rtf = rtb.Rtf.Replace("[value_prioridade]", ((Entidade.EnumPrioridade)taskToSave.Prioridade).ToString());

                rtb.Rtf = rtb.Rtf.Replace("[value_dataInicio]", taskToSave.DataInicio.ToString("dd-MM-yyyy"));
                rtb.Rtf = rtb.Rtf.Replace("[value_DataFim]", taskToSave.DataFim.ToString("dd-MM-yyyy"));

                rtb.Rtf = rtb.Rtf.Replace("[value_Status]", EscapaRtf(Comum.GetItemEnumEnumStatus(taskToSave.Status)));
                rtb.Rtf = rtb.Rtf.Replace("[value_DependeAlguem]", EscapaRtf(Comum.GetItemEnumDependencia(taskToSave.DependeAlguem)));
                rtb.Rtf = rtb.Rtf.Replace("[value_AlguemDepende]", EscapaRtf(Comum.GetItemEnumDependencia(taskToSave.AlguemDepende)));
                // int.MinValue is shown as "0" so the "not informed" marker never appears in
                // print.
                rtb.Rtf = rtb.Rtf.Replace("[value_PrevisaoHoras]", taskToSave.PrevisaoHoras != int.MinValue ? taskToSave.PrevisaoHoras.ToString() : "0");
                rtb.Rtf = rtb.Rtf.Replace("[value_HorasRealizadas]", taskToSave.HorasRealizadas != int.MinValue ? taskToSave.HorasRealizadas.ToString() : "0");
                rtb.Rtf = rtb.Rtf.Replace("[value_PercentualRealizado]", taskToSave.PercentualRealizado != int.MinValue ? taskToSave.PercentualRealizado.ToString() : "0");
                #endregion


                rtb.Rtf = rtb.Rtf.Replace("[titulo_descricao]", GetTranslateDescriptionTitle());
                rtb.Rtf = rtb.Rtf.Replace("[titulo_observacao]", GetTranslateObservationsTitle());

                rtb.Rtf = rtb.Rtf.Replace("[value_descricao]", EscapaRtf(taskToSave.Descricao));
                rtb.Rtf = rtb.Rtf.Replace("[value_observacao]", EscapaRtf(taskToSave.Observacoes));
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao obter a descrição de uma task para o formato RTF",
                    new EntLocationClass("Processo.Task", "ObtemRtfObjectFormatedFromTask(Entidade.Task taskToSave)", "Converte os dados de uma task para o formato RTF"),
                    Criticality.Low));

                throw ex;
            }

            return rtb;
        }

        /// <summary>
        /// Obtém corpo do relatório de tasks em formato rtf
        /// </summary>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <param name="filter">Filtro a ser utilizado</param>
        /// <returns>Retorna lista de tasks</returns>
        public string ObtemCorpoRtfRelatorioTasksPendentes(Languages currentLanguage, Entidade.Task filter)
        {
            filter.Status = EnumStatus.Pendente;

            return ObtemCorpoRtfRelatorioTasks(currentLanguage, filter);
        }

        /// <summary>
        /// Obtém corpo do relatório detalhado de tasks em formato rtf
        /// </summary>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <param name="filter">Filtro para ser utilizado no relatório</param>
        /// <returns>Retorna lista de tasks</returns>
        public string ObtemCorpoRtfRelatorioTasksResolvidas(Languages currentLanguage, Entidade.Task filter)
        {
            filter.Status = EnumStatus.Resolvida;

            return ObtemCorpoRtfRelatorioTasks(currentLanguage, filter);
        }

        /// <summary>
        /// Obtém corpo do relatório de tasks em formato rtf
        /// </summary>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <param name="filter">Filtro para ser utilizado na pesquisa</param>
        /// <returns>Retorna lista de tasks</returns>
        public string ObtemCorpoRtfRelatorioTasksAtrasadas(Languages currentLanguage, Entidade.Task filter)
        {
            filter.Status = EnumStatus.Atrasada;

            return ObtemCorpoRtfRelatorioTasks(currentLanguage, filter);
        }

        /// <summary>
        /// Obtém corpo do relatório detalhado de um determinado status
        /// </summary>
        /// <param name="currentLanguage">Cultura corrente</param>
        /// <param name="filter">Filtro para ser utilizado no relatório</param>
        /// <returns>Retorna o corpo do relatorio detalhado de um determinado status</returns>
        public string ObtemCorpoRtfRelatorioTasks(Entidade.Comum.Translating.Languages currentLanguage, Entidade.Task filter)
        {
            return ParseRtfRelatorioTasks(GetReportTaskList(filter), filter.Status, true, currentLanguage);
        }

        /// <summary>
        /// Accented text as RTF Unicode escapes (\uN?), which every RTF reader takes.
        /// </summary>
        private static string EscapaRtf(string texto)
        {
            return System.Text.RegularExpressions.Regex.Replace(texto ?? string.Empty, @"[^\x00-\x7F]", m => "\\u" + (short)m.Value[0] + "?");
        }

        /// <summary>
        /// Converte uma lista de tasks de qualquer status em um documento RTF
        /// </summary>
        /// <param name="lista">Lista de tasks que será convertida</param>
        /// <param name="status">Status da task para que a lista de tasks fique adequada no cabeçalho do documento</param>
        /// <param name="logo">Indica se será exibida a logomarca</param>
        /// <returns>Retorna a string em formato RTF</returns>
        public string ParseRtfRelatorioTasks(List<Entidade.Task> lista, EnumStatus status, bool logo, Entidade.Comum.Translating.Languages currentLanguage)
        {
            string retorno = string.Empty;

            try
            {
                // Tasks are grouped into the root groups first, so the body can be built as a
                // tree.
                List<Entidade.Grupo> grupos = AddTasksOnGroups(lista, true);

                retorno = Resources.TemplateRtfRelatorioTasks;

                retorno = retorno.Replace("[data]", DateTime.Now.ToString("dd/MM/yyyy"));
                retorno = retorno.Replace("[hora]", DateTime.Now.ToString("HH:mm:ss"));

                retorno = retorno.Replace("[titulo]", ObtemTituloStatus(status, currentLanguage));

                string temp = string.Empty;

                // The offset 14 is the length of the "[inicio_grupo]" marker, so the substring
                // starts just after it. For example, with the marker at index 100, inicio is 114.
                // temp becomes the group template between the two markers, and both markers are
                // cut out later.
                int inicio = retorno.IndexOf("[inicio_grupo]") + 14;
                int final = retorno.IndexOf("[fim_grupo]");

                temp = retorno.Substring(inicio, final - inicio);

                string patternGrupo = temp;

                patternGrupo = patternGrupo.Replace("[titulo_nome]", Translator.Translate("TituloColum_Nome", "Nome"));
                patternGrupo = patternGrupo.Replace("[titulo_grupo]", Translator.Translate("TituloColum_Grupo", "Grupo"));
                patternGrupo = patternGrupo.Replace("[titulo_prioridade]", Translator.Translate("TituloColum_Prioridade", "Prioridade"));
                patternGrupo = patternGrupo.Replace("[titulo_dataInicio]", Translator.Translate("TituloColum_DataInicio", "Data Inicio"));
                patternGrupo = patternGrupo.Replace("[titulo_DataFim]", Translator.Translate("TituloColum_DataFim", "Data Fim"));
                patternGrupo = patternGrupo.Replace("[titulo_Status]", Translator.Translate("TituloColum_Status", "Status"));
                patternGrupo = patternGrupo.Replace("[titulo_DependeAlguem]", Translator.Translate("TituloColum_DependeAlguem", "Depende Alguem"));
                patternGrupo = patternGrupo.Replace("[titulo_AlguemDepende]", Translator.Translate("TituloColum_AlguemDepende", "Alguem Depende"));
                patternGrupo = patternGrupo.Replace("[titulo_Descricao]", Translator.Translate("TituloColum_Descricao", "Descricao"));
                patternGrupo = patternGrupo.Replace("[titulo_Observacoes]", Translator.Translate("TituloColum_Observacoes", "Observacoes"));
                patternGrupo = patternGrupo.Replace("[titulo_PrevisaoHoras]", Translator.Translate("TituloColum_PrevisaoHoras", "Previsao Horas"));
                patternGrupo = patternGrupo.Replace("[titulo_HorasRealizadas]", Translator.Translate("TituloColum_HorasRealizadas", "Horas Realizadas"));
                patternGrupo = patternGrupo.Replace("[titulo_PercentualRealizado]", Translator.Translate("TituloColum_PercentualRealizado", "Percentual Realizado"));

                int qtdTotalGeral = 0;

                string dadosTasks = GetGroupBodyContent(grupos, patternGrupo, ref qtdTotalGeral);

                retorno = retorno.Replace("[qtd_total_geral]", qtdTotalGeral.ToString());

                // The group template block is replaced by the generated sections, and the
                // now-empty markers are removed next.
                retorno = retorno.Replace(temp, dadosTasks);

                retorno = retorno.Replace("[inicio_grupo]", "");
                retorno = retorno.Replace("[fim_grupo]", "");

                retorno = EscapaRtf(retorno);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao converter um relatório de tasks para o formato RTF",
                    new EntLocationClass("Processo.Task", "ParseRtfRelatorioTasks(List<Entidade.Task> lista, Entidade.EnumStatus status, bool logo, Entidade.Comum.Translating.Languages currentLanguage)", "Converte um relatório de tasks para o formato RTF"),
                    Criticality.Low));

                throw ex;
            }

            return retorno;
        }

        /// <summary>
        /// Get Translate
        /// </summary>
        /// <returns></returns>
        private string GetBaseGroupDescription()
        {
            string retorno = string.Empty;

            #region Descrição dos Grupos

            Entidade.Configuracoes.System dadosSistema = (Entidade.Configuracoes.System)Util.DeSerializa(typeof(Entidade.Configuracoes.System));

            // Languages with no matching case return an empty string, so the group for tasks
            // without a group gets an empty name.
            switch (dadosSistema.currentLanguage)
            {
                case Languages.English:
                    retorno = "Pending";
                    break;

                case Languages.Portuguese:
                    retorno = "Pendente";
                    break;

                case Languages.Spanish:
                    retorno = "Pendiente";
                    break;
            }

            #endregion

            return retorno;
        }

        /// <summary>
        /// Add tasks on groups
        /// </summary>
        /// <param name="tasks">Return list tasks</param>
        /// <param name="hideBlankGroups">Define if must hide blank groups</param>
        /// <returns>Return group</returns>
        private List<Entidade.Grupo> AddTasksOnGroups(List<Entidade.Task> tasks, bool hideBlankGroups)
        {
            List<Entidade.Grupo> grupos = ListaTodosGrupos();

            if (grupos == null)
                grupos = new List<Entidade.Grupo>();

            // This is a synthetic group with code int.MinValue. It collects tasks that have no
            // group (CodigoGrupo == int.MinValue). It goes at index 0 so those tasks are listed
            // first.
            grupos.Insert(0, new Entidade.Grupo(int.MinValue, GetBaseGroupDescription()));

            if (tasks != null)
            {
                if (tasks.Count > 0)
                {
                    foreach (Entidade.Task itemTask in tasks)
                    {
                        // A task whose CodigoGrupo matches no listed group is not added anywhere,
                        // so it does not appear in the RTF report.
                        Entidade.Grupo grp = grupos.Find(search => search.Codigo == itemTask.CodigoGrupo);

                        if (grp != null)
                        {
                            if (grp.ListaTasks == null)
                                grp.ListaTasks = new List<Entidade.Task>();

                            grp.ListaTasks.Add(itemTask);
                        }
                    }
                }
            }

            if (grupos != null)
            {
                if (grupos.Count > 0)
                {
                    // The first pass attaches every non-root group to its parent's ChildGroups.
                    // This must finish before the removal pass, because Find needs the children
                    // still present in the flat list.
                    for (int i = 0; i < grupos.Count; i++)
                    {
                        if (grupos[i].CodigoPai != int.MinValue)
                        {
                            Entidade.Grupo grp = grupos.Find(search => search.Codigo == grupos[i].CodigoPai);

                            if (grp != null)
                            {
                                if (grp.ChildGroups == null)
                                    grp.ChildGroups = new List<Entidade.Grupo>();

                                grp.ChildGroups.Add(grupos[i]);
                            }
                        }
                    }

                    for (int i = 0; i < grupos.Count; i++)
                    {
                        if (grupos[i].CodigoPai != int.MinValue)
                        {
                            // RemoveAt shifts the following items down, and i-- makes the loop
                            // check the item that moved into slot i. Removed groups stay reachable
                            // through their parent's ChildGroups. A group whose parent is missing
                            // from the list is dropped entirely.
                            grupos.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }

            return grupos;
        }

        /// <summary>
        /// Obtém o body do relatorio
        /// </summary>
        /// <param name="grupos">Grupos que serão exibidos</param>
        /// <param name="patternGrupo">Pattern para inclusão</param>
        /// <returns>Return conteudo</returns>
        private string GetGroupBodyContent(List<Entidade.Grupo> grupos, string patternGrupo, ref int qtdTotalGeral)
        {
            string retorno = string.Empty;

            if (grupos != null)
            {
                if (grupos.Count > 0)
                {
                    foreach (Entidade.Grupo grp in grupos)
                    {
                        // Only groups that contain tasks get their own section.
                        if (grp.ListaTasks != null && grp.ListaTasks.Count > 0)
                        {
                            retorno += patternGrupo;

                            retorno = retorno.Replace("[group_name]", grp.Descricao);

                            // Child groups are appended right after the parent's header block and
                            // before the parent's rows are filled. In the output, subgroup
                            // sections therefore follow the parent section.
                            if ((grp.ChildGroups != null) && (grp.ChildGroups.Count > 0))
                                retorno += GetGroupBodyContent(grp.ChildGroups, patternGrupo, ref qtdTotalGeral);

                            string temp = string.Empty;

                            int qtdTaskGeral = 0;

                            // The offset 19 is the length of "[inicio_dados_task]". At this point
                            // only the current group's row markers are left in retorno, because
                            // the child groups appended above have already removed theirs. IndexOf
                            // therefore lands on this group's block.
                            int inicio = retorno.IndexOf("[inicio_dados_task]") + 19;
                            int final = retorno.IndexOf("[fim_dados_task]");

                            temp = retorno.Substring(inicio, final - inicio);

                            if ((grp.ListaTasks != null) && (grp.ListaTasks.Count > 0))
                            {
                                foreach (Entidade.Task itemTask in grp.ListaTasks)
                                {
                                    string tempHtml = temp;

                                    tempHtml = tempHtml.Replace("[value_nome]", itemTask.Nome);
                                    tempHtml = tempHtml.Replace("[value_grupo]", itemTask.NomeGrupo);
                                    tempHtml = tempHtml.Replace("[value_prioridade]", ((Entidade.EnumPrioridade)itemTask.Prioridade).ToString());

                                    tempHtml = tempHtml.Replace("[value_dataInicio]", itemTask.DataInicio.ToString("dd-MM-yyyy"));
                                    tempHtml = tempHtml.Replace("[value_DataFim]", itemTask.DataFim.ToString("dd-MM-yyyy"));

                                    tempHtml = tempHtml.Replace("[value_Status]", Comum.GetItemEnumEnumStatus(itemTask.Status));
                                    tempHtml = tempHtml.Replace("[value_DependeAlguem]", Comum.GetItemEnumDependencia(itemTask.DependeAlguem));
                                    tempHtml = tempHtml.Replace("[value_AlguemDepende]", Comum.GetItemEnumDependencia(itemTask.AlguemDepende));
                                    // Same rule as the single-task RTF: int.MinValue is printed as
                                    // "0".
                                    tempHtml = tempHtml.Replace("[value_PrevisaoHoras]", itemTask.PrevisaoHoras != int.MinValue ? itemTask.PrevisaoHoras.ToString() : "0");
                                    tempHtml = tempHtml.Replace("[value_HorasRealizadas]", itemTask.HorasRealizadas != int.MinValue ? itemTask.HorasRealizadas.ToString() : "0");
                                    tempHtml = tempHtml.Replace("[value_PercentualRealizado]", itemTask.PercentualRealizado != int.MinValue ? itemTask.PercentualRealizado.ToString() : "0");

                                    // Each filled row is inserted in front of the row template, so
                                    // the template stays in place as the anchor for the next task.
                                    // Rows come out in list order, and the anchor itself is
                                    // removed after the loop.
                                    retorno = retorno.Replace(temp, tempHtml + temp);

                                    qtdTotalGeral++;
                                    qtdTaskGeral++;
                                }
                            }

                            // [qtd_total] is the count for this group only. qtdTotalGeral is
                            // passed by ref and keeps adding up across all groups and recursion
                            // levels.
                            retorno = retorno.Replace("[qtd_total]", qtdTaskGeral.ToString());

                            retorno = retorno.Replace("[inicio_dados_task]", "");
                            retorno = retorno.Replace("[fim_dados_task]", "");

                            // This removes the remaining row template anchor. Without it, one
                            // unfilled row with its placeholders would stay in the report.
                            retorno = retorno.Replace(temp, "");
                        }
                        else if ((grp.ChildGroups != null) && (grp.ChildGroups.Count > 0))
                            retorno += GetGroupBodyContent(grp.ChildGroups, patternGrupo, ref qtdTotalGeral);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Paste copy task
        /// </summary>
        /// <param name="task">Task to be saved</param>
        public void PasteCopyTask(EasyTaskControl.Entidade.Task task)
        {
            // Resetting the code makes SalvaDadosTask insert a copy and assign the copy's new code
            // to this object.
            task.Codigo = int.MinValue;

            SalvaDadosTask(task);

            if (task.Anexos != null && task.Anexos.Count > 0)
            {
                foreach (AnexoTask anexo in task.Anexos)
                {
                    // Attachment bytes are fetched using the original attachment codes before they
                    // are added under the copied task.
                    anexo.Buffer = ObtemBufferAnexo(anexo.Codigo);
                    AdicionaAnexo(anexo, task);
                }
            }

            if (task.Efforts != null && task.Efforts.Count > 0)
            {
                foreach (Effort effort in task.Efforts)
                {
                    // Each effort is reset so IncludeTaskEffort inserts it for the copy instead of
                    // updating the original.
                    effort.Codigo = int.MinValue;
                    IncludeTaskEffort(task, effort);
                }
            }

            // Relations are saved last, once the copy has its new code.
            SalvaRelacionamentoTask(task);
        }

        /// <summary>
        /// Save group template
        /// </summary>
        /// <param name="group">Entidade.Group to be saved</param>
        public void SaveGroupTemplate(Entidade.Grupo group)
        {
            SalvaNovoGrupo(group);

            // The new group's code is obtained by reading the last inserted group right after
            // saving.
            Entidade.Grupo grp = ObtemUltimoGrupo();

            foreach (EasyTaskControl.Entidade.Task task in group.ListaTasks)
            {
                task.CodigoGrupo = grp.Codigo;

                // Every template task is inserted as a new pending task dated today in the new
                // group.
                task.Codigo = int.MinValue;

                task.Status = Entidade.EnumStatus.Pendente;
                task.DataInicio = DateTime.Now.Date;
                task.DataFim = DateTime.Now.Date;

                SalvaDadosTask(task);
            }
        }

        /// <summary>
        /// Obtém o último grupo cadastrado
        /// </summary>
        /// <returns>Retona o último grupo inserido</returns>
        public Grupo ObtemUltimoGrupo()
        {
            EasyTaskControl.Persistencia.Task task = new Persistencia.Task();

            return task.ObtemUltimoGrupo();
        }

        /// <summary>
        /// Update task group
        /// </summary>
        /// <param name="task">Task base</param>
        public void UpdateTaskGroup(Entidade.Task task)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.UpdateTaskGroup(task);
        }

        /// <summary>
        /// Obtém task grupo
        /// </summary>
        /// <param name="idTask">Task id</param>
        /// <returns>Retorna task grupo</returns>
        public int ObtemTaskGrupo(int idTask)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            return p.ObtemTaskGrupo(idTask);
        }

        /// <summary>
        /// Exclui todos efforts de uma task
        /// </summary>
        /// <param name="taskImported">Task a ser extraida os efforts</param>
        public void ExcluiTodosEffort(Entidade.Task taskImported)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            p.ExcluiTodosEffort(taskImported);
        }

        /// <summary>
        /// Salva task efforts
        /// </summary>
        /// <param name="taskImported">Tarefa para tirar efforts</param>
        public void SalvaTaskEfforts(Entidade.Task taskImported)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            if (taskImported != null)
            {
                if ((taskImported.Efforts != null) && (taskImported.Efforts.Count > 0))
                {
                    // Efforts are inserted directly, whatever their codes, unlike
                    // IncludeTaskEffort, which updates when a code is set.
                    foreach (Effort i in taskImported.Efforts)
                        p.IncludeTaskEffort(taskImported, i);
                }
            }
        }

        /// <summary>
        /// Obtém uma task schedule utilizando como base o filtro da task
        /// </summary>
        /// <param name="idTask">Id da task</param>
        /// <returns>Retorna um objeto de scheduled</returns>
        public Entidade.TaskSchedule GetTaskScheduled(int idTask)
        {
            EasyTaskControl.Persistencia.Task p = new Persistencia.Task();

            return p.GetTaskScheduled(idTask);
        }
        #endregion

        #endregion
    }
}
