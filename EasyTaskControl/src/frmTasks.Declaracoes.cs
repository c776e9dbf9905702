/*
 * Declares two enums nested in the partial frmTasks form: the public TipoExpand with two members,
 * and the private TipoFormato listing style, alignment and color choices.
 */
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;
using EasyTaskControl.NewVersionCheckerService;
using EasyTaskControl.ExceptionControl;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using EasyTaskControl.RichTextBoxPrintCtrl;

namespace EasyTaskControl
{
    public partial class frmTasks : frmBase
    {
        #region Declarations

        public enum TipoExpand
        {
            Expand,
            Colapse
        }

        #endregion

        /// <summary>
        /// Members take implicit values from zero, so Bold is 0 and BackColor is 8.
        /// </summary>
        private enum TipoFormato
        {
            Bold,
            Italic,
            Underline,
            Left,
            Rigth,
            Center,
            Justify,
            ForeColor,
            BackColor
        }
    }
}
