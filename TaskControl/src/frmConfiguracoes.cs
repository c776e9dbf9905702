/*
 * Loads the saved system settings into the form's controls and lets the user change the default
 * sort, the wait time, the sound alert (beep or wav file), the language, tips and tray behaviour.
 * On load, the combo boxes are bound to their lists first; then the deserialized settings fill the
 * controls and are kept in beforeConfig. On save, the form is validated, a new settings object is
 * built from the controls, serialized, and the program's settings are reloaded. The KeyPress
 * handlers limit the numeric boxes to digits, and the CheckedChanged handlers enable or clear the
 * dependent fields.
 */
using System;
using System.Windows.Forms;
using TaskControl.Entidade;
using TaskControl.Entidade.Comum.Translating;
using System.Xml.Serialization;
using TaskControl.Processo;
using System.IO;
using System.Globalization;
using TaskControl.Comum;
using TaskControl.Entidade.Configuracoes;

namespace TaskControl
{
    public partial class frmConfiguracoes : frmBase
    {
        /// <summary>
        /// Settings as last loaded or saved, compared on save to detect a language change; it is
        /// null when deserialization returned null, which suppresses that warning.
        /// </summary>
        private Entidade.Configuracoes.System beforeConfig;

        public frmConfiguracoes()
        {
            InitializeComponent();
        }

        private void frmConfiguracoes_Load(object sender, EventArgs e)
        {
            InicializaTela();
        }

        private void InicializaTela()
        {
            // The lists must be bound before CarregaConfiguracoesAtuais sets SelectedIndex, since
            // setting an index on an empty ComboBox throws ArgumentOutOfRangeException.
            CarregaListaTiposOrdenacao();
            CarregaListaSentidoOrdenacao();
            CarregaListaTiposLinguagens();
            CarregaConfiguracoesAtuais();
            // Called explicitly because setting Checked to its current value raises no
            // CheckedChanged; with the alert off, the interval box is emptied and repetitions show
            // "0".
            DefineEnableIntervaloAvisoSonoro();

            // The title suffix follows the language already running in Program.configuracoes, not
            // the one just loaded; any other Languages value leaves the title unchanged.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.EN:
                    this.Text += " - General Settings";
                    break;
                case Languages.PT:
                    this.Text += " - Configurações Gerais";
                    break;
                case Languages.ES:
                    this.Text += " - Configuración General";
                    break;

            }
        }

        private void CarregaListaTiposOrdenacao()
        {
            cmbOrdenacao.DataSource = Processo.Comum.GetEnumTipoOrdenacaoTasks();
            cmbOrdenacao.SelectedItem = 0;
        }

        private void CarregaListaSentidoOrdenacao()
        {
            cmbSentidoOrdenacao.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
            cmbSentidoOrdenacao.SelectedItem = SentidoOrdenacao.DESC;
        }

        private void CarregaListaTiposLinguagens()
        {
            // Items appear in enum declaration order; ObtemConfiguracoesTela casts SelectedIndex
            // back to Languages, which is correct only while the values run 0, 1, 2… in that
            // order.
            Array arrLinguagens = Enum.GetValues(typeof(Languages));
            cmbLinguagens.DataSource = arrLinguagens;
        }

        private void CarregaConfiguracoesAtuais()
        {
            Entidade.Configuracoes.System systemConfig = (Entidade.Configuracoes.System)Comum.Util.DeSerializa(typeof(Entidade.Configuracoes.System));
            beforeConfig = systemConfig;

            if (systemConfig != null)
            {
                // Index and enum value are treated as the same number, mirroring the casts in
                // ObtemConfiguracoesTela.
                cmbOrdenacao.SelectedIndex = (int)systemConfig.tipoOrdenacao;
                cmbSentidoOrdenacao.SelectedIndex = (int)systemConfig.sentido;
                cmbLinguagens.SelectedItem = systemConfig.currentLanguage;

                txtTempoSleepSchedule.Text = systemConfig.timeSleepSecondsSchedule.ToString(CultureInfo.InvariantCulture);
                frmConfig_ckAvisoSonoroSchedule.Checked = systemConfig.avisoSonoro;
                // Integer division truncates, so a stored 2500 ms shows as "2" and would be saved
                // back as 2000.
                txtIntervaloAvisoSonoro.Text = Convert.ToString(systemConfig.intervaloAvisoSonoro / 1000, CultureInfo.InvariantCulture); // exibe em Segundos a configuração em MilliSegundos
                txtQtdRepeticoes.Text = systemConfig.repeticaoAvisoSonoro.ToString(CultureInfo.InvariantCulture);

                // Setting the radios fires SetTypeBeepState, which clears the path when wav is not
                // selected, so the path is assigned only afterwards.
                opBeep.Checked = systemConfig.PlayBeep;
                opWavFile.Checked = !systemConfig.PlayBeep;
                if (!systemConfig.PlayBeep)
                    txtWavFilePath.Text = systemConfig.WavFilePath;

                ckDicas.Checked = systemConfig.MostrarDicas;
                ckGoSysTray.Checked = systemConfig.MinimizeToTaskBar;
            }
        }

