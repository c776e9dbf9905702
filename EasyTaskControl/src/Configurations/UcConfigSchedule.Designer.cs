using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.Entidade;
using EasyTaskControl.Comum;

namespace EasyTaskControl.Configurations
{
	partial class UcConfigSchedule
	{
		public System.Windows.Forms.Button cmdPlayTest;
		public System.Windows.Forms.Button cmdFindWavFile;
		public System.Windows.Forms.TextBox txtWavFilePath;
		public System.Windows.Forms.RadioButton UcConfigSchedule_opWavFile;
		public System.Windows.Forms.RadioButton UcConfigSchedule_opBeep;
		public System.Windows.Forms.GroupBox frmConfig_grpAvisoSonoro;
		public System.Windows.Forms.Label frmConfig_lblDescQtdRepeticoes;
		public System.Windows.Forms.TextBox txtQtdRepeticoes;
		public System.Windows.Forms.Label frmConfig_lblDescAvisoSonoro;
		public System.Windows.Forms.TextBox txtIntervaloAvisoSonoro;
		public System.Windows.Forms.CheckBox frmConfig_ckAvisoSonoroSchedule;
		public System.Windows.Forms.GroupBox frmConfig_grpTempoEspera;
		public System.Windows.Forms.Label frmConfig_lblDescTempoEspera;
		public System.Windows.Forms.TextBox txtTempoSleepSchedule;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//NOTE: O procedimento a seguir é exigido pelo Windows Form Designer
		//Pode ser modificado usando o Windows Form Designer.  
		//Não o modifique usando o editor de códigos.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.frmConfig_grpAvisoSonoro = new System.Windows.Forms.GroupBox();
            this.cmdPlayTest = new System.Windows.Forms.Button();
            this.cmdFindWavFile = new System.Windows.Forms.Button();
            this.txtWavFilePath = new System.Windows.Forms.TextBox();
            this.UcConfigSchedule_opWavFile = new System.Windows.Forms.RadioButton();
            this.UcConfigSchedule_opBeep = new System.Windows.Forms.RadioButton();
            this.frmConfig_lblDescQtdRepeticoes = new System.Windows.Forms.Label();
            this.txtQtdRepeticoes = new System.Windows.Forms.TextBox();
            this.frmConfig_lblDescAvisoSonoro = new System.Windows.Forms.Label();
            this.txtIntervaloAvisoSonoro = new System.Windows.Forms.TextBox();
            this.frmConfig_ckAvisoSonoroSchedule = new System.Windows.Forms.CheckBox();
            this.frmConfig_grpTempoEspera = new System.Windows.Forms.GroupBox();
            this.frmConfig_lblDescTempoEspera = new System.Windows.Forms.Label();
            this.txtTempoSleepSchedule = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.frmConfig_grpAvisoSonoro.SuspendLayout();
            this.frmConfig_grpTempoEspera.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmConfig_grpAvisoSonoro
            // 
            this.frmConfig_grpAvisoSonoro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.cmdPlayTest);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.cmdFindWavFile);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.txtWavFilePath);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.UcConfigSchedule_opWavFile);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.UcConfigSchedule_opBeep);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.frmConfig_lblDescQtdRepeticoes);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.txtQtdRepeticoes);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.frmConfig_lblDescAvisoSonoro);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.txtIntervaloAvisoSonoro);
            this.frmConfig_grpAvisoSonoro.Controls.Add(this.frmConfig_ckAvisoSonoroSchedule);
            this.frmConfig_grpAvisoSonoro.Location = new System.Drawing.Point(0, 61);
            this.frmConfig_grpAvisoSonoro.Name = "frmConfig_grpAvisoSonoro";
            this.frmConfig_grpAvisoSonoro.Size = new System.Drawing.Size(526, 156);
            this.frmConfig_grpAvisoSonoro.TabIndex = 5;
            this.frmConfig_grpAvisoSonoro.TabStop = false;
            this.frmConfig_grpAvisoSonoro.Text = "Aviso Sonoro para Schedule";
            // 
            // cmdPlayTest
            // 
            this.cmdPlayTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPlayTest.BackgroundImage = global::EasyTaskControl.Properties.Resources.icone_play1;
            this.cmdPlayTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdPlayTest.Enabled = false;
            this.cmdPlayTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdPlayTest.Location = new System.Drawing.Point(496, 121);
            this.cmdPlayTest.Name = "cmdPlayTest";
            this.cmdPlayTest.Size = new System.Drawing.Size(20, 20);
            this.cmdPlayTest.TabIndex = 26;
            this.cmdPlayTest.UseVisualStyleBackColor = true;
            this.cmdPlayTest.Click += new System.EventHandler(this.cmdPlayTest_Click);
            // 
            // cmdFindWavFile
            // 
            this.cmdFindWavFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFindWavFile.Enabled = false;
            this.cmdFindWavFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdFindWavFile.Location = new System.Drawing.Point(461, 121);
            this.cmdFindWavFile.Name = "cmdFindWavFile";
            this.cmdFindWavFile.Size = new System.Drawing.Size(29, 20);
            this.cmdFindWavFile.TabIndex = 25;
            this.cmdFindWavFile.Text = "...";
            this.cmdFindWavFile.UseVisualStyleBackColor = true;
            this.cmdFindWavFile.Click += new System.EventHandler(this.cmdFindWavFile_Click);
            // 
            // txtWavFilePath
            // 
            this.txtWavFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWavFilePath.BackColor = System.Drawing.Color.White;
            this.txtWavFilePath.Enabled = false;
            this.txtWavFilePath.Location = new System.Drawing.Point(108, 122);
            this.txtWavFilePath.Name = "txtWavFilePath";
            this.txtWavFilePath.ReadOnly = true;
            this.txtWavFilePath.Size = new System.Drawing.Size(346, 20);
            this.txtWavFilePath.TabIndex = 24;
            // 
            // UcConfigSchedule_opWavFile
            // 
            this.UcConfigSchedule_opWavFile.AutoSize = true;
            this.UcConfigSchedule_opWavFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UcConfigSchedule_opWavFile.Location = new System.Drawing.Point(6, 125);
            this.UcConfigSchedule_opWavFile.Name = "UcConfigSchedule_opWavFile";
            this.UcConfigSchedule_opWavFile.Size = new System.Drawing.Size(96, 17);
            this.UcConfigSchedule_opWavFile.TabIndex = 23;
            this.UcConfigSchedule_opWavFile.Text = "Tocar um Wav";
            this.UcConfigSchedule_opWavFile.UseVisualStyleBackColor = true;
            this.UcConfigSchedule_opWavFile.CheckedChanged += new System.EventHandler(this.opWavFile_CheckedChanged);
            // 
            // UcConfigSchedule_opBeep
            // 
            this.UcConfigSchedule_opBeep.AutoSize = true;
            this.UcConfigSchedule_opBeep.Checked = true;
            this.UcConfigSchedule_opBeep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UcConfigSchedule_opBeep.Location = new System.Drawing.Point(6, 99);
            this.UcConfigSchedule_opBeep.Name = "UcConfigSchedule_opBeep";
            this.UcConfigSchedule_opBeep.Size = new System.Drawing.Size(98, 17);
            this.UcConfigSchedule_opBeep.TabIndex = 22;
            this.UcConfigSchedule_opBeep.TabStop = true;
            this.UcConfigSchedule_opBeep.Text = "Tocar um Beep";
            this.UcConfigSchedule_opBeep.UseVisualStyleBackColor = true;
            this.UcConfigSchedule_opBeep.CheckedChanged += new System.EventHandler(this.opBeep_CheckedChanged);
            // 
            // frmConfig_lblDescQtdRepeticoes
            // 
            this.frmConfig_lblDescQtdRepeticoes.AutoSize = true;
            this.frmConfig_lblDescQtdRepeticoes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.frmConfig_lblDescQtdRepeticoes.Location = new System.Drawing.Point(6, 68);
            this.frmConfig_lblDescQtdRepeticoes.Name = "frmConfig_lblDescQtdRepeticoes";
            this.frmConfig_lblDescQtdRepeticoes.Size = new System.Drawing.Size(209, 13);
            this.frmConfig_lblDescQtdRepeticoes.TabIndex = 21;
            this.frmConfig_lblDescQtdRepeticoes.Text = "Quantidade de Repetições (0 para infinito):";
            // 
            // txtQtdRepeticoes
            // 
            this.txtQtdRepeticoes.Location = new System.Drawing.Point(216, 65);
            this.txtQtdRepeticoes.MaxLength = 5;
            this.txtQtdRepeticoes.Name = "txtQtdRepeticoes";
            this.txtQtdRepeticoes.Size = new System.Drawing.Size(57, 20);
            this.txtQtdRepeticoes.TabIndex = 20;
            this.txtQtdRepeticoes.Leave += new System.EventHandler(this.txtQtdRepeticoes_Leave);
            this.txtQtdRepeticoes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQtdRepeticoes_KeyPress);
            // 
            // frmConfig_lblDescAvisoSonoro
            // 
            this.frmConfig_lblDescAvisoSonoro.AutoSize = true;
            this.frmConfig_lblDescAvisoSonoro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.frmConfig_lblDescAvisoSonoro.Location = new System.Drawing.Point(6, 42);
            this.frmConfig_lblDescAvisoSonoro.Name = "frmConfig_lblDescAvisoSonoro";
            this.frmConfig_lblDescAvisoSonoro.Size = new System.Drawing.Size(204, 13);
            this.frmConfig_lblDescAvisoSonoro.TabIndex = 19;
            this.frmConfig_lblDescAvisoSonoro.Text = "Intervalo do Aviso Sonoro (em segundos):";
            // 
            // txtIntervaloAvisoSonoro
            // 
            this.txtIntervaloAvisoSonoro.Location = new System.Drawing.Point(216, 39);
            this.txtIntervaloAvisoSonoro.MaxLength = 5;
            this.txtIntervaloAvisoSonoro.Name = "txtIntervaloAvisoSonoro";
            this.txtIntervaloAvisoSonoro.Size = new System.Drawing.Size(57, 20);
            this.txtIntervaloAvisoSonoro.TabIndex = 1;
            this.txtIntervaloAvisoSonoro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIntervaloAvisoSonoro_KeyPress);
            // 
            // frmConfig_ckAvisoSonoroSchedule
            // 
            this.frmConfig_ckAvisoSonoroSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frmConfig_ckAvisoSonoroSchedule.AutoSize = true;
            this.frmConfig_ckAvisoSonoroSchedule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.frmConfig_ckAvisoSonoroSchedule.Location = new System.Drawing.Point(6, 19);
            this.frmConfig_ckAvisoSonoroSchedule.Name = "frmConfig_ckAvisoSonoroSchedule";
            this.frmConfig_ckAvisoSonoroSchedule.Size = new System.Drawing.Size(313, 17);
            this.frmConfig_ckAvisoSonoroSchedule.TabIndex = 0;
            this.frmConfig_ckAvisoSonoroSchedule.Text = "Emitir aviso sonoro na janela de tasks agendadas - Schedule";
            this.frmConfig_ckAvisoSonoroSchedule.UseVisualStyleBackColor = true;
            this.frmConfig_ckAvisoSonoroSchedule.CheckedChanged += new System.EventHandler(this.frmConfig_ckAvisoSonoroSchedule_CheckedChanged);
            // 
            // frmConfig_grpTempoEspera
            // 
            this.frmConfig_grpTempoEspera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frmConfig_grpTempoEspera.Controls.Add(this.frmConfig_lblDescTempoEspera);
            this.frmConfig_grpTempoEspera.Controls.Add(this.txtTempoSleepSchedule);
            this.frmConfig_grpTempoEspera.Location = new System.Drawing.Point(0, 0);
            this.frmConfig_grpTempoEspera.Name = "frmConfig_grpTempoEspera";
            this.frmConfig_grpTempoEspera.Size = new System.Drawing.Size(526, 55);
            this.frmConfig_grpTempoEspera.TabIndex = 4;
            this.frmConfig_grpTempoEspera.TabStop = false;
            this.frmConfig_grpTempoEspera.Text = "Tempo de Espera do Schedule";
            // 
            // frmConfig_lblDescTempoEspera
            // 
            this.frmConfig_lblDescTempoEspera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frmConfig_lblDescTempoEspera.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.frmConfig_lblDescTempoEspera.Location = new System.Drawing.Point(69, 19);
            this.frmConfig_lblDescTempoEspera.Name = "frmConfig_lblDescTempoEspera";
            this.frmConfig_lblDescTempoEspera.Size = new System.Drawing.Size(451, 32);
            this.frmConfig_lblDescTempoEspera.TabIndex = 1;
            this.frmConfig_lblDescTempoEspera.Text = "Define o tempo de espera para nova verificação de tasks agendadas pelo modulo de " +
                "Schedule (em segundos).";
            // 
            // txtTempoSleepSchedule
            // 
            this.txtTempoSleepSchedule.Location = new System.Drawing.Point(6, 20);
            this.txtTempoSleepSchedule.MaxLength = 5;
            this.txtTempoSleepSchedule.Name = "txtTempoSleepSchedule";
            this.txtTempoSleepSchedule.Size = new System.Drawing.Size(57, 20);
            this.txtTempoSleepSchedule.TabIndex = 0;
            this.txtTempoSleepSchedule.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempoSleepSchedule_KeyPress);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // UcConfigSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frmConfig_grpAvisoSonoro);
            this.Controls.Add(this.frmConfig_grpTempoEspera);
            this.Name = "UcConfigSchedule";
            this.Size = new System.Drawing.Size(526, 231);
            this.Load += new System.EventHandler(this.UcConfigSchedule_Load);
            this.frmConfig_grpAvisoSonoro.ResumeLayout(false);
            this.frmConfig_grpAvisoSonoro.PerformLayout();
            this.frmConfig_grpTempoEspera.ResumeLayout(false);
            this.frmConfig_grpTempoEspera.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}
