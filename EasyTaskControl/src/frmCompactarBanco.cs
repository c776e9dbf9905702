using System;
using System.ComponentModel;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    /// <summary>
    /// Compacta o banco de dados em segundo plano e se fecha ao terminar.
    /// </summary>
    public partial class frmCompactarBanco : frmBase
    {
        public frmCompactarBanco()
        {
            InitializeComponent();
        }

        private void frmCompactarBanco_Shown(object sender, EventArgs e)
        {
            bwCompactar.RunWorkerAsync();
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Compact Database";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Compactar Banco de Dados";
                    break;
                case Languages.Spanish:
                    this.Text += " - Compactar Base de Datos";
                    break;
            }
        }

        private void bwCompactar_DoWork(object sender, DoWorkEventArgs e)
        {
            // Failures are logged by CompactAccessDB itself.
            new Processo.Comum().CompactAccessDB();
        }

        private void frmCompactarBanco_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Escape must not close it while the database is being compacted.
            e.Cancel = bwCompactar.IsBusy;
        }

        private void bwCompactar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }
    }
}