        /// <summary>
        /// Backspace (char 8) and single digits pass; any other key is replaced by '\0' so it is
        /// not typed. The two handlers below use the same rule.
        /// </summary>
        private void txtTempoSleepSchedule_KeyPress(object sender, KeyPressEventArgs e)
        {
            int num = int.MinValue;
            if (e.KeyChar != (char)8)
            {
                if (!int.TryParse(e.KeyChar.ToString(), out num))
                    e.KeyChar = '\0';
            }
        }

        private void txtIntervaloAvisoSonoro_KeyPress(object sender, KeyPressEventArgs e)
        {
            int num = int.MinValue;
            if (e.KeyChar != (char)8)
            {
                if (!int.TryParse(e.KeyChar.ToString(), out num))
                    e.KeyChar = '\0';
            }
        }

        private void txtQtdRepeticoes_KeyPress(object sender, KeyPressEventArgs e)
        {
            int num = int.MinValue;
            if (e.KeyChar != (char)8)
            {
                if (!int.TryParse(e.KeyChar.ToString(), out num))
                    e.KeyChar = '\0';
            }
        }

        private void ckAvisoSonoroSchedule_CheckedChanged(object sender, EventArgs e)
        {
            DefineEnableIntervaloAvisoSonoro();
        }

        /// <summary>
        /// Unchecking the alert empties the interval and resets repetitions to "0"; checking it
        /// again does not bring the old values back.
        /// </summary>
        private void DefineEnableIntervaloAvisoSonoro()
        {
            txtIntervaloAvisoSonoro.Enabled = frmConfig_ckAvisoSonoroSchedule.Checked;
            txtIntervaloAvisoSonoro.Text = frmConfig_ckAvisoSonoroSchedule.Checked ? txtIntervaloAvisoSonoro.Text : string.Empty;

            txtQtdRepeticoes.Enabled = frmConfig_ckAvisoSonoroSchedule.Checked;
            txtQtdRepeticoes.Text = frmConfig_ckAvisoSonoroSchedule.Checked ? txtQtdRepeticoes.Text : "0";
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            SalvaConfiguracoes();
        }

        private void txtQtdRepeticoes_Leave(object sender, EventArgs e)
        {
            // A blank box becomes "0" when focus leaves, so the saved repetition count is never
            // empty.
            if (string.IsNullOrEmpty(txtQtdRepeticoes.Text.Trim()))
                txtQtdRepeticoes.Text = "0";
        }

