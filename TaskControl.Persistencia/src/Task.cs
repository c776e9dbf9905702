/*
 * Reads and writes task groups, tasks, task attachments, task relationships, schedules and sent
 * emails by calling named stored procedures through the inherited ExecuteReader and
 * ExecuteNonQuery helpers. Each reading method builds an OleDbParameter array and opens a reader
 * into the inherited reader member. It maps the rows, mostly through the private Alimenta methods,
 * and closes the reader in a finally block. When no rows come back it returns null rather than an
 * empty list. Writing methods only fill parameters and run a non-query. Many parameters turn the
 * entities' empty values (DateTime.MinValue, Int32.MinValue, 0, blank text) into DBNull. Saving an
 * email takes two steps: SalvaEmailEnviado returns the new id, and SalvaArquivosEmailEnviado takes
 * that id for each attachment.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using TaskControl.Entidade;
using System.Net.Mail;
using System.IO;
using System.Globalization;
using TaskControl.Comum;

namespace TaskControl.Persistencia
{
    /// <summary>
    /// Derives from AcessoDadosBase, which supplies ExecuteReader, ExecuteNonQuery, the
    /// MinValueInt, MinValueString and MinValueDateTime helpers, and the reader member used here.
    /// Because that reader member is shared by every method, each method closes it in its finally
    /// block before another query can reuse it.
    /// </summary>
    public class Task : TaskControl.Persistencia.AcessoDadosBase.AcessoDadosBase
    {
        //obtem a sql que retorna a lista de grupos
        public List<Grupo> ListaGrupos(EnumStatus status)
        {
            // Stays null unless the procedure returns at least one row, so callers must test for
            // null rather than for an empty list.
            List<Grupo> lista = null;
            OleDbParameter[] parametros;

            try
            {
                //parametros
                parametros = new OleDbParameter[1];
                // The enum goes in as its integer value; ListaTodosGrupos calls the same procedure
                // with DBNull in this slot instead.
                parametros[0] = new OleDbParameter("param_status", (Int32)status);

                // The result is stored in the shared reader member, so the finally block closes
                // whichever reader this call opened, even when mapping a row throws.
                reader = this.ExecuteReader("sp_TaskGrupos_se", parametros);

                // HasRows is checked before the list is created; an empty result therefore returns
                // null, the same rule every list method in this class follows.
                if (reader != null && reader.HasRows)
                {
                    lista = new List<Grupo>();

                    while (reader.Read())
                    {
                        lista.Add(this.AlimentaDadosGrupo(reader));
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtém o grupo dado seu código
        public Grupo ObtemGrupo(Int32 codigo)
        {
            Grupo retorno = null;
            OleDbParameter[] parametros;

            try
            {
                parametros = new OleDbParameter[1];

                // The code is wrapped in a one-element array because ExecuteReader takes the
                // parameters as an array even for a single value.
                parametros[0] = new OleDbParameter("param_codigo", codigo);

                reader = this.ExecuteReader("sp_Grupo_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    // Only the first row is read; if the procedure returned several rows for this
                    // code, the rest are ignored.
                    reader.Read();
                    retorno = this.AlimentaDadosGrupo(reader);
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return retorno;
        }

        //obtém a lista de grupos
        public List<Grupo> ListaTodosGrupos()
        {
            List<Grupo> lista = null;
            OleDbParameter[] parametros;

            try
            {
                //parametros
                parametros = new OleDbParameter[1];
                // DBNull as the status is the only difference from ListaGrupos, which calls
                // sp_TaskGrupos_se with one concrete status.
                parametros[0] = new OleDbParameter("param_status", DBNull.Value);

                reader = this.ExecuteReader("sp_TaskGrupos_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<Grupo>();

                    while (reader.Read())
                    {
                        lista.Add(this.AlimentaDadosGrupo(reader));
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtem a sql que retorna a lista de grupos-filhos (itens) de um determinado grupo
        public List<Grupo> ObtemGruposFilhos(Int32 codigo)
        {
            List<Grupo> lista = null;
            OleDbParameter[] parametros;

            try
            {
                parametros = new OleDbParameter[1];

                // The parent group's code goes in as param_tg_codigo. Each returned child row is
                // mapped by the same AlimentaDadosGrupo as top-level groups, so the child rows
                // must carry the same columns.
                parametros[0] = new OleDbParameter("param_tg_codigo", codigo);

                reader = this.ExecuteReader("sp_TaskGruposFilhos_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<Grupo>();

                    while (reader.Read())
                    {
                        lista.Add(this.AlimentaDadosGrupo(reader));
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //alimenta os dados do grupo dado o data reader
        private Grupo AlimentaDadosGrupo(OleDbDataReader readerLeitura)
        {
            // All four group-reading methods share this mapper, so every row passed here must
            // expose tg_codigo, tg_descricao, tk_status and tg_codigo_pai. A missing column makes
            // the reader's indexer throw.
            Grupo grupo = new Grupo();

            grupo.Codigo = this.MinValueInt(readerLeitura["tg_codigo"]);
            grupo.Descricao = this.MinValueString(readerLeitura["tg_descricao"]);
            // The integer from the tk_status column is cast straight to EnumStatus with no range
            // check; an unknown number yields an unnamed enum value rather than an error.
            grupo.Status = (EnumStatus)this.MinValueInt(readerLeitura["tk_status"]);
            // If MinValueInt yields Int32.MinValue here, SalvaNovoGrupo and AtualizaGrupo later
            // send DBNull for it. A group read and then saved back therefore still has no parent.
            grupo.CodigoPai = this.MinValueInt(readerLeitura["tg_codigo_pai"]);

            return grupo;
        }

        /// <summary>
        /// Runs sp_TasksSemSchedule_se with no parameters. Like the other task lists, it fills
        /// NomeGrupo from tg_descricao after the shared mapper, since AlimentaDadosTask leaves the
        /// group name unset.
        /// </summary>
        public List<TaskControl.Entidade.Task> ListaTasksSemSchedule()
        {
            List<TaskControl.Entidade.Task> lista = null;
            TaskControl.Entidade.Task task;

            try
            {
                reader = this.ExecuteReader("sp_TasksSemSchedule_se");

                if (reader != null && reader.HasRows)
                {
                    lista = new List<TaskControl.Entidade.Task>();

                    while (reader.Read())
                    {
                        task = this.AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lista.Add(task);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtém a lista de tasks dado um status
        public List<TaskControl.Entidade.Task> ListaTasks(EnumStatus status)
        {
            List<TaskControl.Entidade.Task> lista = null;
            OleDbParameter[] parametros;
            TaskControl.Entidade.Task task;

            try
            {
                parametros = new OleDbParameter[2];

                // DBNull for the code makes this a list by status. ObtemTask calls the same
                // sp_Tasks_se the other way round, with a code and a DBNull status.
                parametros[0] = new OleDbParameter("param_tk_codigo", DBNull.Value);
                parametros[1] = new OleDbParameter("param_tk_status", (Int32)status);

                reader = this.ExecuteReader("sp_Tasks_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<TaskControl.Entidade.Task>();

                    while (reader.Read())
                    {
                        task = this.AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lista.Add(task);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtem a sql que retorna a lista de tasks dado um filtro
        public List<TaskControl.Entidade.Task> ListaTasks(TaskControl.Entidade.Task filtro)
        {
            List<TaskControl.Entidade.Task> lista = null;
            OleDbParameter[] parametros;
            TaskControl.Entidade.Task task;

            try
            {
                // Nine filter fields map to nine parameters. Any field left at its empty value
                // becomes DBNull, so the report procedure receives that criterion as unset.
                parametros = new OleDbParameter[9];

                // Nome, Descricao and Observacoes are trimmed only for the emptiness test, so they
                // must not be null or Trim throws. A value of three spaces becomes DBNull, while "
                // abc " is sent with its spaces.
                parametros[0] = new OleDbParameter("param_tk_nome", (filtro.Nome.Trim() == string.Empty ? DBNull.Value : (Object)filtro.Nome));
                // A Status of 0 means no status filter; any other value is sent as its integer.
                parametros[1] = new OleDbParameter("param_tk_status", (filtro.Status == 0 ? DBNull.Value : (Object)(Int32)filtro.Status));
                // Dates travel as text in the pattern day/month/year hours:minutes:seconds. The
                // "/" and ":" in a .NET custom format are replaced by the culture's separators, so
                // the exact text depends on the machine's current culture.
                parametros[2] = new OleDbParameter("param_tk_data_inicio", (filtro.DataInicio == DateTime.MinValue ? DBNull.Value : (Object)filtro.DataInicio.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture)));
                parametros[3] = new OleDbParameter("param_tk_data_fim", (filtro.DataFim == DateTime.MinValue ? DBNull.Value : (Object)filtro.DataFim.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture)));
                // Unlike Status, the group filter uses Int32.MinValue as its empty value, so a
                // group code of 0 is sent as a real criterion.
                parametros[4] = new OleDbParameter("param_tk_grupo", (filtro.CodigoGrupo == Int32.MinValue ? DBNull.Value : (Object)filtro.CodigoGrupo));
                // The two dependency fields count as empty at 0. Here alguem_depende comes before
                // depende_alguem, the reverse of the order in SalvaTask and AtualizaTask.
                parametros[5] = new OleDbParameter("param_tk_alguem_depende", (filtro.AlguemDepende == 0 ? DBNull.Value : (Object)filtro.AlguemDepende));
                parametros[6] = new OleDbParameter("param_tk_depende_alguem", (filtro.DependeAlguem == 0 ? DBNull.Value : (Object)filtro.DependeAlguem));
                parametros[7] = new OleDbParameter("param_tk_descricao", (filtro.Descricao.Trim() == string.Empty ? DBNull.Value : (Object)filtro.Descricao));
                parametros[8] = new OleDbParameter("param_tk_observacoes", (filtro.Observacoes.Trim() == string.Empty ? DBNull.Value : (Object)filtro.Observacoes));

                reader = this.ExecuteReader("sp_TasksReport_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<TaskControl.Entidade.Task>();

                    while (reader.Read())
                    {
                        task = this.AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lista.Add(task);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtem a lista de anexos para um determinado task
        public List<AnexoTask> ListaAnexosTasks(TaskControl.Entidade.Task task)
        {
            List<AnexoTask> lista = null;
            OleDbParameter[] parametros;
            AnexoTask anexo;

            try
            {
                parametros = new OleDbParameter[1];
                // Only the task's Codigo is sent. The attachments listed get code, location, name,
                // size and type but no Buffer, which ObtemBufferAnexo loads separately by
                // attachment code.
                parametros[0] = new OleDbParameter("param_tk_codigo", task.Codigo);

                reader = this.ExecuteReader("sp_TaskAnexo_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<AnexoTask>();

                    while (reader.Read())
                    {
                        anexo = new AnexoTask();

                        // The ta_codigo read here is the attachment code that ObtemBufferAnexo and
                        // RemoveAnexo expect.
                        anexo.Codigo = this.MinValueInt(reader["ta_codigo"]);
                        anexo.Local = this.MinValueString(reader["ta_local"]);
                        anexo.NomeArquivo = this.MinValueString(reader["ta_nome_arquivo"]);
                        anexo.Tamanho = this.MinValueString(reader["ta_tamanho"]);
                        anexo.Tipo = this.MinValueString(reader["ta_tipo"]);

                        lista.Add(anexo);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtem o buffer do anexo
        public Byte[] ObtemBufferAnexo(Int32 codigoAnexo)
        {
            // Stays null when the attachment code matches no row.
            Byte[] retorno = null;
            OleDbParameter[] parametros;

            try
            {
                parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_ta_codigo", codigoAnexo);

                reader = this.ExecuteReader("sp_BufferAnexo_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    // The buffer is stored as text in ta_buffer and turned back into bytes with
                    // Util.ObtemBytesString. AdicionaAnexo uses Util.ObtemStringBytes for the
                    // opposite step when it saves.
                    retorno = TaskControl.Comum.Util.ObtemBytesString(this.MinValueString(reader["ta_buffer"]));
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return retorno;
        }

        //obtem a lista de tasks relacionadas a uma task
        public List<RelacionamentoTask> ListaTasksRelacionadas(Int32 codigo)
        {
            List<RelacionamentoTask> lista = null;
            OleDbParameter[] parametros;
            RelacionamentoTask relacionamento;

            try
            {
                parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_tk_codigo", codigo);
                // Differs from ListaRelacionamentosRecebidos only in the procedure called; both
                // map their rows in the same way.
                reader = this.ExecuteReader("sp_TasksRelacionadas_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<RelacionamentoTask>();

                    while (reader.Read())
                    {
                        relacionamento = new RelacionamentoTask();
                        // Each row is a full task row plus tg_descricao and the type column, so
                        // the related task is built by AlimentaDadosTask before its group name is
                        // set.
                        relacionamento.TaskRelacionada = this.AlimentaDadosTask(reader);
                        relacionamento.TaskRelacionada.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        // The type is the integer in tk_relacionamento_obrigatorio, cast to
                        // TipoRelacionamento. SalvaRelacionamentoTask writes the same enum back as
                        // an integer.
                        relacionamento.Tipo = (RelacionamentoTask.TipoRelacionamento)this.MinValueInt(reader["tk_relacionamento_obrigatorio"]);

                        lista.Add(relacionamento);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtem a lista de tasks que se relacionam com um task
        public List<RelacionamentoTask> ListaRelacionamentosRecebidos(Int32 codigo)
        {
            List<RelacionamentoTask> lista = null;
            OleDbParameter[] parametros;
            RelacionamentoTask relacionamento;

            try
            {
                parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_tk_codigo", codigo);
                // Takes the same task code as ListaTasksRelacionadas; only the procedure name
                // differs, so the two lists come from the two procedures' own queries.
                reader = this.ExecuteReader("sp_TasksRelacionamentosRecebidos_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<RelacionamentoTask>();

                    while (reader.Read())
                    {
                        relacionamento = new RelacionamentoTask();
                        relacionamento.TaskRelacionada = this.AlimentaDadosTask(reader);
                        relacionamento.TaskRelacionada.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        relacionamento.Tipo = (RelacionamentoTask.TipoRelacionamento)this.MinValueInt(reader["tk_relacionamento_obrigatorio"]);

                        lista.Add(relacionamento);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtém a lista de tasks que ainda não se relacionam com um Task
        public List<TaskControl.Entidade.Task> ListaTasksNaoRelacionadas(Int32 codigo)
        {
            List<TaskControl.Entidade.Task> lista = null;
            OleDbParameter[] parametros;
            TaskControl.Entidade.Task task;

            try
            {
                parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_tk_codigo", codigo);

                // Group names are filled the same way as in the other task lists; the set of tasks
                // returned is decided by sp_TasksNaoRelacionadas_se.
                reader = this.ExecuteReader("sp_TasksNaoRelacionadas_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<TaskControl.Entidade.Task>();

                    while (reader.Read())
                    {
                        task = this.AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lista.Add(task);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtem a lista de ações agendadas
        public List<TaskSchedule> ListaTasksSchedule(DateTime dataAtual, EnumStatusSchedule status)
        {
            List<TaskSchedule> lista = null;
            OleDbParameter[] parametros;
            TaskSchedule task;

            try
            {
                //parametros
                parametros = new OleDbParameter[2];
                // A DateTime.MinValue date becomes DBNull; any other date is sent as
                // culture-formatted text, like the dates in the task filter.
                parametros[0] = new OleDbParameter("param_data_atual", (dataAtual == DateTime.MinValue ? DBNull.Value : (Object)dataAtual.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture)));
                // A status whose integer value is 0 also becomes DBNull, leaving that criterion
                // unset.
                parametros[1] = new OleDbParameter("param_status", (Int32)status == 0 ? DBNull.Value : (Object)(Int32)status);

                reader = this.ExecuteReader("sp_TasksSchedule_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<TaskSchedule>();

                    while (reader.Read())
                    {
                        // Each row combines a task with one of its schedules. The task part comes
                        // from AlimentaDadosTask, so NomeGrupo stays unset here.
                        task = new TaskSchedule();

                        task.Task = this.AlimentaDadosTask(reader);
                        // CodigoSchedule is the id that HabilitaSchedule, DesabilitaSchedule,
                        // ExcluiSchedule and AtualizaDataSchedule take, not the task code.
                        task.CodigoSchedule = this.MinValueInt(reader["ts_codigo"]);
                        task.StatusScheduleTask = (TaskSchedule.StatusSchedule)this.MinValueInt(reader["ts_status"]);
                        task.ProximaExecucao = this.MinValueDateTime(reader["ts_proxima_execucao"]);
                        task.Repeticao = (TaskSchedule.RepeticaoSchedule)this.MinValueInt(reader["ts_repeticao"]);

                        lista.Add(task);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        /*************************
         * OBTENÇÃO DE DADOS
         */

        //obtem a sql que retorna uma task
        public TaskControl.Entidade.Task ObtemTask(Int32 codigo)
        {
            TaskControl.Entidade.Task retorno = null;
            OleDbParameter[] parametros;

            try
            {
                parametros = new OleDbParameter[2];

                // Int32.MinValue as the code becomes DBNull. Together with the DBNull status, this
                // sends no filter at all, and only the first returned row is mapped.
                parametros[0] = new OleDbParameter("param_tk_codigo", (codigo == Int32.MinValue ? DBNull.Value : (Object)codigo));
                parametros[1] = new OleDbParameter("param_tk_status", DBNull.Value);

                reader = this.ExecuteReader("sp_Tasks_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    // Unlike the list methods, this one does not fill NomeGrupo from tg_descricao.
                    retorno = this.AlimentaDadosTask(reader);
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return retorno;
        }

        //obtem a última task salva no banco de dados
        public TaskControl.Entidade.Task ObtemUltimaTask()
        {
            TaskControl.Entidade.Task retorno = null;

            try
            {
                // Takes no parameters and maps only the first row; which task counts as the last
                // one is decided by sp_UltimaTask_se.
                reader = this.ExecuteReader("sp_UltimaTask_se");

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    retorno = this.AlimentaDadosTask(reader);
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return retorno;
        }

        //alimenta os dados da task dado o data reader
        private TaskControl.Entidade.Task AlimentaDadosTask(OleDbDataReader readerLeitura)
        {
            // Every task-reading method shares this mapper, so each procedure they call must
            // return all eleven tk_ columns read below. NomeGrupo is left for the callers to fill.
            TaskControl.Entidade.Task task = new TaskControl.Entidade.Task();

            task.Codigo = this.MinValueInt(readerLeitura["tk_codigo"]);
            task.Nome = this.MinValueString(readerLeitura["tk_nome"]);
            // Prioridade and Status are plain integer casts, so an unexpected number gives an
            // unnamed enum value rather than an error.
            task.Prioridade = (EnumPrioridade)this.MinValueInt(readerLeitura["tk_prioridade"]);
            task.DataInicio = this.MinValueDateTime(readerLeitura["tk_data_inicio"]);
            task.DataFim = this.MinValueDateTime(readerLeitura["tk_data_fim"]);
            task.Status = (EnumStatus)this.MinValueInt(readerLeitura["tk_status"]);
            task.CodigoGrupo = this.MinValueInt(readerLeitura["tk_codigo_grupo"]);
            task.Descricao = this.MinValueString(readerLeitura["tk_descricao"]);
            task.Observacoes = this.MinValueString(readerLeitura["tk_observacoes"]);
            // Each dependency column is read twice. If MinValueInt returns Int32.MinValue, the
            // enum gets 0; otherwise it gets the integer itself. So a helper result of
            // Int32.MinValue becomes Dependencia 0, which ListaTasks(filtro) treats as no filter.
            task.AlguemDepende = (TaskControl.Entidade.Dependencia)(this.MinValueInt(readerLeitura["tk_alguem_depende"]) == Int32.MinValue ? 0 : this.MinValueInt(readerLeitura["tk_alguem_depende"]));
            task.DependeAlguem = (TaskControl.Entidade.Dependencia)(this.MinValueInt(readerLeitura["tk_depende_alguem"]) == Int32.MinValue ? 0 : this.MinValueInt(readerLeitura["tk_depende_alguem"]));

            return task;
        }

        //adiciona um novo Task
        public void SalvaTask(TaskControl.Entidade.Task task)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[11];

            // Codigo is sent even on insert. AtualizaTask builds the same eleven parameters in the
            // same order, so a change to one list usually needs the same change in the other.
            parametros[0] = new OleDbParameter("param_tk_codigo", task.Codigo);
            parametros[1] = new OleDbParameter("param_tk_nome", task.Nome);
            parametros[2] = new OleDbParameter("param_tk_prioridade", (Int32)task.Prioridade);
            // Without an explicit provider, ToString still formats with the current culture, so
            // this text has the same layout as the dates sent by the filter methods.
            parametros[3] = new OleDbParameter("param_tk_data_inicio", (task.DataInicio == DateTime.MinValue ? DBNull.Value : (Object)task.DataInicio.ToString("dd/MM/yyyy HH:mm:ss")));
            parametros[4] = new OleDbParameter("param_tk_data_fim", (task.DataFim == DateTime.MinValue ? DBNull.Value : (Object)task.DataFim.ToString("dd/MM/yyyy HH:mm:ss")));
            parametros[5] = new OleDbParameter("param_tk_status", (Int32)task.Status);
            parametros[6] = new OleDbParameter("param_tk_codigo_grupo", (task.CodigoGrupo == Int32.MinValue ? DBNull.Value : (Object)task.CodigoGrupo));
            // Nome, Descricao and Observacoes go as they are, without the blank-to-DBNull
            // conversion used in the filter.
            parametros[7] = new OleDbParameter("param_tk_descricao", task.Descricao);
            // Here DependeAlguem goes before AlguemDepende; keep this order in step with the
            // procedure's parameter list, because OleDb binds parameters by position.
            parametros[8] = new OleDbParameter("param_tk_depende_alguem", (Int32)task.DependeAlguem);
            parametros[9] = new OleDbParameter("param_tk_alguem_depende", (Int32)task.AlguemDepende);
            parametros[10] = new OleDbParameter("param_tk_observacoes", task.Observacoes);

            this.ExecuteNonQuery("sp_Task_in", parametros);
        }


        /// <summary>
        /// Stores one attachment for the given task. The byte buffer is turned into text with
        /// Util.ObtemStringBytes before it is sent, and ObtemBufferAnexo reverses that step when
        /// reading.
        /// </summary>
        public void AdicionaAnexo(AnexoTask anexo, TaskControl.Entidade.Task task)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[6];

            parametros[0] = new OleDbParameter("param_ta_nome_arquivo", anexo.NomeArquivo);
            parametros[1] = new OleDbParameter("param_ta_tipo", anexo.Tipo);
            parametros[2] = new OleDbParameter("param_ta_tamanho", anexo.Tamanho);
            parametros[3] = new OleDbParameter("param_ta_local", anexo.Local);
            parametros[4] = new OleDbParameter("param_ta_buffer", TaskControl.Comum.Util.ObtemStringBytes(anexo.Buffer));
            parametros[5] = new OleDbParameter("param_tk_codigo", task.Codigo);

            this.ExecuteNonQuery("sp_TaskAnexo_in", parametros);
        }

        public void RemoveAnexo(Int32 codigoAnexo, TaskControl.Entidade.Task task)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[2];

            // Both the owning task's code and the attachment code are sent, so the procedure
            // receives the pair rather than the attachment id alone.
            parametros[0] = new OleDbParameter("param_tk_codigo", task.Codigo);
            parametros[1] = new OleDbParameter("param_ta_codigo", codigoAnexo);

            this.ExecuteNonQuery("sp_TaskAnexo_de", parametros);
        }

        //atualiza um Task
        public void AtualizaTask(TaskControl.Entidade.Task task)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[11];

            // Same parameters and order as SalvaTask; only the procedure, sp_Task_up, differs.
            parametros[0] = new OleDbParameter("param_tk_codigo", task.Codigo);
            parametros[1] = new OleDbParameter("param_tk_nome", task.Nome);
            parametros[2] = new OleDbParameter("param_tk_prioridade", (Int32)task.Prioridade);
            parametros[3] = new OleDbParameter("param_tk_data_inicio", (task.DataInicio == DateTime.MinValue ? DBNull.Value : (Object)task.DataInicio.ToString("dd/MM/yyyy HH:mm:ss")));
            parametros[4] = new OleDbParameter("param_tk_data_fim", (task.DataFim == DateTime.MinValue ? DBNull.Value : (Object)task.DataFim.ToString("dd/MM/yyyy HH:mm:ss")));
            parametros[5] = new OleDbParameter("param_tk_status", (Int32)task.Status);
            parametros[6] = new OleDbParameter("param_tk_codigo_grupo", (task.CodigoGrupo == Int32.MinValue ? DBNull.Value : (Object)task.CodigoGrupo));
            parametros[7] = new OleDbParameter("param_tk_descricao", task.Descricao);
            parametros[8] = new OleDbParameter("param_tk_depende_alguem", (Int32)task.DependeAlguem);
            parametros[9] = new OleDbParameter("param_tk_alguem_depende", (Int32)task.AlguemDepende);
            parametros[10] = new OleDbParameter("param_tk_observacoes", task.Observacoes);

            this.ExecuteNonQuery("sp_Task_up", parametros);
        }

        //salva um novo relacionamento
        public void SalvaRelacionamentoTask(TaskControl.Entidade.Task task, RelacionamentoTask relacionamento)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[3];

            // From the relationship, only the related task's Codigo and the Tipo (as an integer)
            // are used.
            parametros[0] = new OleDbParameter("param_tk_codigo", task.Codigo);
            parametros[1] = new OleDbParameter("param_tk_relacionamento", relacionamento.TaskRelacionada.Codigo);
            parametros[2] = new OleDbParameter("param_tk_tipo_relacionamento", (Int32)relacionamento.Tipo);

            this.ExecuteNonQuery("sp_RelacionamentoTask_in", parametros);
        }

        //exclui um task
        public void ExcluiTask(TaskControl.Entidade.Task task)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[1];

            // Only the task's Codigo is read from the object passed in.
            parametros[0] = new OleDbParameter("param_tk_codigo", task.Codigo);
            this.ExecuteNonQuery("sp_Task_de", parametros);
        }

        //exclui um relacionamento
        public void ExcluiRelacionamento(TaskControl.Entidade.Task task, RelacionamentoTask relacionamento)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[2];

            // The relationship is identified by the pair of task codes; its Tipo is not sent.
            parametros[0] = new OleDbParameter("param_tk_codigo", task.Codigo);
            parametros[1] = new OleDbParameter("param_tk_relacionamento", relacionamento.TaskRelacionada.Codigo);

            this.ExecuteNonQuery("sp_RelacionamentoTask_de", parametros);
        }

        //desabilita a execução de um schedule
        public void DesabilitaSchedule(Int32 id)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[1];

            // The id is a schedule code (CodigoSchedule from ListaTasksSchedule), not a task code.
            parametros[0] = new OleDbParameter("param_ts_codigo", id);

            this.ExecuteNonQuery("sp_TaskDesabilitaSchedule_up", parametros);
        }

        //habilita a execução de um schedule
        public void HabilitaSchedule(Int32 id)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[1];

            // Same schedule id as DesabilitaSchedule; only the procedure differs.
            parametros[0] = new OleDbParameter("param_ts_codigo", id);

            this.ExecuteNonQuery("sp_TaskHabilitaSchedule_up", parametros);
        }

        //exlcui um job agendado
        public void ExcluiSchedule(Int32 id)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[1];

            parametros[0] = new OleDbParameter("param_ts_codigo", id);

            this.ExecuteNonQuery("sp_TaskSchedule_de", parametros);
        }

        //soma mais minutos á data de execução do job
        public void AtualizaDataSchedule(Int32 id, Int32 minutos)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[2];

            // Only the schedule id and a minute count are sent, for example 60 for one hour. No
            // date is formatted on this side.
            parametros[0] = new OleDbParameter("param_ts_codigo", id);
            parametros[1] = new OleDbParameter("param_minutos", minutos);

            this.ExecuteNonQuery("sp_TaskDataSchedule_up", parametros);
        }

        //exclui todos os tasks de um grupo
        public void ExcluiTasksGrupo(Int32 codigoGrupo)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[1];

            // Takes a group code, sent as param_tg_codigo like in the group procedures, and is a
            // separate call from ExcluiGrupo.
            parametros[0] = new OleDbParameter("param_tg_codigo", codigoGrupo);

            this.ExecuteNonQuery("sp_TasksGrupo_de", parametros);
        }

        //salva um novo grupo
        public void SalvaNovoGrupo(Grupo grupo)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[2];

            parametros[0] = new OleDbParameter("param_tg_descricao", grupo.Descricao);
            // A CodigoPai of Int32.MinValue means no parent and is sent as DBNull; no code is sent
            // for a new group.
            parametros[1] = new OleDbParameter("param_tg_codigo_pai", (grupo.CodigoPai == Int32.MinValue ? DBNull.Value : (Object)grupo.CodigoPai));

            this.ExecuteNonQuery("sp_Grupo_in", parametros);
        }

        //atualiza um grupo
        public void AtualizaGrupo(Grupo grupo)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[3];

            parametros[0] = new OleDbParameter("param_tg_codigo", grupo.Codigo);
            parametros[1] = new OleDbParameter("param_tg_descricao", grupo.Descricao);
            // Same DBNull rule for CodigoPai as SalvaNovoGrupo, with the group's own code added
            // first.
            parametros[2] = new OleDbParameter("param_tg_codigo_pai", (grupo.CodigoPai == Int32.MinValue ? DBNull.Value : (Object)grupo.CodigoPai));

            this.ExecuteNonQuery("sp_Grupo_up", parametros);
        }

        //exlcui um grupo
        public void ExcluiGrupo(Int32 codigo)
        {
            //parametros
            OleDbParameter[] parametros = new OleDbParameter[1];

            parametros[0] = new OleDbParameter("param_tg_codigo", codigo);

            this.ExecuteNonQuery("sp_Grupo_de", parametros);
        }

        //obtem a sql que retorna o relatório de tasks
        public List<TaskControl.Entidade.Task> ObtemRelatorioTasksStatus(EnumStatus status)
        {
            List<TaskControl.Entidade.Task> lista = null;
            OleDbParameter[] parametros;
            TaskControl.Entidade.Task task;

            try
            {
                parametros = new OleDbParameter[1];

                // Convert.ToInt32 on the enum gives its underlying integer, the same value a plain
                // cast gives. A status of 0 is therefore sent as 0, not as DBNull the way the
                // filter overload would send it.
                parametros[0] = new OleDbParameter("param_tk_status", (Int32)Convert.ToInt32(status, CultureInfo.CurrentCulture));

                reader = this.ExecuteReader("sp_RelatorioTasksStatus_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<TaskControl.Entidade.Task>();
                    while (reader.Read())
                    {
                        task = AlimentaDadosTask(reader);
                        task.NomeGrupo = this.MinValueString(reader["tg_descricao"]);
                        lista.Add(task);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //obtém a lista de tasks atrasadas
        public List<TaskControl.Entidade.Task> ObtemRelatorioTasksAtrasadas()
        {
            List<TaskControl.Entidade.Task> lista = null;
            OleDbParameter[] parametros;

            try
            {
                parametros = new OleDbParameter[1];
                // The cutoff is the current moment minus one day: a run at 10:00 sends yesterday
                // at 10:00, formatted like the other date parameters.
                parametros[0] = new OleDbParameter("param_data", (DateTime.Now.AddDays(-1)).ToString("dd/MM/yyyy HH:mm:ss"));
                reader = this.ExecuteReader("sp_RelatorioTasksAtrasadas_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<TaskControl.Entidade.Task>();
                    while (reader.Read())
                    {
                        // Rows are mapped without reading tg_descricao, so NomeGrupo stays unset
                        // in this report.
                        lista.Add(AlimentaDadosTask(reader));
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }


        /*
         * PERSISTÊNCIA DE EMAIL
         */
        public Int32 SalvaEmailEnviado(Email email)
        {
            // email.Conta and email.Status must not be null, because the sender is read from
            // Conta.Email and the status from Status.Codigo.
            OleDbParameter[] parametros = new OleDbParameter[8];

            parametros[0] = new OleDbParameter("param_assunto", email.Assunto);
            parametros[1] = new OleDbParameter("param_de", email.Conta.Email);
            parametros[2] = new OleDbParameter("param_copia", email.Copia);
            // The email date is always sent as formatted text, with no DateTime.MinValue check.
            parametros[3] = new OleDbParameter("param_data", email.Data.ToString("dd/MM/yyyy HH:mm:ss"));
            parametros[4] = new OleDbParameter("param_destino", email.Destino);
            parametros[5] = new OleDbParameter("param_mensagem", email.Mensagem);
            parametros[6] = new OleDbParameter("param_prioridade", (Int32)email.Prioridade);
            parametros[7] = new OleDbParameter("param_status", email.Status.Codigo);

            // The insert must run before the query below, because the new id is read back by a
            // separate procedure rather than returned by the insert.
            this.ExecuteNonQuery("sp_EmailTask_in", parametros);

            /*
             * Executa sql para obter o id do último email salvo
             */
            Int32 idEmail = Int32.MinValue;

            try
            {
                reader = this.ExecuteReader("sp_UltimoRegistroEmail_se");

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    idEmail = this.MinValueInt(reader["id"]);
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return idEmail;
        }

        /// <summary>
        /// Called once per attachment with the id that SalvaEmailEnviado returned. Buffer is a
        /// MemoryStream, and ToArray copies its whole content regardless of the stream's current
        /// position; the bytes are then stored as text.
        /// </summary>
        public void SalvaArquivosEmailEnviado(AnexoEmail anexo, Int32 idEmail)
        {
            OleDbParameter[] parametros = new OleDbParameter[4];

            parametros[0] = new OleDbParameter("param_nome", anexo.Nome);
            parametros[1] = new OleDbParameter("param_path", anexo.Path);
            parametros[2] = new OleDbParameter("param_buffer", TaskControl.Comum.Util.ObtemStringBytes(anexo.Buffer.ToArray()));
            parametros[3] = new OleDbParameter("param_idEmail", idEmail);

            this.ExecuteNonQuery("sp_ArquivoEmailTask_in", parametros);
        }

        /*
         * Obtém o Email a partir do Id
         */
        public Email ObtemEmailEnviado(Int32 idEmail)
        {
            // Stays null if no email has this id.
            Email email = null;
            OleDbParameter[] parametros;

            try
            {
                parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_idemail", idEmail);

                reader = this.ExecuteReader("sp_ObtemEmailTask_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    reader.Read();
                    // AlimentaDadosEmail runs a second query for the attachments while this reader
                    // is still open.
                    email = AlimentaDadosEmail(reader);
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return email;
        }

        //alimenta os dados do email dado o data reader
        private Email AlimentaDadosEmail(OleDbDataReader reader)
        {
            // Besides mapping the columns, each call loads the email's attachments through
            // ListaArquivosEmailsEnviados. Listing 20 emails therefore runs 21 queries: one for
            // the list and one per email.
            Email email = new Email();

            email.Codigo = this.MinValueInt(reader["te_id"]);
            email.Assunto = this.MinValueString(reader["te_assunto"]);
            email.Conta = new ContaEmail();
            email.Conta.Email = this.MinValueString(reader["te_de"]);
            email.Copia = this.MinValueString(reader["te_copia"]);
            email.Data = this.MinValueDateTime(reader["te_data"]);
            email.Destino = this.MinValueString(reader["te_para"]);
            email.Mensagem = this.MinValueString(reader["te_mensagem"]);
            // te_prioridade is cast to System.Net.Mail.MailPriority, so the stored integers follow
            // that enum's numbering, the same values SalvaEmailEnviado wrote by casting.
            email.Prioridade = (MailPriority)this.MinValueInt(reader["te_prioridade"]);
            email.Status = EmailStatus.ObtemStatus(this.MinValueInt(reader["te_status"]));
            // Anexos is null, not empty, for an email without attachments, because
            // ListaArquivosEmailsEnviados returns null when no rows come back.
            email.Anexos = ListaArquivosEmailsEnviados(this.MinValueInt(reader["te_id"]));

            return email;
        }

        /*
         * Obtém a lista de emails a partir do filtro
         */
        public List<Email> ListaEmailsEnviados(FiltroEmail filtro)
        {
            List<Email> lista = null;
            OleDbParameter[] parametros;

            try
            {
                parametros = new OleDbParameter[5];

                // These dates are sent as DateTime objects, not as formatted text like the task
                // filters, and only DateTime.MinValue counts as empty.
                parametros[0] = new OleDbParameter("param_datade", (filtro.DataDe == DateTime.MinValue ? DBNull.Value : (Object)filtro.DataDe));
                parametros[1] = new OleDbParameter("param_dataate", (filtro.DataAte == DateTime.MinValue ? DBNull.Value : (Object)filtro.DataAte));
                // The text filters are compared with string.Empty without trimming. A filter of
                // spaces is sent as a real criterion, and a null filter is passed as null rather
                // than DBNull.
                parametros[2] = new OleDbParameter("param_assunto", (filtro.FiltroAssunto == string.Empty ? DBNull.Value : (Object)filtro.FiltroAssunto));
                parametros[3] = new OleDbParameter("param_mensagem", (filtro.FiltroMensagem == string.Empty ? DBNull.Value : (Object)filtro.FiltroMensagem));
                // A missing Status, a code of Int32.MinValue or a code of 0 all mean no status
                // filter. The null test comes first, so Codigo is never read on a null Status.
                parametros[4] = new OleDbParameter("param_status", (filtro.Status == null || filtro.Status.Codigo == Int32.MinValue || filtro.Status.Codigo == 0 ? DBNull.Value : (Object)filtro.Status.Codigo));

                reader = this.ExecuteReader("sp_EmailTask_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<Email>();

                    while (reader.Read())
                    {
                        lista.Add(AlimentaDadosEmail(reader));
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        /*
         * Obtém a lista de anexos dado o id do email
         */
        public List<AnexoEmail> ListaArquivosEmailsEnviados(Int32 idEmail)
        {
            List<AnexoEmail> lista = null;
            // This local reader shadows the shared member. The method runs from AlimentaDadosEmail
            // while ObtemEmailEnviado or ListaEmailsEnviados is still reading from the shared
            // reader; assigning and closing that member here would end the outer loop's reader.
            OleDbDataReader reader = null;
            OleDbParameter[] parametros;
            AnexoEmail anexo;

            try
            {
                parametros = new OleDbParameter[1];
                parametros[0] = new OleDbParameter("param_idemail", idEmail);

                reader = this.ExecuteReader("sp_ArquivoEmailTask_se", parametros);

                if (reader != null && reader.HasRows)
                {
                    lista = new List<AnexoEmail>();

                    while (reader.Read())
                    {
                        anexo = new AnexoEmail();
                        anexo.Nome = this.MinValueString(reader["ta_nome"]);
                        anexo.Path = this.MinValueString(reader["ta_path"]);
                        // The stored text is turned back into bytes and wrapped in a MemoryStream,
                        // the type on which SalvaArquivosEmailEnviado calls ToArray when saving.
                        anexo.Buffer = new MemoryStream(TaskControl.Comum.Util.ObtemBytesString(this.MinValueString(reader["ta_buffer"])));

                        lista.Add(anexo);
                    }
                }
            }
            finally
            {
                //fecha data reader
                if (reader != null) reader.Close();
            }

            return lista;
        }

        //exclui o email e seus arquivos dado o seu id
        public void ExcluiEmailEnviado(Int32 idEmail)
        {
            OleDbParameter[] parametros = new OleDbParameter[1];

            parametros[0] = new OleDbParameter("param_idemail", idEmail);
            // The attachment rows for this id are deleted first, then the email row, each with its
            // own one-element parameter array holding the same id.
            this.ExecuteNonQuery("sp_ExcluiArquivosEmailTask_de", parametros);

            parametros = new OleDbParameter[1];
            parametros[0] = new OleDbParameter("param_idemail", idEmail);
            this.ExecuteNonQuery("sp_ExcluiEmailTask_de", parametros);
        }

    }
}
