/*
 * Runs the settings window. On Load it builds five settings panels, stacks them inside
 * pnlContainer and shows only the one picked in the lstConfigs tile list. It then fills the panels
 * from the serialized Entidade.Configuracoes.System object and keeps that object in beforeConfig.
 * On save it validates the panels, reads them into a new settings object, serializes it and
 * reloads Program.configuracoes. It then compares the new object with beforeConfig to decide which
 * app-wide refreshes to run: language, layout colours, task sorting and the task list. The panel
 * fields stay null until Load, so nothing may touch them before SetChildComponents runs.
 */
namespace EasyTaskControl {
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Entidade;
    using Entidade.Comum.Translating;
    using Processo;
    using Comum;
    using ExceptionControl;
    using static ExceptionControl.SystemException;
    using ExceptionControl.Entity;

    using EasyTaskControl.Configurations;
    using ColorEntity = Entidade.Configuracoes.ConfigurationColor;

    /// <summary>
    /// Windown configuration
    /// </summary>
    public class frmConfiguracoes : frmBase {
        /// <summary>
        /// Configurações carregadas antes da edição, para comparar com as que forem salvas
        /// </summary>
        private Entidade.Configuracoes.System beforeConfig;

        /// <summary>
        /// Default configurations
        /// </summary>
        private UcConfigDefault ucConfigDefault1;

        /// <summary>
        /// Configuração de Lay-out
        /// </summary>
        private UcConfigLayOut ucConfigLayOut1;

        /// <summary>
        /// Configuração de sechedulle
        /// </summary>
        private UcConfigSchedule ucConfigSchedule1;
        
        /// <summary>
        /// Configuração de ordenação de tarefas
        /// </summary>
        private UcConfigSorting ucConfigSorting1;
        
        /// <summary>
        /// Configuração de traduções
        /// </summary>
        private UcConfigTranslations ucConfigTranslations1;

        #region default C#

        /// <summary>
        /// default con
        /// </summary>
        public frmConfiguracoes() {
            // Creates only the designer controls; the five settings panels are built later, in the
            // Load handler.
            this.InitializeComponent();
        }

        private void frmConfiguracoes_Load(object sender, EventArgs e) {
            // All setup is deferred to Load, so the panels are built after the form's own controls
            // exist.
            this.InicializaTela();
        }

        /// <summary>
        /// Inicializa tela
        /// </summary>
        private void InicializaTela() {
            // Must come first because every later step reads the panel fields. The tile selection
            // just below raises lstConfigs_SelectedIndexChanged, whose HideAll sets Visible on all
            // five panels and would fail on null fields.
            this.SetChildComponents();

            // default seleciona a primeira configuração
            this.lstConfigs.Items[0].Selected = true;

            // Each panel's Controls collection is passed with this form's Name, not the panel's,
            // so every panel is translated under the same form key.
            Program.TranslateComponents(this.Name, this.ucConfigDefault1.Controls);
            Program.TranslateComponents(this.Name, this.ucConfigLayOut1.Controls);
            Program.TranslateComponents(this.Name, this.ucConfigSchedule1.Controls);
            Program.TranslateComponents(this.Name, this.ucConfigSorting1.Controls);
            Program.TranslateComponents(this.Name, this.ucConfigTranslations1.Controls);

            // ListView items are not controls, so the Controls walks above do not reach them;
            // their texts are set separately here.
            this.TranslateConfigurationList();

            // carrega as configurações atuais
            this.CarregaConfiguracoesAtuais();
        }

        /// <summary>
        /// Set window title
        /// </summary>
        public override void SetWindowTitle() {
            // Appends to whatever Text already holds, which InitializeComponent sets to
            // BASE_WINDOW_NAME. A language value with no case below leaves the title as it is.
            switch (Program.configuracoes.currentLanguage) {
                case Languages.English:
                    this.Text += " - General Settings";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Configurações Gerais";
                    break;
                case Languages.Spanish:
                    this.Text += " - Configuración General";
                    break;
            }
        }

