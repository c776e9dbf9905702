/*
 * Gives every window in the program a shared base: the title, icon, saved layout colours and
 * translated text applied at load, plus Escape-to-close on ordinary windows. The constructor hooks
 * Load, Shown and FormClosed, so a window opened with a frmMainWindow as MDI parent is passed to
 * that parent's AddWindow once shown and to RemoveWindow once closed. The three virtual methods
 * are called from the load handler, so subclasses fill them in instead of handling Load
 * themselves.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using EasyTaskControl.Properties;
using System.Drawing;

namespace EasyTaskControl
{
    public class frmBase : Form
    {
        public const string BASE_WINDOW_NAME = "EasyTaskControl";

        #region Constructor
        public frmBase()
        {
            // Load runs before Shown, so all set-up in frmBase_Load is done before AddWindow
            // receives the window.
            Load += new EventHandler(frmBase_Load);
            Shown += delegate { if (MdiParent is frmMainWindow) ((frmMainWindow)MdiParent).AddWindow(this); };
            FormClosed += delegate { if (MdiParent is frmMainWindow) ((frmMainWindow)MdiParent).RemoveWindow(this); };
        }
        #endregion

        #region Virtual
        /// <summary>
        /// Called after Text is set to BASE_WINDOW_NAME, so an override can replace or extend that
        /// default title.
        /// </summary>
        public virtual void SetWindowTitle() { }

        public virtual void UpdateWindow() { }

        /// <summary>
        /// Called only when the MDI parent is a frmMainWindow, so a window opened elsewhere never
        /// registers these events.
        /// </summary>
        public virtual void RegisterToolEvents() { }
        #endregion

        #region frmBase_KeyDown
        private void frmBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// The order matters here: the title override and colour and language settings are applied
        /// to the controls first, and the Escape handlers are attached to whatever controls exist
        /// afterwards.
        /// </summary>
        private void frmBase_Load(object sender, EventArgs e)
        {
            BackgroundImageLayout = ImageLayout.Stretch;
            this.Icon = Resources.Applications1;
            Text = BASE_WINDOW_NAME;
            SetWindowTitle();
            if (MdiParent is frmMainWindow)
                RegisterToolEvents();
            // The layout colours saved in the settings, on every window as it opens.
            if (Program.configuracoes != null && Program.configuracoes.BackColor != null && Program.configuracoes.ForeColor != null)
                frmConfiguracoes.AplyLayoutColorChanges(new[] { this });
            // The saved language, likewise, by control name.
            Program.TranslateComponents(Name, Controls);
            // Only controls present at load time get the Escape handler. The main window and its
            // permanent task window are not closed by Escape.
            if (!(this is frmTasks || IsMdiContainer))
            {
                KeyDown += new KeyEventHandler(frmBase_KeyDown);
                DefineKeyEsc(this.Controls);
            }
        }

        /// <summary>
        /// Walks the control tree depth first, so a text box inside a panel inside a group box also
        /// closes the window on Escape.
        /// </summary>
        private void DefineKeyEsc(Control.ControlCollection controles)
        {
            if (controles != null && controles.Count > 0)
            {
                foreach (Control c in controles)
                {
                    // DropDownList stops the user typing free text, so each combo box keeps one of
                    // its listed items.
                    if (c is ComboBox)
                    {
                        ((ComboBox) c).DropDownStyle = ComboBoxStyle.DropDownList;
                        ((ComboBox)c).Cursor = Cursors.Hand;
                    }

                    c.KeyDown += new KeyEventHandler(item_KeyDown);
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
