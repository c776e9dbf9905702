using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using EasyTaskControl.Entidade;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;
using EasyTaskControl.ExceptionControl;
using static EasyTaskControl.ExceptionControl.SystemException;
using EasyTaskControl.ExceptionControl.Entity;
using System.Text;
using System.Globalization;
using System.Configuration;
using System.Text.RegularExpressions;

namespace EasyTaskControl
{
    public class TaskSchedule
    {
        /// <summary>
        /// Indica se o banco de dados retornado pelo serviço já passou por algum processo de compactação
        /// </summary>
        public static Boolean compactDataBase = false;

        /// <summary>
        /// Lista de Tasks agendadas carregadas do banco de dados
        /// </summary>
        private static List<EasyTaskControl.Entidade.TaskSchedule> taskList = null;

        /// <summary>
        /// Tasks válidas são as que já atingiram a data da próxima execução
        /// </summary>
        public static List<EasyTaskControl.Entidade.TaskSchedule> Tasks
        {
            get
            {
                // Each read rebuilds the list against the current time, so repeated reads within
                // one call can differ if a task falls due in between.
                return GetValidTasks();
            }
        }

        private static List<EasyTaskControl.Entidade.TaskSchedule> GetValidTasks()
        {
            List<EasyTaskControl.Entidade.TaskSchedule> validTaks = null;

            if (taskList != null && taskList.Count > 0)
            {
                foreach (EasyTaskControl.Entidade.TaskSchedule taskSchedule in taskList)
                {
                    // A task is due once its next run time is at or before now; equal times count
                    // as due.
                    if (taskSchedule.ProximaExecucao.CompareTo(DateTime.Now) <= 0)
                    {
                        if (validTaks == null)
                            validTaks = new List<EasyTaskControl.Entidade.TaskSchedule>();

                        validTaks.Add(taskSchedule);
                    }
                }
            }

            // Returns null rather than an empty list when nothing is due or no tasks were loaded.
            return validTaks;
        }

        public static void LoadScheduledTasks()
        {
            EasyTaskControl.Processo.TaskSchedule processo = new EasyTaskControl.Processo.TaskSchedule();
            // Replaces the cached list; until this runs, Tasks stays null and no window is shown.
            taskList = processo.GetScheduleTasks();
        }

        public static void CheckForSchedule()
        {
            try
            {
                // verifica se foi feito alguma compactação para iniciar a atualização no serviço
                if (compactDataBase == false)
                {
                    // Any failure is reported once and the call returns, leaving the cached list
                    // unchanged.
                    ShowScheduleForm();
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
        }

        private static void ShowScheduleForm()
        {
            try
            {
                // procura pela janela do scheduler
                frmTaskSchedule freTaskSchedule = null;

                // Reuses an already open scheduler window so that repeated checks never stack
                // duplicate windows.
                foreach (Form form in Application.OpenForms)
                {
                    if (form is frmTaskSchedule)
                    {
                        freTaskSchedule = form as frmTaskSchedule;
                        break;
                    }
                }

                // verifica se existe tasks válidas para mostrar ou atualizar na tela
                if (Tasks != null && Tasks.Count > 0)
                {
                    // se não encontrou a janela do scheduler cria uma nova e mostra na tela
                    if (freTaskSchedule == null || freTaskSchedule.IsDisposed)
                        freTaskSchedule = new frmTaskSchedule(Tasks);
                    else // caso contrário atualiza o form com todas as tasks e mostra novamente na tela
                        freTaskSchedule.UpdateTasks(Tasks);

                    // caso a janela ainda não foi exibida então mostra o form na tela
                    if (freTaskSchedule.IsHandleCreated == false)
                        freTaskSchedule.Show();
                }
                else
                {
                    // caso não haja task válida e a janela esteja aberta então fecha a janela
                    if (freTaskSchedule != null && freTaskSchedule.IsHandleCreated)
                        freTaskSchedule.Close();

                    // Only the local reference is cleared; the next check finds the window again
                    // through the open forms.
                    freTaskSchedule = null;
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        private static void HandleException(Exception exception)
        {
            RegisterLog(exception);
            // The user is told the scheduler stops and a restart is needed, and the inner
            // exception text is appended.
            MessageBox.Show(Translator.Translate("Msg65", "Ocorreu um problema como o agendador de Tasks e este será finalizado.\r\nPor favor reinicie o sistema para reabilitar o agendador.\r\n\r\nDetalhes: ") +
                            Util.ObtemInnerException(exception, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            ExceptionHandler.HandleException(new BusinessException(exception, "Ocorreu um erro de execução do Schedule.",
                                                      new EntLocationClass("EasyTaskControl.TaskSchedule", "ExecutingProcess()", "Executa o processo de leitura do Schedule"),
                                                                            Criticality.Critical));
        }

        private static void RegisterLog(Exception exception)
        {
            FileStream fileTxt = null;

            try
            {
                // A missing PathLogFile or LogFilePatternName setting throws here and is swallowed
                // below, so no log is written.
                string pathFile = ((string)System.Configuration.ConfigurationManager.AppSettings["PathLogFile"]).ToString(CultureInfo.InvariantCulture);
                // A drive letter followed by a colon marks an absolute path; anything else is
                // taken as relative to the startup folder.
                Regex regex = new Regex("[a-z]{1}:", RegexOptions.IgnoreCase);

                // verifica se o caminho informado é completo ou não.
                if (regex.IsMatch(pathFile) == false)
                    pathFile = Path.Combine(Application.StartupPath, pathFile);

                // verifica se a direrorio existe e caso não exista então cria
                if (Directory.Exists(pathFile) == false)
                    Directory.CreateDirectory(pathFile);

                // pega o nome do arquivo de log de acordo com o arquivo app.config na raiz
                string strPatternName = ((string)System.Configuration.ConfigurationManager.AppSettings["LogFilePatternName"]).ToString(CultureInfo.InvariantCulture);

                // seta então o parametro do caminho do arquivo com o nome e dia para gravar
                pathFile = Path.Combine(pathFile, strPatternName + DateTime.Now.ToString("_dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt");

                // caso o arquivo do log já existe então entra no modo de gravação
                // caso contrário um novo arquivo é criado do dia do log
                if (File.Exists(pathFile))
                {
                    // One file per day, so later errors on the same day are added to the end of
                    // the existing file.
                    fileTxt = new FileStream(pathFile, FileMode.Append, FileAccess.Write, FileShare.Write);
                }
                else
                {
                    fileTxt = File.Create(pathFile);
                }

                string strMessage = "Log TaskScheduleService\r\n";
                // Only the day is logged, not the time, so entries from the same day can't be told
                // apart by time.
                strMessage += "Data: " + DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                strMessage += "\r\n\r\nStack Trace:\r\n" + Util.ObtemInnerException(exception, false) +
                                    "\r\n\r\n_____________________________________________________________\r\n";

                // ASCII turns each non-ASCII character into a single '?' byte, so the byte count
                // equals the string length.
                byte[] texto = Encoding.ASCII.GetBytes(strMessage);

                // The string length is used as the byte count, which holds only because ASCII
                // produces one byte per character.
                fileTxt.Write(texto, 0, strMessage.Length);
                fileTxt.Close();
            }
            catch (Exception)
            {
                // Logging errors are dropped on purpose, because the same details are already
                // shown in the message box.
                if (fileTxt != null)
                {
                    fileTxt.Close();
                    fileTxt = null;
                }
                // faz nada caso ocorra erro na geração do log, pois este log será mostrado
                // na tela então não há necessidade de gravar isto caso ocorra erro
            }
        }
    }
}