        private void cmdFindWavFile_Click(object sender, EventArgs e)
        {
            OpenWaveFile();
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

        #region Métodos Privados

        /// <summary>
        /// After a successful save, beforeConfig takes the new settings so a later save with the
        /// same language does not repeat the restart warning. Any exception, such as
        /// Convert.ToInt32 overflowing on a long digit string or a serialization error, is shown
        /// with its inner exception detail.
        /// </summary>
        private void SalvaConfiguracoes()
        {
            try
            {
                if (ValidaForm())
                {
                    Entidade.Configuracoes.System systemConfig = ObtemConfiguracoesTela();
                    Comum.Util.SerializaObjeto(typeof(Entidade.Configuracoes.System), systemConfig);
                    System.Windows.Forms.MessageBox.Show(Translator.Translate("Msg13", "Configurações salvas com sucesso!"), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Program.CarregaConfiguracoes();

                    // avisa que é preciso reiniciar caso a linguagem tenha sido alterada
                    if (beforeConfig != null && systemConfig.currentLanguage != beforeConfig.currentLanguage)
                        System.Windows.Forms.MessageBox.Show(Translator.Translate("Msg14", "Estas alterações exigem que o sistema seja reiniciado para que tenham efeito."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    beforeConfig = systemConfig;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Translator.Translate("Msg15", "Ocorreu um erro ao tentar salvar as configurações.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both checks run so their messages are shown together in one alert; only an empty
        /// interval with the alert on, and an empty path with wav selected, are rejected.
        /// </summary>
        private bool ValidaForm()
        {
            bool isValid = true;
            string msg = string.Empty;

            if (frmConfig_ckAvisoSonoroSchedule.Checked && string.IsNullOrEmpty(txtIntervaloAvisoSonoro.Text))
            {
                isValid = false;
                msg += Translator.Translate("Msg16", "Informe o intervalo para o aviso sonoro.");
            }

            if (opWavFile.Checked && string.IsNullOrEmpty(txtWavFilePath.Text))
            {
                isValid = false;
                msg += Translator.Translate("Msg", "Informe o arquivo wav para o aviso sonoro.");
            }

            if (!isValid)
                System.Windows.Forms.MessageBox.Show(msg, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return isValid;
        }

        private Entidade.Configuracoes.System ObtemConfiguracoesTela()
        {
            // Blank sleep time defaults to 5 and blank interval or repetitions to 0; the interval
            // is typed in seconds, so "3" is stored as 3000. WavFilePath is stored empty whenever
            // beep is chosen.
            Entidade.Configuracoes.System systemConfig = new Entidade.Configuracoes.System()
            {
                avisoSonoro = frmConfig_ckAvisoSonoroSchedule.Checked,
                sentido = (SentidoOrdenacao)cmbSentidoOrdenacao.SelectedIndex,
                tipoOrdenacao = (TipoOrdenacaoTasks)cmbOrdenacao.SelectedIndex,
                timeSleepSecondsSchedule = string.IsNullOrEmpty(txtTempoSleepSchedule.Text) ? 5 : Convert.ToInt32(txtTempoSleepSchedule.Text),
                intervaloAvisoSonoro = string.IsNullOrEmpty(txtIntervaloAvisoSonoro.Text) ? 0 : Convert.ToInt32(txtIntervaloAvisoSonoro.Text) * 1000, // grava em MilliSegundos
                repeticaoAvisoSonoro = string.IsNullOrEmpty(txtQtdRepeticoes.Text) ? 0 : Convert.ToInt32(txtQtdRepeticoes.Text),
                currentLanguage = (Languages)cmbLinguagens.SelectedIndex,
                MostrarDicas = ckDicas.Checked,
                PlayBeep = opBeep.Checked,
                WavFilePath = (opWavFile.Checked ? txtWavFilePath.Text : string.Empty),
                MinimizeToTaskBar = ckGoSysTray.Checked
            };

            return systemConfig;
        }

        private void OpenWaveFile()
        {
            openFileDialog1.AddExtension = true;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.DefaultExt = ".wav";
            openFileDialog1.Filter = "Wav Files|*.wav";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.FileName = "MySound";
            // The dialog opens in Arquivos\Wav under the program's running path.
            openFileDialog1.InitialDirectory = Path.Combine(Program.SystemRunningPath, "Arquivos\\Wav");
            // Cancelling clears the path, so a wav choice with no file is then rejected by
            // ValidaForm.
            txtWavFilePath.Text = (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            ? openFileDialog1.FileName
            : string.Empty;
        }

        /// <summary>
        /// Shared by both radio handlers; choosing beep clears the path and disables the file box,
        /// the search button and the play test.
        /// </summary>
        private void SetTypeBeepState()
        {
            txtWavFilePath.Text = (opWavFile.Checked ? txtWavFilePath.Text : string.Empty);
            txtWavFilePath.Enabled = opWavFile.Checked;
            cmdFindWavFile.Enabled = opWavFile.Checked;
            cmdPlayTest.Enabled = opWavFile.Checked;
        }

        private void PlayTestWavFile()
        {
            // Nothing happens when the path is empty or the file does not exist; SoundPlayer.Play
            // starts playback without waiting for it to finish.
            if (!string.IsNullOrEmpty(txtWavFilePath.Text))
            {
                if (File.Exists(txtWavFilePath.Text))
                {
                    System.Media.SoundPlayer sndPlayer = new System.Media.SoundPlayer();
                    sndPlayer.SoundLocation = txtWavFilePath.Text;
                    sndPlayer.Play();
                }
            }
        }
        #endregion

    }
}
