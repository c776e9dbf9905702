using System;
using System.Windows.Forms;

namespace EasyTaskControl.Configurations
{
    /// <summary>
    /// Configurações gerais: dicas, bandeja do sistema, compactação, relatório de erros, alerta
    /// antes do atraso e verificação de novas versões. frmConfiguracoes lê e grava os controles.
    /// </summary>
    public partial class UcConfigDefault : ucBase
    {
        public UcConfigDefault()
        {
            InitializeComponent();
        }

        private void UcConfigDefault_DefineTaskVisualAlert_CheckedChanged(object sender, EventArgs e)
        {
            UcConfigDefault_txtPercentAlert.Enabled = UcConfigDefault_DefineTaskVisualAlert.Checked;
        }

        private void UcConfigDefault_ckCheckForUpdates_CheckedChanged(object sender, EventArgs e)
        {
            UcConfigDefault_sbCheckNewVersionDays.Enabled = UcConfigDefault_ckCheckForUpdates.Checked;
        }

        private void UcConfigDefault_sbCheckNewVersionDays_ValueChanged(object sender, EventArgs e)
        {
            lblCheckNewVersionDays.Text = UcConfigDefault_sbCheckNewVersionDays.Value.ToString();
        }

        /// <summary>
        /// Only digits and Backspace reach the percent box.
        /// </summary>
        private void UcConfigDefault_txtPercentAlert_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
    }
}
