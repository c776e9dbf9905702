/*
 * Builds the rows of the scheduled-task list from the tasks field and acts on the selected rows.
 * LoadBaseData turns each schedule into a row and keeps its schedule id in the zero-width sixth
 * column. GetIdScheduleFromItemList reads that id back for the delete, disable, reprogram and show
 * actions. Those actions go through the Processo layer, then reload the active schedules, rebuild
 * the list, refresh an open frmAgendarTasks window and call TaskSchedule.LoadScheduledTasks.
 * Daily, weekly and monthly schedules that are disabled, or whose whole period has passed, are
 * saved as Desabilitado and then saved again one period later as Ativo. A timer beep repeats up to
 * the configured count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Processo;
using System.Media;
using System.IO;
using System.Globalization;
using EasyTaskControl.Entidade.Comum;
using Translating = EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    public partial class frmTaskSchedule : frmBase
    {
        #region Methods

        /// <summary>
        /// Load data base
        /// </summary>
        private void LoadBaseData()
        {
            // The ids of the selected rows are collected before Clear, so the same schedules can
            // be reselected after the rebuild. Index 5 is the hidden IdSchedule column, because
            // the item text counts as subitem 0.
            List<int> selIdSchedules = new List<int>();
            foreach (ListViewItem selectedItem in this.lstTasks.SelectedItems)
                selIdSchedules.Add(Convert.ToInt32(selectedItem.SubItems[5].Text));

            // Clearing the list also removes the selection, so the button state has to be worked
            // out again further down.
            this.lstTasks.Items.Clear();

            #region Monta os Schedules em Aberto

            // With a null list no rows are built, and the form closes at the end of this method.
            if (tasks != null)
            {
                foreach (EasyTaskControl.Entidade.TaskSchedule task in tasks)
                {
                    // The order of the subitems must match the designer columns: name, next run,
                    // start, end, status, schedule id, task id, delay. GetIdScheduleFromItemList
                    // and ObtemTipoColunaLstTasks depend on these positions.
                    ListViewItem item = new ListViewItem(task.Task.Nome);
                    item.SubItems.Add(task.ProximaExecucao.ToString("dd/MM/yyyy - HH:mm:ss", CultureInfo.InvariantCulture));
                    item.SubItems.Add(task.Task.DataInicio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                    item.SubItems.Add(task.Task.DataFim.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                    item.SubItems.Add(task.StatusScheduleTask.ToString());
                    item.SubItems.Add(task.CodigoSchedule.ToString(CultureInfo.InvariantCulture));
                    item.SubItems.Add(task.Task.Codigo.ToString(CultureInfo.InvariantCulture));
                    item.SubItems.Add(this.GetLateDescription(task));

                    // A row is selected again only when its schedule id was selected before. Ids
                    // that no longer exist after a delete simply find no match.
                    if (selIdSchedules.Count > 0 && selIdSchedules.FindIndex(idSchedule => idSchedule == task.CodigoSchedule) != -1)
                        item.Selected = true;

                    this.lstTasks.Items.Add(item);
                }
            }

            #endregion

            // This runs after the reselection, so the buttons match the restored selection.
            this.DefineEnableButtons();
            // This may save and re-create schedules through HandeReScheduleTask, which also
            // refreshes the other windows. The rows just built are not rebuilt here.
            this.HandleDisableSchedules();

            // An empty or null list closes the form. Callers that keep working with the form after
            // LoadBaseData may then be running on a closed window.
            if (this.tasks == null || this.tasks.Count == 0)
                this.Close();
        }

        /// <summary>
        /// Obtém a descrição do atrazo do schedule.
        /// </summary>
        private string GetLateDescription(EasyTaskControl.Entidade.TaskSchedule task)
        {
            // Only whole units are shown, and only the largest non-zero one: days, otherwise
            // hours, otherwise minutes.
            string response = string.Empty;
            // A next run equal to now or in the future counts as on time.
            if (task.ProximaExecucao.CompareTo(DateTime.Now) < 0)
            {
                // TimeSpan.Days is the whole-day part of the delay. For example, 3 days and 5
                // hours late gives 3, which is shown as "3 days overdue".
                int days = DateTime.Now.Subtract(task.ProximaExecucao).Days;
                // The span is positive here, so this branch only means a delay of less than one
                // day.
                if (days <= 0)
                {
                    // For example, 2 h 30 min late gives Hours = 2, which is shown as "2 hours
                    // overdue". DateTime.Now is read again on each subtraction.
                    int hours = DateTime.Now.Subtract(task.ProximaExecucao).Hours;
                    if (hours < 1)
                    {
                        // For example, 45 minutes late gives 45. A delay under one minute shows
                        // "0" minutes.
                        int minutes = DateTime.Now.Subtract(task.ProximaExecucao).Minutes;
                        response = minutes.ToString() + " " + this.GetDescriptionMinutes();
                    }
                    else
                        response = hours.ToString() + " " + this.GetDescriptionHours();
                }
                else
                    response = days.ToString() + " " + this.GetDescriptionDays();
            }
            else
                response = this.GetDescriptionNotLate();

            return response;
        }

        /// <summary>
        /// Returns the localized "days overdue" suffix. For a language other than the three handled
        /// cases it returns an empty string. The three sibling methods below follow the same rule.
        /// </summary>
        private string GetDescriptionDays()
        {
            string description = string.Empty;

            switch (Program.configuracoes.currentLanguage)
            {
                case Translating.Languages.English:
                    description = "days overdue";
                    break;
                case Translating.Languages.Portuguese:
                    description = "dias atrasado";
                    break;
                case Translating.Languages.Spanish:
                    description = "días de retraso";
                    break;
            }

            return description;
        }

        private string GetDescriptionHours()
        {
            string description = string.Empty;

            switch (Program.configuracoes.currentLanguage)
            {
                case Translating.Languages.English:
                    description = "hours overdue";
                    break;
                case Translating.Languages.Portuguese:
                    description = "horas atrasado";
                    break;
                case Translating.Languages.Spanish:
                    description = "horas tarde";
                    break;
            }

            return description;
        }

        private string GetDescriptionMinutes()
        {
            string description = string.Empty;

            switch (Program.configuracoes.currentLanguage)
            {
                case Translating.Languages.English:
                    description = "minutes overdue";
                    break;
                case Translating.Languages.Portuguese:
                    description = "minutos atrasado";
                    break;
                case Translating.Languages.Spanish:
                    description = "minutos de retraso";
                    break;
            }

            return description;
        }

        private string GetDescriptionNotLate()
        {
            string description = string.Empty;

            switch (Program.configuracoes.currentLanguage)
            {
                case Translating.Languages.English:
                    description = "In time";
                    break;
                case Translating.Languages.Portuguese:
                    description = "Em dia";
                    break;
                case Translating.Languages.Spanish:
                    description = "En días";
                    break;
            }

            return description;
        }

        /// <summary>
        /// Verifica de quanto em quantos dias precisa agendar uma task.
        /// </summary>
        private void HandleDisableSchedules()
        {
            // Runs the period check on each loaded schedule. A null or empty list is skipped.
            if (this.tasks != null && this.tasks.Count > 0)
                this.tasks.ForEach(task => { this.DefineDisableSchedule(task); });
        }

        /// <summary>
        /// Define a diminuição do Schedule
        /// </summary>
        private void DefineDisableSchedule(EasyTaskControl.Entidade.TaskSchedule task)
        {
            // Repetition values other than TodoDia, DiaDaSemana and DiaDoMes are left untouched.
            switch (task.Repeticao)
            {
                // The period in days is passed to HandeReScheduleTask: 1 for daily, 7 for weekly.
                case EasyTaskControl.Entidade.TaskSchedule.RepeticaoSchedule.TodoDia:
                    this.HandeReScheduleTask(task, 1);
                    break;
                case EasyTaskControl.Entidade.TaskSchedule.RepeticaoSchedule.DiaDaSemana:
                    this.HandeReScheduleTask(task, 7);
                    break;
                case EasyTaskControl.Entidade.TaskSchedule.RepeticaoSchedule.DiaDoMes:
                    // The monthly period is the number of days until the same date next month. For
                    // example, 15 Mar to 15 Apr gives 31 days. AddMonths clamps the day, so 31 Jan
                    // gives 28 or 29 days.
                    this.HandeReScheduleTask(task, task.ProximaExecucao.AddMonths(1).Subtract(task.ProximaExecucao).Days);
                    break;
            }
        }

        private void HandeReScheduleTask(EasyTaskControl.Entidade.TaskSchedule task, int days)
        {
            EasyTaskControl.Processo.TaskSchedule processTaskSchedule = new EasyTaskControl.Processo.TaskSchedule();
            // The schedule is disabled when its next run date plus one period is on or before
            // today, or when it is already disabled. For example, for a daily schedule due on the
            // 10th, today being the 11th triggers this (10 + 1 <= 11), while today being the 10th
            // does not.
            if (task.ProximaExecucao.Date.AddDays(days).CompareTo(DateTime.Now.Date) <= 0 || task.StatusScheduleTask == EasyTaskControl.Entidade.TaskSchedule.StatusSchedule.Desabilitado)
            {
                task.StatusScheduleTask = EasyTaskControl.Entidade.TaskSchedule.StatusSchedule.Desabilitado;

                // The Desabilitado state is saved before UpdateScheduleDays changes the same
                // object.
                processTaskSchedule.SalvaSchedule(task);

                this.UpdateScheduleDays(days, task);
                this.ResetInformationScheduleTaskWindow();
                TaskSchedule.LoadScheduledTasks();
            }
        }

        /// <summary>
        /// Changes the passed entity in place. The id becomes int.MinValue, the next run moves
        /// forward by days with its time of day kept, and the status goes back to Ativo, and then
        /// it is saved. For example, 10th 08:00 plus 1 day gives 11th 08:00. Only one period is
        /// added per call.
        /// </summary>
        private void UpdateScheduleDays(int days, EasyTaskControl.Entidade.TaskSchedule schedule)
        {
            EasyTaskControl.Processo.TaskSchedule processTaskSchedule = new EasyTaskControl.Processo.TaskSchedule();

            schedule.CodigoSchedule = int.MinValue;
            schedule.ProximaExecucao = schedule.ProximaExecucao.AddDays(days);
            schedule.StatusScheduleTask = EasyTaskControl.Entidade.TaskSchedule.StatusSchedule.Ativo;

            processTaskSchedule.SalvaSchedule(schedule);
            TaskSchedule.LoadScheduledTasks();
        }

        /// <summary>
        /// Configura parametros de aviso sonoro
        /// </summary>
        private void SetConfiguration()
        {
            // When sound warnings are turned off, the timer is stopped. The designer starts it
            // enabled at 1500 ms, so it ticks until this method first runs.
            if (Program.configuracoes.avisoSonoro)
            {
                // The beep counter is reset only when the configured repetition count has changed
                // since the last call. UpdateTasks does not reset it otherwise.
                if (this.atualRepeticaoConfigurada != Program.configuracoes.repeticaoAvisoSonoro)
                {
                    this.repeticoesAvisoSonoro = 0;
                    this.atualRepeticaoConfigurada = Program.configuracoes.repeticaoAvisoSonoro;
                }

                if (ValidaRepeticaoAvisoSonoro())
                {
                    this.tmBeep.Start();
                    // The interval is set after Start. Changing Interval on a running Windows
                    // Forms timer takes effect for the following ticks.
                    this.tmBeep.Interval = Program.configuracoes.intervaloAvisoSonoro;
                }
                else
                    this.tmBeep.Stop();
            }
            else
                this.tmBeep.Stop();
        }

        /// <summary>
        /// Dispara o beep do windows utilizando a class console do system
        /// </summary>
        private void Beep()
        {
            // The counter goes up only when a beep is allowed, so the count stops at the
            // configured limit.
            if (ValidaRepeticaoAvisoSonoro())
            {
                this.repeticoesAvisoSonoro++;

                // Either the console beep or the configured WAV file is played. The console beep
                // is also the fallback when the file does not exist.
                if (Program.configuracoes.PlayBeep)
                    Console.Beep();
                else
                {
                    if (File.Exists(Program.configuracoes.WavFilePath))
                    {
                        SoundPlayer sr = new SoundPlayer();
                        sr.SoundLocation = Program.configuracoes.WavFilePath;
                        // SoundPlayer.Play returns right away and plays the sound asynchronously.
                        sr.Play();
                    }
                    else
                        Console.Beep();
                }
            }
        }

        /// <summary>
        /// Verifica se deve disparar aviso sonoro
        /// </summary>
        private bool ValidaRepeticaoAvisoSonoro()
        {
            // Returns false only when sound warnings are on, a non-zero limit is set, and the
            // counter has reached that limit. A limit of 0 means no limit. For example, with a
            // limit of 3, counters 0, 1 and 2 beep, and 3 stops.
            bool avisoSonoro = true;
            if (Program.configuracoes.avisoSonoro && Program.configuracoes.repeticaoAvisoSonoro != 0)
            {
                if (this.repeticoesAvisoSonoro < Program.configuracoes.repeticaoAvisoSonoro)
                    avisoSonoro = true;
                else
                    avisoSonoro = false;
            }

            return avisoSonoro;
        }

        /// <summary>
        /// Atualiza lista de tasks
        /// </summary>
        public void UpdateTasks(List<EasyTaskControl.Entidade.TaskSchedule> tasks)
        {
            // Public entry point for new data: it replaces the list, rebuilds the rows and
            // reapplies the sound settings, in that order.
            this.tasks = tasks;
            this.LoadBaseData();
            this.SetConfiguration();
        }

        /// <summary>
        /// Desabilita e habilita os botões
        /// </summary>
        private void DefineEnableButtons()
        {
            // All four action buttons need at least one selected row. The show action also checks
            // for exactly one row.
            this.cmdDisable.Enabled = (this.lstTasks.SelectedItems.Count > 0);
            this.cmdExcluirSchedule.Enabled = (this.lstTasks.SelectedItems.Count > 0);
            this.cmdReprogramming.Enabled = (this.lstTasks.SelectedItems.Count > 0);
            this.cmdShowTask.Enabled = (this.lstTasks.SelectedItems.Count > 0);
        }

        private void ExcludeSchedule()
        {
            try
            {
                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg47", "Deseja realmente excluir o(s) Schedule(s) selecionado(s)?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task processTask = new EasyTaskControl.Processo.Task();

                    int idSchedule = 0;
                    foreach (ListViewItem item in this.lstTasks.SelectedItems)
                    {
                        // Each selected row is deleted by the id in its hidden column. An
                        // exception stops the loop, and the rows before it stay deleted.
                        idSchedule = GetIdScheduleFromItemList(item);

                        processTask.ExcluiSchedule(idSchedule);
                    }

                    // The list is reloaded with schedules that are active as of now, instead of
                    // removing the rows locally.
                    this.tasks = processTask.ListaTasksSchedule(DateTime.Now, EasyTaskControl.Entidade.EnumStatusSchedule.Ativo);
                    this.LoadBaseData();
                    // Selection is cleared after the rebuild, so any selection LoadBaseData
                    // restored is dropped as well.
                    this.lstTasks.SelectedItems.Clear();

                    this.ResetInformationScheduleTaskWindow();

                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg48", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reset janela de informações de schedule de tasks
        /// </summary>
        private void ResetInformationScheduleTaskWindow()
        {
            // The Application.OpenForms indexer looks up a form by its Name. It yields null when
            // that window is not open, and then nothing is refreshed.
            frmAgendarTasks info = Application.OpenForms["frmAgendarTasks"] as frmAgendarTasks;
            if (info != null)
                info.LoadBaseData();
        }

        private void DisableSchedule()
        {
            try
            {
                if (MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg49", "Deseja realmente desabilitar o(s) Schedule(s) selecionado(s)?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task processTask = new EasyTaskControl.Processo.Task();

                    int idSchedule = 0;

                    EasyTaskControl.Entidade.TaskSchedule task;

                    foreach (ListViewItem item in this.lstTasks.SelectedItems)
                    {
                        // Each schedule is disabled in the repository and then fetched again, so
                        // DefineDisableSchedule works on the stored state.
                        idSchedule = GetIdScheduleFromItemList(item);

                        processTask.DesabilitaSchedule(idSchedule);

                        task = processTask.GetSchedule(idSchedule);

                        // A daily, weekly or monthly schedule that comes back as Desabilitado is
                        // re-created one period later as Ativo by HandeReScheduleTask. Other
                        // repetition types stay disabled.
                        this.DefineDisableSchedule(task);
                    }

                    this.tasks = processTask.ListaTasksSchedule(DateTime.Now, EasyTaskControl.Entidade.EnumStatusSchedule.Ativo);
                    this.LoadBaseData();
                    this.lstTasks.SelectedItems.Clear();

                    this.ResetInformationScheduleTaskWindow();

                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg50", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ReprogramDia()
        {
            // 1440 minutes is 24 × 60, which is one day.
            this.AtualizaDataSchedule(1440);
        }

        private void ReprogramHora()
        {
            this.AtualizaDataSchedule(60);
        }

        private void Reprogram30Minutos()
        {
            this.AtualizaDataSchedule(30);
        }

        private void Reprogram15Minutos()
        {
            this.AtualizaDataSchedule(15);
        }

        private void Reprogram10Minutos()
        {
            this.AtualizaDataSchedule(10);
        }

        private void Reprogram05Minutos()
        {
            this.AtualizaDataSchedule(5);
        }

        /// <summary>
        /// Moves each selected schedule to now plus the given minutes, not to its old time plus the
        /// minutes. For example, at 14:00 a choice of 15 gives 14:15 for every selected row.
        /// </summary>
        private void AtualizaDataSchedule(int minutos)
        {
            try
            {
                // The minute count is added to the translated question, so the user can see the
                // exact amount before saying Yes.
                if (MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg51", "Deseja realmente reprogramar o(s) Schedule(s) selecionado(s) por ") + minutos.ToString(CultureInfo.CurrentCulture) + " minuto(s)?", "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    EasyTaskControl.Processo.TaskSchedule pts = new EasyTaskControl.Processo.TaskSchedule();
                    Processo.Task processTask = new EasyTaskControl.Processo.Task();

                    int idSchedule = 0;
                    EasyTaskControl.Entidade.TaskSchedule schedule;

                    foreach (ListViewItem item in this.lstTasks.SelectedItems)
                    {
                        idSchedule = GetIdScheduleFromItemList(item);

                        schedule = processTask.GetSchedule(idSchedule);

                        schedule.ProximaExecucao = DateTime.Now.AddMinutes(minutos);
                        pts.SalvaSchedule(schedule);
                    }

                    this.tasks = processTask.ListaTasksSchedule(DateTime.Now, EasyTaskControl.Entidade.EnumStatusSchedule.Ativo);
                    this.LoadBaseData();
                    this.lstTasks.SelectedItems.Clear();
                    this.ResetInformationScheduleTaskWindow();

                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg52", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Obtém o idSchedule do item selecionado
        /// </summary>
        private static int GetIdScheduleFromItemList(ListViewItem item)
        {
            // Reads the IdSchedule subitem (index 5). Text that is not a number throws, and the
            // callers catch that and show it in their error box.
            int idSchedule = Convert.ToInt32(item.SubItems[5].Text, CultureInfo.CurrentCulture);
            return idSchedule;
        }

        /// <summary>
        /// Busca no repositorio a task correspondente ao schedule selecionado.
        /// </summary>
        private void ShowTaskSelectedSchedule()
        {
            try
            {
                // Only exactly one selected row is allowed. No selection or several rows gives a
                // warning.
                if (this.lstTasks.SelectedItems.Count == 1)
                {
                    Processo.Task processTask = new EasyTaskControl.Processo.Task();
                    int idSchedule = GetIdScheduleFromItemList(this.lstTasks.SelectedItems[0]);

                    EasyTaskControl.Entidade.TaskSchedule task = processTask.GetSchedule(idSchedule);

                    // Every open main window selects the schedule's task in its tasks view and is
                    // brought forward maximized.
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm is frmMainWindow)
                        {
                            ((frmMainWindow)frm).frmTasks.SelectTask(task.Task);
                            frm.WindowState = FormWindowState.Maximized;
                            frm.Activate();
                            frm.Show();
                            frm.Focus();
                        }
                    }
                }
                else
                    MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg127", "Selecione um schedule para ver a task."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg50", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps a clicked column index to a sort kind. Columns 1 to 3 hold dates, and 0 (name) and
        /// 4 (status) sort alphabetically. Any other index, including the hidden id columns and the
        /// delay column, uses alphabetical order by default.
        /// </summary>
        private EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes ObtemTipoColunaLstTasks(int column)
        {
            EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes tipoOrdenacao;
            switch (column)
            {
                case 0:
                    tipoOrdenacao = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
                case 1:
                    tipoOrdenacao = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Data;
                    break;
                case 2:
                    tipoOrdenacao = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Data;
                    break;
                case 3:
                    tipoOrdenacao = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Data;
                    break;
                case 4:
                    tipoOrdenacao = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
                default:
                    tipoOrdenacao = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
            }

            return tipoOrdenacao;
        }
        #endregion
    }
}
