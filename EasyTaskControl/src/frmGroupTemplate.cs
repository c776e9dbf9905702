/*
 * Edits group templates: the stored templates are listed, and the one held in templateEdicao is
 * shown as a name plus task rows. Picking a list entry loads that template through
 * Processo.GrupoTemplate, New swaps in an unsaved one, and the task buttons change
 * templateEdicao.Tasks and lstTasks together, index for index. Nothing reaches storage until Save
 * hands the whole object to SaveTemplate; Save and Delete then reload the list, and caught errors
 * go through TrataErro.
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
    /// Cadastro dos templates de grupo e das tasks que cada um cria.
    /// </summary>
    public partial class frmGroupTemplate : frmBase
    {
        /// <summary>
        /// Template em edição; Codigo int.MinValue enquanto não for salvo
        /// </summary>
        private Entidade.GrupoTemplate templateEdicao;

        public frmGroupTemplate()
        {
            InitializeComponent();
        }

        private void frmGroupTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                // The combos are filled before NovoTemplate, because adding a task reads their
                // selections; both dependency combos start at index 0, which
                // cmdAdicionarTask_Click casts to the Dependencia value 0.
                FuncoesComum.CarregaListaPrioridades(cmbPrioridade);
                FuncoesComum.CarregaListasDependencias(cmbDependeAlguem, cmbAlguemDepende);
                cmbDependeAlguem.SelectedIndex = cmbAlguemDepende.SelectedIndex = 0;
                FuncoesComum.LoadCurrentTemplates(lstTemplates, Entidade.GrupoTemplate.GrupoTemplateStatus.Todos);
                NovoTemplate();
            }
            catch (Exception ex)
            {
                TrataErro(ex, "frmGroupTemplate_Load()");
            }
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            // Appends to the caption instead of replacing it, so the designer text stays in front;
            // a language with no case here leaves the caption as it is.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Group Templates";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Templates de Grupo";
                    break;
                case Languages.Spanish:
                    this.Text += " - Plantillas de Grupo";
                    break;
            }
        }

        #region Eventos

        private void lstTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A ListView also raises this event when the old item is deselected; with nothing
                // selected the editor keeps the template it already shows.
                if (lstTemplates.SelectedItems.Count > 0)
                {
                    // The first column holds the template code; if the conversion or the lookup
                    // throws, TrataErro reports it and templateEdicao is left unchanged.
                    templateEdicao = new Processo.GrupoTemplate().GetTemplate(Convert.ToInt32(lstTemplates.SelectedItems[0].Text));
                    CarregaTemplate();
                }
            }
            catch (Exception ex)
            {
                TrataErro(ex, "lstTemplates_SelectedIndexChanged()");
            }
        }

        private void cmdNovo_Click(object sender, EventArgs e)
        {
            // The event raised by clearing finds no selected item and loads nothing, so the fresh
            // template from NovoTemplate is what remains.
            lstTemplates.SelectedItems.Clear();
            NovoTemplate();
        }

        private void cmdAdicionarTask_Click(object sender, EventArgs e)
        {
            if (txtTaskNome.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Translator.Translate("Msg44", "Informe os campos obrigatórios."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Entidade.Task task = new Entidade.Task();
            task.Nome = txtTaskNome.Text.Trim();
            // With no priority chosen the task gets 05, as in the task window.
            task.Prioridade = cmbPrioridade.SelectedIndex > 0 ? (EnumPrioridade)Convert.ToInt32(cmbPrioridade.SelectedItem) : EnumPrioridade.P05;
            // The combo index is cast straight to Dependencia, so the combo order has to match the
            // enum values.
            task.DependeAlguem = (Dependencia)cmbDependeAlguem.SelectedIndex;
            task.AlguemDepende = (Dependencia)cmbAlguemDepende.SelectedIndex;
            // The task goes to the in-memory template and to lstTasks at the same position,
            // keeping row i equal to Tasks[i]; nothing is stored until Save.
            templateEdicao.Tasks.Add(task);
            AdicionaTaskLista(task);

            txtTaskNome.Text = string.Empty;
            txtTaskNome.Focus();
        }

        private void cmdRemoverTask_Click(object sender, EventArgs e)
        {
            if (lstTasks.SelectedItems.Count == 0)
            {
                MessageBox.Show(Translator.Translate("Msg109", "Selecione uma task do template."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Tasks is changed first while the row is still selected; removing the row first would
            // drop the selection, and SelectedIndices[0] would no longer point at it.
            templateEdicao.Tasks.RemoveAt(lstTasks.SelectedIndices[0]);
            lstTasks.Items.RemoveAt(lstTasks.SelectedIndices[0]);
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            SalvaTemplate();
        }

        private void cmdExcluir_Click(object sender, EventArgs e)
        {
            ExcluiTemplate();
        }

        private void cmdFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Métodos

        private void NovoTemplate()
        {
            // The new entity replaces the old one without saving, so unsaved task changes to the
            // previous template are dropped.
            templateEdicao = new Entidade.GrupoTemplate();
            CarregaTemplate();
            txtNome.Focus();
        }

        /// <summary>
        /// Exibe o template em edição
        /// </summary>
        private void CarregaTemplate()
        {
            // A template without tasks comes back with a null list.
            if (templateEdicao.Tasks == null)
                templateEdicao.Tasks = new List<Entidade.Task>();

            // Rows are rebuilt in list order so that row indices match Tasks indices, which task
            // removal depends on.
            txtNome.Text = templateEdicao.Nome;
            lstTasks.Items.Clear();
            foreach (Entidade.Task task in templateEdicao.Tasks)
                AdicionaTaskLista(task);
        }

        private void AdicionaTaskLista(Entidade.Task task)
        {
            ListViewItem item = new ListViewItem(task.Nome);
            // Two digits, so a priority value of 5 shows as "05".
            item.SubItems.Add(((int)task.Prioridade).ToString("00"));
            item.SubItems.Add(Processo.Comum.GetItemEnumDependencia(task.DependeAlguem));
            item.SubItems.Add(Processo.Comum.GetItemEnumDependencia(task.AlguemDepende));
            lstTasks.Items.Add(item);
        }

        private void SalvaTemplate()
        {
            if (txtNome.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Translator.Translate("Msg106", "Informe o nome do template."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Only the name is copied here; the tasks are already in templateEdicao from the
                // add and remove handlers.
                templateEdicao.Nome = txtNome.Text.Trim();
                new Processo.GrupoTemplate().SaveTemplate(templateEdicao);
                // templateEdicao stays the same object after saving, so editing can go on with it.
                FuncoesComum.LoadCurrentTemplates(lstTemplates, Entidade.GrupoTemplate.GrupoTemplateStatus.Todos);
                MessageBox.Show(Translator.Translate("Msg17", "Dados salvos com sucesso."), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                TrataErro(ex, "SalvaTemplate()");
            }
        }

        private void ExcluiTemplate()
        {
            if (templateEdicao.Codigo == int.MinValue)
            {
                MessageBox.Show(Translator.Translate("Msg107", "Selecione um template."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(Translator.Translate("Msg108", "Deseja realmente excluir o template selecionado?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                // The stored template, so its tasks go with it by their stored codes.
                Entidade.GrupoTemplate template = new Processo.GrupoTemplate().GetTemplate(templateEdicao.Codigo);
                // If the template is already gone from storage, nothing is deleted, but the list
                // is still refreshed and the editor reset.
                if (template != null)
                {
                    // A stored template without tasks comes back with a null list, so an empty one
                    // is set before ExcludeTemplate receives it.
                    if (template.Tasks == null)
                        template.Tasks = new List<Entidade.Task>();
                    new Processo.GrupoTemplate().ExcludeTemplate(template);
                }
                FuncoesComum.LoadCurrentTemplates(lstTemplates, Entidade.GrupoTemplate.GrupoTemplateStatus.Todos);
                NovoTemplate();
            }
            catch (Exception ex)
            {
                TrataErro(ex, "ExcluiTemplate()");
            }
        }

        private void TrataErro(Exception ex, string metodo)
        {
            // Logs the exception with this window's name and the failing method, then shows the
            // translated message followed by the inner exception text.
            ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro nos templates de grupo.", new EntWindow("frmGroupTemplate", metodo, "Cadastro de templates de grupo.")));
            MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
