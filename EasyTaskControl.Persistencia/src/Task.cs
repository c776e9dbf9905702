/*
 * Maps task-tracking records between entity objects and stored procedures over OLE DB: groups,
 * tasks, attachments, task relationships, schedules, efforts and sent e-mails. Query methods build
 * an OleDbParameter array, call the inherited ExecuteReader, turn each row into an entity through
 * the private AlimentaDados* mappers, and close the inherited reader field afterwards. Write
 * methods send their parameters through ExecuteNonQuery. Throughout, int.MinValue and
 * DateTime.MinValue mark a value as not set, and such values are sent as DBNull. Failures are
 * wrapped in a DataBaseException, passed to ExceptionHandler and rethrown. List queries return
 * null, not an empty list, when no rows come back.
 */
using System;
using System.Data.OleDb;
using EasyTaskControl.Persistencia.AcessoDadosBase;
using EasyTaskControl.Entidade;
using System.IO;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Comum;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Mail;

namespace EasyTaskControl.Persistencia {
    /// <summary>
    /// Data-access class derived from AcessoDadosBase, whose ExecuteReader, ExecuteNonQuery,
    /// MinValue* helpers and reader field it relies on. Query methods assign the one inherited
    /// reader field and read their rows from it, so two queries on the same instance must not
    /// overlap. The only nested query, made from AlimentaDadosEmail, uses a local reader instead.
    /// OLE DB matches stored-procedure parameters by position, so each parameter array must follow
    /// the procedure's parameter order.
    /// </summary>
    public class Task : AcessoDadosBase.AcessoDadosBase {
        #region Métodos de consulta