        /// <summary>
        /// Translate configurations buttons
        /// </summary>
        private void TranslateConfigurationList() {
            // The hard-coded indexes must follow the designer's item order, which SetConfigPainel
            // also uses: 0 general, 1 sorting, 2 schedule, 3 language, 4 layout. Reordering the
            // items breaks both methods.
            switch (Program.configuracoes.currentLanguage) {
                case Languages.English:
                    this.lstConfigs.Items[0].SubItems[0].Text = "Global";
                    this.lstConfigs.Items[1].SubItems[0].Text = "Sorting";
                    this.lstConfigs.Items[2].SubItems[0].Text = "Schedule";
                    this.lstConfigs.Items[3].SubItems[0].Text = "Language";
                    this.lstConfigs.Items[4].SubItems[0].Text = "Lay-Out";
                    break;
                case Languages.Portuguese:
                    this.lstConfigs.Items[0].SubItems[0].Text = "Geral";
                    this.lstConfigs.Items[1].SubItems[0].Text = "Ordenação";
                    this.lstConfigs.Items[2].SubItems[0].Text = "Schedule";
                    this.lstConfigs.Items[3].SubItems[0].Text = "Linguagem";
                    this.lstConfigs.Items[4].SubItems[0].Text = "Lay-Out";
                    break;
                case Languages.Spanish:
                    this.lstConfigs.Items[0].SubItems[0].Text = "General";
                    this.lstConfigs.Items[1].SubItems[0].Text = "Ordenación";
                    this.lstConfigs.Items[2].SubItems[0].Text = "Schedule";
                    this.lstConfigs.Items[3].SubItems[0].Text = "Idioma";
                    this.lstConfigs.Items[4].SubItems[0].Text = "Lay-Out";
                    break;
            }
        }

