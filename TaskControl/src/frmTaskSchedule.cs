/*
 * Shows scheduled task runs in a topmost window, lets the user delete, disable or postpone the
 * selected runs, and repeats a sound alert while the window is active. The list of TaskSchedule
 * objects comes in through the constructor or UpdateTasks, and LoadBaseData rebuilds the ListView
 * from it while keeping the current selection. Each action asks for confirmation and calls
 * Processo.Task once per selected row, using the schedule code held in the sixth column. It then
 * replaces the list with a fresh query of open schedules, reloads the view and refreshes any open
 * frmAgendarTasks window. The beep timer plays a beep or a WAV file on each tick until the
 * configured repetition count is reached, and column clicks toggle the sort direction before
 * sorting through Util.OrdenaListView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using TaskControl.Processo;
using TaskControl.Entidade;
using TaskControl.Entidade.Comum;
using System.Globalization;
using TaskControl.Comum;

namespace TaskControl
{
    /// <summary>
    /// Keeps its own copy of the alert counter and sort state, so these survive every reload of the
    /// list.
    /// </summary>
    public class frmTaskSchedule : Form
    {
        #region DesignerField

        private GroupBox groupBox1;
        private System.Windows.Forms.ListView lstTasks;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Button cmdReprogramming;
        private Button cmdExcluirSchedule;
        private Button cmdDisable;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem desabilitarToolStripMenuItem;
        private ToolStripMenuItem excluirScheduleToolStripMenuItem;
        private ToolStripMenuItem reprogramarToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem minutosToolStripMenuItem;
        private ToolStripMenuItem minutosToolStripMenuItem1;
        private ToolStripMenuItem minutosToolStripMenuItem2;
        private ToolStripMenuItem minutosToolStripMenuItem3;
        private ToolStripMenuItem horaToolStripMenuItem;
        private ToolStripMenuItem diaToolStripMenuItem;
        /// <summary>
        /// Enabled with a 1500 ms interval as soon as the form is built, so it can tick before Load
        /// runs; SetConfiguration later stops it or applies the configured interval.
        /// </summary>
        private Timer tmBeep; 

        /// <summary>
        /// Repetition limit last seen in the configuration; SetConfiguration compares against it so
        /// that a changed limit restarts the beep count.
        /// </summary>
        private int atualRepeticaoConfigurada;
        /// <summary>
        /// Rows shown in the list; a null list gives an empty view rather than an error.
        /// </summary>
        private List<TaskSchedule> tasks;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Beeps played so far; it only returns to zero when the configured repetition limit
        /// changes.
        /// </summary>
        private int repeticoesAvisoSonoro = 0;
        /// <summary>
        /// Starts as Descending so that the first click on a column toggles it to Ascending.
        /// </summary>
        private SortOrder sentidoOrder = SortOrder.Descending;
        /// <summary>
        /// int.MinValue means no column has been sorted yet.
        /// </summary>
        private int columOrder = int.MinValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resource keys supply the texts and layout; contextMenuStrip2 is attached to no control
        /// and only opens through the Show calls in the click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskSchedule));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdReprogramming = new System.Windows.Forms.Button();
            this.cmdExcluirSchedule = new System.Windows.Forms.Button();
            this.lstTasks = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.desabilitarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reprogramarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdDisable = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.minutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.horaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmBeep = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.cmdReprogramming);
            this.groupBox1.Controls.Add(this.cmdExcluirSchedule);
            this.groupBox1.Controls.Add(this.lstTasks);
            this.groupBox1.Controls.Add(this.cmdDisable);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.cmdReprogramming, "cmdReprogramming");
            this.cmdReprogramming.Name = "cmdReprogramming";
            this.cmdReprogramming.UseVisualStyleBackColor = true;
            this.cmdReprogramming.Click += new System.EventHandler(this.cmdReprogramming_Click);
            resources.ApplyResources(this.cmdExcluirSchedule, "cmdExcluirSchedule");
            this.cmdExcluirSchedule.Name = "cmdExcluirSchedule";
            this.cmdExcluirSchedule.UseVisualStyleBackColor = true;
            this.cmdExcluirSchedule.Click += new System.EventHandler(this.cmdExcluirSchedule_Click);
            this.lstTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lstTasks.ContextMenuStrip = this.contextMenuStrip1;
            this.lstTasks.FullRowSelect = true;
            this.lstTasks.HideSelection = false;
            resources.ApplyResources(this.lstTasks, "lstTasks");
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.ShowItemToolTips = true;
            this.lstTasks.UseCompatibleStateImageBehavior = false;
            this.lstTasks.View = System.Windows.Forms.View.Details;
            this.lstTasks.SelectedIndexChanged += new System.EventHandler(this.lstTasks_SelectedIndexChanged);
            this.lstTasks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstTasks_ColumnClick);
            this.lstTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstTasks_KeyDown);
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.desabilitarToolStripMenuItem,
            this.excluirScheduleToolStripMenuItem,
            this.reprogramarToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.desabilitarToolStripMenuItem.Name = "desabilitarToolStripMenuItem";
            resources.ApplyResources(this.desabilitarToolStripMenuItem, "desabilitarToolStripMenuItem");
            this.desabilitarToolStripMenuItem.Click += new System.EventHandler(this.desabilitarToolStripMenuItem_Click);
            this.excluirScheduleToolStripMenuItem.Name = "excluirScheduleToolStripMenuItem";
            resources.ApplyResources(this.excluirScheduleToolStripMenuItem, "excluirScheduleToolStripMenuItem");
            this.excluirScheduleToolStripMenuItem.Click += new System.EventHandler(this.excluirScheduleToolStripMenuItem_Click);
            this.reprogramarToolStripMenuItem.Name = "reprogramarToolStripMenuItem";
            resources.ApplyResources(this.reprogramarToolStripMenuItem, "reprogramarToolStripMenuItem");
            this.reprogramarToolStripMenuItem.Click += new System.EventHandler(this.reprogramarToolStripMenuItem_Click);
            resources.ApplyResources(this.cmdDisable, "cmdDisable");
            this.cmdDisable.Name = "cmdDisable";
            this.cmdDisable.UseVisualStyleBackColor = true;
            this.cmdDisable.Click += new System.EventHandler(this.cmdDisable_Click);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minutosToolStripMenuItem,
            this.minutosToolStripMenuItem1,
            this.minutosToolStripMenuItem2,
            this.minutosToolStripMenuItem3,
            this.horaToolStripMenuItem,
            this.diaToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.minutosToolStripMenuItem.Name = "minutosToolStripMenuItem";
            resources.ApplyResources(this.minutosToolStripMenuItem, "minutosToolStripMenuItem");
            this.minutosToolStripMenuItem.Click += new System.EventHandler(this.minutosToolStripMenuItem_Click);
            this.minutosToolStripMenuItem1.Name = "minutosToolStripMenuItem1";
            resources.ApplyResources(this.minutosToolStripMenuItem1, "minutosToolStripMenuItem1");
            this.minutosToolStripMenuItem1.Click += new System.EventHandler(this.minutosToolStripMenuItem1_Click);
            this.minutosToolStripMenuItem2.Name = "minutosToolStripMenuItem2";
            resources.ApplyResources(this.minutosToolStripMenuItem2, "minutosToolStripMenuItem2");
            this.minutosToolStripMenuItem2.Click += new System.EventHandler(this.minutosToolStripMenuItem2_Click);
            this.minutosToolStripMenuItem3.Name = "minutosToolStripMenuItem3";
            resources.ApplyResources(this.minutosToolStripMenuItem3, "minutosToolStripMenuItem3");
            this.minutosToolStripMenuItem3.Click += new System.EventHandler(this.minutosToolStripMenuItem3_Click);
            this.horaToolStripMenuItem.Name = "horaToolStripMenuItem";
            resources.ApplyResources(this.horaToolStripMenuItem, "horaToolStripMenuItem");
            this.horaToolStripMenuItem.Click += new System.EventHandler(this.horaToolStripMenuItem_Click);
            this.diaToolStripMenuItem.Name = "diaToolStripMenuItem";
            resources.ApplyResources(this.diaToolStripMenuItem, "diaToolStripMenuItem");
            this.diaToolStripMenuItem.Click += new System.EventHandler(this.diaToolStripMenuItem_Click);
            this.tmBeep.Enabled = true;
            this.tmBeep.Interval = 1500;
            this.tmBeep.Tick += new System.EventHandler(this.tmBeep_Tick);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmTaskSchedule";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmTaskSchedule_Load);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Only stores the list; rows are built when Load fires.
        /// </summary>
        public frmTaskSchedule(List<TaskSchedule> tasks)
        {
            this.InitializeComponent();

            this.tasks = tasks;
        }

        #region  PublicMethod

        public void frmTaskSchedule_Load(object sender, EventArgs e)
        {
            LoadBaseData();
            // Captured before SetConfiguration so that its first call sees no change and keeps the
            // beep count.
            atualRepeticaoConfigurada = Program.configuracoes.repeticaoAvisoSonoro;
            SetConfiguration();  
      
            // Incluí o título do Programa no Form
            switch (Program.configuracoes.currentLanguage)
            {
                // Appends a translated suffix to the title; any other language leaves the title
                // unchanged.
                case Translating.Languages.Ingles:
                    this.Text += " - Scheduled Tasks";
                    break;
                case Translating.Languages.Portugues:
                    this.Text += " - Tasks Programadas";
                    break;
                case Translating.Languages.Espanhol:
                    this.Text += " - Tareas Programadas";
                    break;
            }
        }

        #endregion

        private void cmdReprogramming_Click(object sender, EventArgs e)
        {
            // Show takes screen coordinates, so the form position is added to the button position,
            // plus fixed 25 and 40 pixel offsets, to open the postpone menu near the button.
            this.contextMenuStrip2.Show(base.Location.X + cmdReprogramming.Location.X + 25, base.Location.Y + cmdReprogramming.Location.Y + 40);
        }

        private void cmdExcluirSchedule_Click(object sender, EventArgs e)
        {
            ExcludeSchedule();
        }

        private void cmdDisable_Click(object sender, EventArgs e)
        {
            DisableSchedule();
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

        private void reprogramarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the postpone menu where the row context menu was shown.
            this.contextMenuStrip2.Show(contextMenuStrip1.Location.X, contextMenuStrip1.Location.Y);
        }

        private void excluirScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcludeSchedule();
        }

        private void desabilitarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableSchedule();
        }

        private void lstTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            DefineEnableButtons();
        }

        private void tmBeep_Tick(object sender, EventArgs e)
        {
            Beep();
        }

        private void lstTasks_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // The sort state fields are passed by ref so OrdenaListas can update them across
            // clicks.
            OrdenaListas(lstTasks, this.ObtemTipoColunaLstTasks(e.Column), ref columOrder, ref sentidoOrder, e.Column);
        }

        private void lstTasks_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete goes through the same confirmation as the button; Ctrl+A selects every row
            // only when the list allows multiple selection.
            if (e.KeyCode == Keys.Delete)
                ExcludeSchedule();
            else if (e.Control && e.KeyCode == Keys.A && lstTasks.MultiSelect)
                foreach (ListViewItem item in lstTasks.Items)
                    item.Selected = true;
        }

        private void LoadBaseData()
        {
            // The selection is copied before Clear, because clearing the items would discard it.
            ListViewItem[] selecteditens = null;

            if (lstTasks.SelectedItems.Count > 0)
            {
                selecteditens = new System.Windows.Forms.ListViewItem[lstTasks.SelectedItems.Count];

                lstTasks.SelectedItems.CopyTo(selecteditens, 0);
            }

            lstTasks.Items.Clear();

            if (tasks != null)
            {
                ListViewItem item;

                foreach (TaskSchedule task in tasks)
                {
                    item = new ListViewItem(task.Task.Nome);
                    // A fixed format with the invariant culture gives the same date text on every
                    // machine, and the ItemData sort of columns 1 to 3 works on these rows.
                    item.SubItems.Add(task.ProximaExecucao.ToString("dd/MM/yyyy - HH:mm:ss", CultureInfo.InvariantCulture));
                    item.SubItems.Add(task.Task.DataInicio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                    item.SubItems.Add(task.Task.DataFim.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                    item.SubItems.Add(task.StatusScheduleTask.ToString());
                    // The schedule code sits at sub-item index 5; selection restore and
                    // GetIdScheduleFromItemList both read that index.
                    item.SubItems.Add(task.CodigoSchedule.ToString(CultureInfo.InvariantCulture));

                    lstTasks.Items.Add(item);
                }
            }

            if(selecteditens != null && selecteditens.Length > 0)
            {
                foreach (ListViewItem item in lstTasks.Items)
                {
                    foreach (object itemlist in selecteditens)
                    {
                        // Rows are matched by the text of the schedule code, so a row stays
                        // selected after the reload only if its code is still present.
                        if (((ListViewItem)itemlist).SubItems[5].Text == item.SubItems[5].Text)
                            item.Selected = true;
                    }
                }
            }

            // Called after the rebuild because the selection may have changed, and the buttons
            // follow it.
            DefineEnableButtons();
        }

        private void SetConfiguration()
        {
            if (Program.configuracoes.avisoSonoro)
            {
                // A changed limit restarts counting; for example, raising the limit from 3 to 5
                // after three beeps plays five more, not two.
                if (atualRepeticaoConfigurada != Program.configuracoes.repeticaoAvisoSonoro)
                {
                    repeticoesAvisoSonoro = 0;
                    atualRepeticaoConfigurada = Program.configuracoes.repeticaoAvisoSonoro;
                }

                if (ValidaRepeticaoAvisoSonoro())
                {
                    // The timer is started first and the configured interval applied right after.
                    tmBeep.Start();
                    tmBeep.Interval = Program.configuracoes.intervaloAvisoSonoro;
                }
                else
                    tmBeep.Stop();
            }
            else
                tmBeep.Stop();
        }

        /// <summary>
        /// The counter grows only when another beep is allowed, so it never passes the limit.
        /// </summary>
        private void Beep()
        {
            if (ValidaRepeticaoAvisoSonoro())
            {
                repeticoesAvisoSonoro++;

                if (Program.configuracoes.PlayBeep)
                    Console.Beep();
                else
                {
                    // When the WAV file is missing, the console beep is used instead, so a tick
                    // allowed by the limit always makes a sound.
                    if (System.IO.File.Exists(Program.configuracoes.WavFilePath))
                    {
                        // SoundPlayer.Play plays without blocking the UI thread.
                        SoundPlayer som = new SoundPlayer();
                        som.SoundLocation = Program.configuracoes.WavFilePath;
                        som.Play();
                    }
                    else
                        Console.Beep();
                } 
            }
        }

        /// <summary>
        /// Returns true when alerts are off or the limit is 0, which means no limit. With a limit
        /// of 3, ticks at counts 0, 1 and 2 play, and once the count reaches 3 every later tick is
        /// silent.
        /// </summary>
        private bool ValidaRepeticaoAvisoSonoro()
        {
            bool valida = true;

            if (Program.configuracoes.avisoSonoro && Program.configuracoes.repeticaoAvisoSonoro != 0)
            {
                if (repeticoesAvisoSonoro < Program.configuracoes.repeticaoAvisoSonoro)
                    valida = true;
                else
                    valida = false;
            }

            return valida;
        }

        /// <summary>
        /// Public entry for refreshing from outside; it reloads the rows and re-applies the alert
        /// settings, which also picks up a changed repetition limit.
        /// </summary>
        public void UpdateTasks(List<TaskSchedule> tasks)
        {
            this.tasks = tasks;
            LoadBaseData();
            SetConfiguration();
        }

        private void DefineEnableButtons()
        {
            // Every action works on the selected rows, so all three buttons need at least one
            // selection.
            cmdDisable.Enabled        = lstTasks.SelectedItems.Count > 0;
            cmdExcluirSchedule.Enabled = lstTasks.SelectedItems.Count > 0;
            cmdReprogramming.Enabled = lstTasks.SelectedItems.Count > 0;
        }

        private void ExcludeSchedule()
        {
            try
            {
                // Nothing is changed unless the user answers Yes.
                if (MessageBox.Show(Translator.Translate("Msg47", "Deseja realmente excluir o(s) Schedule(s) selecionado(s)?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task task = new Processo.Task();

                    int idTaskSchedule;

                    foreach (ListViewItem itemList in lstTasks.SelectedItems)
                    {
                        idTaskSchedule = GetIdScheduleFromItemList(itemList);
                        // Each selected row is deleted through its own call, and an exception
                        // stops the loop with the earlier rows already deleted.
                        task.ExcluiSchedule(idTaskSchedule);
                    }

                    // The list is replaced by the schedules still open at the current time, not by
                    // filtering the old list.
                    tasks = task.ListaTasksSchedule(DateTime.Now, EnumStatusSchedule.Aberto);

                    LoadBaseData();
                    // Clears the selection that LoadBaseData restored, so the buttons end up
                    // disabled.
                    lstTasks.SelectedItems.Clear();

                    ResetInformationScheduleTaskWindow();
                }
            }
            catch (Exception e)
            {
                // The message includes the inner exception text produced by
                // Util.ObtemInnerException.
                MessageBox.Show(Translator.Translate("Msg48", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(e), 
                                "Erro", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
            }
        }

        private void ResetInformationScheduleTaskWindow()
        {
            // The form is looked up by name among the open forms; the cast gives null when it is
            // not open or is of another type.
            frmAgendarTasks schedulewindow = (System.Windows.Forms.Application.OpenForms["frmAgendarTasks"]) as frmAgendarTasks;

            if (schedulewindow != null)
            {
                schedulewindow.LoadBaseData();
            }
        }

        /// <summary>
        /// Follows the same confirm, per-row call, re-query and reload sequence as ExcludeSchedule,
        /// calling DesabilitaSchedule for each row.
        /// </summary>
        private void DisableSchedule()
        {
            try
            {
                if (MessageBox.Show(Translator.Translate("Msg49", "Deseja realmente desabilitar o(s) Schedule(s) selecionado(s)?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task task = new Processo.Task();

                    int idTaskSchedule;

                    foreach (ListViewItem itemList in lstTasks.SelectedItems)
                    {
                        idTaskSchedule = GetIdScheduleFromItemList(itemList);
                        task.DesabilitaSchedule(idTaskSchedule);
                    }

                    tasks = task.ListaTasksSchedule(DateTime.Now, EnumStatusSchedule.Aberto);

                    LoadBaseData();
                    lstTasks.SelectedItems.Clear();

                    ResetInformationScheduleTaskWindow();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(Translator.Translate("Msg50", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(e), 
                                "Erro", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
            }
        }

        private void ReprogramDia()
        {
            // 1440 minutes is one day, and 60 in ReprogramHora is one hour; every postpone option
            // ends up in AtualizaDataSchedule.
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

        /// <summary>
        /// The number of minutes goes unchanged to Processo.Task.AtualizaDataSchedule for each
        /// selected schedule code.
        /// </summary>
        private void AtualizaDataSchedule(int minutos)
        {
            try
            {
                // The prompt shows the raw minute count, so postponing by a day asks about 1440
                // minutes.
                if (MessageBox.Show(Translator.Translate("Msg51", "Deseja realmente reprogramar o(s) Schedule(s) selecionado(s) por ") + minutos.ToString(CultureInfo.CurrentCulture) + " minuto(s)?", "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Processo.Task task = new Processo.Task();

                    int idTaskSchedule;

                    foreach (ListViewItem itemList in lstTasks.SelectedItems)
                    {
                        idTaskSchedule = GetIdScheduleFromItemList(itemList);
                        task.AtualizaDataSchedule(idTaskSchedule, minutos);
                    }

                    // The re-query at the current time decides which rows remain listed after
                    // postponing.
                    tasks = task.ListaTasksSchedule(DateTime.Now, EnumStatusSchedule.Aberto);

                    LoadBaseData();
                    lstTasks.SelectedItems.Clear();

                    ResetInformationScheduleTaskWindow();
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(Translator.Translate("Msg52", "Ocorreu um erro ao tentar excluir o Schedule.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(e), 
                                "Erro", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
            }
        }

        private static int GetIdScheduleFromItemList(ListViewItem item)
        {
            // The code is parsed with the current culture; text that is not a number throws a
            // FormatException, which the calling action catches and reports.
            int idTaskSchedule = Convert.ToInt32(item.SubItems[5].Text, CultureInfo.CurrentCulture);
            return idTaskSchedule;
        }

        #region Ordenação
        /// <summary>
        /// Column 0 and column 4 sort as text and the date columns 1 to 3 as ItemData; the default
        /// branch makes the code column 5 sort as text as well.
        /// </summary>
        private Entidade.Comum.Comum.TipoOrdenacoes ObtemTipoColunaLstTasks(int column)
        {
            Entidade.Comum.Comum.TipoOrdenacoes tipoOrdenacao;

            switch (column)
            {
                case 0:
                    tipoOrdenacao = Entidade.Comum.Comum.TipoOrdenacoes.String;
                    break; 
                case 1:
                    tipoOrdenacao = Entidade.Comum.Comum.TipoOrdenacoes.ItemData;
                    break;
                case 2:
                    tipoOrdenacao = Entidade.Comum.Comum.TipoOrdenacoes.ItemData;
                    break;
                case 3:
                    tipoOrdenacao = Entidade.Comum.Comum.TipoOrdenacoes.ItemData;
                    break;
                case 4:
                    tipoOrdenacao = Entidade.Comum.Comum.TipoOrdenacoes.String;
                    break;
                default:
                    tipoOrdenacao = Entidade.Comum.Comum.TipoOrdenacoes.String;
                    break;
            }

            return tipoOrdenacao;
        }

        private void OrdenaListas(ListView lista, Entidade.Comum.Comum.TipoOrdenacoes tipoColuna, ref int columOrder, ref SortOrder sentidoOrder, int column)
        {
            #region Ordenar ListView

            // On the first click ever, the clicked column becomes the current one, so the toggle
            // below runs at once.
            if (columOrder == int.MinValue)
                columOrder = column;

            // Clicking the same column again flips the direction, while a new column keeps the
            // current one. For example, clicking column 2 twice gives Ascending, then Descending,
            // and a following click on column 0 sorts it Descending.
            if (columOrder == column)
            {
                if (sentidoOrder == SortOrder.Ascending)
                    sentidoOrder = SortOrder.Descending;
                else
                    sentidoOrder = SortOrder.Ascending;
            }
            else
                columOrder = column;

            // Sorting is set on the list before the sort runs; Util.OrdenaListView orders the rows
            // by the chosen column and type.
            lista.Sorting = sentidoOrder;
            Util.OrdenaListView(lista, column, tipoColuna);

            #endregion
        }
        #endregion
    }
}