        public List<Grupo> ListaGrupos(EnumStatus status) {
            List<Grupo> lsGrupos = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_status", Convert.ToInt32(status)) };
                reader = ExecuteReader("sp_TaskGrupos_se", parametros);

                // The list is created only when HasRows is true, so a query with no rows returns
                // null from this method, as it does in the other list queries here.
                if (reader != null && reader.HasRows) {
                    lsGrupos = new List<Grupo>();
                    while (reader.Read()) {
                        lsGrupos.Add(this.AlimentaDadosGrupo(reader));
                    }
                }
            } catch (Exception ex) {
                // Wraps the failure in a DataBaseException with a message, the class and method
                // location and the procedure name, hands it to ExceptionHandler, then rethrows the
                // same exception object so the caller still sees the failure.
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar os Grupos",
                        new EntLocationClass("Persistencia.Task", "ListaGrupos(Entidade.EnumStatus status)", "Consulta os grupos existentes a partir de um status"),
                        "sp_TaskGrupos_se"));
                throw ex;
            } finally {
                // The finally block runs on success, on an empty result and after the rethrow, so
                // this method always closes the shared reader field before returning or throwing.
                if (reader != null) {
                    reader.Close();
                }
            }

            return lsGrupos;
        }

        /// <summary>
        /// Calls the same procedure as ListaGrupos but sends DBNull for the status. What a null
        /// status selects is decided inside sp_TaskGrupos_se. It also returns null when there are
        /// no rows.
        /// </summary>
        public List<Grupo> ListaTodosGrupos() {
            List<Grupo> lsGrupos = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_status", DBNull.Value) };
                reader = ExecuteReader("sp_TaskGrupos_se", parametros);

                if (reader != null && reader.HasRows) {
                    lsGrupos = new List<Grupo>();
                    while (reader.Read()) {
                        lsGrupos.Add(this.AlimentaDadosGrupo(reader));
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar todos os Grupos",
                        new EntLocationClass("Persistencia.Task", "ListaTodosGrupos()", "Consulta todos os grupos existentes"),
                        "sp_TaskGrupos_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lsGrupos;
        }

        /// <summary>
        /// Reads the child groups of the group whose code is passed, mapping each row through
        /// AlimentaDadosGrupo. A null result means the procedure returned no children.
        /// </summary>
        public List<Grupo> ObtemGruposFilhos(int codigo) {
            List<Grupo> lsGruposFilhos = null;
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tg_codigo", codigo)
                            };

                reader = ExecuteReader("sp_TaskGruposFilhos_se", parametros);

                if (reader != null && reader.HasRows) {
                    lsGruposFilhos = new List<Grupo>();
                    while (reader.Read()) {
                        lsGruposFilhos.Add(this.AlimentaDadosGrupo(reader));
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao obter Grupos filhos.",
                        new EntLocationClass("Persistencia.Task", "ObtemGruposFilhos(Int32 codigo)", "Consulta os grupos filhos de um grupo"),
                        "sp_TaskGruposFilhos_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lsGruposFilhos;
        }

        /// <summary>
        /// Lists the tasks returned by sp_TasksSemSchedule_se, which takes no parameters. Each row
        /// goes through AlimentaDadosTask, and then NomeGrupo is filled separately.
        /// </summary>
        public List<Entidade.Task> ListaTasksSemSchedule() {
            List<Entidade.Task> lsTasks = null;
            try {
                reader = ExecuteReader("sp_TasksSemSchedule_se");

                if (reader != null && reader.HasRows) {
                    lsTasks = new List<Entidade.Task>();
                    while (reader.Read()) {
                        Entidade.Task task = this.AlimentaDadosTask(reader);
                        // tg_descricao is read here and not in AlimentaDadosTask, so every
                        // procedure whose rows feed this line must return that group column next
                        // to the task columns.
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lsTasks.Add(task);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar tasks sem Schedule",
                        new EntLocationClass("Persistencia.Task", "ListaTasksSemSchedule()", "Consulta as tasks que não possuem schedule"),
                        "sp_TasksSemSchedule_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lsTasks;
        }

        /// <summary>
        /// Uses sp_Tasks_se, the same procedure as ObtemTask. The code parameter is always DBNull,
        /// and the status filter is sent only for a specific status.
        /// </summary>
        public List<Entidade.Task> ListaTasks(EnumStatus status) {
            List<Entidade.Task> lsRetorno = null;
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_codigo", System.DBNull.Value),
                                new OleDbParameter("param_tk_status", (status == EnumStatus.Todos) ? System.DBNull.Value : (object)Convert.ToInt32(status))
                            };

                reader = ExecuteReader("sp_Tasks_se", parametros);

                if (reader != null && reader.HasRows) {
                    lsRetorno = new List<Entidade.Task>();
                    while (reader.Read()) {
                        Entidade.Task task = this.AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lsRetorno.Add(task);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar tasks",
                        new EntLocationClass("Persistencia.Task", "ListaTasks(Entidade.EnumStatus status)", "Consulta tasks por status"),
                        "sp_Tasks_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lsRetorno;
        }

        public List<Entidade.Task> ListaTasks(Entidade.Task filtro) {
            List<Entidade.Task> lsRetorno = null;
            try {
                //@param_tk_nome,@param_tk_status,@param_tk_data_inicio,@param_tk_data_fim,@param_tk_grupo, @param_tk_alguem_depende, @param_tk_depende_alguem,
                //@param_tk_descricao, @param_tk_observacoes, @param_tk_prioridade
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_nome", ((filtro.Nome.Trim() != string.Empty) ? (object)filtro.Nome : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_status", (filtro.Status != EnumStatus.Todos) ? (filtro.Status == EnumStatus.Atrasada ? 1 : (object)Convert.ToInt32(filtro.Status)) : DBNull.Value),
                                new OleDbParameter("param_tk_data_inicio", ((filtro.DataInicio != DateTime.MinValue) ? (object)filtro.DataInicio.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture) : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_data_fim", ((filtro.DataFim != DateTime.MinValue) ? (object)filtro.DataFim.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture) : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_grupo", (filtro.CodigoGrupo != int.MinValue) ? (object)filtro.CodigoGrupo : DBNull.Value),
                                new OleDbParameter("param_tk_alguem_depende", (filtro.AlguemDepende != Dependencia.Nenhum) ? (object)filtro.AlguemDepende : DBNull.Value),                                
                                new OleDbParameter("param_tk_depende_alguem", (filtro.DependeAlguem != Dependencia.Nenhum) ? (object)filtro.DependeAlguem : DBNull.Value),

                                new OleDbParameter("param_tk_descricao", ((filtro.Descricao.Trim() != string.Empty) ? filtro.Descricao : (object)DBNull.Value)) ,
                                new OleDbParameter("param_tk_observacoes", ((filtro.Observacoes.Trim() != string.Empty) ? (object)filtro.Observacoes : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_prioridade", (filtro.Prioridade != EnumPrioridade.Todas) ? (object)Convert.ToInt32(filtro.Prioridade) : DBNull.Value)
                            };

                reader = ExecuteReader("sp_TasksReport_se", parametros);

                if (reader != null && reader.HasRows) {
                    lsRetorno = new List<Entidade.Task>();
                    while (reader.Read()) {
                        // Each report row is mapped like the other task lists: the task columns
                        // first, then the group description into NomeGrupo.
                        Entidade.Task task = this.AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lsRetorno.Add(task);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar tasks",
                        new EntLocationClass("Persistencia.Task", "ListaTasks(Entidade.Task filtro)", "Consulta tasks a partir de todas informações como filtro."),
                        "sp_TasksReport_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lsRetorno;
        }

        /// <summary>
        /// Lists attachment metadata for the task's code: code, location, file name, size and type.
        /// The content column is not read here. ObtemBufferAnexo fetches it by attachment code.
        /// Returns null when the task has no attachments.
        /// </summary>
        public List<AnexoTask> ListaAnexosTasks(Entidade.Task task) {
            List<AnexoTask> lstAnexos = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_tk_codigo", task.Codigo) };
                reader = ExecuteReader("sp_TaskAnexo_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstAnexos = new List<AnexoTask>();
                    while (reader.Read()) {
                        AnexoTask anexo = new AnexoTask();
                        // Size is kept as a string, the same type AdicionaAnexo sends back for
                        // param_ta_tamanho.
                        anexo.Codigo = this.MinValueInt(reader["ta_codigo"]);
                        anexo.Local = this.MinValueString(reader["ta_local"]);
                        anexo.NomeArquivo = this.MinValueString(reader["ta_nome_arquivo"]);
                        anexo.Tamanho = this.MinValueString(reader["ta_tamanho"]);
                        anexo.Tipo = this.MinValueString(reader["ta_tipo"]);
                        lstAnexos.Add(anexo);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar anexos de uma task",
                        new EntLocationClass("Persistencia.Task", "ListaAnexosTasks(Entidade.Task task)", "Consulta os anexos de uma task."),
                        "sp_TaskAnexo_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lstAnexos;
        }

        /// <summary>
        /// Builds one RelacionamentoTask per row. It holds the full related task from the tk_
        /// columns, plus the relationship type and code from the tr_ columns.
        /// </summary>
        public List<RelacionamentoTask> ListaTasksRelacionadas(int codigo) {
            List<RelacionamentoTask> lstRetorno = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_tk_codigo", codigo) };
                reader = ExecuteReader("sp_TasksRelacionadas_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstRetorno = new List<RelacionamentoTask>();
                    while (reader.Read()) {
                        RelacionamentoTask rel = new RelacionamentoTask();
                        rel.TaskRelacionada = this.AlimentaDadosTask(reader);
                        // The stored integer is cast straight to
                        // RelacionamentoTask.TipoRelacionamento with no range check.
                        // SalvaRelacionamentoTask writes this value as (int)relacionamento.Tipo.
                        rel.Tipo = (RelacionamentoTask.TipoRelacionamento)this.MinValueInt(reader["tr_tipo_relacionamento"]);
                        rel.Codigo = this.MinValueInt(reader["tr_codigo_relacionamento"]);
                        lstRetorno.Add(rel);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar tasks relacionadas",
                        new EntLocationClass("Persistencia.Task", "ListaTasksRelacionadas(Int32 codigo)", "Consulta as tasks relacionadas a uma task."),
                        "sp_TasksRelacionadas_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Maps rows exactly as ListaTasksRelacionadas does, but through
        /// sp_TasksRelacionamentosRecebidos_se, so both lists have the same shape. Like that
        /// method, it does not fill NomeGrupo.
        /// </summary>
        public List<RelacionamentoTask> ListaRelacionamentosRecebidos(int codigo) {
            List<RelacionamentoTask> lstRetorno = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_tk_codigo", codigo) };
                reader = ExecuteReader("sp_TasksRelacionamentosRecebidos_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstRetorno = new List<RelacionamentoTask>();
                    while (reader.Read()) {
                        RelacionamentoTask rel = new RelacionamentoTask();
                        rel.TaskRelacionada = this.AlimentaDadosTask(reader);
                        rel.Tipo = (RelacionamentoTask.TipoRelacionamento)this.MinValueInt(reader["tr_tipo_relacionamento"]);
                        rel.Codigo = this.MinValueInt(reader["tr_codigo_relacionamento"]);
                        lstRetorno.Add(rel);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar relacionamentos recebidos à uma task.",
                        new EntLocationClass("Persistencia.Task", "ListaRelacionamentosRecebidos(Int32 codigo)", "Consulta os relacionamentos de tasks associados a uma task."),
                        "sp_TasksRelacionamentosRecebidos_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Returns the tasks that sp_TasksNaoRelacionadas_se yields for the given code. They are
        /// mapped like the other task lists, including NomeGrupo, and the result is null when there
        /// are none.
        /// </summary>
        public List<Entidade.Task> ListaTasksNaoRelacionadas(int codigo) {
            List<Entidade.Task> lstRetorno = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_tk_codigo", codigo) };
                reader = ExecuteReader("sp_TasksNaoRelacionadas_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstRetorno = new List<Entidade.Task>();
                    while (reader.Read()) {
                        Entidade.Task task = this.AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lstRetorno.Add(task);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar tasks não relacionadas.",
                        new EntLocationClass("Persistencia.Task", "ListaTasksNaoRelacionadas(Int32 codigo)", "Consulta as tasks sem relacionamentos com outras tasks."),
                        "sp_TasksNaoRelacionadas_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Looks up a schedule by task code, as opposed to GetSchedule, which takes the schedule's
        /// own code. Returns null when the task has no schedule row.
        /// </summary>
        public Entidade.TaskSchedule GetTaskScheduled(int idTask) {
            Entidade.TaskSchedule schedule = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_tk_codigo", idTask) };
                reader = ExecuteReader("sp_ScheduleTask_se", parametros);

                if (reader != null && reader.HasRows) {
                    // Read is called once, so only the first row is mapped even if the procedure
                    // returns several.
                    reader.Read();
                    schedule = AlimentaDadosSchedule(reader);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao obter o schedule de uma task",
                        new EntLocationClass("Persistencia.Task", "sp_ScheduleTask_se", "Obtem o Schedule de uma task"),
                        "sp_ScheduleTask_se"));
                throw ex;
            }

            return schedule;
        }

        public List<Entidade.TaskSchedule> ListaTasksSchedule(DateTime dataAtual, EnumStatusSchedule status) {
            List<Entidade.TaskSchedule> lstSchedules = null;
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_data_atual",
                                    ((dataAtual != DateTime.MinValue) ? (object)dataAtual.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture) : (object)DBNull.Value)),
                                new OleDbParameter("param_status", (status != EnumStatusSchedule.Todos) ? (object)Convert.ToInt32(status) : DBNull.Value)                            
                            };
                reader = ExecuteReader("sp_TasksSchedule_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstSchedules = new List<Entidade.TaskSchedule>();
                    while (reader.Read()) {
                        // AlimentaDadosSchedule reads both task and schedule columns, so every row
                        // of sp_TasksSchedule_se must carry both.
                        lstSchedules.Add(AlimentaDadosSchedule(reader));
                    }
                }
            } catch (Exception ex) {                
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar Tasks Scheduladas",
                        new EntLocationClass("Persistencia.Task", "ListaTasksSchedule(DateTime dataAtual, Entidade.EnumStatusSchedule status)", "Consulta tasks que possuem Schedule"),
                        "sp_TasksSchedule_se"));
                throw ex;
            } finally {
                if(reader != null) {
                    reader.Close();
                }
            }

            return lstSchedules;
        }

        /// <summary>
        /// Reads one schedule by its schedule code. There is no catch here, so errors reach the
        /// caller without passing through ExceptionHandler, but the finally block still closes the
        /// reader.
        /// </summary>
        public Entidade.TaskSchedule GetSchedule(int idSchedule) {
            Entidade.TaskSchedule schedule = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_ts_codigo", idSchedule) };
                reader = ExecuteReader("sp_Schedule_se", parametros);

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    schedule = AlimentaDadosSchedule(reader);
                }
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return schedule;
        }

        /// <summary>
        /// Builds a schedule from the row the caller has already advanced to with Read. The task
        /// part comes from AlimentaDadosTask and the rest from the ts_ columns.
        /// </summary>
        private Entidade.TaskSchedule AlimentaDadosSchedule(OleDbDataReader reader) {
            Entidade.TaskSchedule schedule = new Entidade.TaskSchedule();
            schedule.Task = this.AlimentaDadosTask(reader);
            schedule.CodigoSchedule = this.MinValueInt(reader["ts_codigo"]);
            // Status and repetition are stored as integers and cast to the nested enums of
            // Entidade.TaskSchedule without validation.
            schedule.StatusScheduleTask = (Entidade.TaskSchedule.StatusSchedule)this.MinValueInt(reader["ts_status"]);
            schedule.ProximaExecucao = this.MinValueDateTime(reader["ts_proxima_execucao"]);
            schedule.Repeticao = (Entidade.TaskSchedule.RepeticaoSchedule)this.MinValueInt(reader["ts_repeticao"]);
            return schedule;
        }

        /// <summary>
        /// Searches sent e-mails. Unlike the task queries, the date filters are sent as DateTime
        /// values, not formatted text. Each row is mapped by AlimentaDadosEmail, which runs one
        /// more query per e-mail for its attachments while this reader is still open.
        /// </summary>
        public List<Email> ListaEmailsEnviados(FiltroEmail filtro) {
            List<Email> lstEmails = null;
            try {
                OleDbParameter[] parametros = new OleDbParameter[5];
                // DateTime.MinValue in either date bound means that bound is not used, and it is
                // sent as DBNull.
                parametros[0] = new OleDbParameter("param_datade", (filtro.DataDe == DateTime.MinValue ? DBNull.Value : (object)filtro.DataDe));
                parametros[1] = new OleDbParameter("param_dataate", (filtro.DataAte == DateTime.MinValue ? DBNull.Value : (object)filtro.DataAte));
                // Subject and message filters are compared with string.Empty without trimming. A
                // filter of spaces is sent as text, whereas ListaTasks treats a blank name as
                // DBNull.
                parametros[2] = new OleDbParameter("param_assunto", (filtro.FiltroAssunto != string.Empty ? (object)filtro.FiltroAssunto : DBNull.Value));
                parametros[3] = new OleDbParameter("param_mensagem", (filtro.FiltroMensagem != string.Empty ? (object)filtro.FiltroMensagem : DBNull.Value));
                // The status filter becomes DBNull when the status object is null or its code is
                // int.MinValue or 0. Example: a code of 0 sends DBNull, and a code of 2 sends 2. A
                // status with code 0 therefore cannot be searched for on its own.
                parametros[4] = new OleDbParameter("param_status", (filtro.Status != null && filtro.Status.Codigo != int.MinValue && filtro.Status.Codigo != 0) ? (object)filtro.Status.Codigo : DBNull.Value);         

                reader = ExecuteReader("sp_EmailTask_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstEmails = new List<Email>();
                    while(reader.Read()) {
                        lstEmails.Add(AlimentaDadosEmail(reader));
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar os e-mails enviados pelo sistema.",
                        new EntLocationClass("Persistencia.Task", "ListaEmailsEnviados(Entidade.FiltroEmail filtro)", "Consulta todos e-mails enviados pelo sistema a partir de um filtro."),
                        "sp_EmailTask_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lstEmails;
        }

        /// <summary>
        /// Loads the attachments of one sent e-mail. AlimentaDadosEmail calls it for every e-mail
        /// row, so it runs while another query's reader is still open.
        /// </summary>
        public List<AnexoEmail> ListaArquivosEmailsEnviados(int idEmail) {
            List<AnexoEmail> lstAnexos = null;
            // This local reader shadows the inherited reader field. The outer query in
            // ListaEmailsEnviados or ObtemEmailEnviado keeps reading from the field, and this
            // method neither replaces nor closes it.
            OleDbDataReader reader = null;
            try {
                OleDbParameter[] parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_idemail", idEmail);

                reader = ExecuteReader("sp_ArquivoEmailTask_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstAnexos = new List<AnexoEmail>();
                    while (reader.Read()) {
                        AnexoEmail anexo = new AnexoEmail();
                        anexo.Nome = this.MinValueString(reader["ta_nome"]);
                        anexo.Path = this.MinValueString(reader["ta_path"]);
                        // The ta_buffer text is turned into bytes by Util.ObtemBytesString and
                        // wrapped in a new MemoryStream. Every attachment's full content is loaded
                        // here, not only its name and path.
                        anexo.Buffer = new System.IO.MemoryStream(EasyTaskControl.Comum.Util.ObtemBytesString(this.MinValueString(reader["ta_buffer"])));
                        lstAnexos.Add(anexo);
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar arquivos anexados a um e-mail enviado.",
                        new EntLocationClass("Persistencia.Task", "ListaArquivosEmailsEnviados(Int32 idEmail)", "Consulta a lista de anexos do e-mail enviado."),
                        "sp_ArquivoEmailTask_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lstAnexos;
        }

        /// <summary>
        /// Lists the efforts of a task code through AlimentaDadosEffort. Its error report, like
        /// GetEffort's, passes Criticality.Low. The other methods in this class pass no
        /// criticality.
        /// </summary>
        public List<Effort> ListaTaskEffort(int idTask) {
            List<Effort> lstRetorno = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_tk_codigo", idTask) };
                reader = ExecuteReader("sp_TaskEffort_se", parametros);

                if (reader != null && reader.HasRows) {
                    lstRetorno = new List<Effort>();
                    while (reader.Read()) {
                        lstRetorno.Add(AlimentaDadosEffort(reader));
                    }
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar os esforços da tasks",
                        new EntLocationClass("Persistencia.Task", "ListaTaskEffort(Int32 idTask)", "Lista os esforços de uma task."),
                        "sp_TaskEffort_se", EasyTaskControl.ExceptionControl.SystemException.Criticality.Low));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Reads one effort by the effort's own code and maps only the first row. Returns null when
        /// no effort matches.
        /// </summary>
        public Effort GetEffort(int id) {
            Effort effort = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_te_codigo", id) };
                reader = ExecuteReader("sp_Effort_se", parametros);

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    effort = AlimentaDadosEffort(reader);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao obter os dados de um esforço da tasks",
                        new EntLocationClass("Persistencia.Task", "GetEffort(Int32 id)", "Obtem os dados de um esforço da tasks."),
                        "sp_Effort_se", EasyTaskControl.ExceptionControl.SystemException.Criticality.Low));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
            return effort;
        }

        /// <summary>
        /// Reads one group by code through AlimentaDadosGrupo. Returns null when no row comes back.
        /// </summary>
        public Grupo ObtemGrupo(int codigo) {
            Grupo grupo = null;
            try {
                OleDbParameter[] parametros = {
                    new OleDbParameter("param_codigo", codigo)
                };
                reader = ExecuteReader("sp_Grupo_se", parametros);

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    grupo = this.AlimentaDadosGrupo(reader);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao obter os dados de um Grupo",
                        new EntLocationClass("Persistencia.Task", "ObtemGrupo(Int32 codigo)", "Obtem os dados de um grupo a partir do código."),
                        "sp_Grupo_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return grupo;
        }

        /// <summary>
        /// Returns an attachment's content. The ta_buffer column is read as a string and turned
        /// into bytes by Util.ObtemBytesString, which reverses the Util.ObtemStringBytes conversion
        /// done in AdicionaAnexo. Null means no row exists for that attachment code.
        /// </summary>
        public byte[] ObtemBufferAnexo(int codigoAnexo) {
            byte[] bufferAnexo = null;
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_ta_codigo", codigoAnexo) };
                reader = ExecuteReader("sp_BufferAnexo_se", parametros);

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    bufferAnexo = Util.ObtemBytesString(this.MinValueString(reader["ta_buffer"]));
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao consultar o buffer de um anexo de uma task.",
                        new EntLocationClass("Persistencia.Task", "ObtemBufferAnexo(Int32 codigoAnexo)", "Consulta o buffer de um anexo de uma task."),
                        "sp_BufferAnexo_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return bufferAnexo;
        }

        /// <summary>
        /// Reads one sent e-mail by id. Its mapping also loads the e-mail's attachments through a
        /// nested call to ListaArquivosEmailsEnviados.
        /// </summary>
        public Email ObtemEmailEnviado(int idEmail) {
            Email email = null;
            try {
                OleDbParameter[] parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_idemail", idEmail);

                reader = ExecuteReader("sp_ObtemEmailTask_se", parametros);

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    email = AlimentaDadosEmail(reader);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar os dados de um e-mail enviado.",
                        new EntLocationClass("Persistencia.Task", "ObtemEmailEnviado(Int32 idEmail)", "Consulta um e-mail enviado pelo sistema."),
                        "sp_ObtemEmailTask_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return email;
        }

        public Entidade.Task ObtemTask(int codigo) {
            Entidade.Task task = null;
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_codigo", (codigo != int.MinValue) ? (object)codigo : DBNull.Value),
                                new OleDbParameter("param_tk_status", System.DBNull.Value)
                            };
                reader = ExecuteReader("sp_Tasks_se", parametros);

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    task = this.AlimentaDadosTask(reader);
                    // NomeGrupo is filled from tg_descricao here, as in the task list methods.
                    task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar os dados de uma task.",
                        new EntLocationClass("Persistencia.Task", "ObtemTask(Int32 codigo)", "Consulta uma task através do codigo"),
                        "sp_Tasks_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return task;
        }

        /// <summary>
        /// Returns the single task that sp_UltimaTask_se yields, or null. Unlike ObtemTask, it does
        /// not set NomeGrupo.
        /// </summary>
        public Entidade.Task ObtemUltimaTask() {
            Entidade.Task task = null;
            try {
                reader = ExecuteReader("sp_UltimaTask_se");

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    task = this.AlimentaDadosTask(reader);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao listar a última task cadastrada.",
                        new EntLocationClass("Persistencia.Task", "ObtemUltimaTask()", "Consulta a última task cadastrada."),
                        "sp_UltimaTask_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return task;
        }

        /// <summary>
        /// Returns the group that sp_UltimoGrupo_se yields, mapped through AlimentaDadosGrupo, or
        /// null when there is none.
        /// </summary>
        public Grupo ObtemUltimoGrupo() {
            Grupo grupo = null;
            try {
                reader = ExecuteReader("sp_UltimoGrupo_se");

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    grupo = this.AlimentaDadosGrupo(reader);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao obter o ultimo grupo cadastrado.",
                        new EntLocationClass("Persistencia.Task", "ObtemUltimoGrupo()", "Consulta o ultimo grupo cadastrado."),
                        "sp_UltimoGrupo_se"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return grupo;
        }

        /// <summary>
        /// Returns only a task's group code, read from tk_codigo_grupo.
        /// </summary>
        public int ObtemTaskGrupo(int idTask) {
            // The result starts at int.MinValue and stays there when the task has no row, so
            // callers must test for int.MinValue, not null.
            int codigoGrupo = int.MinValue;
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tk_codigo", idTask)
                            };
                reader = ExecuteReader("sp_TaskGroup_se", parametros);

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    codigoGrupo = this.MinValueInt(reader["tk_codigo_grupo"]);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao atualizar o grupo de uma task.",
                        new EntLocationClass("Persistencia.Task", "UpdateTaskGroup(EasyTaskControl.Entidade.Task task)", "Atualiza apenas o grupo de uma task. "),
                        "sp_TaskGroup_up"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return codigoGrupo;
        }
        #endregion

        #region Alimenta Entidades
        /// <summary>
        /// Maps the current row to an Effort. te_action_task_percent is read as a boolean, matching
        /// the 1 or 0 that IncludeTaskEffort and UpdateEffort write.
        /// </summary>
        private Effort AlimentaDadosEffort(OleDbDataReader readerLeitura) {
            Effort effort = new Effort();
            effort.Codigo = this.MinValueInt(readerLeitura["te_codigo"]);
            effort.Description = this.MinValueString(readerLeitura["te_description"]);
            effort.ExecutedTime = this.MinValueDateTime(readerLeitura["te_executed_time"]);
            effort.ActionOnTaskPercent = this.MinValueBoolean(readerLeitura["te_action_task_percent"]);
            effort.Days = this.MinValueInt(readerLeitura["te_days"]);
            // te_hour_days is read from the inherited reader field, not from readerLeitura. The
            // row passed in must therefore be that field's current row, as it is for both callers.
            effort.HoursDay = this.MinValueInt(reader["te_hour_days"]);
            return effort;
        }

        /// <summary>
        /// Maps the task columns of the current row. Task, relationship and schedule queries all
        /// share this mapper, so each of those procedures must return every tk_ column read here.
        /// Priority and status are cast to their enums unchecked.
        /// </summary>
        private Entidade.Task AlimentaDadosTask(OleDbDataReader readerLeitura) {
            Entidade.Task task = new Entidade.Task();
            task.Codigo = this.MinValueInt(readerLeitura["tk_codigo"]);
            task.Nome = this.MinValueString(readerLeitura["tk_nome"]);
            task.Prioridade = (EnumPrioridade)this.MinValueInt(readerLeitura["tk_prioridade"]);
            task.DataInicio = this.MinValueDateTime(readerLeitura["tk_data_inicio"]);
            task.DataFim = this.MinValueDateTime(readerLeitura["tk_data_fim"]);
            task.Status = (EnumStatus)this.MinValueInt(readerLeitura["tk_status"]);
            task.CodigoGrupo = this.MinValueInt(readerLeitura["tk_codigo_grupo"]);
            task.Descricao = this.MinValueString(readerLeitura["tk_descricao"]);
            task.Observacoes = this.MinValueString(readerLeitura["tk_observacoes"]);
            // A dependency value read as int.MinValue is replaced by 0 before the cast, so a
            // missing value maps to the Dependencia value 0 and not to an out-of-range enum.
            // MinValueInt is called twice for each column: once to test and once to take the
            // value.
            task.AlguemDepende = (Dependencia)((this.MinValueInt(readerLeitura["tk_alguem_depende"]) != int.MinValue) ? this.MinValueInt(readerLeitura["tk_alguem_depende"]) : 0);
            task.DependeAlguem = (Dependencia)((this.MinValueInt(readerLeitura["tk_depende_alguem"]) != int.MinValue) ? this.MinValueInt(readerLeitura["tk_depende_alguem"]) : 0);

            // The last three columns are read from the inherited reader field, not from
            // readerLeitura, so the row passed in must be the field's current row.
            task.PrevisaoHoras = this.MinValueInt(reader["tk_previsao_horas"]);
            task.HorasRealizadas = this.MinValueInt(reader["tk_horas_realizadas"]) != int.MinValue ? Convert.ToDouble(reader["tk_horas_realizadas"]) : int.MinValue;
            task.PercentualRealizado = this.MinValueInt(reader["tk_percentual_realizado"]);

            return task;
        }

        /// <summary>
        /// Maps a group row: code, description, status and parent code. The status is read from the
        /// tk_status column, so group procedures must return it under that name. The write methods
        /// send a parent code of int.MinValue as DBNull.
        /// </summary>
        private Grupo AlimentaDadosGrupo(OleDbDataReader readerLeitura) {
            Grupo grupo = new Grupo();
            grupo.Codigo = this.MinValueInt(readerLeitura["tg_codigo"]);
            grupo.Descricao = this.MinValueString(readerLeitura["tg_descricao"]);
            grupo.Status = (EnumStatus)this.MinValueInt(readerLeitura["tk_status"]);
            grupo.CodigoPai = this.MinValueInt(readerLeitura["tg_codigo_pai"]);
            return grupo;
        }

        /// <summary>
        /// Maps a sent e-mail row. Of the account, only the sender address is filled. The priority
        /// integer is cast to System.Net.Mail.MailPriority, and the status code is turned into a
        /// status object by EmailStatus.ObtemStatus.
        /// </summary>
        private Email AlimentaDadosEmail(OleDbDataReader reader) {
            Email email = new Email();
            email.Codigo = this.MinValueInt(reader["te_id"]);
            email.Assunto = this.MinValueString(reader["te_assunto"]);

            email.Conta = new Entidade.ContaEmail();
            email.Conta.Email = this.MinValueString(reader["te_de"]);

            email.Copia = this.MinValueString(reader["te_copia"]);
            email.Data = this.MinValueDateTime(reader["te_data"]);
            email.Destino = this.MinValueString(reader["te_para"]);
            email.Mensagem = this.MinValueString(reader["te_mensagem"]);
            email.Prioridade = (MailPriority)this.MinValueInt(reader["te_prioridade"]);
            email.Status = EmailStatus.ObtemStatus(this.MinValueInt(reader["te_status"]));
            // te_id is read again to load this e-mail's attachments, which costs one extra
            // database call per e-mail row. ListaArquivosEmailsEnviados uses its own local reader,
            // so the caller's reader field stays on this row.
            email.Anexos = this.ListaArquivosEmailsEnviados(this.MinValueInt(reader["te_id"]));

            return email;
        }
        #endregion

        #region Métodos de Manipulação de Dados

        /// <summary>
        /// Inserts a sent e-mail and returns its id. The insert runs outside the try, so an insert
        /// failure reaches the caller without going through ExceptionHandler, and no id is fetched.
        /// Returns int.MinValue when the id query yields no row.
        /// </summary>
        public int SalvaEmailEnviado(Email email) {
            OleDbParameter[] parametros = new OleDbParameter[8];
            parametros[0] = new OleDbParameter("param_assunto", email.Assunto);
            parametros[1] = new OleDbParameter("param_de", email.Conta.Email);
            parametros[2] = new OleDbParameter("param_copia", email.Copia);
            // The date has no explicit culture, so the current culture supplies the separators in
            // the same day/month/year hour:minute:second pattern the task methods use.
            parametros[3] = new OleDbParameter("param_data", email.Data.ToString("dd/MM/yyyy HH:mm:ss"));
            parametros[4] = new OleDbParameter("param_destino", email.Destino);
            parametros[5] = new OleDbParameter("param_mensagem", email.Mensagem);
            parametros[6] = new OleDbParameter("param_prioridade", (int)email.Prioridade);
            // Priority and status are stored as integers, which AlimentaDadosEmail casts and
            // converts back when reading.
            parametros[7] = new OleDbParameter("param_status", email.Status.Codigo);

            ExecuteNonQuery("sp_EmailTask_in", parametros);

            int idRegistro = int.MinValue;
            try {
                // The insert does not return the id. It comes from this separate query, which must
                // run after ExecuteNonQuery has finished.
                reader = ExecuteReader("sp_UltimoRegistroEmail_se");

                if (reader != null && reader.HasRows) {
                    reader.Read();
                    idRegistro = this.MinValueInt(reader["id"]);
                }
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao salvar um e-mail enviado.",
                        new EntLocationClass("Persistencia.Task", "SalvaEmailEnviado(Entidade.Email email)", "Salva os dados de um e-mail enviado pelo sistema."),
                        "sp_EmailTask_in"));
                throw ex;
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }

            return idRegistro;
        }

        /// <summary>
        /// Inserts a task through sp_Task_in with all of its fields, including its code. Unset
        /// dates and an int.MinValue group, hour estimate, hours done or percent become DBNull.
        /// Priority, status and both dependency enums are sent as ints, and the text fields are
        /// sent as they are. AtualizaTask builds the identical list for sp_Task_up, so both must
        /// keep the same order.
        /// </summary>
        public void SalvaTask(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_codigo", task.Codigo),
                                new OleDbParameter("param_tk_nome", task.Nome),
                                new OleDbParameter("param_tk_prioridade", (int)task.Prioridade),
                                new OleDbParameter("param_tk_data_inicio", ((task.DataInicio != DateTime.MinValue) ? (object)task.DataInicio.ToString("dd/MM/yyyy HH:mm:ss") : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_data_fim", ((task.DataFim != DateTime.MinValue) ? (object)task.DataFim.ToString("dd/MM/yyyy HH:mm:ss") : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_status", (int)task.Status),
                                new OleDbParameter("param_tk_codigo_grupo", (task.CodigoGrupo != int.MinValue) ? (object)task.CodigoGrupo : DBNull.Value),
                                new OleDbParameter("param_tk_descricao", task.Descricao),
                                new OleDbParameter("param_tk_depende_alguem", (int)task.DependeAlguem),
                                new OleDbParameter("param_tk_alguem_depende", (int)task.AlguemDepende),
                                new OleDbParameter("param_tk_observacoes", task.Observacoes),
                                new OleDbParameter("param_tk_previsao_horas",(task.PrevisaoHoras!=Int32.MinValue) ? task.PrevisaoHoras : (object)DBNull.Value),
                                new OleDbParameter("param_tk_horas_realizadas",(task.HorasRealizadas!=Int32.MinValue) ? task.HorasRealizadas : (object)DBNull.Value),
                                new OleDbParameter("param_tk_percentual_realizado",(task.PercentualRealizado!=Int32.MinValue) ? task.PercentualRealizado : (object)DBNull.Value)
                            };

                // A task read by AlimentaDadosTask and saved back keeps its missing hours as null,
                // because the int.MinValue marker stored there becomes DBNull in the array above.
                ExecuteNonQuery("sp_Task_in", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao Salvar os dados de uma nova Task. ",
                        new EntLocationClass("Persistencia.Task", "SalvaTask(Entidade.Task task)", "Salva os dados de uma nova task."),
                        "sp_Task_in"));
                throw ex;
            }
        }

        /// <summary>
        /// Inserts an attachment for a task. It sends the file metadata, the content converted by
        /// Util.ObtemStringBytes, and the owning task's code. ObtemBufferAnexo reverses the content
        /// conversion when reading.
        /// </summary>
        public void AdicionaAnexo(AnexoTask anexo, Entidade.Task task) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_ta_nome_arquivo", anexo.NomeArquivo),
                                new OleDbParameter("param_ta_tipo", anexo.Tipo),
                                new OleDbParameter("param_ta_tamanho", anexo.Tamanho),
                                new OleDbParameter("param_ta_local", anexo.Local),
                                new OleDbParameter("param_ta_buffer", Util.ObtemStringBytes(anexo.Buffer)),                                
                                new OleDbParameter("param_tk_codigo", task.Codigo)
                            };

                ExecuteNonQuery("sp_TaskAnexo_in", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao adicionar um anexo à task. ",
                        new EntLocationClass("Persistencia.Task", "AdicionaAnexo(Entidade.AnexoTask anexo, Entidade.Task task)", "Adiciona anexo a uma task."),
                        "sp_TaskAnexo_in"));
                throw ex;
            }
        }

        /// <summary>
        /// Links task to relacionamento.TaskRelacionada and stores the relationship type as an int.
        /// TaskRelacionada must be set, because its Codigo is read. ExcluiRelacionamento removes a
        /// link by the same pair of task codes.
        /// </summary>
        public void SalvaRelacionamentoTask(Entidade.Task task, RelacionamentoTask relacionamento) {
            try {
                OleDbParameter[] parametros = {                                 
                                new OleDbParameter("param_tk_codigo", task.Codigo),
                                new OleDbParameter("param_tk_relacionamento", relacionamento.TaskRelacionada.Codigo),
                                new OleDbParameter("param_tk_tipo_relacionamento", (int)relacionamento.Tipo)
                            };

                ExecuteNonQuery("sp_RelacionamentoTask_in", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao salvar um relacionamento para uma task.",
                        new EntLocationClass("Persistencia.Task", "SalvaRelacionamentoTask(Entidade.Task task, Entidade.RelacionamentoTask relacionamento)", "Salva um relacionamento para uma task."),
                        "sp_RelacionamentoTask_in"));
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a group with only a description and a parent. The code is not sent, and a parent
        /// of int.MinValue is sent as DBNull for a group with no parent.
        /// </summary>
        public void SalvaNovoGrupo(Grupo grupo) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tg_descricao", grupo.Descricao),
                                new OleDbParameter("param_tg_codigo_pai", (grupo.CodigoPai != int.MinValue) ? (object)grupo.CodigoPai : DBNull.Value)
                            };

                ExecuteNonQuery("sp_Grupo_in", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao salvar um novo grupo.",
                        new EntLocationClass("Persistencia.Task", "SalvaNovoGrupo(Entidade.Grupo grupo)", "Salva os dados de um novo grupo."),
                        "sp_Grupo_in"));
                throw ex;
            }
        }

        /// <summary>
        /// Adds an effort to a task. ActionOnTaskPercent is sent through Convert.ToInt32, so true
        /// goes as 1 and false as 0. ExecutedTime is passed as a DateTime, not as formatted text.
        /// Example: Days = 3 and HoursDay = int.MinValue send 3 and DBNull.
        /// </summary>
        public void IncludeTaskEffort(Entidade.Task task, Effort effort) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_codigo", task.Codigo),
                                new OleDbParameter("param_te_description", effort.Description),
                                new OleDbParameter("param_te_executed_time", effort.ExecutedTime),
                                new OleDbParameter("param_te_action_task_percent", Convert.ToInt32(effort.ActionOnTaskPercent)),
                                new OleDbParameter("param_te_days", (effort.Days != int.MinValue) ? (object)effort.Days : DBNull.Value),
                                new OleDbParameter("param_te_hour_days", (effort.HoursDay != int.MinValue) ? (object)effort.HoursDay : DBNull.Value)                            };

                ExecuteNonQuery("sp_TaskEffort_in", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao salvar esforço para uma task.",
                        new EntLocationClass("Persistencia.Task", "IncludeTaskEffort(Entidade.Effort effort)", "Salva um esforço para uma task."),
                        "sp_TaskEffort_in"));
                throw ex;
            }
        }

        /// <summary>
        /// Enables a schedule identified by its schedule code. DesabilitaSchedule is the
        /// counterpart and takes the same single parameter.
        /// </summary>
        public void HabilitaSchedule(int id) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_ts_codigo", id)
                            };

                ExecuteNonQuery("sp_TaskHabilitaSchedule_up", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao Habilitar um Schedule.",
                        new EntLocationClass("Persistencia.Task", "HabilitaSchedule(Int32 id)", "Habilita um Schedule."),
                        "sp_TaskHabilitaSchedule_up"));
                throw ex;
            }
        }

        /// <summary>
        /// Saves one attachment of a sent e-mail under idEmail. MemoryStream.ToArray copies the
        /// stream's whole content whatever its current position, and Util.ObtemStringBytes then
        /// converts it. anexo.Buffer must not be null.
        /// </summary>
        public void SalvaArquivosEmailEnviado(AnexoEmail anexo, int idEmail) {
            try {
                OleDbParameter[] parametros = new OleDbParameter[4];
                parametros[0] = new OleDbParameter("param_nome", anexo.Nome);
                parametros[1] = new OleDbParameter("param_path", anexo.Path);
                parametros[2] = new OleDbParameter("param_buffer", Util.ObtemStringBytes(anexo.Buffer.ToArray()));
                parametros[3] = new OleDbParameter("param_idEmail", idEmail);

                ExecuteNonQuery("sp_ArquivoEmailTask_in", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao salvar arquivos de um e-mail enviado ",
                        new EntLocationClass("Persistencia.Task", "SalvaArquivosEmailEnviado(Entidade.AnexoEmail anexo, Int32 idEmail)", "Salva arquivo de um e-mail enviado."),
                        "sp_ArquivoEmailTask_in"));
                throw ex;
            }
        }

        /// <summary>
        /// Updates an existing task by code through sp_Task_up, with the same fields, order and
        /// DBNull rules as SalvaTask.
        /// </summary>
        public void AtualizaTask(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_codigo", task.Codigo),
                                new OleDbParameter("param_tk_nome", task.Nome),
                                new OleDbParameter("param_tk_prioridade", (int)task.Prioridade),
                                new OleDbParameter("param_tk_data_inicio", ((task.DataInicio != DateTime.MinValue) ? (object)task.DataInicio.ToString("dd/MM/yyyy HH:mm:ss") : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_data_fim", ((task.DataFim != DateTime.MinValue) ? (object)task.DataFim.ToString("dd/MM/yyyy HH:mm:ss") : (object)DBNull.Value)),
                                new OleDbParameter("param_tk_status", (int)task.Status),
                                new OleDbParameter("param_tk_codigo_grupo", (task.CodigoGrupo != int.MinValue) ? (object)task.CodigoGrupo : DBNull.Value),
                                new OleDbParameter("param_tk_descricao", task.Descricao),
                                new OleDbParameter("param_tk_depende_alguem", (int)task.DependeAlguem),
                                new OleDbParameter("param_tk_alguem_depende", (int)task.AlguemDepende),
                                new OleDbParameter("param_tk_observacoes", task.Observacoes),
                                new OleDbParameter("param_tk_previsao_horas",(task.PrevisaoHoras!=Int32.MinValue) ? task.PrevisaoHoras : (object)DBNull.Value),
                                new OleDbParameter("param_tk_horas_realizadas",(task.HorasRealizadas!=Int32.MinValue) ? task.HorasRealizadas : (object)DBNull.Value),
                                new OleDbParameter("param_tk_percentual_realizado",(task.PercentualRealizado!=Int32.MinValue) ? task.PercentualRealizado : (object)DBNull.Value)
                            };

                ExecuteNonQuery("sp_Task_up", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao atualizar os dados de uma task.",
                        new EntLocationClass("Persistencia.Task", "AtualizaTask(Entidade.Task task)", "Atualiza os dados de uma task. "),
                        "sp_Task_up"));
                throw ex;
            }
        }

        /// <summary>
        /// Updates an effort by the effort's own code, not the task's. The value rules match
        /// IncludeTaskEffort: the bool as 1 or 0, the time as a DateTime, and int.MinValue days or
        /// hours as DBNull.
        /// </summary>
        public void UpdateEffort(Effort effort) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_te_codigo", effort.Codigo),
                                new OleDbParameter("param_te_description", effort.Description),
                                new OleDbParameter("param_te_executed_time", effort.ExecutedTime),
                                new OleDbParameter("param_te_action_task_percent", Convert.ToInt32(effort.ActionOnTaskPercent)),
                                new OleDbParameter("param_te_days", (effort.Days != int.MinValue) ? (object)effort.Days : DBNull.Value),
                                new OleDbParameter("param_te_hour_days", (effort.HoursDay != int.MinValue) ? (object)effort.HoursDay : DBNull.Value)    
                            };

                ExecuteNonQuery("sp_TaskEffort_up", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao salvar esforço para uma task.",
                        new EntLocationClass("Persistencia.Task", "IncludeTaskEffort(Entidade.Effort effort)", "Salva um esforço para uma task."),
                        "sp_TaskEffort_in"));
                throw ex;
            }
        }

        /// <summary>
        /// Passes a schedule code and a number of minutes to sp_TaskDataSchedule_up. That procedure
        /// decides how the minutes change the stored date.
        /// </summary>
        public void AtualizaDataSchedule(int id, int minutos) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_ts_codigo", id),
                                new OleDbParameter("param_minutos", minutos)
                            };

                ExecuteNonQuery("sp_TaskDataSchedule_up", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao Atualizar a data de um Schedule ",
                        new EntLocationClass("Persistencia.Task", "AtualizaDataSchedule(Int32 id, Int32 minutos)", "Atualiza a data de um Schedule. "),
                        "sp_TaskDataSchedule_up"));
                throw ex;
            }
        }

        /// <summary>
        /// Updates a group's description and parent by code. As in SalvaNovoGrupo, a parent of
        /// int.MinValue is sent as DBNull.
        /// </summary>
        public void AtualizaGrupo(Grupo grupo) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tg_codigo", grupo.Codigo),
                                new OleDbParameter("param_tg_descricao", grupo.Descricao), 
                                new OleDbParameter("param_tg_codigo_pai", (grupo.CodigoPai != int.MinValue) ? (object)grupo.CodigoPai : DBNull.Value)
                            };

                ExecuteNonQuery("sp_Grupo_up", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao atualizar os dados de um grupo.",
                        new EntLocationClass("Persistencia.Task", "AtualizaGrupo(Entidade.Grupo grupo)", "Atualiza os dados de um grupo."),
                        "sp_Grupo_up"));
                throw ex;
            }
        }

        /// <summary>
        /// Changes only a task's group. Unlike SalvaTask and AtualizaTask, CodigoGrupo is sent
        /// without the int.MinValue check, so an unset group reaches the procedure as int.MinValue
        /// rather than DBNull.
        /// </summary>
        public void UpdateTaskGroup(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tk_codigo", task.Codigo),
                                new OleDbParameter("param_tk_codigo_grupo", task.CodigoGrupo)
                            };

                ExecuteNonQuery("sp_TaskGroup_up", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao atualizar o grupo de uma task.",
                        new EntLocationClass("Persistencia.Task", "UpdateTaskGroup(EasyTaskControl.Entidade.Task task)", "Atualiza apenas o grupo de uma task. "),
                        "sp_TaskGroup_up"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one effort by the effort's own code, the same code GetEffort and UpdateEffort
        /// use.
        /// </summary>
        public void ExcludeEffort(int id) {            
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_te_codigo", id) };

                ExecuteNonQuery("sp_TaskEffort_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir um esforço de uma task.",
                        new EntLocationClass("Persistencia.Task", "ExcludeEffort(Int32 id)", "Exclui um esforço."),
                        "sp_TaskEffort_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a task by code through sp_Task_de. Its attachments, relationships, efforts and
        /// schedules have their own delete methods (ExcluiTodosAnexos, ExcluiTodosRelacionamentos,
        /// ExcluiTodosEffort and ExcluiTodosSchedule), and this method calls none of them.
        /// </summary>
        public void ExcluiTask(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tk_codigo", task.Codigo)
                            };

                ExecuteNonQuery("sp_Task_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao Excluir uma Task",
                        new EntLocationClass("Persistencia.Task", "ExcluiTask(Entidade.Task task)", "Exclui uma task."),
                        "sp_Task_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Removes the link between task and relacionamento.TaskRelacionada. The link is identified
        /// by the two task codes, not by relacionamento.Codigo.
        /// </summary>
        public void ExcluiRelacionamento(Entidade.Task task, RelacionamentoTask relacionamento) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_codigo_task", task.Codigo),
                                new OleDbParameter("param_tr_codigo_relacionada", relacionamento.TaskRelacionada.Codigo)
                            };

                ExecuteNonQuery("sp_RelacionamentoTask_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir um relacionamento de uma task.",
                        new EntLocationClass("Persistencia.Task", "ExcluiRelacionamento(Entidade.Task task, Entidade.RelacionamentoTask relacionamento)", "Exclui um relacionamento de uma task."),
                        "sp_RelacionamentoTask_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one schedule by schedule code. ExcluiTodosSchedule instead deletes every
        /// schedule of a task.
        /// </summary>
        public void ExcluiSchedule(int id) {
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_ts_codigo", id) };

                ExecuteNonQuery("sp_TaskSchedule_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao Excluir um Schedule",
                        new EntLocationClass("Persistencia.Task", "ExcluiSchedule(Int32 id)", "Exclui um Schedule"),
                        "sp_TaskSchedule_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the tasks of one group by group code. ExcluiGrupo removes the group row itself
        /// in a separate call.
        /// </summary>
        public void ExcluiTasksGrupo(int codigoGrupo) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tg_codigo", codigoGrupo)
                            };

                ExecuteNonQuery("sp_TasksGrupo_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir tasks de um grupo.",
                        new EntLocationClass("Persistencia.Task", "ExcluiTasksGrupo(Int32 codigoGrupo)", "Exclui todas tasks de um grupo"),
                        "sp_TasksGrupo_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one attachment, matched on both the task code and the attachment code.
        /// </summary>
        public void RemoveAnexo(int codigoAnexo, Entidade.Task task) {
            try {
                OleDbParameter[] parametros = { 
                                new OleDbParameter("param_tk_codigo", task.Codigo),
                                new OleDbParameter("param_ta_codigo", codigoAnexo)
                            };

                ExecuteNonQuery("sp_TaskAnexo_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao remover um anexo de uma task.",
                        new EntLocationClass("Persistencia.Task", "RemoveAnexo(Int32 codigoAnexo, Entidade.Task task)", "Remove um anexo de uma task."),
                        "sp_TaskAnexo_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Disables a schedule identified by its schedule code. It is the counterpart of
        /// HabilitaSchedule.
        /// </summary>
        public void DesabilitaSchedule(int id) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_ts_codigo", id)
                            };

                ExecuteNonQuery("sp_TaskDesabilitaSchedule_up", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao Desabilitar um Schedule.",
                        new EntLocationClass("Persistencia.Task", "DesabilitaSchedule(Int32 id)", "Desabilita um Schedule."),
                        "sp_TaskDesabilitaSchedule_up"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a group by code. Nothing here removes its tasks or child groups. Its tasks can
        /// be removed with ExcluiTasksGrupo, and its children can be found with ObtemGruposFilhos.
        /// </summary>
        public void ExcluiGrupo(int codigo) {
            try {
                OleDbParameter[] parametros = { new OleDbParameter("param_tg_codigo", codigo) };

                ExecuteNonQuery("sp_Grupo_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir um grupo.",
                        new EntLocationClass("Persistencia.Task", "ExcluiGrupo(Int32 codigo)", "Exclui um grupo."),
                        "sp_Grupo_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a sent e-mail in two separate calls: first the attachment rows for idEmail, then
        /// the e-mail row. The calls share no transaction in this code, so if the second call fails
        /// the attachments are already gone. Both procedure names go into the single error report.
        /// </summary>
        public void ExcluiEmailEnviado(int idEmail) {
            try {
                //Excluir os arquivos dos e-mail
                OleDbParameter[] parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_idemail", idEmail);
                ExecuteNonQuery("sp_ExcluiArquivosEmailTask_de", parametros);

                //Excluir a informação dos e-mails enviados
                parametros = new OleDbParameter[1];
                // New parameter objects are made for the second call, because an OleDbParameter
                // still held by one command's collection cannot be added to another's.
                parametros[0] = new OleDbParameter("param_idemail", idEmail);
                ExecuteNonQuery("sp_ExcluiEmailTask_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir um e-mail enviado pelo sistema.",
                        new EntLocationClass("Persistencia.Task", "ExcluiEmailEnviado(Int32 idEmail)", "Exclui os dados e anexos de um e-mail enviado pelo sistema."),
                        "sp_ExcluiArquivosEmailTask_de | sp_ExcluiEmailTask_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every relationship row tied to the task's code. This is one of the per-task
        /// cleanups that ExcluiTask does not perform itself.
        /// </summary>
        public void ExcluiTodosRelacionamentos(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tk_codigo", task.Codigo)
                            };

                ExecuteNonQuery("sp_TodosRelacionamentoTask_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir todos Relacionamentos de uma task.",
                        new EntLocationClass("Persistencia.Task", "ExcluiTodosRelacionamentos(EasyTaskControl.Entidade.Task task)", "Exclui todos Relacionamentos de uma task"),
                        "sp_TodosRelacionamentoTask_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes all attachments of the task by task code, content included. RemoveAnexo deletes
        /// a single one instead.
        /// </summary>
        public void ExcluiTodosAnexos(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tk_codigo", task.Codigo)
                            };

                ExecuteNonQuery("sp_TodosAnexosTask_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir todos Anexos de uma task.",
                        new EntLocationClass("Persistencia.Task", "ExcluiTodosAnexos(EasyTaskControl.Entidade.Task task)", "Exclui todos Anexos de uma task"),
                        "sp_TodosAnexosTask_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every effort recorded for the task. ExcludeEffort deletes one effort by its own
        /// code.
        /// </summary>
        public void ExcluiTodosEffort(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tk_codigo", task.Codigo)
                            };

                ExecuteNonQuery("sp_TodosEffortTask_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao excluir todos Effort de uma task.",
                        new EntLocationClass("Persistencia.Task", "ExcluiTodosEffort(EasyTaskControl.Entidade.Task task)", "Exclui todos Effort de uma task"),
                        "sp_TodosEffortTask_de"));
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every schedule of the task by task code, unlike ExcluiSchedule, which takes a
        /// schedule code.
        /// </summary>
        public void ExcluiTodosSchedule(Entidade.Task task) {
            try {
                OleDbParameter[] parametros = {
                                new OleDbParameter("param_tk_codigo", task.Codigo)
                            };

                ExecuteNonQuery("sp_TodosTaskSchedule_de", parametros);
            } catch (Exception ex) {
                ExceptionHandler.HandleException(
                    new DataBaseException(ex, "Ocorreu um erro ao Excluir todos Schedule de uma Task",
                        new EntLocationClass("Persistencia.Task", "ExcluiSchedule(EasyTaskControl.Entidade.Task task)", "Exclui todos Schedule de uma Task"),
                        "sp_TodosTaskSchedule_de"));
                throw ex;
            }
        }
        #endregion
    }
}
