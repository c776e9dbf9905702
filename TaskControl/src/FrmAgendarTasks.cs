/*
 * Lets the user schedule tasks and manage the schedules that already exist. The form load fills a
 * tree with the tasks from ListaTasksSemSchedule and a list view with every schedule, and keeps
 * that schedule list in memory. Picking exactly one row copies that schedule into scheduleEdicao
 * and into the date, time and repetition controls. Saving builds a TaskSchedule from those
 * controls, persists it through Processo.TaskSchedule, reloads both views and clears the editor.
 * The enable, disable, delete and reprogram actions each ask for confirmation, call the matching
 * Processo.Task method once per selected row, and then reload both views.
 */
#region USINGS
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TaskControl.Processo;
using TaskControl.Entidade;
using System.Globalization;
using RichTextBoxPrintCtrl;
using TaskControl.Entidade.Comum;
using TaskControl.Comum;
using TaskControl.Entidade.Comum.Translating;
using TaskSchedule = TaskControl.Entidade.TaskSchedule;
using ComumEntidade = TaskControl.Entidade.Comum.Comum;
#endregion
namespace TaskControl
{
    /// <summary>
    /// The fields below are shared by the load, edit, save and sort paths, so each of those paths
    /// reads or resets them.
    /// </summary>
    public class frmAgendarTasks : frmBase
    {
        #region VARIAVEIS
        /// <summary>
        /// Holds the last result of ListaTasksSchedule, so CarregaDadosSchedule can find the picked
        /// row by its code without querying again. Every LoadExistingSchedules call replaces it,
        /// including with null.
        /// </summary>
        List<TaskSchedule> listSchedules;
        /// <summary>
        /// Holds the schedule currently loaded into the editor. When it is non-null, saving keeps
        /// its CodigoSchedule and Task, and the tree selection is not checked.
        /// LimpaFormularioSchedule sets it back to null, so the next save is treated as new.
        /// </summary>
        TaskSchedule scheduleEdicao;
        /// <summary>
        /// Starts as Descending so that the first header click flips it to Ascending in
        /// OrdenaListas.
        /// </summary>
        SortOrder sentidoOrderLstSchedules = SortOrder.Descending;
        /// <summary>
        /// Int32.MinValue means no column has been sorted yet. OrdenaListas replaces it with the
        /// first column clicked.
        /// </summary>
        int columOrderLstSchedules = Int32.MinValue;
        #endregion
        #region CONTRUTOR

        public frmAgendarTasks()
        {
            // Creates the controls and wires the handlers. It must run before any load method
            // touches tvTasks or the list view.
            InitializeComponent();
        }
        #endregion
        #region METODOS/FUNCOES/PROPRIEDADES

        #region FORM
        private void frmAgendarTasks_Load(object sender, EventArgs e)
        {
            // Runs once when the form is first loaded, before it is shown.
            InitializeForm();
        }
 
        private void InitializeForm()
        {
            // Loads the data first, then enables the repetition group to match the checkbox's
            // initial state.
            LoadBaseData();
            DefineStatusRepetition();

            // Appends a suffix to the caption that came from the resources. A language not listed
            // here leaves the caption unchanged.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Tasks Schedule";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Agendamento de Tasks";
                    break;
                case Languages.Spanish:
                    this.Text += " - Programación de Tareas";
                    break;
            }
        }

        /// <summary>
        /// Has no parameters and returns void. It types the EventUpdate property and is also used
        /// to marshal LoadBaseData onto the UI thread.
        /// </summary>
        public delegate void DelegateUpdateWindow();
        /// <summary>
        /// Stores whatever callback is assigned, as is, in eventUpdate.
        /// </summary>
        public DelegateUpdateWindow EventUpdate
        {
            get { return eventUpdate; }
            set { eventUpdate = value; }
        }
        DelegateUpdateWindow eventUpdate;
        /// <summary>
        /// Carrega as tasks, os schedules existentes e os tipos de repetição
        /// </summary>
        public void LoadBaseData()
        {
            // When called from another thread, re-runs itself through Invoke on the thread that
            // owns tvTasks. Invoke waits until that run has finished.
            if (tvTasks.InvokeRequired)
            {
                tvTasks.Invoke(new DelegateUpdateWindow(LoadBaseData));
            }
            else
            {
                // Order: the task tree, then the schedule list and its cache, then the day
                // placeholders in the repetition options.
                LoadTaskList();
                LoadExistingSchedules();
                LoadTypeOfRepetition();
            }
        }
        #endregion   
 
        #region OPERACOES PRINCIPAIS
     
        #region Carregamentos/Buscas
        /// <summary>
        /// Obtem e Carrega a lista de task existentes no sistema
        /// (Todas as tasks de Grupos + 
        /// Tasks sem Grupo)
        /// </summary>
        private void LoadTaskList()
        {
            // The scheduling panel is enabled only when the query returns at least one task. A
            // null or empty result disables it, so no new schedule can be made. The tree always
            // keeps the root node Nodes[0], which comes from the form resources, and only its
            // children are rebuilt.
            Processo.Task ntask = new Processo.Task();
            //Obtem todos os grupos
            List<Grupo> listGroups = ntask.ListaTodosGrupos();
            //Obtem todas as tasks sem schedule
            List<Entidade.Task> listTasksSemSchedule = ntask.ListaTasksSemSchedule();

            // A null result and an empty list are treated the same: both disable scheduling.
            if (listTasksSemSchedule != null && listTasksSemSchedule.Count > 0)
                HableScheduling(true);
            else
                HableScheduling(false);

            //Carrega os elementos na TreeView
            tvTasks.Nodes[0].Nodes.Clear();
            // Suspends layout while the nodes are added, then resumes it and expands every branch.
            tvTasks.SuspendLayout();
            FuncoesComum.CarregaTreeViewTasks(listGroups, listTasksSemSchedule, tvTasks, false);
            FuncoesComum.LimpaGruposVazios(tvTasks);
            
            tvTasks.ResumeLayout();
            tvTasks.ExpandAll();
            // Rebuilding drops the previously selected task node, so the root is selected and the
            // user has to pick a task again.
            tvTasks.SelectedNode = tvTasks.Nodes[0];
            tvTasks.Focus();
        }

