/*
 * Lets the user schedule tasks: a tree on top lists the tasks that have no schedule, a side panel
 * takes the date, time and repetition, and a list below shows the active schedules. On load the
 * schedule list is filled first and then the tree. Saving builds a schedule entity from the panel
 * and stores it through Processo.TaskSchedule, then rebuilds both views and resets the panel.
 * Edit, enable, disable, delete and reprogram act on the rows selected in the list, finding each
 * schedule by its hidden id column. Each of these actions reloads both views and ends by calling
 * TaskSchedule.LoadScheduledTasks. The field scheduleEdicao marks edit mode, and listSchedules
 * caches the entities behind the list rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using System.Globalization;
using EasyTaskControl.Entidade.Comum;
using Translating = EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using static EasyTaskControl.ExceptionControl.SystemException;

namespace EasyTaskControl
{
    /// <summary>
    /// Formulário responsável por agendar as tasks
    /// </summary>
    public partial class frmAgendarTasks : frmBase
    {
        /// <summary>
        /// Entities from the last LoadExistingSchedules call. CarregaDadosSchedule looks up the
        /// selected row here instead of querying again, so it must be refreshed whenever the list
        /// is rebuilt.
        /// </summary>
        List<Entidade.TaskSchedule> listSchedules;
        /// <summary>
        /// Non-null only while an existing schedule is loaded into the panel. In that state
        /// ValidaSchedule skips the tree check, ObtemTaskSelecionada reuses its task, and the saved
        /// entity keeps its code. LimpaFormularioSchedule sets it back to null.
        /// </summary>
        Entidade.TaskSchedule scheduleEdicao;
        /// <summary>
        /// Sort state for the schedule list. It is passed by ref to FuncoesComum.OrdenaListas, so
        /// it survives between header clicks; the column starts at int.MinValue, which matches no
        /// column index.
        /// </summary>
        SortOrder sentidoOrderLstSchedules = SortOrder.Descending;
        int columOrderLstSchedules = int.MinValue;
        DelegateUpdateWindow eventUpdate;
        /// <summary>
        /// Base captions of the two repetition radio buttons, captured once from the designer text.
        /// LoadTypeOfRepetition always rebuilds the captions from these, so the day suffix is
        /// replaced rather than appended again.
        /// </summary>
        string diaSemana = string.Empty;
        string diaMes = string.Empty;

        /// <summary>
        /// No-argument callback shape. LoadBaseData also uses it to marshal itself onto the UI
        /// thread.
        /// </summary>
        public delegate void DelegateUpdateWindow();

        public frmAgendarTasks()
        {
            InitializeComponent();
        }

        #region INICIALIZAÇÃO
        /// <summary>
        /// Método que inicializar os dados do formulário
        /// </summary>
        private void frmAgendarTasks_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        /// <summary>
        /// The repetition group starts enabled only if Repetir is checked. LoadBaseData has already
        /// called LoadTypeOfRepetition while the base captions were still empty, which does
        /// nothing, so the captions are captured here and then filled.
        /// </summary>
        private void InitializeForm()
        {
            LoadBaseData();
            DefineStatusRepetition();
            // The empty check makes the capture happen only once; a second run would otherwise
            // read a caption that already carries a day suffix.
            if (diaSemana == string.Empty)
            {
                diaSemana = frmAgend_opDiaSemana.Text;
                diaMes = frmAgend_opDiaMes.Text;
                LoadTypeOfRepetition();
            }
        }

        #endregion


        #region METÓDOS

        /// <summary>
        /// Metódo que edita o nome do formulário
        /// </summary>
        public override void SetWindowTitle()
        {
            // Appends to the existing title, so each call adds one more suffix. A language outside
            // these three cases leaves the title unchanged.
            switch (Program.configuracoes.currentLanguage)
            {
                case Translating.Languages.English:
                    Text += " - Tasks Schedule";
                    break;
                case Translating.Languages.Portuguese:
                    Text += " - Agendamento de Tasks";
                    break;
                case Translating.Languages.Spanish:
                    Text += " - Programación de Tareas";
                    break;
            }
        }

        public DelegateUpdateWindow EventUpdate
        {
            get
            {
                return eventUpdate;
            }
            set
            {
                eventUpdate = value;
            }
        }

        #region CARREGA_DADOS
        /// <summary>
        /// Método para cargar los datos para el formulario
        /// </summary>
        public void LoadBaseData()
        {
            // Callable from any thread. Off the UI thread it re-enters itself through Invoke,
            // which blocks until the UI thread has run the reload.
            if (tvTasks.InvokeRequired)
            {
                tvTasks.Invoke(new DelegateUpdateWindow(LoadBaseData));
            }
            else
            {
                // The schedules come first, as after each change below: LoadTaskList leaves the
                // scheduling panel enabled when the list holds any.
                LoadExistingSchedules();
                LoadTaskList();
                LoadTypeOfRepetition();
            }
        }

        /// <summary>
        /// Carrega a lista de tasks
        /// </summary>
        private void LoadTaskList()
        {
            try
            {
                var tarefa = new Processo.Task();
                var grupos = tarefa.ListaTodosGrupos();
                var tasks = tarefa.ListaTasksSemSchedule();
                // The panel is enabled when at least one task has no schedule. Otherwise it is
                // disabled only if the schedule list is also empty, so an existing schedule can
                // still be edited when every task is already scheduled.
                if (tasks != null && tasks.Count > 0)
                {
                    HableScheduling(true);
                }
                else
                {
                    if (frmAgend_lstSchedules.Items.Count == 0)
                        HableScheduling(false);
                }
                // Nodes[0] is the designer's "Pendentes" root. Only its children are cleared and
                // refilled, and groups that end up with no tasks are then removed.
                tvTasks.Nodes[0].Nodes.Clear();
                tvTasks.SuspendLayout();
                FuncoesComum.CarregaTreeViewTasks(grupos, tasks, tvTasks, true);
                FuncoesComum.LimpaGruposVazios(tvTasks);
                tvTasks.ResumeLayout();
                tvTasks.ExpandAll();
                // Re-selecting the root leaves no task node selected, so a save that follows is
                // rejected by ValidaSchedule until a task is picked.
                tvTasks.SelectedNode = tvTasks.Nodes[0];
                tvTasks.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo")
                                + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The whole panel, including Salvar and Cancelar, is switched as one unit.
        /// </summary>
        private void HableScheduling(bool status)
        {
            frmAgend_grpProgramar.Enabled = status;
        }
        /// <summary>
        /// Método para cargar la lista de schedules que están activos
        /// </summary>
        private void LoadExistingSchedules()
        {
            try
            {
                var tarefa = new Processo.Task();
                // Only schedules with status Ativo are requested; the rows are rebuilt from
                // scratch and the cache is replaced by the same result.
                var schedules = tarefa.ListaTasksSchedule(DateTime.MinValue, Entidade.EnumStatusSchedule.Ativo);
                listSchedules = schedules;
                frmAgend_lstSchedules.Items.Clear();
                if (schedules != null)
                {
                    foreach (var schedule in schedules)
                    {
                        // Row columns in order: "code - name", start date, end date, status, next
                        // run, and the schedule id. The id goes in the last column, which the
                        // designer gives a width of 0 so it stays hidden.
                        var itemList = new ListViewItem(schedule.Task.Codigo.ToString(CultureInfo.InvariantCulture) + " - " +
                                                    schedule.Task.Nome);
                        // Dates use a fixed dd/MM/yyyy pattern with the invariant culture, so the
                        // text does not depend on the machine's regional settings.
                        itemList.SubItems.Add(schedule.Task.DataInicio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                        itemList.SubItems.Add(schedule.Task.DataFim.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                        itemList.SubItems.Add("" + schedule.StatusScheduleTask);
                        itemList.SubItems.Add(schedule.ProximaExecucao.ToString("dd/MM/yyyy  HH:mm:ss", CultureInfo.InvariantCulture));
                        // GetIdScheduleFromItemList and CarregaDadosSchedule read this value back
                        // as SubItems[5], because SubItems[0] is the item text itself.
                        itemList.SubItems.Add(schedule.CodigoSchedule.ToString(CultureInfo.InvariantCulture));
                        frmAgend_lstSchedules.Items.Add(itemList);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo")
                                + Util.ObtemInnerException(ex, false),
                                "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Método que carrega os tipo de repetições disponíveis
        /// </summary>
        private void LoadTypeOfRepetition()
        {
            if (diaSemana != string.Empty)
            {
                frmAgend_opDiaSemana.Text = diaSemana + " " + FuncoesComum.GetDayOfWeekDescription(txtData.Value.DayOfWeek);
                frmAgend_opDiaMes.Text = diaMes + " " + txtData.Value.Day.ToString(CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Checking Repetir enables the repetition options and unchecking disables them; the radio
        /// choice itself is left as it was.
        /// </summary>
        private void ckRepetir_CheckedChanged(object sender, EventArgs e)
        {
            DefineStatusRepetition();
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            SaveSchedule();
        }

        private void cmdDisable_Click(object sender, EventArgs e)
        {
            DisableSchedule();
        }

        private void cmdExcluirSchedule_Click(object sender, EventArgs e)
        {
            ExcludeSchedule();
        }

        /// <summary>
        /// Show(int, int) takes screen coordinates. The point is the form's top-left corner plus
        /// the button's position inside its group box, shifted by 25 and 40 pixels.
        /// </summary>
        private void cmdReprogramming_Click(object sender, EventArgs e)
        {
            contextMenuStrip2.Show(Location.X + frmAgend_cmdReprogramming.Location.X + 25,
                                   Location.Y + frmAgend_cmdReprogramming.Location.Y + 40);
        }

        private void desabilitarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableSchedule();
        }

        private void excluirScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcludeSchedule();
        }

        private void reprogramarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the interval menu at the screen position of the context menu that was just
            // used.
            contextMenuStrip2.Show(contextMenuStrip1.Location.X,
                contextMenuStrip1.Location.Y);
        }

        private void diaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReprogramDia();
        }

        private void horaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReprogramHora();
        }

        private void minutosToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Reprogram30Minutos();
        }

        private void minutosToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Reprogram15Minutos();
        }

        private void minutosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Reprogram10Minutos();
        }

        private void minutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Reprogram05Minutos();
        }

        private void cmdEnable_Click(object sender, EventArgs e)
        {
            EnableSchedule();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EnableSchedule();
        }

        /// <summary>
        /// Método para ordenar a lista de schedules
        /// </summary>
        private void lstSchedules_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sort kind for the clicked column comes from ObtemTipoColunaLstSchedules, and the
            // ref fields let OrdenaListas track the current column and direction.
            FuncoesComum.OrdenaListas(frmAgend_lstSchedules, ObtemTipoColunaLstSchedules(e.Column), ref columOrderLstSchedules, ref sentidoOrderLstSchedules, e.Column);
        }

        /// <summary>
        /// Both radio buttons route their TextChanged back into LoadTypeOfRepetition, which sets
        /// both captions again from the stored bases.
        /// </summary>
        private void frmAgend_opDiaSemana_TextChanged(object sender, EventArgs e)
        {
            LoadTypeOfRepetition();
        }

        private void frmAgend_opDiaMes_TextChanged(object sender, EventArgs e)
        {
            LoadTypeOfRepetition();
        }

        private void frmAgend_lstSchedules_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete goes through the same confirmation as the button. Ctrl+A selects every row
            // only when the list allows multiple selection.
            if (e.KeyCode == Keys.Delete)
                ExcludeSchedule();
            else if (e.Control && e.KeyCode == Keys.A && frmAgend_lstSchedules.MultiSelect)
            {
                foreach (ListViewItem listItem in frmAgend_lstSchedules.Items)
                    listItem.Selected = true;
            }
        }


        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            CarregaDadosSchedule();
        }

        private void cmdEditSchedule_Click(object sender, EventArgs e)
        {
            CarregaDadosSchedule();
        }

        /// <summary>
        /// Changing the date refreshes the weekday and day-of-month captions.
        /// </summary>
        private void txtData_ValueChanged(object sender, EventArgs e)
        {
            LoadTypeOfRepetition();
        }

        /// <summary>
        /// Picking another tree node discards any schedule being edited; CarregaDadosSchedule
        /// disables the tree so this cannot happen mid-edit.
        /// </summary>
        private void tvTasks_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LimpaFormularioSchedule();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            LimpaFormularioSchedule();
        }


        #endregion

        #region MÉTODOS

        /// <summary>
        /// Order: store the schedule, rebuild the schedule list, rebuild the tree (a scheduled task
        /// leaves the pending list), reset the form out of edit mode, then call
        /// TaskSchedule.LoadScheduledTasks.
        /// </summary>
        private void SaveSchedule()
        {
            try
            {
                // A null result means validation failed (the warning has already been shown) or an
                // error was reported, and in that case nothing is stored.
                var newSchedule = ObtemDadosNovoSchedule();
                if (newSchedule != null)
                {
                    //ENVIA AS INFORMAÇÕES PARA ARMAZENAR O NOVO SCHEDULE
                    var task = new Processo.TaskSchedule();
                    task.SalvaSchedule(newSchedule);
                    LoadExistingSchedules();
                    LoadTaskList();
                    LimpaFormularioSchedule();
                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao salvar um schedule.", new EntWindow("frmAgendarTasks", "SaveSchedule()", "Executa: Salva um novo schedule para uma task.."), Criticality.Low));
                MessageBox.Show(Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private Entidade.TaskSchedule ObtemDadosNovoSchedule()
        {
            // Returns null unless validation passes and no exception is raised.
            Entidade.TaskSchedule newSchedule = null;
            try
            {

                if (ValidaSchedule())
                {
                    newSchedule = new Entidade.TaskSchedule();
                    // A new schedule leaves the code unset; in edit mode the edited schedule's
                    // code is copied onto it.
                    if (scheduleEdicao != null)
                        newSchedule.CodigoSchedule = scheduleEdicao.CodigoSchedule;
                    newSchedule.Task = ObtemTaskSelecionada();
                    // The date comes from txtData and the time from txtHora. For example, a date
                    // picker on day D at any hour and a time picker at 14:30:05 give D at
                    // 14:30:05.
                    newSchedule.ProximaExecucao = new DateTime(txtData.Value.Year, txtData.Value.Month, txtData.Value.Day,
                                                               txtHora.Value.Hour, txtHora.Value.Minute, txtHora.Value.Second);
                    // Every saved schedule, including an edited one, is marked Ativo.
                    newSchedule.StatusScheduleTask = Entidade.TaskSchedule.StatusSchedule.Ativo;
                    // When Repetir is unchecked, Repeticao is not assigned and keeps the entity's
                    // initial value.
                    if (frmAgend_ckRepetir.Checked)
                    {
                        if (frmAgend_opTodoDia.Checked)
                            newSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.TodoDia;
                        else if (frmAgend_opDiaSemana.Checked)
                            newSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.DiaDaSemana;
                        else if (frmAgend_opDiaMes.Checked)
                            newSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.DiaDoMes;
                        else
                            newSchedule.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.UmaVez;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao ", new EntWindow("frmAgendarTasks", "ObtemDadosNovoSchedule()", "Obtem as informações do formulário para criação de um novo schedule."), Criticality.Low));
                MessageBox.Show(Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return newSchedule;
        }

        /// <summary>
        /// Método responsável por validar o schedule
        /// </summary>
        private bool ValidaSchedule()
        {
            bool result = true;
            string erros = "";

            // Outside edit mode a tree node must be selected and its Tag must read "2". The
            // "Pendentes" root has Tag "0", so it never passes this check.
            if (scheduleEdicao == null && (tvTasks.SelectedNode == null || tvTasks.SelectedNode.Tag.ToString() != "2"))
            {
                result = false;
                erros += Processo.Translator.Translate("Msg3", "Selecione uma task para criar o schedule.\r\n\r\n");
            }

            // Repetir without a chosen kind fails. Both messages are collected, so the user sees
            // every problem in one warning.
            if (frmAgend_ckRepetir.Checked &&
                (!frmAgend_opTodoDia.Checked && !frmAgend_opDiaMes.Checked && !frmAgend_opDiaSemana.Checked))
            {
                result = false;
                erros += Processo.Translator.Translate("Msg4", "Selecione ao menos um tipo de repetição.\r\n\r\n");
            }

            if (!result)
                MessageBox.Show(erros, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }

        /// <summary>
        /// Método que obtem a task selecionada
        /// </summary>
        private Entidade.Task ObtemTaskSelecionada()
        {
            Entidade.Task task = null;
            try
            {
                if (scheduleEdicao == null)
                {
                    Processo.Task processoTask = new Processo.Task();
                    // The node Name holds the task code; it is parsed and the task is loaded
                    // fresh. If that fails, the error is shown and null is returned.
                    task = processoTask.ObtemTask(Convert.ToInt32(tvTasks.SelectedNode.Name));
                }
                else
                    task = scheduleEdicao.Task;
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao ", new EntWindow("frmAgendarTasks", "ObtemTaskSelecionada()", "Obtem uma Task selecionada para criação do Schedule."), Criticality.Low));
                MessageBox.Show(Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return task;
        }

        private void DefineStatusRepetition()
        {
            // Tied to the checkbox: LimpaFormularioSchedule and CarregaDadosSchedule toggle
            // Repetir, and its CheckedChanged handler comes back here.
            frmAgend_grpRepeticoes.Enabled = frmAgend_ckRepetir.Checked;
        }

        private void ExcludeSchedule()
        {
            try
            {
                if (MessageBox.Show(Processo.Translator.Translate("Msg5", "Deseja realmente excluir o(s) Schedule(s) selecionado(s)?"), "Questão",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var processoSchedule = new Processo.Task();
                    // Acts on every selected row, one call per schedule id; with no rows selected
                    // the views are still reloaded. If a call throws, earlier rows stay deleted
                    // and the reload is skipped.
                    foreach (ListViewItem item in frmAgend_lstSchedules.SelectedItems)
                    {
                        var codSchedule = GetIdScheduleFromItemList(item);
                        processoSchedule.ExcluiSchedule(codSchedule);
                    }
                    LoadExistingSchedules();
                    LoadTaskList();
                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Processo.Translator.Translate("Msg6", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void DisableSchedule()
        {
            try
            {
                if (MessageBox.Show(Processo.Translator.Translate("Msg7", "Deseja realmente desabilitar o(s) Schedule(s) selecionado(s)?"), "Questão",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var processoSchedule = new Processo.Task();
                    foreach (ListViewItem item in frmAgend_lstSchedules.SelectedItems)
                    {
                        var codSchedule = GetIdScheduleFromItemList(item);
                        processoSchedule.DesabilitaSchedule(codSchedule);
                    }
                    LoadExistingSchedules();
                    LoadTaskList();
                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Processo.Translator.Translate("Msg8", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ")
                    + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void EnableSchedule()
        {
            try
            {
                if (MessageBox.Show(Processo.Translator.Translate("Msg9", "Deseja realmente habilitar o(s) Schedule(s) selecionado(s)?"), "Questão",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var processoSchedule = new Processo.Task();
                    foreach (ListViewItem item in frmAgend_lstSchedules.SelectedItems)
                    {
                        var codSchedule = GetIdScheduleFromItemList(item);
                        processoSchedule.HabilitaSchedule(codSchedule);
                    }
                    LoadExistingSchedules();
                    LoadTaskList();
                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Processo.Translator.Translate("Msg10", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ")
                    + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ReprogramDia()
        {
            // 1440 minutes is 24 × 60, one day; the other menu entries pass 60, 30, 15, 10 and 5.
            AtualizaDataSchedule(1440);
        }

        private void ReprogramHora()
        {
            AtualizaDataSchedule(60);
        }

        private void Reprogram30Minutos()
        {
            AtualizaDataSchedule(30);
        }

        private void Reprogram15Minutos()
        {
            AtualizaDataSchedule(15);
        }

        private void Reprogram10Minutos()
        {
            AtualizaDataSchedule(10);
        }

        private void Reprogram05Minutos()
        {
            AtualizaDataSchedule(5);
        }

        private void AtualizaDataSchedule(int minutos)
        {
            try
            {
                // The confirmation shows the interval in minutes even for the day and hour
                // entries, for example "1440 minuto(s)".
                if (MessageBox.Show(Processo.Translator.Translate("Msg11", "Deseja realmente reprogramar o(s) Schedule(s) selecionado(s) por ") + minutos.ToString(CultureInfo.CurrentCulture) + " minuto(s)?", "Questão",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var processoSchedule = new Processo.Task();
                    foreach (ListViewItem item in frmAgend_lstSchedules.SelectedItems)
                    {
                        var codSchedule = GetIdScheduleFromItemList(item);
                        processoSchedule.AtualizaDataSchedule(codSchedule, minutos);
                    }
                    LoadExistingSchedules();
                    LoadTaskList();
                    TaskSchedule.LoadScheduledTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Processo.Translator.Translate("Msg12", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ")
                    + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private static int GetIdScheduleFromItemList(ListViewItem item)
        {
            // Index 5 is the hidden id column written by LoadExistingSchedules.
            int codSchedule = Convert.ToInt32(item.SubItems[5].Text, CultureInfo.CurrentCulture);
            return codSchedule;
        }

        private void CarregaDadosSchedule()
        {
            try
            {
                // Editing needs exactly one selected row; zero rows or several rows only show a
                // warning.
                if (frmAgend_lstSchedules.SelectedItems.Count == 1)
                {
                    // The id is matched against the cached entities, so a row is found only if the
                    // cache came from the same reload as the list.
                    Entidade.TaskSchedule schedule = listSchedules.Find(search => search.CodigoSchedule == Convert.ToInt32(frmAgend_lstSchedules.SelectedItems[0].SubItems[5].Text));
                    if (schedule != null)
                    {
                        scheduleEdicao = schedule;
                        // Setting the date raises ValueChanged, which refreshes the repetition
                        // captions for the loaded date.
                        txtData.Value = schedule.ProximaExecucao;
                        txtHora.Value = schedule.ProximaExecucao;
                        switch (schedule.Repeticao)
                        {
                            case Entidade.TaskSchedule.RepeticaoSchedule.UmaVez:
                                // The radio button is set before Repetir is checked, so when
                                // CheckedChanged enables the group the right option is already
                                // selected.
                                frmAgend_ckRepetir.Checked = false;
                                break;
                            case Entidade.TaskSchedule.RepeticaoSchedule.TodoDia:
                                frmAgend_opTodoDia.Checked = true;
                                frmAgend_ckRepetir.Checked = true;
                                break;
                            case Entidade.TaskSchedule.RepeticaoSchedule.DiaDaSemana:
                                frmAgend_opDiaSemana.Checked = true;
                                frmAgend_ckRepetir.Checked = true;
                                break;
                            case Entidade.TaskSchedule.RepeticaoSchedule.DiaDoMes:
                                frmAgend_opDiaMes.Checked = true;
                                frmAgend_ckRepetir.Checked = true;
                                break;
                            default:
                                break;
                        }
                        // Locking the tree keeps AfterSelect from clearing edit mode until Salvar
                        // or Cancelar resets the panel.
                        tvTasks.Enabled = false;
                    }
                }
                else
                    MessageBox.Show(Processo.Translator.Translate("Msg128", "Selecione um Schedule para editar"),
                    "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar os dados de um schedule existente", new EntWindow("frmAgendarTasks", "CarregaDadosSchedule()", "Carrega os dados do schedule no formulário."), Criticality.Low));
                MessageBox.Show(Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void LimpaFormularioSchedule()
        {
            // Both pickers return to the current moment; the date change also refreshes the
            // captions.
            txtData.Value = DateTime.Now;
            txtHora.Value = DateTime.Now;
            // Unchecking Repetir also disables the repetition group through CheckedChanged, but
            // the last selected radio button stays set.
            frmAgend_ckRepetir.Checked = false;
            scheduleEdicao = null;
            tvTasks.Enabled = true;
        }

        /// <summary>
        /// Maps a clicked column index to the sort kind: columns 0 and 3 sort as text and columns
        /// 1, 2 and 4 as dates.
        /// </summary>
        private Entidade.Comum.Comum.TipoOrdenacoes ObtemTipoColunaLstSchedules(int column)
        {
            Entidade.Comum.Comum.TipoOrdenacoes type;
            switch (column)
            {
                case 0:
                    type = Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
                case 1:
                    type = Entidade.Comum.Comum.TipoOrdenacoes.Data;
                    break;
                case 2:
                    type = Entidade.Comum.Comum.TipoOrdenacoes.Data;
                    break;
                case 3:
                    type = Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
                case 4:
                    type = Entidade.Comum.Comum.TipoOrdenacoes.Data;
                    break;
                // The hidden id column (5) and any other index fall back to alphabetical sorting.
                default:
                    type = Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
            }
            return type;
        }

        #endregion

        /// <summary>
        /// The base form's refresh hook rebuilds only the task tree; the schedule list and its
        /// cache are left as they are.
        /// </summary>
        public override void UpdateWindow()
        {
            LoadTaskList();
        }

        #endregion

    }
}
