using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.Globalization;
using TaskControl.Comum;
using TaskControl.Processo;
using System.Text.RegularExpressions;
using TaskControl.Entidade;
using System.Threading;
using System.Collections.Generic;
using System.Data;


namespace TaskControl
{

    /// <summary>
    /// Agenda a execução dos processos
    /// </summary>
    public class TaskSchedule
    {
        public frmTaskSchedule formTasks = null;
        DateTime lastExecution = DateTime.MinValue;

        /// <summary>
        /// Flag responsavel por habilitar ou desabilitar a execução das Tasks agendadas.
        /// </summary>
        private bool ableProcess;
        /// <summary>
        /// Inicializa o processamento das Tasks.
        /// </summary>
        public void InitializingService()
        {
            try
            {
                ableProcess = true;
                //formTasks == null -> o formTasks deve ser tratato pq as vezes
                //               ocorre null na hr de fechar processos
                formTasks = null;
                // The loop runs on its own thread so the caller returns at once; formTasks is
                // created and shown from this thread and lives on its message pumping.
                Thread _therad = new Thread(new ThreadStart(ExecutingProcess));
                _therad.Start();
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
        }

        /// <summary>
        /// Verifica se está na hora de executar o processo ou não.
        /// </summary>
        /// <returns>true -> Hora de execução.
        /// false -> Hora NÃO de execução.</returns>
        private Boolean AbleToExecute()
        {
            Boolean _result = false;
            if (
                    lastExecution == DateTime.MinValue
                    ||
                    lastExecution.AddSeconds(Program.configuracoes.timeSleepSecondsSchedule) <= DateTime.Now
              )
            {
                _result = true;
                lastExecution = DateTime.Now;
            }
            return _result;
        }

        /// <summary>
        /// Abre o Form e executa as Tasks agendadas no Scheluder
        /// </summary>
        private void ExecutingProcess()
        {
            while (ableProcess)
            {
                try
                {
                    // The loop never sleeps; these DoEvents calls are what keep the scheduler's
                    // window painting and responding between checks.
                    Application.DoEvents();
                    // Only true on the first pass or once timeSleepSecondsSchedule seconds have
                    // passed since the last run; lastExecution is reset there, so a run of 30
                    // seconds repeats 30 seconds after it started, not after it ended.
                    if (AbleToExecute())
                    {
                        TaskControl.Processo.TaskSchedule _task = new TaskControl.Processo.TaskSchedule();
                        Application.DoEvents();

                        List<Entidade.TaskSchedule> _tasks = _task.GetScheduleTasks();
                        if (_tasks != null &&
                            _tasks.Count > 0
                           )
                        {
                            // A form the user closed is disposed, so a new one is built instead of
                            // updating it.
                            if (formTasks == null || formTasks.IsDisposed)
                                formTasks = new frmTaskSchedule(_tasks);
                            else
                                formTasks.UpdateTasks(_tasks);

                            // Show is only called while the handle does not exist yet, so a
                            // refresh updates the open window without showing it again.
                            if (!formTasks.IsHandleCreated)
                                formTasks.Show();
                        }
                        else
                        {
                            // With no tasks the window is closed and the field cleared, so the
                            // next run with tasks builds a new form.
                            if (formTasks != null && formTasks.IsHandleCreated)
                                formTasks.Close();

                            formTasks = null;
                        }
                        Application.DoEvents();
                    }
                }
                catch (Exception exception)
                {
                    // Any failure in a pass logs, warns the user and clears ableProcess, which
                    // ends the loop for good; only a new InitializingService starts it again.
                    HandleException(exception);
                }
            }
        }
        
        /// <summary>
        /// Para o serviço de execução das Tasks Agendadas.
        /// </summary>
        public void StopingService()
        {
            // The loop sees this only at its next check, so a pass already running finishes first.
            ableProcess = false;
        }
  

        /// <summary>
        /// Exibe mensagem ao usuario, para informar que ocorreu um problema
        /// com a execução das Taks Agendadas. Finaliza a execução.
        /// </summary>
        /// <param name="exception"></param>
        private void HandleException(Exception exception)
        {
            RegisterLog(exception);

            MessageBox.Show(Translator.Translate("Msg65", "Ocorreu um problema como o agendador de Tasks e este será finalizado.\r\nPor favor reinicie o sistema para reabilitar o agendador.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(exception),
                                "Erro",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

            // Cleared after the message box returns, so the loop keeps its thread blocked on the
            // dialog until the user confirms.
            ableProcess = false;
        }
        
        /// <summary>
        /// Registra Log de exceção.
        /// </summary>
        /// <param name="exception">Exception</param>
        private void RegisterLog(Exception exception)
        {
            FileStream _stream = null;

            try
            {
                String path = ConfigurationManager.AppSettings["PathLogFile"].ToString(CultureInfo.InvariantCulture);

                // A drive letter followed by a colon anywhere in the path marks it as absolute;
                // any other value is taken as relative to the startup folder.
                Regex _expression = new Regex(@"[a-z]{1}:", RegexOptions.IgnoreCase);
                if (!_expression.IsMatch(path))
                    path = System.IO.Path.Combine(Application.StartupPath, path);

                //Verifica se o diretorio existe para salvar o Log, caso
                //não exista um diretorio cria o mesmo.
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                //Monta o endereço do arquivo.
                String _filePatternNameLog = ConfigurationManager.AppSettings["LogFilePatternName"].ToString(CultureInfo.InvariantCulture);
                // One file per day, e.g. pattern "Log" on 5 March 2024 gives "Log_05-03-2024.txt";
                // errors of the same day go into the same file.
                path = System.IO.Path.Combine(path, _filePatternNameLog + DateTime.Now.ToString("_dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt");

                //Verifica se o arquivo existe no caminho informando
                //caso o Log do dia já exista, apenas concatena o Log atual.
                if (File.Exists(path))
                    _stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.Write);
                else
                    _stream = File.Create(path);

                //Inicia a escrita no arquivo. 
                String _logMessage = "Log TaskScheduleService" + "\r\n" + "Data: " + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

                _logMessage += "\r\n\r\n" + "Stack Trace:" + "\r\n" + Util.ObtemInnerException(exception) + "\r\n\r\n" + "_____________________________________________________________" + "\r\n";

                // ASCII turns each character outside its range into one byte, so the byte count
                // equals _logMessage.Length used in Write below.
                Byte[] _bytes = Encoding.ASCII.GetBytes(_logMessage);

                _stream.Write(_bytes, 0, _logMessage.Length);
                //Fecha a escrita no arquivo.
                _stream.Close();
            }
            catch (Exception)
            {
                // A failure while logging is swallowed so HandleException can still warn the user.
                if (_stream != null)
                {
                    _stream.Close();
                    _stream = null;
                }
            }


        }

    }
}
