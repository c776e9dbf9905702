using System;
using System.Windows.Forms;

namespace EasyTaskControl
{
    /// <summary>
    /// Base for the application's user controls. On Load it applies BaseWindow.FormatControl to
    /// every control in the tree, however deeply nested.
    /// </summary>
    public class ucBase : UserControl
    {
        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public ucBase()
        {
            // This handler is wired in the base constructor, before a derived InitializeComponent
            // wires its own Load handler, so formatting runs first.
            this.Load += new EventHandler(ucBase_Load);
        }

        /// <summary>
        /// Evento Load da página
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucBase_Load(object sender, EventArgs e)
        {
            HandleComponentsFormat(this.Controls);
        }

        /// <summary>
        /// Altera o tamanho e a fonte dos componentes, conforme configurações
        /// </summary>
        /// <param name="controles">Coleção de components a serem formatados</param>
        private void HandleComponentsFormat(Control.ControlCollection controles)
        { 
            // Se o formulario possuir componentes
            if (controles != null && controles.Count > 0)
            {
                foreach (Control master in controles)
                {
                    //// Altera a fonte e o tamanho do suporte ao item           
                    BaseWindow.FormatControl(master);

                    // Recurse so that controls inside containers such as group boxes are formatted
                    // too.
                    if (master.Controls.Count > 0)
                        HandleComponentsFormat(master.Controls);
                }
            }
        }
    }
}
