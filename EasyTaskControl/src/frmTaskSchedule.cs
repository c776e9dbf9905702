/*
 * Ties the form's events to the list logic in the other part of this class. The constructor stores
 * the initial schedules, and Load builds the rows and sets up the sound warning. The action
 * buttons and the first context menu call the delete, disable and show methods. The reprogram
 * button and menu item open the second menu, whose items pick the delay. Column clicks sort the
 * list, Delete removes the selection, and each timer tick tries to beep.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Processo;
using System.Media;
using EasyTaskControl.Entidade.Comum;

namespace EasyTaskControl
{
    public partial class frmTaskSchedule : frmBase
    {
        /// <summary>
        /// Número de repetições do aviso sonoro
        /// </summary>
        private int repeticoesAvisoSonoro = 0;
        /// <summary>
        /// Sentido da ordenacao
        /// </summary>
        private SortOrder sentidoOrder = SortOrder.Descending;
        /// <summary>
        /// Colunm que esta sendo realizada a ordenação
        /// </summary>
        private int colummOrder = int.MinValue;

        /// <summary>
        /// Only the list is stored here. The rows are built in Load, so a list that is empty there
        /// closes the form.
        /// </summary>
        public frmTaskSchedule(List<EasyTaskControl.Entidade.TaskSchedule> tasks)
        {
            InitializeComponent();
            this.tasks = tasks;
        }

        public void frmTaskSchedule_Load(object sender, EventArgs e)
        {
            LoadBaseData();
            // The current configured repetition count is recorded before SetConfiguration, so that
            // first call does not treat it as a change.
            atualRepeticaoConfigurada = Program.configuracoes.repeticaoAvisoSonoro;
            SetConfiguration();
        }

        /// <summary>
        /// Appends a localized suffix to the title. For a language other than the three handled
        /// cases the title stays unchanged.
        /// </summary>
        public override void SetWindowTitle()
        {
            switch(Program.configuracoes.currentLanguage)
            {
                case EasyTaskControl.Entidade.Comum.Translating.Languages.English:
                       this.Text += " - Scheduled Tasks";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese:
                       this.Text += " - Tasks Programadas";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish:
                       this.Text += " - Tareas Programadas";
                    break;
            }
        }

        private void cmdReprogramming_Click(object sender, EventArgs e)
        {
            // ContextMenuStrip.Show takes screen coordinates. The form's position plus the
            // button's offset inside its group box, nudged by 25 and 40 pixels, places the menu
            // near the button.
            contextMenuStrip2.Show(this.Location.X + cmdReprogramming.Location.X + 25, this.Location.Y + cmdReprogramming.Location.Y + 40);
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
            // Opens the delay submenu at the position of the row context menu that was just used.
            contextMenuStrip2.Show(contextMenuStrip1.Location.X, contextMenuStrip1.Location.Y);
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

        private void lstTasks_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sort column and direction are passed by reference, so OrdenaListas can keep them
            // between clicks.
            FuncoesComum.OrdenaListas(lstTasks, ObtemTipoColunaLstTasks(e.Column), ref this.colummOrder, ref this.sentidoOrder, e.Column);
        }

        private void lstTasks_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete asks for confirmation through ExcludeSchedule. Ctrl+A selects every row only
            // when MultiSelect is on, and each selection change updates the buttons.
            if (e.KeyCode == Keys.Delete)
                ExcludeSchedule();
            else if (e.Control && e.KeyCode == Keys.A && lstTasks.MultiSelect)
            {
                foreach (ListViewItem item in lstTasks.Items)
                    item.Selected = true;
            }
        }

        private void cmdShowTask_Click(object sender, EventArgs e)
        {
            ShowTaskSelectedSchedule();
        }

        private void verTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowTaskSelectedSchedule();
        }
    }
}
