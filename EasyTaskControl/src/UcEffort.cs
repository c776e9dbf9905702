/*
 * Records the effort (time worked) spent on one task and shows the task's saved efforts with a
 * running total. The host sets Task and then calls ReloadControl, which fills the list from
 * Processo.Task. The user enters a description and a realized time, typed or counted by a
 * one-second timer, plus optional days and hours per day, and Concluir saves it. Picking a row for
 * editing keeps it in editEffort, so saving first subtracts the old hours from the task. Changes
 * to the task's percent are reported to the host through EventActionPercent and
 * EventReloadTaskData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.ExceptionControl;

namespace EasyTaskControl
{
    public partial class UcEffort : ucBase
    {
        #region Propriedades

        /// <summary>
        /// Null until the host assigns it. CheckEnableControl keeps the entry group disabled while
        /// it is null, and LoadCurrentEfforts and FinishEffort read it, so it must be set before
        /// ReloadControl runs.
        /// </summary>
        Entidade.Task task;
        /// <summary>
        /// Assigning does not refresh the screen; the host calls ReloadControl afterwards to enable
        /// the entry group and load the list.
        /// </summary>
        public Entidade.Task Task
        {
            get { return task; }
            set { task = value; }
        }
        
        #endregion

        #region Variaveis

        /// <summary>
        /// The effort being edited, or null for a new one. GetDataFromWindow copies its Codigo into
        /// the saved effort, and FinishEffort uses its old time to deduct hours first. ClearForm
        /// sets it back to null, which ends edit mode.
        /// </summary>
        Effort editEffort;

        /// <summary>
        /// Sort direction and last sorted column, passed by ref to FuncoesComum.OrdenaListas so
        /// they persist between header clicks; the column starts at int.MinValue, which matches no
        /// column index.
        /// </summary>
        SortOrder sentidoOrder = SortOrder.Descending;
        int columOrder = int.MinValue;
        #endregion

        #region Construtor

        public UcEffort()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        #region Eventos de Formulario
        /// <summary>
        /// Runs StartControl, which wires the hours-per-day Leave handler and sets the entry
        /// group's enabled state.
        /// </summary>
        private void UcEffort_Load(object sender, EventArgs e)
        {
            StartControl();
        } 
        #endregion

        #region Eventos dos Objetos
        private void ucEffort_cmdIniciar_Click(object sender, EventArgs e)
        {
            StartEffort();
        }

        private void ucEffort_cmdParar_Click(object sender, EventArgs e)
        {
            StopEffort();
        }

        private void ucEffort_cmdConcluir_Click(object sender, EventArgs e)
        {
            FinishEffort();
        }

        /// <summary>
        /// The designer sets Interval to 1000 ms, so each tick adds one second to the elapsed and
        /// realized times.
        /// </summary>
        private void ucEffort_timer1_Tick(object sender, EventArgs e)
        {
            LoopTimeEffort();
        }

        /// <summary>
        /// Normalizes the realized time when focus leaves the box; turning is false because this is
        /// a manual edit, not a timer tick.
        /// </summary>
        private void ucEffort_txtTempoRealizado_Leave(object sender, EventArgs e)
        {
            HandleRealizedHour(false);
        }

        /// <summary>
        /// Subscribed in StartControl rather than in the designer code.
        /// </summary>
        private void ucEffort_txtHoraDia_Leave(object sender, EventArgs e)
        {
            HandleHourDay();
        }

        /// <summary>
        /// Also fires on every keystroke and whenever code assigns the text, including each timer
        /// tick and HandleRealizedHour's own rewrite; that nested call sees hour 00 and changes
        /// nothing.
        /// </summary>
        private void ucEffort_txtTempoRealizado_TextChanged(object sender, EventArgs e)
        {
            HandleRealizedHour(false);
        }

        /// <summary>
        /// The context menu item and the Incidir button share ActionPercentEffort.
        /// </summary>
        private void ucEffort_incidirEsforcoNoPercentualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionPercentEffort();
        }

        private void ucEffort_editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditEffort();
        }

        private void ucEffort_excluirEsforcoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcludeEffort();
        }

        private void ucEffort_cmdIncidir_Click(object sender, EventArgs e)
        {
            ActionPercentEffort();
        }

        private void ucEffort_cmdEditar_Click(object sender, EventArgs e)
        {
            EditEffort();
        }

        private void ucEffort_cmdExcluir_Click(object sender, EventArgs e)
        {
            ExcludeEffort();
        }

        /// <summary>
        /// Only the Delete key has an action; see HandleGridKeyDown.
        /// </summary>
        private void ucEffort_grdEffort2_KeyDown(object sender, KeyEventArgs e)
        {
            HandleGridKeyDown(e);
        }

        private void ucEffort_grdEffort2_DoubleClick(object sender, EventArgs e)
        {
            EditEffort();
        } 

        #endregion

        #endregion

        #region Metodos

        #region Metodos de Esforço

        /// <summary>
        /// Each call adds another Leave subscription, so this belongs only in the Load handler.
        /// </summary>
        private void StartControl()
        {
            ucEffort_txtHoraDia.Leave += new EventHandler(ucEffort_txtHoraDia_Leave);
            CheckEnableControl();
        }

        /// <summary>
        /// Resets the entry fields and stops the timer. The task, the list and the total are left
        /// as they are.
        /// </summary>
        private void ClearForm()
        {
            editEffort = null;
            ucEffort_timer1.Stop();
            ucEffort_ckIncidePercentTask.Checked = false;
            ucEffort_lblTempoDecorrido.Text = "00:00:00";
            ucEffort_txtTempoRealizado.Text = "00:00:00";
            ucEffort_cmdIniciar.Enabled = true;
            ucEffort_cmdParar.Enabled = false;
            ucEffort_txtDescricao.Text = string.Empty;

            ucEffort_txtDias.Text = string.Empty;
            ucEffort_txtHoraDia.Text = string.Empty;
            ucEffort_txtDescricao.Focus();
        }

        /// <summary>
        /// Full reset for when no task is shown: besides ClearForm it drops the task, disables the
        /// entry group, empties the list and zeroes the total.
        /// </summary>
        public void ClearControl()
        {
            ClearForm();
            task = null;
            CheckEnableControl();
            ucEffort_grdEffort.Items.Clear();
            ucEffort_lblTotalTempo.Text = "00:00:00";
        }

        /// <summary>
        /// Entry point after the host sets Task: it stops any running timer and then reloads the
        /// list from storage.
        /// </summary>
        public void ReloadControl()
        {
            CheckEnableControl();
            StopEffort();
            
            LoadCurrentEfforts();
            ucEffort_txtDescricao.Focus();
        }

        private void CheckEnableControl()
        {
            // The entry group is enabled only while a task is set.
            ucEffort_groupBox1.Enabled = (task != null);
        }

        /// <summary>
        /// Reads the task's efforts from Processo.Task, stores them on task.Efforts, rebuilds the
        /// list and the total, then reselects the row that was selected before.
        /// </summary>
        private void LoadCurrentEfforts()
        {
            try
            {
                Processo.Task pTask = new Processo.Task();
                List<Effort> efforts = pTask.ListaTaskEffort(task.Codigo);
                task.Efforts = efforts;

                // The selected code is read before Items.Clear, which discards the selection.
                // Column 0 holds the effort code and has width 0, so it is hidden.
                string valOld = ucEffort_grdEffort.SelectedItems.Count > 0 ? ucEffort_grdEffort.SelectedItems[0].SubItems[0].Text : string.Empty;

                ucEffort_grdEffort.Items.Clear();
                ucEffort_lblTotalTempo.Text = "00:00:00";

                if (efforts != null && efforts.Count > 0)
                {
                    // DateTime.MinValue acts as a zero to add hours onto; subtracting it later
                    // turns the sum back into a TimeSpan.
                    DateTime dtTempoTotal = DateTime.MinValue;

                    foreach (Effort effort in efforts)
                    {
                        ListViewItem item = new ListViewItem(effort.Codigo.ToString());
                        item.SubItems.Add(effort.Description);
                        // int.MinValue is treated as "no value" and displayed as 0; HoursDay gets
                        // the same treatment below.
                        item.SubItems.Add((effort.Days != int.MinValue) ? effort.Days.ToString() : "0");
                        item.SubItems.Add((effort.HoursDay != int.MinValue) ? effort.HoursDay.ToString() : "0");
                        // Only the time of day is shown, so an ExecutedTime always reads between
                        // 00:00:00 and 23:59:59.
                        item.SubItems.Add(effort.ExecutedTime.ToString("HH:mm:ss"));
                        // A bool, so the column shows True or False.
                        item.SubItems.Add(effort.ActionOnTaskPercent.ToString());//incidir percentual na tarefa
                        ucEffort_grdEffort.Items.Add(item);

                        //totalizar
                        if (effort.Days != int.MinValue && effort.Days > 0)
                            dtTempoTotal = dtTempoTotal.AddHours(effort.Days * effort.HoursDay);
                        // Only the hour, minute and second of ExecutedTime are added; the date
                        // part is ignored.
                        dtTempoTotal = dtTempoTotal.AddSeconds(effort.ExecutedTime.Second);
                        dtTempoTotal = dtTempoTotal.AddMinutes(effort.ExecutedTime.Minute);
                        dtTempoTotal = dtTempoTotal.AddHours(effort.ExecutedTime.Hour);
                    }

                    // Example: one effort with Days 2, HoursDay 8 and 01:30:00 adds 17:30; a
                    // second with 10:00:00 brings the total to 27:30. txt.Days is 1, so the label
                    // reads "1 days  + 03:30:00". Days here are 24-hour days, not working days.
                    TimeSpan txt = dtTempoTotal.Subtract(DateTime.MinValue);
                    ucEffort_lblTotalTempo.Text =
                        ((txt.Days != 0 && txt.Days != int.MinValue) ? txt.Days.ToString() + " days" + "  + " : "") +
                        dtTempoTotal.ToString("HH:mm:ss");
                }

                // Restores the earlier selection by matching codes, so it survives the reload
                // unless that effort is gone.
                if (valOld != string.Empty)
                {
                    foreach (ListViewItem item in ucEffort_grdEffort.Items)
                    {
                        if (item.SubItems[0].Text == valOld)
                        {
                            item.Selected = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as Moderate and shown to the user; the list can be left partly
                // filled.
                ExceptionHandler.HandleException(new EasyTaskControl.ExceptionControl.ApplicationException(ex, 
                    "Ocorreu um erro ao carregar os esforços para a Task",
                    new EntWindow("frmTask_ucEffort", "LoadCurrentEfforts()", "Carrega a lista de esforços existentes da task"),
                    EasyTaskControl.ExceptionControl.SystemException.Criticality.Moderate));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + 
                    "\r\n" + Util.ObtemInnerException(ex, false), "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets only the elapsed label. The realized-time box keeps its value, so the timer adds
        /// on top of any time already typed or left over from a stop.
        /// </summary>
        private void StartEffort()
        {
            ucEffort_cmdIniciar.Enabled = false;
            ucEffort_cmdParar.Enabled = true;
            ucEffort_lblTempoDecorrido.Text = "00:00:00";

            ucEffort_timer1.Enabled = true;
            ucEffort_timer1.Start();
        }

        /// <summary>
        /// Stops counting but keeps the counted values, so Concluir can save them or Iniciar can
        /// resume the realized time.
        /// </summary>
        private void StopEffort()
        {
            ucEffort_cmdIniciar.Enabled = true;
            ucEffort_cmdParar.Enabled = false;
            ucEffort_timer1.Stop();
        }

        /// <summary>
        /// Validates, then for an edit deducts the old effort's hours and saves the new data. It
        /// reloads the list, notifies the host, and finally resets the form.
        /// </summary>
        private void FinishEffort()
        {
            try
            {
                if (!ValidateForm())
                    return;
                
                Processo.Task pTask = new Processo.Task();

                //exclui a horas que estavam incididas do esforço antigo (edição)
                if (editEffort != null && editEffort.Codigo != 0 && editEffort.Codigo != int.MinValue)
                    task = pTask.DeduceHoursRealized(editEffort.ExecutedTime, editEffort.Days, editEffort.HoursDay, task, Effort.TypeAction.Remove);

                // When editing, the code copied from editEffort goes to IncludeTaskEffort, so the
                // same effort is written again.
                Effort newEffort = GetDataFromWindow();
                //grava o novo esforço
                pTask.IncludeTaskEffort(task, newEffort);
                
                //atualiza a lista de esforços
                LoadCurrentEfforts();
                
                //chama metodo de incidir o esforço no percentual
                if (newEffort.ActionOnTaskPercent)
                {
                    // The host gets exactly one notification: the percent event with Add when the
                    // box is checked, otherwise ReloadTaskData. Days and hours per day are read
                    // again from the boxes here, empty as 0.
                    if (ActionPercentualTask != null)
                        ActionPercentualTask(newEffort.ExecutedTime,
                            (ucEffort_txtDias.Text != string.Empty ? Convert.ToInt32(ucEffort_txtDias.Text) : 0),
                            (ucEffort_txtHoraDia.Text != string.Empty ? Convert.ToInt32(ucEffort_txtHoraDia.Text) : 0),
                            Effort.TypeAction.Add);
                }
                else
                {
                    if (ReloadTaskData != null)
                        ReloadTaskData(task);
                }
                // ClearForm also stops the timer and nulls editEffort, so after saving the form is
                // back in new-effort mode.
                StopEffort();
                ClearForm();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                    "Ocorreu um erro ao salvar um novo esforço para a Task",
                    new EntWindow("frmTask_ucEffort", "FinishEffort()", "Inclui um novo esforço para a task"),
                    EasyTaskControl.ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + 
                    "\r\n" + Util.ObtemInnerException(ex, false), "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds an Effort from the form fields. The realized-time text converts to a DateTime
        /// whose time part holds the value, while the date part is not used by the totals. An empty
        /// days box becomes 0.
        /// </summary>
        private Effort GetDataFromWindow()
        {
            Effort effort = new Effort();
            if (editEffort != null)
                effort.Codigo = editEffort.Codigo;
            effort.Description = ucEffort_txtDescricao.Text.Trim();
            effort.ActionOnTaskPercent = ucEffort_ckIncidePercentTask.Checked;
            effort.ExecutedTime = Convert.ToDateTime(ucEffort_txtTempoRealizado.Text);
            effort.Days = (ucEffort_txtDias.Text != string.Empty ? Convert.ToInt32(ucEffort_txtDias.Text) : 0);
            effort.HoursDay = ucEffort_txtHoraDia.ValueNumeric;

            return effort;
        }

        /// <summary>
        /// Runs every check and joins the messages with line breaks, so one warning lists all
        /// problems; it returns false if any check failed.
        /// </summary>
        private bool ValidateForm()
        {
            bool valid = true;
            string msg = string.Empty;

            if (String.IsNullOrEmpty(ucEffort_txtDescricao.Text.Trim()))
            {
                valid = false;
                msg = Translator.Translate("Msg102","Informe a descrição para o esforço");
            }

            DateTime dtRealized;
            // Fails only when the realized time does not parse and no day count is given; either a
            // valid time or a nonzero day count is enough.
            if (!DateTime.TryParse(ucEffort_txtTempoRealizado.Text, out dtRealized) &&
                (ucEffort_txtDias.ValueNumeric == 0 || ucEffort_txtDias.ValueNumeric == int.MinValue || ucEffort_txtDias.Text == string.Empty))
            {
                valid = false;
                msg += (!String.IsNullOrEmpty(msg) ? "\r\n" : "") +
                    Translator.Translate("Msg103", "Informe um tempo realizado para o Esforço ou execute o início e término para que seja definido um tempo realizado.");
            }

            // A nonzero day count requires a nonzero hours-per-day value, because the total
            // multiplies the two.
            if ((ucEffort_txtHoraDia.ValueNumeric == int.MinValue || ucEffort_txtHoraDia.ValueNumeric == 0) &&
                (ucEffort_txtDias.ValueNumeric != 0 && ucEffort_txtDias.ValueNumeric != int.MinValue))
            {
                valid = false;
                msg += (!String.IsNullOrEmpty(msg) ? "\r\n" : "") +
                    Translator.Translate("Msg104", "Informe a Quantidade de Horas por dia");
            }

            if (!valid)
                MessageBox.Show(msg, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return valid;
        }

        /// <summary>
        /// Example: at 23:59:59, HandleRealizedHour(true) adds one day, then adding a second wraps
        /// the time to 00:00:00. Each full 24 hours counted moves into the days box this way. A
        /// blank mask is treated as 00:00:00.
        /// </summary>
        private void LoopTimeEffort()
        {
            HandleRealizedHour(true);

            //incrementa tempo decorrido
            ucEffort_lblTempoDecorrido.Text = Convert.ToDateTime(ucEffort_lblTempoDecorrido.Text).AddSeconds(1).ToString("HH:mm:ss");
            //incrementa tempo realizado
            ucEffort_txtTempoRealizado.Text = Convert.ToDateTime((ucEffort_txtTempoRealizado.Text.Replace(":", "").Trim() != string.Empty ? ucEffort_txtTempoRealizado.Text : "00:00:00")).AddSeconds(1).ToString("HH:mm:ss");
        }

        /// <summary>
        /// Normalizes the realized time. Seconds above 59 carry into minutes and minutes above 59
        /// carry into hours, then whole days move into the days box. It acts only when all six
        /// digits are present and numeric.
        /// </summary>
        private void HandleRealizedHour(bool turning)
        {
            // Removing the colons and spaces leaves 6 characters only when every mask position
            // holds a digit.
            if (ucEffort_txtTempoRealizado.Text.Replace(":", "").Trim().Length == 6)
            {
                int verif;
                string[] values = ucEffort_txtTempoRealizado.Text.Split(new char[] { ':' });
                // verif is discarded; this only checks that all three parts are integers before
                // the Convert calls below.
                if (int.TryParse(values[0], out verif) && int.TryParse(values[1], out verif) && int.TryParse(values[2], out verif))
                {
                    // Carries overflow upward by dividing by 60, and the lower field keeps the
                    // remainder. For example, 75 seconds adds 75/60 = 1 minute, and seconds become 15.
                    if (Convert.ToInt32(values[2]) > 59)
                    {
                        values[1] = Convert.ToString(Convert.ToInt32(values[1]) + (Convert.ToInt32(values[2]) / 60));
                        values[2] = (Convert.ToInt32(values[2]) % 60).ToString("00");
                    }
                    if (Convert.ToInt32(values[1]) > 59)
                    {
                        values[0] = Convert.ToString(Convert.ToInt32(values[0]) + Convert.ToInt32(values[1]) / 60);
                        values[1] = (Convert.ToInt32(values[1]) % 60).ToString("00");
                    }


                    //calcula se 1 dia
                    if (Convert.ToInt32(values[0]) >= 24 ||
                        (Convert.ToInt32(values[0]) >= 23 && Convert.ToInt32(values[1]) >= 59 && Convert.ToInt32(values[2]) >= 59))
                    {
                        // Whole days in the hours field, e.g. 50 hours gives 2. The counted days
                        // are added to the days box, or written into it when it is empty.
                        int dysn = Convert.ToInt32(values[0]) / 24;
                        if (dysn < 0)
                            dysn = 0;
                        // At 23:59:59 the division gives 0, so a timer tick forces one day, which
                        // pairs with the wrap to 00:00:00 in LoopTimeEffort.
                        if (turning)
                            dysn = 1;//inclui mais um dia na subtração de turno (tempo out)

                        ucEffort_txtDias.Text = (ucEffort_txtDias.Text != string.Empty ? Convert.ToString(Convert.ToInt32(ucEffort_txtDias.Text) + dysn) : dysn.ToString());
                    }

                    // With 24 or more hours the box is rewritten with hours 00, e.g. 30:15:00
                    // becomes 00:15:00 after one day is added. The carried minutes and seconds
                    // reach the box only through this assignment.
                    if (Convert.ToInt32(values[0]) >= 24)
                        ucEffort_txtTempoRealizado.Text = "00:" + values[1] + ":" + values[2];
                }
            }
        }

        /// <summary>
        /// Caps hours per day at 24 (e.g. 30 becomes 24); 0 and int.MinValue are left untouched.
        /// </summary>
        private void HandleHourDay()
        {
            if (ucEffort_txtHoraDia.ValueNumeric != int.MinValue
                && ucEffort_txtHoraDia.ValueNumeric != 0
                && ucEffort_txtHoraDia.ValueNumeric > 24)
                ucEffort_txtHoraDia.ValueNumeric = 24;
        }

        /// <summary>
        /// Applies only to a selected effort that is not yet counted in the percent. It saves the
        /// flag, raises the percent event with Add and reloads the list, so an effort already
        /// counted is ignored.
        /// </summary>
        private void ActionPercentEffort()
        {
            try
            {
                Processo.Task pTask = new Processo.Task();
                Effort effort = GetSelectedEffort();

                if (effort != null && !effort.ActionOnTaskPercent)
                {
                    effort.ActionOnTaskPercent = true;
                    pTask.UpdateEffort(effort);
                    
                    if (ActionPercentualTask != null)
                        ActionPercentualTask(effort.ExecutedTime, effort.Days, effort.HoursDay, Effort.TypeAction.Add);                    

                    LoadCurrentEfforts();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                    "Ocorreu um erro ao definir o esforço como incidente no percentual para a Task",
                    new EntWindow("ucEffort", "ActionPercentEffort()", "Definir o esforço como incidente no percentual para a Task"),
                    EasyTaskControl.ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + 
                    "\r\n" + Util.ObtemInnerException(ex, false), "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the code from hidden column 0 and loads the effort from Processo.Task rather than
        /// from the row text. It returns null when nothing is selected.
        /// </summary>
        private Effort GetSelectedEffort()
        {
            Effort effort = null;
            if (ucEffort_grdEffort.SelectedItems.Count > 0)
            {
                Processo.Task pTask = new Processo.Task();
                effort = pTask.GetEffort(Convert.ToInt32(ucEffort_grdEffort.SelectedItems[0].SubItems[0].Text));
            }

            return effort;
        }
        
        /// <summary>
        /// ClearForm runs first, which stops the timer and drops any previous edit. The selected
        /// effort's values then fill the form, and Concluir saves them back under the same code.
        /// With no selection the form is only cleared.
        /// </summary>
        private void EditEffort()
        {
            ClearForm();
            editEffort = GetSelectedEffort();
            if (editEffort != null)
            {
                ucEffort_txtDescricao.Text = editEffort.Description;
                ucEffort_txtTempoRealizado.Text = editEffort.ExecutedTime.ToString("HH:mm:ss");
                ucEffort_txtDias.Text = (editEffort.Days != int.MinValue ? editEffort.Days.ToString() : "0");
                ucEffort_ckIncidePercentTask.Checked = editEffort.ActionOnTaskPercent;
                ucEffort_txtHoraDia.Text = (editEffort.HoursDay != int.MinValue ? editEffort.HoursDay.ToString() : "0");
                ucEffort_txtDescricao.Focus();
            }
        }

        /// <summary>
        /// After confirmation, an effort counted in the percent raises the event with Remove before
        /// ExcludeEffort deletes it; the list is then reloaded.
        /// </summary>
        private void ExcludeEffort()
        {
            try
            {
                Effort effort = GetSelectedEffort();
                if (effort != null)
                {
                    if (MessageBox.Show(Translator.Translate("Msg119", "Deseja realmente excluir o esforço?"), "Questão",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Processo.Task pTask = new Processo.Task();

                        if (effort.ActionOnTaskPercent && ActionPercentualTask != null)
                            ActionPercentualTask(effort.ExecutedTime, effort.Days, effort.HoursDay, Effort.TypeAction.Remove);

                        //exclui o esforço da task
                        pTask.ExcludeEffort(effort, task);

                        //recarga de esforços
                        LoadCurrentEfforts();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new EasyTaskControl.ExceptionControl.ApplicationException(ex,
                    "Ocorreu um erro ao excluir um novo esforço para a Task",
                    new EntWindow("frmTask_ucEffort", "ExcludeEffort()", "Exclui um novo esforço para a task"),
                    EasyTaskControl.ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + 
                    "\r\n" + Util.ObtemInnerException(ex, false), "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// The Delete key runs the same confirmed delete as the Excluir button.
        /// </summary>
        private void HandleGridKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                ExcludeEffort();
        }

        #endregion

        /// <summary>
        /// Maps a list column to the sort type used by OrdenaListas. The Horas column sorts
        /// alphabetically, which orders correctly because its text is zero-padded HH:mm:ss. Column
        /// 5 falls through to the default.
        /// </summary>
        private Entidade.Comum.Comum.TipoOrdenacoes ObtemTipoColunaGrdEffort(int column)
        {
            switch (column)
            {
                case 0: //codigo
                    return Entidade.Comum.Comum.TipoOrdenacoes.Numerica;
                case 1: //descricao
                    return Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                case 2: //dias
                    return Entidade.Comum.Comum.TipoOrdenacoes.Numerica;
                case 3: //Horas dia
                    return Entidade.Comum.Comum.TipoOrdenacoes.Numerica;
                case 4: //Horas
                    return Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                
                default:
                    return Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
            }            
        }

        /// <summary>
        /// OrdenaListas updates columOrder and sentidoOrder through ref, which is how the direction
        /// can flip on the next click.
        /// </summary>
        private void ucEffort_grdEffort_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            FuncoesComum.OrdenaListas(
                ucEffort_grdEffort, 
                ObtemTipoColunaGrdEffort(e.Column), 
                ref this.columOrder, 
                ref this.sentidoOrder,
                e.Column);            
        }

        #endregion

        #region Evento para incidir o valor de tempo realizado no percentual da tarefa

        /// <summary>
        /// Define o evento a ser tratado quando for executado por este componente o evento de incidencia de esforço no percentual concluido na task
        /// </summary>
        /// <param name="timeDeduce">tempo que sera deduzido (pei ou realizado)</param>
        public delegate void ActionPercentualTaskDelegate(DateTime timeDeduce, int days, int hoursDay, Effort.TypeAction action);

        /// <summary>
        /// Private delegate behind EventActionPercent. The explicit add and remove let this class
        /// test it for null and invoke it directly.
        /// </summary>
        ActionPercentualTaskDelegate ActionPercentualTask;
        public event ActionPercentualTaskDelegate EventActionPercent
        {
            add
            {
                ActionPercentualTask += value;
            }
            remove
            {
                ActionPercentualTask -= value;
            }
        }

        /// <summary>
        /// Recarrega os dados da Task edicao corrente
        /// </summary>
        /// <param name="task"></param>
        public delegate void ReloadTaskDataDelegate(Entidade.Task task);

        /// <summary>
        /// Private delegate behind EventReloadTaskData, raised by FinishEffort when the saved
        /// effort does not count in the percent.
        /// </summary>
        ReloadTaskDataDelegate ReloadTaskData;
        public event ReloadTaskDataDelegate EventReloadTaskData
        {
            add
            {
                ReloadTaskData += value;
            }
            remove
            {
                ReloadTaskData -= value;
            }
        } 
        #endregion
    }
}
