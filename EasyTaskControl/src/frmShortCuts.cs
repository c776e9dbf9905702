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
    /// Lista os atalhos do sistema e permite trocar a tecla de cada um: selecione o atalho e
    /// pressione a nova combinação no campo de atalho.
    /// </summary>
    public partial class frmShortCuts : frmBase
    {
        /// <summary>
        /// Cópias dos atalhos em edição, na ordem dos itens de lstShortCuts
        /// </summary>
        private List<ShortCuts> listaAtalhos;

        public frmShortCuts()
        {
            InitializeComponent();
        }

        private void frmShortCuts_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies, so the bindings in use change only when saved.
                listaAtalhos = ShortCuts.GetAll().ConvertAll(s => new ShortCuts(s.Id, s.ShortCutDescription, s.ControlPressed, s.ShiftPressed, s.AltPressed, s.KeyCode));
                foreach (ShortCuts atalho in listaAtalhos)
                    lstShortCuts.Items.Add(new ListViewItem(new string[] { atalho.ShortCutDescription, atalho.TextValue }));
            }
            catch (Exception ex)
            {
                TrataErro(ex, "frmShortCuts_Load()");
            }
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Shortcuts";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Atalhos";
                    break;
                case Languages.Spanish:
                    this.Text += " - Atajos";
                    break;
            }
        }

        private void lstShortCuts_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtAtalho.Enabled = lstShortCuts.SelectedIndices.Count > 0;
            txtAtalho.Text = txtAtalho.Enabled ? listaAtalhos[lstShortCuts.SelectedIndices[0]].TextValue : string.Empty;
        }

        /// <summary>
        /// A combinação pressionada passa a ser o atalho selecionado
        /// </summary>
        private void txtAtalho_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            // Modifiers alone and Escape (which closes the window) are not a binding.
            if (lstShortCuts.SelectedIndices.Count == 0 || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.Escape)
                return;

            ShortCuts atalho = listaAtalhos[lstShortCuts.SelectedIndices[0]];
            atalho.ControlPressed = e.Control;
            atalho.ShiftPressed = e.Shift;
            atalho.AltPressed = e.Alt;
            atalho.KeyCode = e.KeyCode;

            txtAtalho.Text = atalho.TextValue;
            lstShortCuts.SelectedItems[0].SubItems[1].Text = atalho.TextValue;
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                ShortCuts.SaveShortCuts(listaAtalhos);
                // Re-reading the file updates the bindings in use, then the windows and the main
                // menu show them.
                Program.ShortCutList = ShortCuts.GetAll();
                Program.UpdateRegisteredWindows();
                if (this.MdiParent is frmMainWindow)
                    ((frmMainWindow)this.MdiParent).PublishShortCuts();

                MessageBox.Show(Translator.Translate("Msg17", "Dados salvos com sucesso."), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                TrataErro(ex, "cmdSalvar_Click()");
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TrataErro(Exception ex, string metodo)
        {
            ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro nos atalhos.", new EntWindow("frmShortCuts", metodo, "Edita os atalhos do sistema.")));
            MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
