/*
 * Form that creates a schedule for the single task handed to its constructor. On load it enables
 * the repetition options only when "Repetir" is checked. It then captures the designer captions of
 * the weekday and month-day options as base texts and appends the weekday and day number of the
 * chosen date to them, refreshing that text whenever the date changes. Saving joins the date
 * picker's day with the time picker's clock time, validates the repetition choice, stores the
 * schedule and reloads scheduled tasks. On success it closes the form; on failure it logs the
 * error and shows it to the user.
 */
using System;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.Entidade.Comum;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    public partial class frmQuickSchedule : frmBase
    {
        /// <summary>
        /// Base captions of the two repetition options. They stay empty until StartForm captures
        /// them, so LoadTypeOfRepetition does nothing while InitializeComponent is still setting
        /// texts and firing events.
        /// </summary>
        string diaSemana = string.Empty;
        string diaMes = string.Empty;
        /// <summary>
        /// Task being scheduled; a null value makes StartForm close the form during Load.
        /// </summary>
        Entidade.Task task;

        public frmQuickSchedule(Entidade.Task task)
        {
            InitializeComponent();
            this.task = task;            
        }

        private void frmQuickSchedule_Load(object sender, EventArgs e)
        {
            StartForm();
        }


        #region Métodos de controle do Modulo

        /// <summary>
        /// Método responsável por iniciar o formulário
        /// </summary>
        private void StartForm()
        {
            //Definindo a repetição do schedule
            DefineStatusRepetition();

            // Captures the captions only on the first call, before any suffix is added, so later
            // refreshes never build on already suffixed text.
            if (diaSemana == string.Empty)
            {
                diaSemana = frmAgend_opDiaSemana.Text;
                diaMes = frmAgend_opDiaMes.Text;
                LoadTypeOfRepetition();
            }

            if (task != null)
                txtTaskName.Text = task.Nome;
            else
                this.Close();
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            // Appends a suffix to the current Text rather than replacing it, so each call adds
            // another suffix; unknown languages fall back to the Portuguese text.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Quick Schedule Creating";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Criação de Agendamento";
                    break;
                case Languages.Spanish:
                    this.Text += " - Calendario de Creación";
                    break;
                default:
                    this.Text += " - Criação de Agendamento";
                    break;
            }
        }

        #endregion

        #region Controle dos eventos
        private void txtData_ValueChanged(object sender, EventArgs e)
        {
            LoadTypeOfRepetition();
        }

        private void frmAgend_ckRepetir_CheckedChanged(object sender, EventArgs e)
        {
            DefineStatusRepetition();
        }

        /// <summary>
        /// Rebuilding the caption here is harmless because LoadTypeOfRepetition always starts from
        /// the stored base text instead of the current Text, so the suffix never piles up.
        /// </summary>
        private void frmAgend_opDiaSemana_TextChanged(object sender, EventArgs e)
        {
            LoadTypeOfRepetition();
        }

        private void frmAgend_opDiaMes_TextChanged(object sender, EventArgs e)
        {
            LoadTypeOfRepetition();
        }


        private void frmAgend_cmdSalvar_Click(object sender, EventArgs e)
        {
            SaveSchedule();
        }


        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Métodos para a tela de scheduling
        /// <summary>
        /// Limpa os campos do Schedule da task
        /// </summary>
        private void LimpaFormularioSchedule()
        {
            // Unchecking the repeat box raises CheckedChanged, which disables the repetition group
            // again.
            txtData.Value = DateTime.Now;
            txtHora.Value = DateTime.Now;
            frmAgend_ckRepetir.Checked = false;
        }

        /// <summary>
        /// Define o status de repetição do schedule
        /// </summary>
        private void DefineStatusRepetition()
        {
            // The radio buttons can only be used while repetition is switched on.
            frmAgend_grpRepeticoes.Enabled = frmAgend_ckRepetir.Checked;
        }

        /// <summary>
        /// Carrega as informações da ação de repetição existentes
        /// </summary>
        private void LoadTypeOfRepetition()
        {
            if (diaSemana != string.Empty)
            {
                // For example, if the date falls on the 15th, the month option becomes the base
                // caption plus " 15". The day number is formatted with the invariant culture,
                // while the weekday text comes from FuncoesComum.
                frmAgend_opDiaSemana.Text = diaSemana + " " + FuncoesComum.GetDayOfWeekDescription(txtData.Value.DayOfWeek);
                frmAgend_opDiaMes.Text = diaMes + " " + txtData.Value.Day.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Salva o schedule
        /// </summary>
        private void SaveSchedule()
        {
            try
            {
                // Null when validation fails or building the schedule throws. Nothing is saved and
                // the form stays open, because the error was already reported inside
                // ObtemDadosNovoSchedule.
                Entidade.TaskSchedule novoSchedule = ObtemDadosNovoSchedule();

                if (novoSchedule != null)
                {
                    Processo.TaskSchedule taskSchedule = new Processo.TaskSchedule();
                    taskSchedule.SalvaSchedule(novoSchedule);

                    // Runs only after the save returns, and before the confirmation message and
                    // closing of the form.
                    TaskSchedule.LoadScheduledTasks();

                    MessageBox.Show(Translator.Translate("Msg126", "Agendamento salvo com sucesso"), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Logs the failure with its window and method context first, then shows the user
                // the inner exception text.
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao salvar um schedule.", new EntWindow("frmQuickSchedule", "SaveSchedule()", "Executa: Salva um novo schedule para uma task..")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Obtem as informações necessárias para a inclusão de um novo schedule
        /// </summary>
        /// <returns></returns>
        private Entidade.TaskSchedule ObtemDadosNovoSchedule()
        {
            Entidade.TaskSchedule novoSchedule = null;
            try
            {
                if (ValidaSchedule())
                {
                    novoSchedule = new Entidade.TaskSchedule();
                    novoSchedule.Task = task;
                    // Takes only the calendar day from txtData and only the clock time from
                    // txtHora. A date of day 15 with a time of 14:30:05 yields day 15 at 14:30:05,
                    // and milliseconds are dropped.
                    novoSchedule.ProximaExecucao = new DateTime(txtData.Value.Year, txtData.Value.Month, txtData.Value.Day, txtHora.Value.Hour, txtHora.Value.Minute, txtHora.Value.Second);
                    novoSchedule.StatusScheduleTask = Entidade.TaskSchedule.StatusSchedule.Ativo;

                    // When repeat is unchecked, Repeticao is not set here and keeps whatever value
                    // the entity starts with.
                    if (frmAgend_ckRepetir.Checked)
                    {
                        if (frmAgend_opTodoDia.Checked)
                            novoSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.TodoDia;
                        else if (frmAgend_opDiaSemana.Checked)
                            novoSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.DiaDaSemana;
                        else if (frmAgend_opDiaMes.Checked)
                            novoSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.DiaDoMes;
                        else
                            novoSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.UmaVez;
                    }
                }
            }
            catch(Exception ex)
            {
                // After reporting the error, the method returns null, so SaveSchedule skips
                // saving.
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao ", new EntWindow("frmQuickSchedule", "ObtemDadosNovoSchedule()", "Obtem as informações do formulário para criação de um novo schedule.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return novoSchedule;
        }

        /// <summary>
        /// Faz a validação dos dados do schedule
        /// </summary>
        /// <returns></returns>
        private bool ValidaSchedule()
        {
            // The only rule checked is that a checked repeat box needs one of the three options
            // selected. Messages accumulate in msg so they can all be shown in a single warning.
            bool dadosValidados = true;
            string msg = "";

            //Validando a definição da repetição da task
            if (frmAgend_ckRepetir.Checked)
            {
                if (!frmAgend_opTodoDia.Checked && !frmAgend_opDiaMes.Checked && !frmAgend_opDiaSemana.Checked)
                {
                    dadosValidados = false;
                    msg += Translator.Translate("Msg4", "Selecione ao menos um tipo de repetição.\r\n\r\n");
                }
            }

            if (!dadosValidados)
                MessageBox.Show(msg, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return dadosValidados;
        }

        #endregion

    }
}
