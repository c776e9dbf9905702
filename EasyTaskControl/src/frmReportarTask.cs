/*
 * Lists every task, whatever its status or priority, in a checkable list view, and keeps the same
 * tasks in listaTasks in the same order so that a checked item's Index leads back to its task. On
 * send, the checked tasks and the detail checkbox go to frmEmailTaks. That form opens under the
 * same MDI parent. If no task is checked, a warning is shown instead. Failures while loading or
 * sending go to TrataErro, which logs them and shows a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    /// <summary>
    /// Escolhe as tasks a reportar e as envia por e-mail como relatório (frmEmailTaks):
    /// detalhado vai em anexo RTF, senão em HTML.
    /// </summary>
    public partial class frmReportarTask : frmBase
    {
        /// <summary>
        /// Tasks listadas, na ordem dos itens de lstTasks
        /// </summary>
        private List<Entidade.Task> listaTasks;

        public frmReportarTask()
        {
            InitializeComponent();
        }

        private void frmReportarTask_Load(object sender, EventArgs e)
        {
            CarregaTasks();
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            // The suffix is appended to the current Text, so each call adds another suffix. Any
            // language other than these three leaves the title unchanged.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Report Tasks";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Reportar Tasks";
                    break;
                case Languages.Spanish:
                    this.Text += " - Informar Tareas";
                    break;
            }
        }

        private void cmdEnviar_Click(object sender, EventArgs e)
        {
            EnviaReport();
        }

        private void cmdFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lista todas as tasks, pendentes e resolvidas
        /// </summary>
        private void CarregaTasks()
        {
            try
            {
                Entidade.Task filtro = new Entidade.Task();
                filtro.Status = EnumStatus.Todos;
                filtro.Prioridade = EnumPrioridade.Todas;
                // A null result becomes an empty list, so the loop and the later index lookups
                // never see null.
                listaTasks = new Processo.Task().ListaTasks(filtro) ?? new List<Entidade.Task>();

                // Clearing first keeps item positions equal to positions in listaTasks, which
                // EnviaReport relies on.
                lstTasks.Items.Clear();
                foreach (Entidade.Task task in listaTasks)
                {
                    ListViewItem item = new ListViewItem(task.Nome);
                    item.SubItems.Add(task.NomeGrupo);
                    item.SubItems.Add(Processo.Comum.GetItemEnumEnumStatus(task.Status));
                    // DateTime.MinValue marks a task with no end date, and it is shown blank. Any
                    // other date is shown as dd/MM/yyyy.
                    item.SubItems.Add(task.DataFim != DateTime.MinValue ? task.DataFim.ToString("dd/MM/yyyy") : string.Empty);
                    lstTasks.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                TrataErro(ex, "CarregaTasks()");
            }
        }

        /// <summary>
        /// Abre o envio por e-mail com as tasks marcadas
        /// </summary>
        private void EnviaReport()
        {
            try
            {
                List<Entidade.Task> selecionadas = new List<Entidade.Task>();
                // item.Index points into listaTasks because CarregaTasks added the items in the
                // list's order. The selected tasks keep the order of CheckedItems.
                foreach (ListViewItem item in lstTasks.CheckedItems)
                    selecionadas.Add(listaTasks[item.Index]);

                if (selecionadas.Count == 0)
                {
                    MessageBox.Show(Translator.Translate("Msg31", "Selecione ao menos uma Task para reportar."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                frmEmailTaks frmEmail = new frmEmailTaks(selecionadas, ckDetalhado.Checked);
                // The parent is set before Show, so the email form opens inside the same main
                // window. It is not modal, so this form stays open.
                frmEmail.MdiParent = this.MdiParent;
                frmEmail.Show();
            }
            catch (Exception ex)
            {
                TrataErro(ex, "EnviaReport()");
            }
        }

        private void TrataErro(Exception ex, string metodo)
        {
            // The error is logged with the form and method names, then shown as a translated
            // message followed by the text that Util.ObtemInnerException gives.
            ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao reportar tasks.", new EntWindow("frmReportarTask", metodo, "Reporta tasks por e-mail.")));
            MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
