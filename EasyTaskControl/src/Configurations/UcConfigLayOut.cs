using System;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;
using EasyTaskControl.Configurations;

namespace EasyTaskControl.Configurations
{
    public partial class UcConfigLayOut : ucBase
    {
        public UcConfigLayOut()
        {
            InitializeComponent();
            // The list is filled in the constructor, before Load.
            StartingControl();
        }

        private void UcConfigLayOut_Load(object sender, EventArgs e)
        {

        }

        private void pbBackColor_Click(object sender, EventArgs e)
        {
            DefineBackColor();
        }

        private void pbForeColor_Click(object sender, EventArgs e)
        {
            DefineForeColor();
        }

        private void cmdSetDefault_Click(object sender, EventArgs e)
        {
            DefineDefaultSettings();
        }

        private void cmbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            DefineFontSize();
        }

        #region Métodos de controle do Usercontrol
        /// <summary>
        /// Inicia as configurações do UC
        /// </summary>
        private void StartingControl()
        {
            LoadFontSizeList();
        }

        /// <summary>
        /// Carrega a lista de tamanhos de fontes
        /// </summary>
        private void LoadFontSizeList()
        {
            // Items are boxed Int32, so SelectedItem must be assigned an int, not a float or
            // string, to match one.
            cmbFontSize.Items.Add(7);
            cmbFontSize.Items.Add(8);
            cmbFontSize.Items.Add(9);
            cmbFontSize.Items.Add(10);
            cmbFontSize.Items.Add(12);

            // A font of 8.25 points rounds to 8. Selecting the item raises SelectedIndexChanged,
            // which sets the font to the rounded size.
            cmbFontSize.SelectedItem = Convert.ToInt32(Math.Round(this.Font.Size));
        }

        /// <summary>
        /// Define as configurações quando a opção de setar o padrão do sistema
        /// </summary>
        private void DefineDefaultSettings()
        {
            this.ForeColor = Color.Black;
            // Children are recoloured the same way DefineForeColor does, so both paths stay in
            // step.
            FuncoesComum.ApplyForeChildControls(this.Controls, Color.Black);
            this.BackColor = SystemColors.Control;
            // The int literal matches the Int32 item and raises DefineFontSize.
            cmbFontSize.SelectedItem = 8;/*Default*/
        }

        /// <summary>
        /// Define a back color da janela
        /// </summary>
        private void DefineBackColor()
        {
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                this.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Define a fore color da janela
        /// </summary>
        private void DefineForeColor()
        {
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.ForeColor = colorDialog1.Color;
                FuncoesComum.ApplyForeChildControls(this.Controls, colorDialog1.Color);
            }
        }

        /// <summary>
        /// Define o tamanho da fonte da janela
        /// </summary>
        private void DefineFontSize()
        {
            // Child controls without their own font inherit this one.
            this.Font = new Font(this.Font.FontFamily, Single.Parse(cmbFontSize.SelectedItem.ToString()));
        }
        #endregion
    }
}
