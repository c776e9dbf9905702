using System;
using System.Windows.Forms;
using System.Xml;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    /// <summary>
    /// Exporta a task em edição para um arquivo XML, Word (.doc) ou texto.
    /// </summary>
    public partial class frmExportTask : frmBase
    {
        private Entidade.Task task;

        public frmExportTask(Entidade.Task task)
        {
            InitializeComponent();
            this.task = task;
        }

        private void frmExportTask_Load(object sender, EventArgs e)
        {
            txtTaskName.Text = task.Nome;
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Export Task";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Exportar Task";
                    break;
                case Languages.Spanish:
                    this.Text += " - Exportar Tarea";
                    break;
            }
        }

        /// <summary>
        /// Extensão do formato escolhido
        /// </summary>
        private string ObtemExtensao()
        {
            return opWord.Checked ? ".doc" : opTexto.Checked ? ".txt" : ".xml";
        }

        private void cmdDestino_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = Util.RemoveInvalidCharactersFileName(task.Nome) + ObtemExtensao();
            saveFileDialog1.Filter = "*" + ObtemExtensao() + "|*" + ObtemExtensao();
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                txtDestino.Text = saveFileDialog1.FileName;
        }

        private void opFormato_CheckedChanged(object sender, EventArgs e)
        {
            // The chosen file follows the format.
            if (txtDestino.Text.Trim() != string.Empty)
                txtDestino.Text = System.IO.Path.ChangeExtension(txtDestino.Text, ObtemExtensao());
        }

        private void cmdExportar_Click(object sender, EventArgs e)
        {
            Exporta();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Grava a task no destino, no formato escolhido
        /// </summary>
        private void Exporta()
        {
            if (txtDestino.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Translator.Translate("Msg76", "Informe o destino para o arquivo."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                if (opXml.Checked)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Processo.Task.ObtemXmlTask(task));
                    doc.Save(txtDestino.Text);
                }
                else
                {
                    RichTextBox rtb = new Processo.Task().ObtemRtfObjectFormatedFromTask(task);
                    if (opWord.Checked) rtb.SaveFile(txtDestino.Text, RichTextBoxStreamType.RichText);
                    else System.IO.File.WriteAllText(txtDestino.Text, rtb.Text, System.Text.Encoding.UTF8);
                }

                MessageBox.Show(Translator.Translate("Msg78", "Task exportada com sucesso."), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao exportar uma task.", new EntWindow("frmExportTask", "Exporta()", "Exporta a task para um arquivo.")));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
