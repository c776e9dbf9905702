/*
 * Lists stored templates of every status and lets the user pick one with OK or a double-click.
 * Seleciona reads the code from the first column of the selected row, loads the full template
 * through Processo.GrupoTemplate and leaves it in Tag before closing, while Cancel closes without
 * setting Tag; caught errors go through TrataErro, which logs and then shows a message.
 */
using System;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    /// <summary>
    /// Escolha do template para um novo grupo: o template escolhido volta em Tag (null quando
    /// cancelado).
    /// </summary>
    public partial class frmGroupTemplateSelect : frmBase
    {
        public frmGroupTemplateSelect()
        {
            InitializeComponent();
        }

        private void frmGroupTemplateSelect_Load(object sender, EventArgs e)
        {
            try
            {
                FuncoesComum.LoadCurrentTemplates(lstTemplates, Entidade.GrupoTemplate.GrupoTemplateStatus.Todos);
            }
            catch (Exception ex)
            {
                TrataErro(ex, "frmGroupTemplateSelect_Load()");
            }
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            // Appends the suffix to the designer caption; a language with no case keeps the
            // caption unchanged.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - New Group from Template";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Novo Grupo do Template";
                    break;
                case Languages.Spanish:
                    this.Text += " - Nuevo Grupo de Plantilla";
                    break;
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            Seleciona();
        }

        private void lstTemplates_DoubleClick(object sender, EventArgs e)
        {
            Seleciona();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Devolve em Tag o template selecionado, com as suas tasks, e fecha
        /// </summary>
        private void Seleciona()
        {
            // With nothing selected the form stays open and Tag keeps its value.
            if (lstTemplates.SelectedItems.Count == 0)
            {
                MessageBox.Show(Translator.Translate("Msg107", "Selecione um template."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // If the conversion or the lookup throws, Tag is not set and the form stays open;
                // a null result is stored and the form closes, which the caller sees the same way
                // as a cancel.
                this.Tag = new Processo.GrupoTemplate().GetTemplate(Convert.ToInt32(lstTemplates.SelectedItems[0].Text));
                Close();
            }
            catch (Exception ex)
            {
                TrataErro(ex, "Seleciona()");
            }
        }

        private void TrataErro(Exception ex, string metodo)
        {
            // Logs with this window's name and the failing method, then shows the translated
            // message and the inner exception text.
            ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao selecionar um template de grupo.", new EntWindow("frmGroupTemplateSelect", metodo, "Seleciona um template de grupo.")));
            MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