        /// <summary>
        /// Habilita ou desabilida os controles de programação,
        /// caso não existir nenhuma task (grupos ou sem grupo), não sera
        /// habilitado
        /// </summary>
        /// <param name="status">status para o habilitamento</param>
        private void HableScheduling(bool status)
        {
            frmAgend_grpProgramar.Enabled = status;
        }

        /// <summary>
        /// Carrega os schedules existentes
        /// </summary>
        private void LoadExistingSchedules()
        {
            //Carrega os schedules, em todos os modos de status (habilitado/desabilitado)
            Processo.Task ntask = new Processo.Task();
            List<TaskSchedule> listSchedule = ntask.ListaTasksSchedule(DateTime.MinValue, EnumStatusSchedule.Todos);
            listSchedules = listSchedule; //salva na variavel geral o retorno da consulta, para quando o usuario selecionar o schedule, nao tenha q buscar novamente no bco.
            // The list is cleared before refilling so rows are not duplicated. On a null result it
            // stays empty.
            frmAgend_lstSchedules.Items.Clear();
            if (listSchedule != null)
            {
                // Each row's columns are: 0 = "code - name", 1 = next execution, 2 = task start, 3
                // = task end, 4 = status, 5 = schedule code. GetIdScheduleFromItemList,
                // CarregaDadosSchedule and ObtemTipoColunaLstSchedules depend on these indices.
                // For example, task 7 named Backup shows as "7 - Backup".
                ListViewItem liItem;
                foreach (TaskSchedule schedule in listSchedule)
                {
                    //MOSTRAR PROXIMA EXECUCAO
                    liItem = new ListViewItem(schedule.Task.Codigo.ToString(CultureInfo.InvariantCulture) + " - " + schedule.Task.Nome);
                    // Dates use a fixed day/month/year pattern with invariant culture, whatever
                    // the user's culture. Next execution has two spaces before the time.
                    liItem.SubItems.Add(schedule.ProximaExecucao.ToString(@"dd/MM/yyyy  HH:mm:ss", CultureInfo.InvariantCulture));
                    liItem.SubItems.Add(schedule.Task.DataInicio.ToString(@"dd/MM/yyyy", CultureInfo.InvariantCulture));
                    liItem.SubItems.Add(schedule.Task.DataFim.ToString(@"dd/MM/yyyy", CultureInfo.InvariantCulture));
                    liItem.SubItems.Add(schedule.StatusScheduleTask.ToString());
                    liItem.SubItems.Add(schedule.CodigoSchedule.ToString(CultureInfo.InvariantCulture));
                    frmAgend_lstSchedules.Items.Add(liItem);
                }
            }
        }

