namespace TaskControl
{
    partial class frmConfiguracoes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracoes));
            this.frmConfig_grpOrdenacaoPadrao = new System.Windows.Forms.GroupBox();
            this.frmConfig_lblSentido = new System.Windows.Forms.Label();
            this.frmConfig_lblOrdenacao = new System.Windows.Forms.Label();
            this.cmbSentidoOrdenacao = new System.Windows.Forms.ComboBox();
            this.cmbOrdenacao = new System.Windows.Forms.ComboBox();
            this.frmConfig_grpTempoEspera = new System.Windows.Forms.GroupBox();
            this.frmConfig_lblDescTempoEspera = new System.Windows.Forms.Label();
            this.txtTempoSleepSchedule = new System.Windows.Forms.TextBox();
            this.frmConfig_cmdSalvar = new System.Windows.Forms.Button();
            this.frmConfig_grpAvisoSonoro = new System.Windows.Forms.GroupBox();
            this.cmdPlayTest = new System.Windows.Forms.Button();
            this.cmdFindWavFile = new System.Windows.Forms.Button();
            this.txtWavFilePath = new System.Windows.Forms.TextBox();
            this.opWavFile = new System.Windows.Forms.RadioButton();
            this.opBeep = new System.Windows.Forms.RadioButton();
            this.frmConfig_lblDescQtdRepeticoes = new System.Windows.Forms.Label();
            this.txtQtdRepeticoes = new System.Windows.Forms.TextBox();
            this.frmConfig_lblDescAvisoSonoro = new System.Windows.Forms.Label();
            this.txtIntervaloAvisoSonoro = new System.Windows.Forms.TextBox();
            this.frmConfig_ckAvisoSonoroSchedule = new System.Windows.Forms.CheckBox();
            this.frmConfig_grpLinguagem = new System.Windows.Forms.GroupBox();
            this.cmbLinguagens = new System.Windows.Forms.ComboBox();
            this.ckDicas = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ckGoSysTray = new System.Windows.Forms.CheckBox();
            this.frmConfig_grpOrdenacaoPadrao.SuspendLayout();
            this.frmConfig_grpTempoEspera.SuspendLayout();
            this.frmConfig_grpAvisoSonoro.SuspendLayout();
            this.frmConfig_grpLinguagem.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmConfig_grpOrdenacaoPadrao
            // 
            resources.ApplyResources(this.frmConfig_grpOrdenacaoPadrao, "frmConfig_grpOrdenacaoPadrao");
            this.frmConfig_grpOrdenacaoPadrao.Controls.Add(this.frmConfig_lblSentido);
            this.frmConfig_grpOrdenacaoPadrao.Controls.Add(this.frmConfig_lblOrdenacao);
            this.frmConfig_grpOrdenacaoPadrao.Controls.Add(this.cmbSentidoOrdenacao);
            this.frmConfig_grpOrdenacaoPadrao.Controls.Add(this.cmbOrdenacao);
            this.frmConfig_grpOrdenacaoPadrao.Name = "frmConfig_grpOrdenacaoPadrao";
            this.frmConfig_grpOrdenacaoPadrao.TabStop = false;
            // 
            // frmConfig_lblSentido
            // 
            resources.ApplyResources(this.frmConfig_lblSentido, "frmConfig_lblSentido");
            this.frmConfig_lblSentido.Name = "frmConfig_lblSentido";
            // 
            // frmConfig_lblOrdenacao
            // 
            resources.ApplyResources(this.frmConfig_lblOrdenacao, "frmConfig_lblOrdenacao");
            this.frmConfig_lblOrdenacao.Name = "frmConfig_lblOrdenacao";
            // 
            // cmbSentidoOrdenacao
            // 
            resources.ApplyResources(this.cmbSentidoOrdenacao, "cmbSentidoOrdenacao");
            this.cmbSentidoOrdenacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao.FormattingEnabled = true;
            this.cmbSentidoOrdenacao.Name = "cmbSentidoOrdenacao";
            // 
            // cmbOrdenacao
            // 
            resources.ApplyResources(this.cmbOrdenacao, "cmbOrdenacao");
            this.cmbOrdenacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrdenacao.FormattingEnabled = true;
            this.cmbOrdenacao.Name = "cmbOrdenacao";
            // 
            // frmConfig_grpTempoEspera
            // 
            resources.ApplyResources(this.frmConfig_grpTempoEspera, "frmConfig_grpTempoEspera");
            this.frmConfig_grpTempoEspera.Controls.Add(this.frmConfig_lblDescTempoEspera);
            this.frmConfig_grpTempoEspera.Controls.Add(this.txtTempoSleepSchedule);
            this.frmConfig_grpTempoEspera.Name = "frmConfig_grpTempoEspera";
            this.frmConfig_grpTempoEspera.TabStop = false;
            // 
            // frmConfig_lblDescTempoEspera
            // 
            resources.ApplyResources(this.frmConfig_lblDescTempoEspera, "frmConfig_lblDescTempoEspera");
            this.frmConfig_lblDescTempoEspera.Name = "frmConfig_lblDescTempoEspera";
            // 
            // txtTempoSleepSchedule
            // 
            resources.ApplyResources(this.txtTempoSleepSchedule, "txtTempoSleepSchedule");
            this.txtTempoSleepSchedule.Name = "txtTempoSleepSchedule";
            this.txtTempoSleepSchedule.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempoSleepSchedule_KeyPress);
            // 
            // frmConfig_cmdSalvar
            // 
            resources.ApplyResources(this.frmConfig_cmdSalvar, "frmConfig_cmdSalvar");
            this.frmConfig_cmdSalvar.Name = "frmConfig_cmdSalvar";
            this.frmConfig_cmdSalvar.UseVisualStyleBackColor = true;
            this.frmConfig_cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // frmConfig_grpAvisoSonoro
            // 
            resources.ApplyResources(this.frmConfig_grpAvisoSonoro, "frmConfig_grpAvisoSonoro");
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.cmdPlayTest);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.cmdFindWavFile);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.txtWavFilePath);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.opWavFile);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.opBeep);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.frmConfig_lblDescQtdRepeticoes);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.txtQtdRepeticoes);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.frmConfig_lblDescAvisoSonoro);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.txtIntervaloAvisoSonoro);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.frmConfig_ckAvisoSonoroSchedule);
            this.frmConfig_grpAvisoSonoro.Name = "frmConfig_grpAvisoSonoro";
            this.frmConfig_grpAvisoSonoro.TabStop = false;
            // 
            // cmdPlayTest
            // 
            resources.ApplyResources(this.cmdPlayTest, "cmdPlayTest");
            this.cmdPlayTest.BackgroundImage = global::TaskControl.Properties.Resources.icone_play1;
            this.cmdPlayTest.Name = "cmdPlayTest";
            this.cmdPlayTest.UseVisualStyleBackColor = true;
            this.cmdPlayTest.Click += new System.EventHandler(this.cmdPlayTest_Click);
            // 
            // cmdFindWavFile
            // 
            resources.ApplyResources(this.cmdFindWavFile, "cmdFindWavFile");
            this.cmdFindWavFile.Name = "cmdFindWavFile";
            this.cmdFindWavFile.UseVisualStyleBackColor = true;
            this.cmdFindWavFile.Click += new System.EventHandler(this.cmdFindWavFile_Click);
            // 
            // txtWavFilePath
            // 
            resources.ApplyResources(this.txtWavFilePath, "txtWavFilePath");
            this.txtWavFilePath.BackColor = System.Drawing.Color.White;
            this.txtWavFilePath.Name = "txtWavFilePath";
            this.txtWavFilePath.ReadOnly = true;
            // 
            // opWavFile
            // 
            resources.ApplyResources(this.opWavFile, "opWavFile");
            this.opWavFile.Name = "opWavFile";
            this.opWavFile.UseVisualStyleBackColor = true;
            this.opWavFile.CheckedChanged += new System.EventHandler(this.opWavFile_CheckedChanged);
            // 
            // opBeep
            // 
            resources.ApplyResources(this.opBeep, "opBeep");
            this.opBeep.Checked = true;
            this.opBeep.Name = "opBeep";
            this.opBeep.TabStop = true;
            this.opBeep.UseVisualStyleBackColor = true;
            this.opBeep.CheckedChanged += new System.EventHandler(this.opBeep_CheckedChanged);
            // 
            // frmConfig_lblDescQtdRepeticoes
            // 
            resources.ApplyResources(this.frmConfig_lblDescQtdRepeticoes, "frmConfig_lblDescQtdRepeticoes");
            this.frmConfig_lblDescQtdRepeticoes.Name = "frmConfig_lblDescQtdRepeticoes";
            // 
            // txtQtdRepeticoes
            // 
            resources.ApplyResources(this.txtQtdRepeticoes, "txtQtdRepeticoes");
            this.txtQtdRepeticoes.Name = "txtQtdRepeticoes";
            this.txtQtdRepeticoes.Leave += new System.EventHandler(this.txtQtdRepeticoes_Leave);
            this.txtQtdRepeticoes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQtdRepeticoes_KeyPress);
            // 
            // frmConfig_lblDescAvisoSonoro
            // 
            resources.ApplyResources(this.frmConfig_lblDescAvisoSonoro, "frmConfig_lblDescAvisoSonoro");
            this.frmConfig_lblDescAvisoSonoro.Name = "frmConfig_lblDescAvisoSonoro";
            // 
            // txtIntervaloAvisoSonoro
            // 
            resources.ApplyResources(this.txtIntervaloAvisoSonoro, "txtIntervaloAvisoSonoro");
            this.txtIntervaloAvisoSonoro.Name = "txtIntervaloAvisoSonoro";
            this.txtIntervaloAvisoSonoro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIntervaloAvisoSonoro_KeyPress);
            // 
            // frmConfig_ckAvisoSonoroSchedule
            // 
            resources.ApplyResources(this.frmConfig_ckAvisoSonoroSchedule, "frmConfig_ckAvisoSonoroSchedule");
            this.frmConfig_ckAvisoSonoroSchedule.Name = "frmConfig_ckAvisoSonoroSchedule";
            this.frmConfig_ckAvisoSonoroSchedule.UseVisualStyleBackColor = true;
            this.frmConfig_ckAvisoSonoroSchedule.CheckedChanged += new System.EventHandler(this.ckAvisoSonoroSchedule_CheckedChanged);
            // 
            // frmConfig_grpLinguagem
            // 
            resources.ApplyResources(this.frmConfig_grpLinguagem, "frmConfig_grpLinguagem");
            this.frmConfig_grpLinguagem.Controls.Add(this.cmbLinguagens);
            this.frmConfig_grpLinguagem.Name = "frmConfig_grpLinguagem";
            this.frmConfig_grpLinguagem.TabStop = false;
            // 
            // cmbLinguagens
            // 
            resources.ApplyResources(this.cmbLinguagens, "cmbLinguagens");
            this.cmbLinguagens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinguagens.FormattingEnabled = true;
            this.cmbLinguagens.Name = "cmbLinguagens";
            // 
            // ckDicas
            // 
            resources.ApplyResources(this.ckDicas, "ckDicas");
            this.ckDicas.Name = "ckDicas";
            this.ckDicas.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // ckGoSysTray
            // 
            resources.ApplyResources(this.ckGoSysTray, "ckGoSysTray");
            this.ckGoSysTray.Name = "ckGoSysTray";
            this.ckGoSysTray.UseVisualStyleBackColor = true;
            // 
            // frmConfiguracoes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckGoSysTray);
            this.Controls.Add(this.ckDicas);
            this.Controls.Add(this.frmConfig_grpLinguagem);
            this.Controls.Add(this.frmConfig_grpAvisoSonoro);
            this.Controls.Add(this.frmConfig_cmdSalvar);
            this.Controls.Add(this.frmConfig_grpTempoEspera);
            this.Controls.Add(this.frmConfig_grpOrdenacaoPadrao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmConfiguracoes";
            this.Load += new System.EventHandler(this.frmConfiguracoes_Load);
            this.frmConfig_grpOrdenacaoPadrao.ResumeLayout(false);
            this.frmConfig_grpOrdenacaoPadrao.PerformLayout();
            this.frmConfig_grpTempoEspera.ResumeLayout(false);
            this.frmConfig_grpTempoEspera.PerformLayout();
            this.frmConfig_grpAvisoSonoro.ResumeLayout(false);
            this.frmConfig_grpAvisoSonoro.PerformLayout();
            this.frmConfig_grpLinguagem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox frmConfig_grpOrdenacaoPadrao;
        private System.Windows.Forms.Label frmConfig_lblSentido;
        private System.Windows.Forms.Label frmConfig_lblOrdenacao;
        private System.Windows.Forms.ComboBox cmbSentidoOrdenacao;
        private System.Windows.Forms.ComboBox cmbOrdenacao;
        private System.Windows.Forms.GroupBox frmConfig_grpTempoEspera;
        private System.Windows.Forms.Label frmConfig_lblDescTempoEspera;
        private System.Windows.Forms.TextBox txtTempoSleepSchedule;
        private System.Windows.Forms.Button frmConfig_cmdSalvar;
        private System.Windows.Forms.GroupBox frmConfig_grpAvisoSonoro;
        private System.Windows.Forms.CheckBox frmConfig_ckAvisoSonoroSchedule;
        private System.Windows.Forms.Label frmConfig_lblDescAvisoSonoro;
        private System.Windows.Forms.TextBox txtIntervaloAvisoSonoro;
        private System.Windows.Forms.Label frmConfig_lblDescQtdRepeticoes;
        private System.Windows.Forms.TextBox txtQtdRepeticoes;
        private System.Windows.Forms.GroupBox frmConfig_grpLinguagem;
        private System.Windows.Forms.ComboBox cmbLinguagens;
        private System.Windows.Forms.CheckBox ckDicas;
        private System.Windows.Forms.Button cmdFindWavFile;
        private System.Windows.Forms.TextBox txtWavFilePath;
        private System.Windows.Forms.RadioButton opWavFile;
        private System.Windows.Forms.RadioButton opBeep;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button cmdPlayTest;
        private System.Windows.Forms.CheckBox ckGoSysTray;
    }
}