        /// <summary>
        /// Create child components
        /// </summary>
        private void SetChildComponents() {
            // default
            this.ucConfigDefault1 = new UcConfigDefault();
            // Setting Parent adds the panel to pnlContainer. With Dock Fill, all five panels
            // overlap the same area, and only their Visible flags decide which one is seen.
            this.ucConfigDefault1.Parent = this.pnlContainer;
            this.ucConfigDefault1.Dock = DockStyle.Fill;

            // layout
            this.ucConfigLayOut1 = new UcConfigLayOut();
            // Same placement as the other panels: overlapping, filling pnlContainer.
            this.ucConfigLayOut1.Parent = this.pnlContainer;
            this.ucConfigLayOut1.Dock = DockStyle.Fill;

            // schedule
            this.ucConfigSchedule1 = new UcConfigSchedule();
            // Same placement as the other panels: overlapping, filling pnlContainer.
            this.ucConfigSchedule1.Parent = this.pnlContainer;
            this.ucConfigSchedule1.Dock = DockStyle.Fill;

            // sorting
            this.ucConfigSorting1 = new UcConfigSorting();
            // Same placement as the other panels: overlapping, filling pnlContainer.
            this.ucConfigSorting1.Parent = this.pnlContainer;
            this.ucConfigSorting1.Dock = DockStyle.Fill;

            // translation
            this.ucConfigTranslations1 = new UcConfigTranslations();
            // Same placement as the other panels: overlapping, filling pnlContainer.
            this.ucConfigTranslations1.Parent = this.pnlContainer;
            this.ucConfigTranslations1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Carrega as configurações atuais.
        /// </summary>
        private void CarregaConfiguracoesAtuais() {
            // Any exception is logged with Low criticality and shown to the user, and the form
            // stays open. Controls filled before the failure keep their new values; the rest keep
            // their designer defaults.
            try {
                // The stored settings are read back by type. A null result leaves every control at
                // its default and beforeConfig null, which later makes SalvaConfiguracoes treat
                // every setting as changed.
                Entidade.Configuracoes.System config = (Entidade.Configuracoes.System)Util.DeSerializa(typeof(Entidade.Configuracoes.System));

                // guarda as configurações para comparar com as futuras
                this.beforeConfig = config;

                if (config != null) {
                    // Enum values are used directly as combo indexes, so the combo item order must
                    // match the enum order for TipoOrdenacaoTasks and SentidoOrdenacao.
                    this.ucConfigSorting1.cmbOrdenacao.SelectedIndex = (int)config.tipoOrdenacao;
                    this.ucConfigSorting1.cmbSentidoOrdenacao.SelectedIndex = (int)config.sentido;
                    // This selects by the enum value itself, while ObtemConfiguracoesTela reads
                    // SelectedIndex back as a Languages value. The combo must therefore hold
                    // Languages items in enum order.
                    this.ucConfigTranslations1.cmbLinguagens.SelectedItem = config.currentLanguage;
                    // Invariant culture keeps the number free of locale group separators, so
                    // Convert.ToInt32 in ValidaForm can parse it back.
                    this.ucConfigSchedule1.txtTempoSleepSchedule.Text = config.timeSleepSecondsSchedule.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    this.ucConfigSchedule1.frmConfig_ckAvisoSonoroSchedule.Checked = config.avisoSonoro;
                    // The interval is stored in milliseconds and shown in seconds. For example,
                    // 3000 shows as 3, and saving multiplies it back by 1000.
                    this.ucConfigSchedule1.txtIntervaloAvisoSonoro.Text = Convert.ToString((config.intervaloAvisoSonoro / 1000), System.Globalization.CultureInfo.InvariantCulture);
                    this.ucConfigSchedule1.txtQtdRepeticoes.Text = config.repeticaoAvisoSonoro.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    this.ucConfigSchedule1.UcConfigSchedule_opBeep.Checked = config.PlayBeep;
                    // The two radio options are always set as opposites, so exactly one of beep or
                    // wav file ends up checked.
                    this.ucConfigSchedule1.UcConfigSchedule_opWavFile.Checked = !config.PlayBeep;
                    // The path box is filled only when the wav option is in use.
                    // ObtemConfiguracoesTela likewise stores an empty path when beep is chosen.
                    if (!config.PlayBeep) { this.ucConfigSchedule1.txtWavFilePath.Text = config.WavFilePath; }

                    this.ucConfigDefault1.UcConfigDefault_ckDicas.Checked = config.MostrarDicas;
                    this.ucConfigDefault1.UcConfigDefault_ckGoSysTray.Checked = config.MinimizeToTaskBar;
                    this.ucConfigDefault1.UcConfigDefault_ckCompactDataBase.Checked = config.CompactarBancoDados;
                    this.ucConfigDefault1.UcConfigDefault_ckSendErrorReport.Checked = config.SendErrorReport;
                    this.ucConfigDefault1.UcConfigDefault_DefineTaskVisualAlert.Checked = config.AlertBeforeOverdue;
                    // When the alert is off the box is left blank, so it does not show the default
                    // 50 that ObtemConfiguracoesTela stores in that case.
                    this.ucConfigDefault1.UcConfigDefault_txtPercentAlert.Text = config.AlertBeforeOverdue ? config.PercentOverdueAlerta.ToString() : string.Empty;
                    this.ucConfigDefault1.UcConfigDefault_ckCheckForUpdates.Checked = config.CheckForUpdates;
                    // With update checks off, the stored day count is 0 and is not pushed into the
                    // control, which keeps its designer value.
                    if (config.CheckForUpdates) { this.ucConfigDefault1.UcConfigDefault_sbCheckNewVersionDays.Value = config.CheckUpdateDays; }

                    // Only red, green and blue are kept, so the colours come back fully opaque. A colour
                    // never saved (null) leaves the control's default.
                    // This control's own BackColor and ForeColor hold the chosen colours, and
                    // ObtemConfiguracoesTela reads them back.
                    if (config.BackColor != null) this.ucConfigLayOut1.BackColor = Color.FromArgb(config.BackColor.Red, config.BackColor.Green, config.BackColor.Blue);
                    if (config.ForeColor != null) this.ucConfigLayOut1.ForeColor = Color.FromArgb(config.ForeColor.Red, config.ForeColor.Green, config.ForeColor.Blue);
                    this.ucConfigLayOut1.UcConfigLayOut_ckBackTransparent.Checked = config.ContainersTransparent;
                    // A stored size of 0 is treated as 8. The value is rounded to an int, so it
                    // must equal an int item in cmbFontSize to be selected; for example, 9.0
                    // selects the item 9.
                    this.ucConfigLayOut1.cmbFontSize.SelectedItem = Convert.ToInt32(config.FontSize == 0 ? 8.0f : config.FontSize);
                }
            } catch (Exception erro) {
                // Ocorreu um erro ao carregar as configurações atuais.
                ExceptionHandler.HandleException(
                    new EasyTaskControl.ExceptionControl.ApplicationException(erro, "Ocorreu um erro ao carregar as configurações atuais.", new EntWindow("frmConfiguracoes", "CarregaConfiguracoesAtuais()", "Carrega as configurações atuais."), Criticality.Low));

                // 93 - Ocorreu um erro durante o processo
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(erro, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also reached by pressing Enter, since this button is the form's AcceptButton.
        /// </summary>
        private void cmdSalvar_Click(object sender, EventArgs e) {
            this.SalvaConfiguracoes();
        }

        /// <summary>
        /// Evento de selected index change do list menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstConfigs_SelectedIndexChanged(object sender, EventArgs e) {
            // Every selection change, including the one made in InicializaTela, switches the
            // visible panel.
            this.SetConfigPainel();
        }

        /// <summary>
        /// Prevents this form be maximized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmConfiguracoes_SizeChanged(object sender, EventArgs e) {
            // Any size change forces the Normal state, so maximizing is undone as soon as it
            // happens.
            this.WindowState = FormWindowState.Normal;
        }

        #endregion

        /// <summary>
        /// Salva as configurações
        /// </summary>
        private void SalvaConfiguracoes() {
            // Covers serialization and every refresh step. A failure anywhere shows Msg15 with the
            // inner error and leaves the form open; if it happens after serialization, the
            // settings are already on disk.
            try {
                // ValidaForm shows its own warning listing every problem, so nothing else is
                // reported when it returns false.
                if (this.ValidaForm()) {
                    Entidade.Configuracoes.System configuracoes = this.ObtemConfiguracoesTela();
                    // Null means ObtemConfiguracoesTela already logged and shown the error, so
                    // nothing is saved and the form stays open.
                    if (configuracoes == null) {
                        return;
                    }

                    // The saved object is complete: fields without a control are filled from
                    // defaults or from the running settings.
                    Util.SerializaObjeto(typeof(Entidade.Configuracoes.System), configuracoes);

                    // 13 - Configurações salvas com sucesso!
                    MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg13", "Configurações salvas com sucesso!"), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // recarrega as configurações no objeto Program depois que salvou
                    Program.CarregaConfiguracoes();

                    // With no earlier settings loaded, every refresh below runs. The short-circuit
                    // on semBase also keeps beforeConfig from being dereferenced when it is null.
                    bool semBase = this.beforeConfig == null;

                    // se as configurações de linguagem alterarem, aplica as alterações de linguagem
                    if (semBase || configuracoes.currentLanguage != this.beforeConfig.currentLanguage) {
                        // Runs after Program.CarregaConfiguracoes, so the program already holds
                        // the new language.
                        Program.ApplyLanguageChanges();
                    }

                    // se as configurações de fonte alterarem, aplica as alterações de fonte
                    if (semBase || !configuracoes.BackColor.Equals(this.beforeConfig.BackColor) || !configuracoes.ForeColor.Equals(this.beforeConfig.ForeColor) ||
                         configuracoes.FontSize != this.beforeConfig.FontSize || configuracoes.ContainersTransparent != this.beforeConfig.ContainersTransparent) {
                        // AplyLayoutColorChanges reads Program.configuracoes, not the local
                        // object, so the reload above must come first. Every open form is
                        // repainted, this one included.
                        AplyLayoutColorChanges(Application.OpenForms);
                    }

                    // se a ordenação mudou, aplica novamente a ordenação na tela de tarefas
                    if (semBase || configuracoes.tipoOrdenacao != this.beforeConfig.tipoOrdenacao || configuracoes.sentido != this.beforeConfig.sentido) {
                        // The new values are pushed into the task window's own sorting combos
                        // rather than re-sorting here.
                        this.AplyNewSortingOptions(configuracoes.tipoOrdenacao, configuracoes.sentido);
                    }

                    // se a lingagem mudou, dispara o evento de atualização de todas as janelas
                    if (semBase || configuracoes.currentLanguage != this.beforeConfig.currentLanguage) {
                        // Runs after ApplyLanguageChanges. This form is also updated through
                        // UpdateWindow, which retranslates only its tile list.
                        Program.UpdateRegisteredWindows();
                    }

                    // if the alert percent mudou for changed, update the tasks list view
                    if (semBase || configuracoes.PercentOverdueAlerta != this.beforeConfig.PercentOverdueAlerta) {
                        // The task list is reloaded so the new overdue percentage is applied to
                        // the rows.
                        Program.GetBaseForm().CarregaListaTasks();
                    }

                    // caso o usuário queira salvar outra config no mesmo formulário, é bom atualizar a config before
                    this.beforeConfig = configuracoes;

                    // The form closes only after every refresh step has succeeded.
                    this.Close();
                }
            } catch (Exception erro) {
                // 15 - Ocorreu um erro ao tentar salvar as configurações.
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg15", "Ocorreu um erro ao tentar salvar as configurações.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(erro, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chama o método das tarefas para ordenação dos dados
        /// </summary>
        private void AplyNewSortingOptions(TipoOrdenacaoTasks tipo, SentidoOrdenacao sentido) {
            // Only the first open frmTasks is updated. If none is open, nothing happens. Setting
            // SelectedIndex raises that combo's own SelectedIndexChanged only when the index
            // actually changes.
            foreach (Form frm in Application.OpenForms) {
                if (frm is frmTasks) {
                    ((frmTasks)frm).cmbOrdenacao.SelectedIndex = (int)tipo;
                    ((frmTasks)frm).cmbSentidoOrdenacao.SelectedIndex = (int)sentido;
                    break;
                }
            }
        }

        /// <summary>
        /// Aplica as configurações de layout no Form
        /// </summary>
        internal static void AplyLayoutColorChanges(System.Collections.IEnumerable forms) {
            // Every form given is repainted (on save, all open forms, this one included). When the
            // option is on, containers get Color.Transparent, otherwise SystemColors.Control.
            foreach (Form frm in forms) {
                // Colours come from Program.configuracoes, so callers must reload it before
                // calling. Only red, green and blue are read, so the result is always opaque.
                frm.BackColor = System.Drawing.Color.FromArgb(Program.configuracoes.BackColor.Red, Program.configuracoes.BackColor.Green, Program.configuracoes.BackColor.Blue);
                frm.ForeColor = System.Drawing.Color.FromArgb(Program.configuracoes.ForeColor.Red, Program.configuracoes.ForeColor.Green, Program.configuracoes.ForeColor.Blue);
                // Child controls get the fore colour separately, since the form's ForeColor alone
                // is not relied on to reach them.
                FuncoesComum.ApplyForeChildControls(frm.Controls, System.Drawing.Color.FromArgb(Program.configuracoes.ForeColor.Red, Program.configuracoes.ForeColor.Green, Program.configuracoes.ForeColor.Blue));
                FuncoesComum.SetContainersColor(frm.Controls, Program.configuracoes.ContainersTransparent ? Color.Transparent : SystemColors.Control);
                frm.ResumeLayout();
                frm.Refresh();
            }
        }

        /// <summary>
        /// Valida o formulário antes de salvar
        /// </summary>
        /// <returns>true caso o formulário seja validado com sucesso.</returns>
        private bool ValidaForm() {
            // Every check runs, even after one fails, so a single warning can list all problems at
            // once.
            bool validado = true;
            string errorsValidacao = string.Empty;

            // caso o aviso sonoro esteja marcado obriga a informar o campo de intervalo
            if (this.ucConfigSchedule1.frmConfig_ckAvisoSonoroSchedule.Checked && string.IsNullOrEmpty(this.ucConfigSchedule1.txtIntervaloAvisoSonoro.Text)) {
                // Only emptiness is checked here; a non-numeric interval fails later, in
                // ObtemConfiguracoesTela's Convert.ToInt32.
                validado = false;
                // 16 - Informe o intervalo para o aviso sonoro.
                errorsValidacao += EasyTaskControl.Processo.Translator.Translate("Msg16", "Informe o intervalo para o aviso sonoro.");
            }

            // caso o campo de tempo do schedule seja menor que 5 segundo ou seja branco ou numero maior 86400
            if (string.IsNullOrEmpty(this.ucConfigSchedule1.txtTempoSleepSchedule.Text.Trim()) || Convert.ToInt32(this.ucConfigSchedule1.txtTempoSleepSchedule.Text.Trim()) < 5 || Convert.ToInt32(this.ucConfigSchedule1.txtTempoSleepSchedule.Text.Trim()) > 86400) {
                // Reached for blank text, below 5 or above 86400: 4 and 86401 fail while 5 and
                // 86400 pass. Text that is not an integer makes Convert.ToInt32 throw, which
                // SalvaConfiguracoes catches and reports as a save error.
                validado = false;
                // 120 - Informe um tempo válido para o ciclo do schedule. Deve ser de 5 a 86400 segundos.
                errorsValidacao += EasyTaskControl.Processo.Translator.Translate("Msg120", "Informe um tempo válido para o ciclo do schedule. Deve ser de 5 a 86400 segundos.");
            }

            // valida o wav file
            if (this.ucConfigSchedule1.UcConfigSchedule_opWavFile.Checked && string.IsNullOrEmpty(this.ucConfigSchedule1.txtWavFilePath.Text)) {
                // Only requires some path text when the wav option is chosen.
                validado = false;
                errorsValidacao += EasyTaskControl.Processo.Translator.Translate("Msg80", "Informe o arquivo wav para o aviso sonoro.");
            }

            // valida se o percentual de alerta foi informado caso primeira opção esteja marcada
            if (this.ucConfigDefault1.UcConfigDefault_DefineTaskVisualAlert.Checked && string.IsNullOrEmpty(this.ucConfigDefault1.UcConfigDefault_txtPercentAlert.Text)) {
                // The percentage is required only when the visual overdue alert is on.
                validado = false;
                errorsValidacao += EasyTaskControl.Processo.Translator.Translate("Msg105", "Informe o percentual para o alerta de datas");
            }

            if (!validado) {
                // The messages are joined in check order into one warning.
                MessageBox.Show(errorsValidacao, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // True only if no check above failed.
            return validado;
        }

        /// <summary>
        /// Obtem as configurações do formulário
        /// </summary>
        /// <returns>Uma entidade com as configurações</returns>
        private Entidade.Configuracoes.System ObtemConfiguracoesTela() {
            // A fresh object, so any field not assigned below keeps its type default in the saved
            // settings.
            Entidade.Configuracoes.System configs = new Entidade.Configuracoes.System();

            // If any read throws, the error is logged and shown, and null is returned so that
            // nothing is saved.
            try {
                // configuração de ordenação e schedule
                configs.sentido = (Entidade.SentidoOrdenacao)this.ucConfigSorting1.cmbSentidoOrdenacao.SelectedIndex;
                // Combo indexes are cast straight back to the enums, mirroring
                // CarregaConfiguracoesAtuais.
                configs.tipoOrdenacao = (Entidade.TipoOrdenacaoTasks)this.ucConfigSorting1.cmbOrdenacao.SelectedIndex;
                configs.avisoSonoro = this.ucConfigSchedule1.frmConfig_ckAvisoSonoroSchedule.Checked;
                // A blank field falls back to 5 seconds, the lowest value ValidaForm accepts.
                configs.timeSleepSecondsSchedule = !String.IsNullOrEmpty(this.ucConfigSchedule1.txtTempoSleepSchedule.Text) ? Convert.ToInt32(this.ucConfigSchedule1.txtTempoSleepSchedule.Text) : 5;
                // Seconds typed in are stored as milliseconds, for example "3" becomes 3000. A
                // blank field stores 0.
                configs.intervaloAvisoSonoro = !String.IsNullOrEmpty(this.ucConfigSchedule1.txtIntervaloAvisoSonoro.Text) ? (Convert.ToInt32(this.ucConfigSchedule1.txtIntervaloAvisoSonoro.Text) * 1000) : 0;
                configs.repeticaoAvisoSonoro = !String.IsNullOrEmpty(this.ucConfigSchedule1.txtQtdRepeticoes.Text) ? Convert.ToInt32(this.ucConfigSchedule1.txtQtdRepeticoes.Text) : 0;

                // configuração de traduções
                configs.currentLanguage = (Languages)this.ucConfigTranslations1.cmbLinguagens.SelectedIndex;

                // configuração default
                configs.MostrarDicas = this.ucConfigDefault1.UcConfigDefault_ckDicas.Checked;
                // PlayBeep follows the beep option alone; the wav option is read separately for
                // the path below.
                configs.PlayBeep = this.ucConfigSchedule1.UcConfigSchedule_opBeep.Checked;
                // The path is cleared when beep is chosen, so a stale path is not saved.
                configs.WavFilePath = this.ucConfigSchedule1.UcConfigSchedule_opWavFile.Checked ? this.ucConfigSchedule1.txtWavFilePath.Text : string.Empty;
                configs.MinimizeToTaskBar = this.ucConfigDefault1.UcConfigDefault_ckGoSysTray.Checked;
                configs.CompactarBancoDados = this.ucConfigDefault1.UcConfigDefault_ckCompactDataBase.Checked;
                configs.SendErrorReport = this.ucConfigDefault1.UcConfigDefault_ckSendErrorReport.Checked;
                configs.AlertBeforeOverdue = this.ucConfigDefault1.UcConfigDefault_DefineTaskVisualAlert.Checked;
                // Falls back to 50 when the alert is off or the box is blank.
                configs.PercentOverdueAlerta = configs.AlertBeforeOverdue && !string.IsNullOrEmpty(this.ucConfigDefault1.UcConfigDefault_txtPercentAlert.Text) ? Convert.ToInt32(this.ucConfigDefault1.UcConfigDefault_txtPercentAlert.Text) : 50;
                configs.CheckForUpdates = this.ucConfigDefault1.UcConfigDefault_ckCheckForUpdates.Checked;
                // 0 days is stored when update checks are off, which CarregaConfiguracoesAtuais
                // then skips restoring.
                configs.CheckUpdateDays = configs.CheckForUpdates ? this.ucConfigDefault1.UcConfigDefault_sbCheckNewVersionDays.Value : 0;
                // No control edits this date, so it is carried over from the running settings, or
                // DateTime.MinValue if none are loaded.
                configs.LastUpdateCheck = Program.configuracoes != null ? Program.configuracoes.LastUpdateCheck : DateTime.MinValue;

                // configuração de lay-out
                configs.BackColor = new ColorEntity(this.ucConfigLayOut1.BackColor.R, this.ucConfigLayOut1.BackColor.G, this.ucConfigLayOut1.BackColor.B);
                // The layout panel's own colours are the edited values. Only red, green and blue
                // are kept, so alpha is dropped.
                configs.ForeColor = new ColorEntity(this.ucConfigLayOut1.ForeColor.R, this.ucConfigLayOut1.ForeColor.G, this.ucConfigLayOut1.ForeColor.B);
                configs.ContainersTransparent = this.ucConfigLayOut1.UcConfigLayOut_ckBackTransparent.Checked;
                // A null SelectedItem throws here and lands in the catch, so the method returns
                // null and nothing is saved.
                configs.FontSize = float.Parse(this.ucConfigLayOut1.cmbFontSize.SelectedItem.ToString());
            } catch (Exception erro) {
                // Ocorreu um erro ao obter os dados de configuração da tela
                ExceptionHandler.HandleException(
                    new EasyTaskControl.ExceptionControl.ApplicationException(erro, "Ocorreu um erro ao obter os dados de configuração da tela", new EntWindow("frmConfiguracoes", "ObtemConfiguracoesTela()", "obter os dados de configuração da tela"), Criticality.Low));

                // 93 - Ocorreu um erro durante o processo
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(erro, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Null tells SalvaConfiguracoes to stop without saving; the error has already been
                // shown.
                return null;
            }

            // Reached only when every read succeeded.
            return configs;
        }

        /// <summary>
        /// Exibe os controles de acordo com a opção escolhida
        /// </summary>
        private void SetConfigPainel() {
            // Hiding everything first guarantees that at most one panel is visible.
            this.HideAll();

            // The count is 0 when the selection is cleared, which leaves every panel hidden.
            if (this.lstConfigs.SelectedIndices.Count > 0) {
                // MultiSelect is off, so the first selected index is the only one. The cases
                // follow the designer item order.
                switch (this.lstConfigs.SelectedIndices[0]) {
                    case 0:
                        this.ucConfigDefault1.Visible = true;
                        break;

                    case 1:
                        this.ucConfigSorting1.Visible = true;
                        break;

                    case 2:
                        this.ucConfigSchedule1.Visible = true;
                        break;

                    case 3:
                        this.ucConfigTranslations1.Visible = true;
                        break;

                    case 4:
                        this.ucConfigLayOut1.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Esconde todos os paineis de configurações
        /// </summary>
        private void HideAll() {
            // All five panels are hidden, whichever one was showing.
            this.ucConfigDefault1.Visible = false;
            this.ucConfigSorting1.Visible = false;
            this.ucConfigSchedule1.Visible = false;
            this.ucConfigTranslations1.Visible = false;
            this.ucConfigLayOut1.Visible = false;
        }

        #region Atualização das janelas por mensagem global (padrão)

        /// <summary>
        /// Atualiza o formulário, padrão para todas as janelas.
        /// </summary>
        public override void UpdateWindow() {
            // Only the tile texts are retranslated here; the title and panel controls are not
            // updated by this call.
            this.TranslateConfigurationList();
        }

        #endregion

        #region codigo gerado pelo windows forms designer

        #region default
        private System.Windows.Forms.Button frmConfig_cmdSalvar;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Item order in this list defines the panel indexes used by SetConfigPainel and
        /// TranslateConfigurationList.
        /// </summary>
        private System.Windows.Forms.ListView lstConfigs;
        /// <summary>
        /// Host for the five overlapping settings panels added in SetChildComponents.
        /// </summary>
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Only components held in the designer container, such as imageList1, are disposed
            // here; the controls themselves are disposed by the base Form.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Geral"}, 0, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Ordenação"}, 4, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Schedule"}, 1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "Linguagem"}, 2, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "Lay-out"}, 3, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracoes));
            this.frmConfig_cmdSalvar = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lstConfigs = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // frmConfig_cmdSalvar
            // 
            this.frmConfig_cmdSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.frmConfig_cmdSalvar.Location = new System.Drawing.Point(507, 346);
            this.frmConfig_cmdSalvar.Name = "frmConfig_cmdSalvar";
            this.frmConfig_cmdSalvar.Size = new System.Drawing.Size(129, 23);
            this.frmConfig_cmdSalvar.TabIndex = 2;
            this.frmConfig_cmdSalvar.Text = "Salvar Configurações";
            this.frmConfig_cmdSalvar.UseVisualStyleBackColor = true;
            this.frmConfig_cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lstConfigs
            // 
            this.lstConfigs.HideSelection = false;
            this.lstConfigs.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.lstConfigs.LargeImageList = this.imageList1;
            this.lstConfigs.Location = new System.Drawing.Point(5, 5);
            this.lstConfigs.MultiSelect = false;
            this.lstConfigs.Name = "lstConfigs";
            this.lstConfigs.Size = new System.Drawing.Size(121, 335);
            this.lstConfigs.SmallImageList = this.imageList1;
            this.lstConfigs.TabIndex = 7;
            this.lstConfigs.TileSize = new System.Drawing.Size(115, 38);
            this.lstConfigs.UseCompatibleStateImageBehavior = false;
            this.lstConfigs.View = System.Windows.Forms.View.Tile;
            this.lstConfigs.SelectedIndexChanged += new System.EventHandler(this.lstConfigs_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_engrenagem.gif");
            this.imageList1.Images.SetKeyName(1, "schedule_ico.png");
            this.imageList1.Images.SetKeyName(2, "language_ico.png");
            this.imageList1.Images.SetKeyName(3, "lay_out_ico.png");
            this.imageList1.Images.SetKeyName(4, "sorting_ico.png");
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlContainer.Location = new System.Drawing.Point(132, 5);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnlContainer.Size = new System.Drawing.Size(504, 335);
            this.pnlContainer.TabIndex = 8;
            // 
            // frmConfiguracoes
            // 
            this.AcceptButton = this.frmConfig_cmdSalvar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 375);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.lstConfigs);
            this.Controls.Add(this.frmConfig_cmdSalvar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(650, 397);
            this.Name = "frmConfiguracoes";
            this.Text = BASE_WINDOW_NAME;
            this.Load += new System.EventHandler(this.frmConfiguracoes_Load);
            this.SizeChanged += new System.EventHandler(this.frmConfiguracoes_SizeChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
