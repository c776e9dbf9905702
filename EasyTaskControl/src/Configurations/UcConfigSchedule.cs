/*
 * Edits the schedule settings: the re-check wait time, whether a sound alert fires, its interval
 * and repeat count, and whether it is a beep or a chosen wav file. The three numeric boxes share
 * one keystroke filter. The alert checkbox enables or clears the interval and repeat fields, the
 * beep/wav radio pair enables or clears the wav path, browse and play controls, and the browse and
 * play actions log failures through ExceptionHandler before showing a translated error box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Media;
using EasyTaskControl.Entidade;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;

namespace EasyTaskControl.Configurations
{
    public partial class UcConfigSchedule : ucBase
	{
		public UcConfigSchedule()
		{	
			InitializeComponent();
        }

        private void UcConfigSchedule_Load(object sender, EventArgs e)
        {
            
        }

        private void txtTempoSleepSchedule_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = ValidaNumberKey(e.KeyChar);
        }

        private void txtIntervaloAvisoSonoro_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = ValidaNumberKey(e.KeyChar);
        }

        private void txtQtdRepeticoes_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ValidaNumberKey(e.KeyChar);
        }

        /// <summary>
        /// Blank or whitespace-only input becomes "0" when focus leaves, so the repeat count never
        /// stays empty; the field's label presents 0 as unlimited.
        /// </summary>
        private void txtQtdRepeticoes_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtQtdRepeticoes.Text.Trim()))
                txtQtdRepeticoes.Text = "0";
        }

        private void cmdFindWavFile_Click(object sender, EventArgs e)
        {
            OpenWaveFile();
        }

        private void frmConfig_ckAvisoSonoroSchedule_CheckedChanged(object sender, EventArgs e)
        {
            DefineEnableIntervaloAvisoSonoro();
        }

        private void opBeep_CheckedChanged(object sender, EventArgs e)
        {
            SetTypeBeepState();
        }

        private void opWavFile_CheckedChanged(object sender, EventArgs e)
        {
            SetTypeBeepState();
        }

        private void cmdPlayTest_Click(object sender, EventArgs e)
        {
            PlayTestWavFile();
        }

        /// <summary>
        /// Checking the box keeps whatever values are typed, while unchecking blanks the interval
        /// and resets repetitions to "0", so a disabled alert never carries stale numbers.
        /// </summary>
        private void DefineEnableIntervaloAvisoSonoro()
        {
            txtIntervaloAvisoSonoro.Enabled = frmConfig_ckAvisoSonoroSchedule.Checked;
            txtIntervaloAvisoSonoro.Text =
               !frmConfig_ckAvisoSonoroSchedule.Checked ? string.Empty : txtIntervaloAvisoSonoro.Text;

            txtQtdRepeticoes.Enabled = frmConfig_ckAvisoSonoroSchedule.Checked;
            txtQtdRepeticoes.Text =
               !frmConfig_ckAvisoSonoroSchedule.Checked ? "0" : txtQtdRepeticoes.Text;
        }
        
        /// <summary>
        /// Setting KeyPressEventArgs.KeyChar to '\0' makes the textbox drop the key, so only single
        /// digits and backspace get through. For example, '7' parses and passes, while 'a' or '-'
        /// fail TryParse and are discarded.
        /// </summary>
        private char ValidaNumberKey(char KeyChar)
        {
            int IntKeyChar = int.MinValue;
            if (KeyChar != (char)Keys.Back && !Int32.TryParse(KeyChar.ToString(), out IntKeyChar))
                    return '\0';
            return KeyChar;
        }

        /// <summary>
        /// The dialog is reconfigured on every call and starts in the Arquivos\Wav folder under
        /// Program.SystemRunningPath, with a .wav filter and a preset file name.
        /// </summary>
        private void OpenWaveFile()
        {
            try
            {
                openFileDialog1.AddExtension = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.DefaultExt = ".wav";
                openFileDialog1.Filter = "Wav Files|*.wav";
                openFileDialog1.FilterIndex = 0;
                openFileDialog1.FileName = "MySound";
                openFileDialog1.InitialDirectory = Path.Combine(Program.SystemRunningPath, "Arquivos\\Wav");

                // Cancelling the dialog clears any path chosen earlier instead of keeping it.
                txtWavFilePath.Text = openFileDialog1.ShowDialog(this) == DialogResult.OK
                    ? openFileDialog1.FileName
                    : string.Empty;
            }
            catch (Exception ex)
            {
                // The failure is logged with low criticality and then reported to the user
                // together with the inner exception text, so the control stays usable.
                EasyTaskControl.ExceptionControl.ExceptionHandler.HandleException(
                      new EasyTaskControl.ExceptionControl.ApplicationException(
                        ex,
                        "Ocorreu um erro ao abrir um arquivo para o aviso sonoro wav",
                        new EntWindow("frmConfiguracoes", "OpenWaveFile()", "Abrir um arquivo para o aviso sonoro wav"),
                        EasyTaskControl.ExceptionControl.SystemException.Criticality.Low
                    )
                );

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo")
                    + "\r\n"
                    + Util.ObtemInnerException(ex, false), "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both radio buttons call this on CheckedChanged, so a single switch runs it twice; it
        /// reads only the wav option, so both runs give the same result. Leaving wav mode clears
        /// the stored path.
        /// </summary>
        private void SetTypeBeepState()
        {
            txtWavFilePath.Text = UcConfigSchedule_opWavFile.Checked ? txtWavFilePath.Text : string.Empty;
            txtWavFilePath.Enabled = UcConfigSchedule_opWavFile.Checked;
            cmdFindWavFile.Enabled = UcConfigSchedule_opWavFile.Checked;
            cmdPlayTest.Enabled = UcConfigSchedule_opWavFile.Checked;
        }

        private void PlayTestWavFile()
        {
            try
            {
                // A blank or nonexistent path does nothing at all, with no message shown.
                // SoundPlayer.Play plays the file without blocking the UI.
                if (!String.IsNullOrEmpty(txtWavFilePath.Text) && File.Exists(txtWavFilePath.Text))
                {
                    SoundPlayer Player = new SoundPlayer()
                    {
                       SoundLocation = txtWavFilePath.Text
                    };
                    Player.Play();
                }
            }
            catch (Exception ex)
            {
                // The error handling mirrors OpenWaveFile: the exception is logged with low
                // criticality and then shown with its inner exception text.
                EasyTaskControl.ExceptionControl.ExceptionHandler.HandleException(
                     new EasyTaskControl.ExceptionControl.ApplicationException(
                        ex,
                        "Ocorreu um erro ao executar o aviso sonoro wav",
                        new EntWindow("frmConfiguracoes", "PlayTestWavFile()", "Executar o aviso sonoro wav"),
                        EasyTaskControl.ExceptionControl.SystemException.Criticality.Low
                    )
                );
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo")
                    + "\r\n"
                    + Util.ObtemInnerException(ex, false), "Erro",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