        /// <summary>
        /// Carrega informações nos tipos de repetições disponiveis no formulário
        /// </summary>
        private void LoadTypeOfRepetition()
        {
            // Replaces the placeholders with today's day name from the current culture and today's
            // day number. Casting DayOfWeek (Sunday = 0) matches the order of DayNames. For
            // example, on the 15th, "[dia do mês]" becomes "15". Setting Text raises the
            // TextChanged handlers, which call this again. By then the placeholder is gone, so
            // Replace returns the same text.
            frmAgend_opDiaSemana.Text = frmAgend_opDiaSemana.Text.Replace("[dia da semana]", DateTimeFormatInfo.CurrentInfo.DayNames[(int)DateTime.Now.DayOfWeek]);
            frmAgend_opDiaMes.Text = frmAgend_opDiaMes.Text.Replace("[dia do mês]", DateTime.Now.Day.ToString(CultureInfo.InvariantCulture));
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento para definir se os elementos de repetição de tarefas
        /// está disponivel ou não
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckRepetir_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the repetition group enabled only while "repeat" is checked.
            DefineStatusRepetition();
        }
        /// <summary>
        /// Controla o evento para salvar o schedule
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        private void cmdReprogramming_Click(object sender, EventArgs e)
        {
            // Context menu coordinates are screen coordinates: the form's Location plus the
            // button's Location plus 25 and 40. For example, a form at (100,50) and a button at
            // (300,200) open the menu at (425,290).
            contextMenuStrip2.Show(Location.X + frmAgend_cmdReprogramming.Location.X + 25, (Location.Y + frmAgend_cmdReprogramming.Location.Y) + 40);
            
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
            // Opens the minutes/hour/day menu where the list's own context menu was shown.
            contextMenuStrip2.Show(contextMenuStrip1.Location.X, contextMenuStrip1.Location.Y);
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
        private void lstSchedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregaDadosSchedule();
        }
        private void lstSchedules_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            OrdenaListas(frmAgend_lstSchedules, ObtemTipoColunaLstSchedules(e.Column), ref columOrderLstSchedules, ref sentidoOrderLstSchedules, e.Column);
        }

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
            // Delete removes the selected schedules after confirmation. Ctrl+A selects every row
            // only when MultiSelect is on. Each selection raises SelectedIndexChanged, and once
            // two or more rows are selected, CarregaDadosSchedule clears the editor.
            if (e.KeyCode == Keys.Delete)
                ExcludeSchedule();
            else if (e.Control && e.KeyCode == Keys.A && frmAgend_lstSchedules.MultiSelect)
            {
                foreach (ListViewItem item in frmAgend_lstSchedules.Items)
                    item.Selected = true;
            }
        }
        #endregion

        #region Salvar
     
        /// <summary>
        /// Salva o novo schedule
        /// </summary>
        private void SaveSchedule()
        {
            // Any exception, whether from building or from saving, is shown with its inner
            // details. The views are then neither reloaded nor cleared.
            try
            {
                //Obtem os dados do schedule
                TaskSchedule scheduleNovo = ObtemDadosNovoSchedule();
                // Null means ValidaSchedule failed and has already shown its message.
                if (scheduleNovo != null)
                {
                    //salva o schedule
                    Processo.TaskSchedule FTtaskSchedule = new Processo.TaskSchedule();
                    // Both new and edited schedules go through SalvaSchedule. The only difference
                    // is whether CodigoSchedule was copied from scheduleEdicao.
                    FTtaskSchedule.SalvaSchedule(scheduleNovo);
                    //atualiza os data bindings
                    LoadTaskList();
                    // Reloads tasks, then schedules and their cache. Clearing afterwards sets
                    // scheduleEdicao to null, so the next save starts a new schedule.
                    LoadExistingSchedules();
                    //limpa o formulário
                    LimpaFormularioSchedule();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg2", "Ocorreu um problema ao salvar o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Obtem os dados do novo Schedule selecionado na TerrView e no Form
        /// </summary>
        /// <returns></returns>
        private TaskSchedule ObtemDadosNovoSchedule()
        {
            // Returns null when validation fails. Otherwise it returns a schedule built from the
            // tree selection or scheduleEdicao plus the picker values.
            TaskSchedule scheduleNovo = null;
            if (ValidaSchedule())
            {
                //Instancia nvo Schedule
                scheduleNovo = new TaskSchedule();
                // Copies the code only when editing. A new schedule keeps the default code of a
                // fresh TaskSchedule.
                if (scheduleEdicao != null)
                    scheduleNovo.CodigoSchedule = scheduleEdicao.CodigoSchedule;
                //Obtem os dados da task selecionada
                scheduleNovo.Task = ObtemTaskSelecionada();
                //Obtem os dados da agenda
                scheduleNovo.ProximaExecucao = new DateTime(txtData.Value.Year, txtData.Value.Month, txtData.Value.Day, txtHora.Value.Hour, txtHora.Value.Minute, txtHora.Value.Second);
                //OBetem tipo de repetição do schedule
                scheduleNovo.StatusScheduleTask = TaskSchedule.StatusSchedule.Habilitado;
                // When "repeat" is unchecked, Repeticao keeps the value a new TaskSchedule starts
                // with. Status is set to Habilitado in every case, so saving an edited disabled
                // schedule enables it again.
                if (frmAgend_ckRepetir.Checked)
                {
                    // When several radios could be checked, the order here sets precedence: every
                    // day, then day of week, then day of month.
                    if (frmAgend_opTodoDia.Checked) scheduleNovo.Repeticao = TaskSchedule.RepeticaoSchedule.TodoDia;
                    else if (frmAgend_opDiaSemana.Checked) scheduleNovo.Repeticao = TaskSchedule.RepeticaoSchedule.DiaSemana;
                    else if (frmAgend_opDiaMes.Checked) scheduleNovo.Repeticao = TaskSchedule.RepeticaoSchedule.DiaMes;
                }
            }
            return scheduleNovo;
        }

        /// <summary>
        /// Valida se foi respeitado as regras para o uso do agendamento
        /// de Schedules na aplicacao
        /// </summary>
        /// <returns>true se o schedule for válido</returns>
        private bool ValidaSchedule()
        {
            // Gathers every failed rule into one message and shows it once.
            bool status = true;
            string msg = "";
            //verifica se alguma task foi selecionada
            if (scheduleEdicao == null && (tvTasks.SelectedNode == null || tvTasks.SelectedNode.Tag.ToString() != "2"))
            {
                status = false;
                msg += Translator.Translate("Msg3", "Selecione uma task para criar o schedule.\r\n\r\n");
            }
            //Verifica tipo de repetições
            if (frmAgend_ckRepetir.Checked)
            {
                // With "repeat" checked, at least one of the three repetition options must be
                // chosen.
                if (!frmAgend_opTodoDia.Checked && !frmAgend_opDiaMes.Checked && !frmAgend_opDiaSemana.Checked)
                {
                    status = false;
                    msg += Translator.Translate("Msg4","Selecione ao menos um tipo de repetição.\r\n\r\n");
                }
            }
            if (!status)
                MessageBox.Show(msg, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return status;
        }

        /// <summary>
        /// Obtem a task selecionada na treeview e instancia seus dados, obtendo-as do BD
        /// </summary>
        /// <returns></returns>
        private Entidade.Task ObtemTaskSelecionada()
        {
            // Relies on ValidaSchedule having passed. For a new schedule, the selected node's Name
            // is parsed as the task id and the task is fetched again. When editing, the loaded
            // schedule's task is reused.
            if (scheduleEdicao == null)
            {
                //Obtem o id da task selecionada
                Processo.Task ntask = new Processo.Task();
                return ntask.ObtemTask(Convert.ToInt32(tvTasks.SelectedNode.Name));
            }
            else
                return scheduleEdicao.Task;
        }

        /// <summary>
        /// Define se os elementos de repetição de tarefas
        /// estão disponiveis ou não
        /// </summary>
        private void DefineStatusRepetition()
        {
            // Called at startup and whenever the "repeat" checkbox changes.
            frmAgend_grpRepeticoes.Enabled = frmAgend_ckRepetir.Checked;
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Exclui schedule já criado
        /// </summary>
        private void ExcludeSchedule()
        {
            // Asks once, then deletes the selected rows one by one. If a call throws, the
            // remaining rows are skipped and the views are not reloaded. With nothing selected,
            // the question is still asked and only the reload happens.
            try
            {
                if (MessageBox.Show(Translator.Translate("Msg5", "Deseja realmente excluir o(s) Schedule(s) selecionado(s)?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task ntask = new Processo.Task();
                    foreach (ListViewItem itemLstSchedule in frmAgend_lstSchedules.SelectedItems)
                    {
                        int codSchedule = GetIdScheduleFromItemList(itemLstSchedule);
                        // Each schedule code comes from column 5 of its row.
                        ntask.ExcluiSchedule(codSchedule);
                    }
                    //Atualiza as listas
                    LoadExistingSchedules();
                    // Reloads schedules first, then tasks, so the tree reflects the deletions.
                    LoadTaskList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg6", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region Desabilitar
        /// <summary>
        /// Desabilita schedule já criado
        /// </summary>
        private void DisableSchedule()
        {
            // Same flow as ExcludeSchedule, but it calls DesabilitaSchedule for each selected row.
            // Disabled schedules stay in the list because it loads every status.
            try
            {
                if (MessageBox.Show(Translator.Translate("Msg7", "Deseja realmente desabilitar o(s) Schedule(s) selecionado(s)?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task ntask = new Processo.Task();
                    foreach (ListViewItem itemLstSchedule in frmAgend_lstSchedules.SelectedItems)
                    {
                        int codSchedule = GetIdScheduleFromItemList(itemLstSchedule);
                        ntask.DesabilitaSchedule(codSchedule);
                    }
                    //Atualiza as listas
                    LoadExistingSchedules();
                    LoadTaskList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg8", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region Habilitar
        /// <summary>
        /// Habilita schedule desabilitado
        /// </summary>
        private void EnableSchedule()
        {
            // Same flow as DisableSchedule, but it calls HabilitaSchedule for each selected row.
            try
            {
                if (MessageBox.Show(Translator.Translate("Msg9", "Deseja realmente habilitar o(s) Schedule(s) selecionado(s)?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task ntask = new Processo.Task();
                    foreach (ListViewItem itemLstSchedule in frmAgend_lstSchedules.SelectedItems)
                    {
                        int codSchedule = GetIdScheduleFromItemList(itemLstSchedule);
                        ntask.HabilitaSchedule(codSchedule);
                    }
                    //Atualiza as listas
                    LoadExistingSchedules();
                    LoadTaskList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg10", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region Repregramação
        /// <summary>
        /// Reprograma um período de 1 dia
        /// </summary>
        private void ReprogramDia()
        {
            // 1440 minutes is 24 × 60, one day.
            AtualizaDataSchedule(1440);
        }
        /// <summary>
        /// Reprograma um período de 1 hora
        /// </summary>
        private void ReprogramHora()
        {
            // 60 minutes is one hour.
            AtualizaDataSchedule(60);
        }
        /// <summary>
        /// Reprograma um período de 30 minutos
        /// </summary>
        private void Reprogram30Minutos()
        {
            AtualizaDataSchedule(30);
        }
        /// <summary>
        /// Reprograma um período de 15 minutos
        /// </summary>
        private void Reprogram15Minutos()
        {
            AtualizaDataSchedule(15);
        }
        /// <summary>
        /// Reprograma um período de 10 minutos
        /// </summary>
        private void Reprogram10Minutos()
        {
            AtualizaDataSchedule(10);
        }
        /// <summary>
        /// Reprograma um período de 5 minutos
        /// </summary>
        private void Reprogram05Minutos()
        {
            AtualizaDataSchedule(5);
        }
        /// <summary>
        /// Atualiza a data de um schedule, para os minutos passados
        /// </summary>
        /// <param name="minutos">Minutos para a atualiazção da data do schedule</param>
        private void AtualizaDataSchedule(int minutos)
        {
            // Every reprogram option ends here with a minute count. Each selected schedule is
            // passed to AtualizaDataSchedule with that count, then both views are reloaded.
            try
            {
                // The question shows the count in the current culture. The day option shows 1440.
                if (MessageBox.Show(Translator.Translate("Msg11","Deseja realmente reprogramar o(s) Schedule(s) selecionado(s) por ") + minutos.ToString(CultureInfo.CurrentCulture) + " minuto(s)?", "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task ntask = new Processo.Task();
                    foreach (ListViewItem itemLstSchedule in frmAgend_lstSchedules.SelectedItems)
                    {
                        int codSchedule = GetIdScheduleFromItemList(itemLstSchedule);
                        ntask.AtualizaDataSchedule(codSchedule, minutos);
                    }
                    //Atualiza as listas
                    LoadExistingSchedules();
                    LoadTaskList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg12", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        #endregion

        #region Métodos Auxiliares
        private static int GetIdScheduleFromItemList(ListViewItem item)
        {
            // Reads the schedule code written in column 5. A non-numeric value throws
            // FormatException, which the calling action's catch shows.
            int codSchedule = Convert.ToInt32(item.SubItems[5].Text, CultureInfo.CurrentCulture);
            return codSchedule;
        }
        /// <summary>
        /// Carrega os dados do schedule selecionado na lista de schedules
        /// </summary>
        private void CarregaDadosSchedule()
        {
            // Exactly one selected row loads into the editor. Zero or several clear it.
            if (frmAgend_lstSchedules.SelectedItems.Count == 1)
            {
                // Searches the cached list rather than the database. If no code matches, the
                // editor and scheduleEdicao keep their previous values.
                TaskSchedule scheduleEscolhido = listSchedules.Find(delegate(TaskSchedule search) { return search.CodigoSchedule == Convert.ToInt32(frmAgend_lstSchedules.SelectedItems[0].SubItems[5].Text); });
                if (scheduleEscolhido != null)
                {
                    scheduleEdicao = scheduleEscolhido;
                    // Both pickers get the same value. txtData shows its date part and txtHora its
                    // time part.
                    txtData.Value = scheduleEscolhido.ProximaExecucao;
                    txtHora.Value = scheduleEscolhido.ProximaExecucao;
                    // Setting the checkbox raises CheckedChanged, which enables or disables the
                    // repetition group. Checking one radio unchecks its siblings in the same
                    // group. For NaoRepetir, the radios keep their previous choice.
                    switch (scheduleEscolhido.Repeticao)
                    {
                        case TaskSchedule.RepeticaoSchedule.NaoRepetir:
                            frmAgend_ckRepetir.Checked = false;
                            break;
                        case TaskSchedule.RepeticaoSchedule.TodoDia:
                            frmAgend_opTodoDia.Checked = true;
                            frmAgend_ckRepetir.Checked = true;
                            break;
                        case TaskSchedule.RepeticaoSchedule.DiaSemana:
                            frmAgend_opDiaSemana.Checked = true;
                            frmAgend_ckRepetir.Checked = true;
                            break;
                        case TaskSchedule.RepeticaoSchedule.DiaMes:
                            frmAgend_opDiaMes.Checked = true;
                            frmAgend_ckRepetir.Checked = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            else
                LimpaFormularioSchedule();

        }

        /// <summary>
        /// Limpa as informações do formulário
        /// </summary>
        private void LimpaFormularioSchedule()
        {
            // Resets both pickers to the current moment and unchecks "repeat", which disables the
            // repetition group. The chosen radio and the list selection are left as they are.
            txtData.Value = System.DateTime.Now;
            txtHora.Value = System.DateTime.Now;
            frmAgend_ckRepetir.Checked = false;
            scheduleEdicao = null;
        }
      
        /// <summary>
        /// Busca em qual coluna da lista de schedules foi clicada e retorna o tipo 
        /// de ordenacao para esta coluna
        /// </summary>
        /// <param name="column">coluna clicada</param>
        /// <returns>tipo de ordenacao</returns>
        private ComumEntidade.TipoOrdenacoes ObtemTipoColunaLstSchedules(int column)
        {
            // Columns 1–3 hold dates. Column 0, column 4 and any other column, including the code
            // column 5, sort as text.
            ComumEntidade.TipoOrdenacoes tipoColuna;
            switch (column)
            {
                case 0:
                    tipoColuna = ComumEntidade.TipoOrdenacoes.String;
                    break;
                case 1:
                    tipoColuna = ComumEntidade.TipoOrdenacoes.Date;
                    break;
                case 2:
                    tipoColuna = ComumEntidade.TipoOrdenacoes.Date;
                    break;
                case 3:
                    tipoColuna = ComumEntidade.TipoOrdenacoes.Date;
                    break;
                case 4:
                    tipoColuna = ComumEntidade.TipoOrdenacoes.String;
                    break;
                default:
                    tipoColuna = ComumEntidade.TipoOrdenacoes.String;
                    break;
            }
            return tipoColuna;
        }
        #endregion

        #endregion



        #endregion

        /// <summary>
        /// Ordena as listas
        /// </summary>
        /// <param name="lista">lista a ser ordenada</param>
        /// <param name="tipoColuna">tipo da coluna</param>
        /// <param name="columOrder">Valor definidor da ultima coluna ordenada</param>
        /// <param name="sentidoOrder">ordem da ultima coluna ordenada</param>
        /// <param name="column">coluna escolhida, coluna a ser ordenada</param>
        private void OrdenaListas(ListView lista, ComumEntidade.TipoOrdenacoes tipoColuna, ref int columOrder, ref SortOrder sentidoOrder, int column)
        {
            // For example, a first click on column 2 sets it as the current column and flips
            // Descending to Ascending. A second click flips it to Descending. A later click on
            // column 0 only switches the column and keeps the current direction.
            if (columOrder == Int32.MinValue)
                columOrder = column;
            if (columOrder == column)
            {
                if (sentidoOrder == SortOrder.Ascending)
                    sentidoOrder = SortOrder.Descending;
                else
                    sentidoOrder = SortOrder.Ascending;
            }
            else
                columOrder = column;
            // Sets Sorting before Util.OrdenaListView is given the column and its sort type. The
            // ref arguments write the new state back into the form's fields.
            lista.Sorting = sentidoOrder;
            Util.OrdenaListView(lista, column, tipoColuna);
        }

        #region DESIGNER
        /// <summary>
        /// Owns the image list and both context menus, so Dispose releases them along with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies layout and text from the form resources, including the
        /// tree's root node that LoadTaskList uses. It also wires each event handler above. The
        /// text set here for the two day options is what LoadTypeOfRepetition searches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAgendarTasks));
            this.frmAgend_grpTasks = new System.Windows.Forms.GroupBox();
            this.tvTasks = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.frmAgend_grpProgramar = new System.Windows.Forms.GroupBox();
            this.frmAgend_cmdSalvar = new System.Windows.Forms.Button();
            this.frmAgend_grpRepeticoes = new System.Windows.Forms.GroupBox();
            this.frmAgend_opDiaMes = new System.Windows.Forms.RadioButton();
            this.frmAgend_opDiaSemana = new System.Windows.Forms.RadioButton();
            this.frmAgend_opTodoDia = new System.Windows.Forms.RadioButton();
            this.frmAgend_ckRepetir = new System.Windows.Forms.CheckBox();
            this.frmAgend_lblHora = new System.Windows.Forms.Label();
            this.txtHora = new System.Windows.Forms.DateTimePicker();
            this.frmAgend_lblData = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.DateTimePicker();
            this.frmAgend_grpTasksProgramadas = new System.Windows.Forms.GroupBox();
            this.frmAgend_cmdHabilitar = new System.Windows.Forms.Button();
            this.frmAgend_lstSchedules = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.frmAgend_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_desabilitarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_excluirScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_reprogramarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_cmdReprogramming = new System.Windows.Forms.Button();
            this.frmAgend_cmdExcluirSchedule = new System.Windows.Forms.Button();
            this.frmAgend_cmdDesabilitar = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.minutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.horaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frmAgend_grpTasks.SuspendLayout();
            this.frmAgend_grpProgramar.SuspendLayout();
            this.frmAgend_grpRepeticoes.SuspendLayout();
            this.frmAgend_grpTasksProgramadas.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmAgend_grpTasks
            // 
            resources.ApplyResources(this.frmAgend_grpTasks, "frmAgend_grpTasks");
            this.frmAgend_grpTasks.Controls.Add(this.tvTasks);
            this.frmAgend_grpTasks.Name = "frmAgend_grpTasks";
            this.frmAgend_grpTasks.TabStop = false;
            // 
            // tvTasks
            // 
            this.tvTasks.AllowDrop = true;
            resources.ApplyResources(this.tvTasks, "tvTasks");
            this.tvTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvTasks.FullRowSelect = true;
            this.tvTasks.HideSelection = false;
            this.tvTasks.ImageList = this.imageList1;
            this.tvTasks.Name = "tvTasks";
            this.tvTasks.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvTasks.Nodes")))});
            this.tvTasks.ShowNodeToolTips = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Tasks.png");
            this.imageList1.Images.SetKeyName(1, "ClosedFolder.png");
            this.imageList1.Images.SetKeyName(2, "Open Folder.png");
            // 
            // frmAgend_grpProgramar
            // 
            resources.ApplyResources(this.frmAgend_grpProgramar, "frmAgend_grpProgramar");
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_cmdSalvar);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_grpRepeticoes);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_ckRepetir);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_lblHora);
            this.frmAgend_grpProgramar.Controls.Add(this.txtHora);
            this.frmAgend_grpProgramar.Controls.Add(this.frmAgend_lblData);
            this.frmAgend_grpProgramar.Controls.Add(this.txtData);
            this.frmAgend_grpProgramar.Name = "frmAgend_grpProgramar";
            this.frmAgend_grpProgramar.TabStop = false;
            // 
            // frmAgend_cmdSalvar
            // 
            resources.ApplyResources(this.frmAgend_cmdSalvar, "frmAgend_cmdSalvar");
            this.frmAgend_cmdSalvar.Name = "frmAgend_cmdSalvar";
            this.frmAgend_cmdSalvar.UseVisualStyleBackColor = true;
            this.frmAgend_cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // frmAgend_grpRepeticoes
            // 
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opDiaMes);
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opDiaSemana);
            this.frmAgend_grpRepeticoes.Controls.Add(this.frmAgend_opTodoDia);
            resources.ApplyResources(this.frmAgend_grpRepeticoes, "frmAgend_grpRepeticoes");
            this.frmAgend_grpRepeticoes.Name = "frmAgend_grpRepeticoes";
            this.frmAgend_grpRepeticoes.TabStop = false;
            // 
            // frmAgend_opDiaMes
            // 
            resources.ApplyResources(this.frmAgend_opDiaMes, "frmAgend_opDiaMes");
            this.frmAgend_opDiaMes.Name = "frmAgend_opDiaMes";
            this.frmAgend_opDiaMes.TabStop = true;
            this.frmAgend_opDiaMes.UseVisualStyleBackColor = true;
            this.frmAgend_opDiaMes.TextChanged += new System.EventHandler(this.frmAgend_opDiaMes_TextChanged);
            // 
            // frmAgend_opDiaSemana
            // 
            resources.ApplyResources(this.frmAgend_opDiaSemana, "frmAgend_opDiaSemana");
            this.frmAgend_opDiaSemana.Name = "frmAgend_opDiaSemana";
            this.frmAgend_opDiaSemana.TabStop = true;
            this.frmAgend_opDiaSemana.UseVisualStyleBackColor = true;
            this.frmAgend_opDiaSemana.TextChanged += new System.EventHandler(this.frmAgend_opDiaSemana_TextChanged);
            // 
            // frmAgend_opTodoDia
            // 
            resources.ApplyResources(this.frmAgend_opTodoDia, "frmAgend_opTodoDia");
            this.frmAgend_opTodoDia.Name = "frmAgend_opTodoDia";
            this.frmAgend_opTodoDia.TabStop = true;
            this.frmAgend_opTodoDia.UseVisualStyleBackColor = true;
            // 
            // frmAgend_ckRepetir
            // 
            resources.ApplyResources(this.frmAgend_ckRepetir, "frmAgend_ckRepetir");
            this.frmAgend_ckRepetir.Name = "frmAgend_ckRepetir";
            this.frmAgend_ckRepetir.UseVisualStyleBackColor = true;
            this.frmAgend_ckRepetir.CheckedChanged += new System.EventHandler(this.ckRepetir_CheckedChanged);
            // 
            // frmAgend_lblHora
            // 
            resources.ApplyResources(this.frmAgend_lblHora, "frmAgend_lblHora");
            this.frmAgend_lblHora.Name = "frmAgend_lblHora";
            // 
            // txtHora
            // 
            this.txtHora.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.txtHora, "txtHora");
            this.txtHora.Name = "txtHora";
            this.txtHora.ShowUpDown = true;
            // 
            // frmAgend_lblData
            // 
            resources.ApplyResources(this.frmAgend_lblData, "frmAgend_lblData");
            this.frmAgend_lblData.Name = "frmAgend_lblData";
            // 
            // txtData
            // 
            this.txtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.txtData, "txtData");
            this.txtData.Name = "txtData";
            // 
            // frmAgend_grpTasksProgramadas
            // 
            resources.ApplyResources(this.frmAgend_grpTasksProgramadas, "frmAgend_grpTasksProgramadas");
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdHabilitar);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_lstSchedules);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdReprogramming);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdExcluirSchedule);
            this.frmAgend_grpTasksProgramadas.Controls.Add(this.frmAgend_cmdDesabilitar);
            this.frmAgend_grpTasksProgramadas.Name = "frmAgend_grpTasksProgramadas";
            this.frmAgend_grpTasksProgramadas.TabStop = false;
            // 
            // frmAgend_cmdHabilitar
            // 
            resources.ApplyResources(this.frmAgend_cmdHabilitar, "frmAgend_cmdHabilitar");
            this.frmAgend_cmdHabilitar.Name = "frmAgend_cmdHabilitar";
            this.frmAgend_cmdHabilitar.UseVisualStyleBackColor = true;
            this.frmAgend_cmdHabilitar.Click += new System.EventHandler(this.cmdEnable_Click);
            // 
            // frmAgend_lstSchedules
            // 
            resources.ApplyResources(this.frmAgend_lstSchedules, "frmAgend_lstSchedules");
            this.frmAgend_lstSchedules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.frmAgend_lstSchedules.ContextMenuStrip = this.contextMenuStrip1;
            this.frmAgend_lstSchedules.FullRowSelect = true;
            this.frmAgend_lstSchedules.GridLines = true;
            this.frmAgend_lstSchedules.HideSelection = false;
            this.frmAgend_lstSchedules.Name = "frmAgend_lstSchedules";
            this.frmAgend_lstSchedules.ShowItemToolTips = true;
            this.frmAgend_lstSchedules.UseCompatibleStateImageBehavior = false;
            this.frmAgend_lstSchedules.View = System.Windows.Forms.View.Details;
            this.frmAgend_lstSchedules.SelectedIndexChanged += new System.EventHandler(this.lstSchedules_SelectedIndexChanged);
            this.frmAgend_lstSchedules.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstSchedules_ColumnClick);
            this.frmAgend_lstSchedules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAgend_lstSchedules_KeyDown);
            // 
            // columnHeader7 .. columnHeader12
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.frmAgend_toolStripMenuItem1,
            this.frmAgend_desabilitarToolStripMenuItem,
            this.frmAgend_excluirScheduleToolStripMenuItem,
            this.frmAgend_reprogramarToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // frmAgend_toolStripMenuItem1
            // 
            this.frmAgend_toolStripMenuItem1.Name = "frmAgend_toolStripMenuItem1";
            resources.ApplyResources(this.frmAgend_toolStripMenuItem1, "frmAgend_toolStripMenuItem1");
            this.frmAgend_toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // frmAgend_desabilitarToolStripMenuItem
            // 
            this.frmAgend_desabilitarToolStripMenuItem.Name = "frmAgend_desabilitarToolStripMenuItem";
            resources.ApplyResources(this.frmAgend_desabilitarToolStripMenuItem, "frmAgend_desabilitarToolStripMenuItem");
            this.frmAgend_desabilitarToolStripMenuItem.Click += new System.EventHandler(this.desabilitarToolStripMenuItem_Click);
            // 
            // frmAgend_excluirScheduleToolStripMenuItem
            // 
            this.frmAgend_excluirScheduleToolStripMenuItem.Name = "frmAgend_excluirScheduleToolStripMenuItem";
            resources.ApplyResources(this.frmAgend_excluirScheduleToolStripMenuItem, "frmAgend_excluirScheduleToolStripMenuItem");
            this.frmAgend_excluirScheduleToolStripMenuItem.Click += new System.EventHandler(this.excluirScheduleToolStripMenuItem_Click);
            // 
            // frmAgend_reprogramarToolStripMenuItem
            // 
            this.frmAgend_reprogramarToolStripMenuItem.Name = "frmAgend_reprogramarToolStripMenuItem";
            resources.ApplyResources(this.frmAgend_reprogramarToolStripMenuItem, "frmAgend_reprogramarToolStripMenuItem");
            this.frmAgend_reprogramarToolStripMenuItem.Click += new System.EventHandler(this.reprogramarToolStripMenuItem_Click);
            // 
            // frmAgend_cmdReprogramming
            // 
            resources.ApplyResources(this.frmAgend_cmdReprogramming, "frmAgend_cmdReprogramming");
            this.frmAgend_cmdReprogramming.Name = "frmAgend_cmdReprogramming";
            this.frmAgend_cmdReprogramming.UseVisualStyleBackColor = true;
            this.frmAgend_cmdReprogramming.Click += new System.EventHandler(this.cmdReprogramming_Click);
            // 
            // frmAgend_cmdExcluirSchedule
            // 
            resources.ApplyResources(this.frmAgend_cmdExcluirSchedule, "frmAgend_cmdExcluirSchedule");
            this.frmAgend_cmdExcluirSchedule.Name = "frmAgend_cmdExcluirSchedule";
            this.frmAgend_cmdExcluirSchedule.UseVisualStyleBackColor = true;
            this.frmAgend_cmdExcluirSchedule.Click += new System.EventHandler(this.cmdExcluirSchedule_Click);
            // 
            // frmAgend_cmdDesabilitar
            // 
            resources.ApplyResources(this.frmAgend_cmdDesabilitar, "frmAgend_cmdDesabilitar");
            this.frmAgend_cmdDesabilitar.Name = "frmAgend_cmdDesabilitar";
            this.frmAgend_cmdDesabilitar.UseVisualStyleBackColor = true;
            this.frmAgend_cmdDesabilitar.Click += new System.EventHandler(this.cmdDisable_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minutosToolStripMenuItem,
            this.minutosToolStripMenuItem1,
            this.minutosToolStripMenuItem2,
            this.minutosToolStripMenuItem3,
            this.horaToolStripMenuItem,
            this.diaToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // minutosToolStripMenuItem
            // 
            this.minutosToolStripMenuItem.Name = "minutosToolStripMenuItem";
            resources.ApplyResources(this.minutosToolStripMenuItem, "minutosToolStripMenuItem");
            this.minutosToolStripMenuItem.Click += new System.EventHandler(this.minutosToolStripMenuItem_Click);
            // 
            // minutosToolStripMenuItem1
            // 
            this.minutosToolStripMenuItem1.Name = "minutosToolStripMenuItem1";
            resources.ApplyResources(this.minutosToolStripMenuItem1, "minutosToolStripMenuItem1");
            this.minutosToolStripMenuItem1.Click += new System.EventHandler(this.minutosToolStripMenuItem1_Click);
            // 
            // minutosToolStripMenuItem2
            // 
            this.minutosToolStripMenuItem2.Name = "minutosToolStripMenuItem2";
            resources.ApplyResources(this.minutosToolStripMenuItem2, "minutosToolStripMenuItem2");
            this.minutosToolStripMenuItem2.Click += new System.EventHandler(this.minutosToolStripMenuItem2_Click);
            // 
            // minutosToolStripMenuItem3
            // 
            this.minutosToolStripMenuItem3.Name = "minutosToolStripMenuItem3";
            resources.ApplyResources(this.minutosToolStripMenuItem3, "minutosToolStripMenuItem3");
            this.minutosToolStripMenuItem3.Click += new System.EventHandler(this.minutosToolStripMenuItem3_Click);
            // 
            // horaToolStripMenuItem
            // 
            this.horaToolStripMenuItem.Name = "horaToolStripMenuItem";
            resources.ApplyResources(this.horaToolStripMenuItem, "horaToolStripMenuItem");
            this.horaToolStripMenuItem.Click += new System.EventHandler(this.horaToolStripMenuItem_Click);
            // 
            // diaToolStripMenuItem
            // 
            this.diaToolStripMenuItem.Name = "diaToolStripMenuItem";
            resources.ApplyResources(this.diaToolStripMenuItem, "diaToolStripMenuItem");
            this.diaToolStripMenuItem.Click += new System.EventHandler(this.diaToolStripMenuItem_Click);
            // 
            // frmAgendarTasks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frmAgend_grpTasksProgramadas);
            this.Controls.Add(this.frmAgend_grpTasks);
            this.Controls.Add(this.frmAgend_grpProgramar);
            this.Name = "frmAgendarTasks";
            this.Load += new System.EventHandler(this.frmAgendarTasks_Load);
            this.frmAgend_grpTasks.ResumeLayout(false);
            this.frmAgend_grpProgramar.ResumeLayout(false);
            this.frmAgend_grpProgramar.PerformLayout();
            this.frmAgend_grpRepeticoes.ResumeLayout(false);
            this.frmAgend_grpRepeticoes.PerformLayout();
            this.frmAgend_grpTasksProgramadas.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox frmAgend_grpTasks;
        private System.Windows.Forms.GroupBox frmAgend_grpProgramar;
        private System.Windows.Forms.GroupBox frmAgend_grpTasksProgramadas;
        private System.Windows.Forms.Label frmAgend_lblData;
        /// <summary>
        /// Only its date part is used when building ProximaExecucao.
        /// </summary>
        private System.Windows.Forms.DateTimePicker txtData;
        private System.Windows.Forms.Label frmAgend_lblHora;
        /// <summary>
        /// Shows only the time with up/down arrows, and only its time part is used.
        /// </summary>
        private System.Windows.Forms.DateTimePicker txtHora;
        private System.Windows.Forms.GroupBox frmAgend_grpRepeticoes;
        private System.Windows.Forms.RadioButton frmAgend_opDiaMes;
        private System.Windows.Forms.RadioButton frmAgend_opDiaSemana;
        private System.Windows.Forms.RadioButton frmAgend_opTodoDia;
        private System.Windows.Forms.CheckBox frmAgend_ckRepetir;
        private System.Windows.Forms.Button frmAgend_cmdSalvar;
        private System.Windows.Forms.Button frmAgend_cmdReprogramming;
        private System.Windows.Forms.Button frmAgend_cmdExcluirSchedule;
        private System.Windows.Forms.Button frmAgend_cmdDesabilitar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_desabilitarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_excluirScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_reprogramarToolStripMenuItem;
        /// <summary>
        /// Items in order: 5, 10, 15 and 30 minutes, then hour and day. Their handlers call the
        /// matching Reprogram method.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem horaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diaToolStripMenuItem;
        /// <summary>
        /// Six columns, laid out as built in LoadExistingSchedules. Its context menu offers enable,
        /// disable, delete and reprogram.
        /// </summary>
        private System.Windows.Forms.ListView frmAgend_lstSchedules;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Button frmAgend_cmdHabilitar;
        private System.Windows.Forms.ToolStripMenuItem frmAgend_toolStripMenuItem1;
        /// <summary>
        /// The root node comes from resources, task nodes sit beneath it, and a task node's Name
        /// holds its id.
        /// </summary>
        private System.Windows.Forms.TreeView tvTasks;
        private System.Windows.Forms.ImageList imageList1;
        #endregion
       
    }
}
