using System;
using System.Windows.Forms;
using System.Resources;
using TaskControl.Properties;
using System.Drawing;

namespace TaskControl
{
    /// <summary>
    /// Base for dialogs: pressing Escape anywhere in the form closes it.
    /// </summary>
    public class frmBase : Form
    {
        #region Constructor
        public frmBase()
        {
            Load += new EventHandler(frmBase_Load);
            KeyDown += new KeyEventHandler(frmBase_KeyDown);
        }
        #endregion

        #region frmBase_KeyDown
        private void frmBase_KeyDown(object sender, KeyEventArgs e)
        {
            // This fires only when the form itself has focus, so child controls are wired
            // separately.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        private void frmBase_Load(object sender, EventArgs e)
        {
            BackgroundImageLayout = ImageLayout.Stretch;
            this.Icon = Resources.Applications1;
            Text = "TaskControl";
            // Only controls present at load time get the Escape handler.
            DefineKeyEsc(this.Controls);
        }

        private void DefineKeyEsc(Control.ControlCollection controles)
        {
            if (controles != null && controles.Count > 0)
            {
                foreach (Control c in controles)
                {
                    // Side effect: every combo in a derived form becomes non-editable.
                    if (c is ComboBox)
                    {
                        ((ComboBox) c).DropDownStyle = ComboBoxStyle.DropDownList;
                        ((ComboBox)c).Cursor = Cursors.Hand;
                    }

                    c.KeyDown += new KeyEventHandler(item_KeyDown);
                    // Recurses into containers such as panels and group boxes.
                    if (c.Controls.Count > 0)
                        DefineKeyEsc(c.Controls);
                }
            }
        }

        private void item_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
