/*
 * A small file-type picker form fills its combo box with XML, Doc and Txt when it loads and starts
 * on XML. On OK it stores the chosen entry in the form's Tag and closes, so the caller reads Tag
 * after the form closes.
 */
namespace EasyTaskControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class dialogFileType : frmBase
    {
        private IContainer components;
        private ComboBox cmbFileType;
        private Button cmdOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbFileType = new System.Windows.Forms.ComboBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbFileType
            // 
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Location = new System.Drawing.Point(12, 12);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(187, 21);
            this.cmbFileType.TabIndex = 0;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(205, 12);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // dialogFileType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 47);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmbFileType);
            this.Name = "dialogFileType";
            this.Text = "dialogFileType";
            this.Load += new System.EventHandler(this.dialogFileType_Load);
            this.ResumeLayout(false);
        }

        public dialogFileType()
        {
            this.InitializeComponent();
        }

        private void dialogFileType_Load(object sender, EventArgs e)
        {
            this.StartWindow();
        }

        private void StartWindow()
        {
            this.cmbFileType.Items.Add("XML");
            this.cmbFileType.Items.Add("Doc");
            this.cmbFileType.Items.Add("Txt");

            // Makes XML the initial choice before the user picks anything.
            this.cmbFileType.SelectedIndex = 0;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Tag is set only here; closing the form any other way leaves Tag as it was.
            this.Tag = this.cmbFileType.SelectedItem;
            this.Close();
        }
    }
}
