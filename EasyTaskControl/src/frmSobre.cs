/*
 * On load, shows the program name from BASE_WINDOW_NAME and the running assembly's version. The
 * window title gets a suffix in the configured language.
 */
using System;
using System.Reflection;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    /// <summary>
    /// Sobre: nome e versão do programa.
    /// </summary>
    public partial class frmSobre : frmBase
    {
        public frmSobre()
        {
            InitializeComponent();
        }

        private void frmSobre_Load(object sender, EventArgs e)
        {
            lblNome.Text = BASE_WINDOW_NAME;
            // The version is appended after a space to the label's existing text. Version.ToString
            // gives all four parts: major.minor.build.revision.
            lblVersao.Text += " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Define o Caption da janela
        /// </summary>
        public override void SetWindowTitle()
        {
            // An unlisted language leaves the title as it is.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - About";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Sobre";
                    break;
                case Languages.Spanish:
                    this.Text += " - Acerca de";
                    break;
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
