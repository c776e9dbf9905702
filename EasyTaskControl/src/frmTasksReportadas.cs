/*
 * Windows Forms screen that lists sent e-mails filtered by a date range, subject text, message
 * text and status, and lets the user view, resend or delete the selected one. Pesquisa builds a
 * FiltroEmail from the filter controls, asks Processo.Task for the matching e-mails and refills
 * the ListView. The first column of each row holds the e-mail code, which every action parses back
 * to an int. Resending runs on a worker thread and reaches the UI through the Invoke-based
 * helpers, then reruns the search on the UI thread. Column clicks sort the list, with the sort
 * column and direction kept in two fields between clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Processo;
using EasyTaskControl.Comum;

namespace EasyTaskControl
{
	public class frmTasksReportadas : frmBase
	{

		#region Controles

		/// <summary>
		/// Owns the context menu, which is created with this container, so Dispose releases it
		/// through components.
		/// </summary>
		private IContainer components = null;

		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private DateTimePicker txtDataAte;
		private DateTimePicker txtDataDe;
		private Label label2;
		private Label label1;
		private TextBox txtFiltroMensagem;
		private Label label4;
		private TextBox txtFiltroAssunto;
		private Label label3;
		private Button cmdPesquisar;
		private Label label5;
		private ComboBox cmbStatus;
		private Button cmdExcluir;
		private Button cmdReenviar;
		private ListView lstEnviados;
		private Label lblInfEnvio;
		private PictureBox pbInfEnvio;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem reenviarToolStripMenuItem;
		private ToolStripMenuItem excluirToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator1;
		private Button cmdVisualizar;

		#endregion Controles

		#region Construtores

		public frmTasksReportadas()
		{
			InitializeComponent();
		}

		#endregion Construtores

		/// <summary>
		/// ApplyResources pulls each control's text, size and position from the form's resource
		/// file, so the layout is not visible here. The ListView is set to single selection with
		/// full-row select, which is why every action reads only SelectedItems[0].
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTasksReportadas));
			groupBox1 = new System.Windows.Forms.GroupBox();
			label5 = new System.Windows.Forms.Label();
			cmbStatus = new System.Windows.Forms.ComboBox();
			cmdPesquisar = new System.Windows.Forms.Button();
			txtFiltroMensagem = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			txtFiltroAssunto = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			txtDataAte = new System.Windows.Forms.DateTimePicker();
			txtDataDe = new System.Windows.Forms.DateTimePicker();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			cmdVisualizar = new System.Windows.Forms.Button();
			lblInfEnvio = new System.Windows.Forms.Label();
			lstEnviados = new System.Windows.Forms.ListView();
			columnHeader1 = (new System.Windows.Forms.ColumnHeader());
			columnHeader2 = (new System.Windows.Forms.ColumnHeader());
			columnHeader3 = (new System.Windows.Forms.ColumnHeader());
			columnHeader4 = (new System.Windows.Forms.ColumnHeader());
			columnHeader5 = (new System.Windows.Forms.ColumnHeader());
			contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			reenviarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			excluirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			cmdExcluir = new System.Windows.Forms.Button();
			cmdReenviar = new System.Windows.Forms.Button();
			pbInfEnvio = new System.Windows.Forms.PictureBox();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pbInfEnvio)).BeginInit();
			SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(cmbStatus);
			groupBox1.Controls.Add(cmdPesquisar);
			groupBox1.Controls.Add(txtFiltroMensagem);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(txtFiltroAssunto);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(txtDataAte);
			groupBox1.Controls.Add(txtDataDe);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label1);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// cmbStatus
			// 
			resources.ApplyResources(cmbStatus, "cmbStatus");
			cmbStatus.FormattingEnabled = true;
			cmbStatus.Name = "cmbStatus";
			// 
			// cmdPesquisar
			// 
			resources.ApplyResources(cmdPesquisar, "cmdPesquisar");
			cmdPesquisar.Name = "cmdPesquisar";
			cmdPesquisar.UseVisualStyleBackColor = true;
			cmdPesquisar.Click += new System.EventHandler(cmdPesquisar_Click);
			// 
			// txtFiltroMensagem
			// 
			resources.ApplyResources(txtFiltroMensagem, "txtFiltroMensagem");
			txtFiltroMensagem.Name = "txtFiltroMensagem";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// txtFiltroAssunto
			// 
			resources.ApplyResources(txtFiltroAssunto, "txtFiltroAssunto");
			txtFiltroAssunto.Name = "txtFiltroAssunto";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// txtDataAte
			// 
			txtDataAte.Checked = false;
			txtDataAte.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(txtDataAte, "txtDataAte");
			txtDataAte.Name = "txtDataAte";
			txtDataAte.ShowCheckBox = true;
			// 
			// txtDataDe
			// 
			txtDataDe.Checked = false;
			txtDataDe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(txtDataDe, "txtDataDe");
			txtDataDe.Name = "txtDataDe";
			txtDataDe.ShowCheckBox = true;
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// groupBox2
			// 
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(cmdVisualizar);
			groupBox2.Controls.Add(lblInfEnvio);
			groupBox2.Controls.Add(lstEnviados);
			groupBox2.Controls.Add(cmdExcluir);
			groupBox2.Controls.Add(cmdReenviar);
			groupBox2.Controls.Add(pbInfEnvio);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			// 
			// cmdVisualizar
			// 
			resources.ApplyResources(cmdVisualizar, "cmdVisualizar");
			cmdVisualizar.Name = "cmdVisualizar";
			cmdVisualizar.UseVisualStyleBackColor = true;
			cmdVisualizar.Click += new System.EventHandler(cmdVisualizar_Click);
			// 
			// lblInfEnvio
			// 
			resources.ApplyResources(lblInfEnvio, "lblInfEnvio");
			lblInfEnvio.ForeColor = System.Drawing.SystemColors.InfoText;
			lblInfEnvio.Name = "lblInfEnvio";
			// 
			// lstEnviados
			// 
			resources.ApplyResources(lstEnviados, "lstEnviados");
			lstEnviados.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2,
            columnHeader3,
            columnHeader4,
            columnHeader5});
			lstEnviados.ContextMenuStrip = contextMenuStrip1;
			lstEnviados.FullRowSelect = true;
			lstEnviados.GridLines = true;
			lstEnviados.MultiSelect = false;
			lstEnviados.Name = "lstEnviados";
			lstEnviados.ShowItemToolTips = true;
			lstEnviados.UseCompatibleStateImageBehavior = false;
			lstEnviados.View = System.Windows.Forms.View.Details;
			lstEnviados.DoubleClick += new System.EventHandler(lstEnviados_DoubleClick);
			lstEnviados.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(lstEnviados_ColumnClick);
			lstEnviados.KeyDown += new System.Windows.Forms.KeyEventHandler(lstEnviados_KeyDown);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(columnHeader5, "columnHeader5");
			// 
			// contextMenuStrip1
			// 
			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            reenviarToolStripMenuItem,
            toolStripMenuItem1,
            toolStripSeparator1,
            excluirToolStripMenuItem});
			contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
			// 
			// reenviarToolStripMenuItem
			// 
			reenviarToolStripMenuItem.Name = "reenviarToolStripMenuItem";
			resources.ApplyResources(reenviarToolStripMenuItem, "reenviarToolStripMenuItem");
			reenviarToolStripMenuItem.Click += new System.EventHandler(reenviarToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
			toolStripMenuItem1.Click += new System.EventHandler(toolStripMenuItem1_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
			// 
			// excluirToolStripMenuItem
			// 
			excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
			resources.ApplyResources(excluirToolStripMenuItem, "excluirToolStripMenuItem");
			excluirToolStripMenuItem.Click += new System.EventHandler(excluirToolStripMenuItem_Click);
			// 
			// cmdExcluir
			// 
			resources.ApplyResources(cmdExcluir, "cmdExcluir");
			cmdExcluir.Name = "cmdExcluir";
			cmdExcluir.UseVisualStyleBackColor = true;
			cmdExcluir.Click += new System.EventHandler(cmdExcluir_Click);
			// 
			// cmdReenviar
			// 
			resources.ApplyResources(cmdReenviar, "cmdReenviar");
			cmdReenviar.Name = "cmdReenviar";
			cmdReenviar.UseVisualStyleBackColor = true;
			cmdReenviar.Click += new System.EventHandler(cmdReenviar_Click);
			// 
			// pbInfEnvio
			// 
			resources.ApplyResources(pbInfEnvio, "pbInfEnvio");
			pbInfEnvio.Image = global::EasyTaskControl.Properties.Resources.UPload_00;
			pbInfEnvio.Name = "pbInfEnvio";
			pbInfEnvio.TabStop = false;
			// 
			// frmTasksReportadas
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(groupBox2);
			this.Controls.Add(groupBox1);
			this.Name = "frmTasksReportadas";
			this.Load += new System.EventHandler(frmTasksReportadas_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pbInfEnvio)).EndInit();
			ResumeLayout(false);

		}

		protected override void Dispose(bool disposing)
		{
			// Container-owned components are released only on the disposing path; the base class
			// then disposes the form and its controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Eventos

		/// <summary>
		/// Starts at Descending so that the first click on a column flips the order to Ascending.
		/// </summary>
		private SortOrder sentidoOrder = SortOrder.Descending;
		/// <summary>
		/// int.MinValue marks that no column has been sorted yet; OrdenaListas replaces it on the
		/// first click.
		/// </summary>
		private int columOrder = int.MinValue;

		private void frmTasksReportadas_Load(object sender, EventArgs e)
		{
			CarregaListaStatus();

			// Appends a suffix in the current language to the inherited title; any language not
			// listed leaves the title unchanged.
			switch (Program.configuracoes.currentLanguage)
			{
				case Languages.English:
					this.Text += " - Reported Tasks";
					break;
				case Languages.Portuguese:
					this.Text += " - Tasks Reportadas";
					break;
				case Languages.Spanish:
					this.Text += " - Informó de las Tareas";
					break;
			}
		}

		/// <summary>
		/// Carrega a lista dos status de Email
		/// </summary>
		/// <data>5/2/2009</data>
		private void CarregaListaStatus()
		{
			// DisplayMember and ValueMember are set before DataSource so that the combo shows
			// Descricao as soon as it binds.
			cmbStatus.DisplayMember = "Descricao";
			cmbStatus.ValueMember = "Codigo";
			List<EmailStatus> statusLista = EmailStatus.ListaTodos();
			foreach (EmailStatus status in statusLista)
				status.Descricao = Translator.Translate("EmailStatus_" + status.Codigo.ToString(), status.Descricao); ;
			cmbStatus.DataSource = statusLista;
			// Assumes ListaTodos returns at least one status; on an empty list, setting index 0
			// throws.
			cmbStatus.SelectedIndex = 0;
		}

		private void cmdPesquisar_Click(object sender, EventArgs e)
		{
			Pesquisa();
		}

		private void cmdReenviar_Click(object sender, EventArgs e)
		{
			IniciaReenvio();
		}

		private void cmdExcluir_Click(object sender, EventArgs e)
		{
			Excluir();
		}

		private void reenviarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			IniciaReenvio();
		}

		private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Excluir();
		}

		private void toolStripMenuItem1_Click(object sender, EventArgs e)
		{
			VisualizarEmail();
		}

		private void cmdVisualizar_Click(object sender, EventArgs e)
		{
			VisualizarEmail();
		}

		private void lstEnviados_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The form's sort fields are passed by ref so that OrdenaListas can update them for
			// the next click.
			OrdenaListas(lstEnviados, ObtemTipoColunaLstEnviados(e.Column), ref columOrder, ref sentidoOrder, e.Column);
		}

		private void lstEnviados_DoubleClick(object sender, EventArgs e)
		{
			VisualizarEmail();
		}

		private void lstEnviados_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete removes the selected e-mail. Ctrl+A selects every row only when MultiSelect
			// is on, and InitializeComponent sets it to false.
			if (e.KeyCode == Keys.Delete)
				Excluir();
			else if (e.Control && e.KeyCode == Keys.A && lstEnviados.MultiSelect)
			{
				foreach (ListViewItem lvi in lstEnviados.Items)
					lvi.Selected = true;
			}
		}

		#endregion Eventos

		#region Acesso a controles em thread

		private delegate void ControlaVisiblePbInfEnvio(bool visible);

		private void AlteraVisiblePbInfEnvio(bool visible)
		{
			// InvokeRequired is true when Reenviar calls this from its worker thread; the method
			// then calls itself again on the UI thread with the same value.
			if (pbInfEnvio.InvokeRequired)
				pbInfEnvio.Invoke(new ControlaVisiblePbInfEnvio(AlteraVisiblePbInfEnvio), new object[] { visible });
			else
				pbInfEnvio.Visible = visible;
		}

		private delegate void ControlaVisibleLblInfEnvio(bool visible);

		private void AlteraVisibleLblInfEnvio(bool visible)
		{
			if (lblInfEnvio.InvokeRequired)
				lblInfEnvio.Invoke(new ControlaVisibleLblInfEnvio(AlteraVisibleLblInfEnvio), new object[] { visible });
			else
				lblInfEnvio.Visible = visible;
		}

		/// <summary>
		/// Delegate para realizar a pesquisa através de uma Thread
		/// </summary>
		/// <data>10/07/2009</data>
		private delegate void DisparoPesquisa();

		/// <summary>
		/// Executa a pesquisa
		/// </summary>
		/// <data>10/07/2009</data>
		private void ExecutaPesquisa()
		{
			// Called from the resend thread; Invoke runs Pesquisa on the UI thread and blocks
			// until it finishes.
			if (this.InvokeRequired)
				this.Invoke(new DisparoPesquisa(ExecutaPesquisa));
			else
				Pesquisa();
		}

		#endregion Acesso a controles em thread

		#region Métodos Privados

		/// <summary>
		/// Realiza a pesquisa de task reportadas.
		/// </summary>
		/// <data>2/2/2009</data>
		private void Pesquisa()
		{
			try
			{
				Processo.Task objTask = new EasyTaskControl.Processo.Task();
				// The query runs before Items.Clear, so if it throws, the rows already shown stay
				// in the list.
				List<Email> listaEmail = objTask.ListaEmailsEnviados(ObtemFiltroTela());
				lstEnviados.Items.Clear();
				if (listaEmail != null && listaEmail.Count > 0)
				{
					ListViewItem item;
					foreach (Email email in listaEmail)
					{
						// The code is written with the current culture, and IniciaReenvio, Excluir
						// and VisualizarEmail parse it back with the same culture.
						item = new ListViewItem(email.Codigo.ToString(CultureInfo.CurrentCulture));
						// Fixed pattern with two spaces between date and time;
						// ObtemTipoColunaLstEnviados marks this column as a date for sorting.
						item.SubItems.Add(email.Data.ToString("dd/MM/yyyy  HH:mm:ss", CultureInfo.CurrentCulture));
						item.SubItems.Add(email.Assunto);
						item.SubItems.Add(email.Status.Descricao);
						// The attachments column holds the literal texts "SIM" or "NÃO" and is not
						// passed through Translator.
						item.SubItems.Add(email.Anexos != null && email.Anexos.Count > 0 ? "SIM" : "NÃO");
						lstEnviados.Items.Add(item);
					}
				}
				else
					MessageBox.Show(Translator.Translate("Msg53", "Nenhum e-mail de task enviado."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(
					Translator.Translate("Msg54", "Ocorreu um problema ao pesquisar os e-mails.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex, false),
					"Erro",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Obtém o filtro de pesquisa da tela.
		/// </summary>
		/// <data>2/2/2009</data>
		/// <returns>Filtro de pesquisa da tela.</returns>
		private FiltroEmail ObtemFiltroTela()
		{
			// An unchecked date picker yields DateTime.MinValue for that bound. Status is the
			// selected EmailStatus object itself, not its code.
			return new FiltroEmail()
			{
				DataDe = (txtDataDe.Checked ? txtDataDe.Value : DateTime.MinValue),
				DataAte = (txtDataAte.Checked ? txtDataAte.Value : DateTime.MinValue),
				FiltroAssunto = txtFiltroAssunto.Text.Trim(), 
				FiltroMensagem = txtFiltroMensagem.Text.Trim(), 
				Status = (EmailStatus) cmbStatus.SelectedItem
			};
		}

		/// <summary>
		/// Inicia o reenvio de tasks em uma thread.
		/// </summary>
		/// <data>09/07/2009</data>
		private void IniciaReenvio()
		{
			if (lstEnviados.SelectedItems.Count > 0)
			{
				// The thread is a foreground thread by default, so the process stays alive until
				// the resend ends.
				Thread reenvia = new Thread(Reenviar);
				// The code is boxed into the thread's object parameter, and Reenviar unboxes it
				// with (int)id.
				reenvia.Start(Convert.ToInt32(lstEnviados.SelectedItems[0].SubItems[0].Text, CultureInfo.CurrentCulture));
			}
			else
				MessageBox.Show(Translator.Translate("Msg55", "Selecione um e-mail para reenviar."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Reenvia um email.
		/// </summary>
		/// <data>2/2/2009</data>
		/// <param name="id">Id do email reenviado.</param>
		private void Reenviar(object id)
		{
			try
			{
				// Runs on the worker thread, so visibility changes go through the Invoke helpers
				// rather than setting the controls directly.
				AlteraVisiblePbInfEnvio(true);
				AlteraVisibleLblInfEnvio(true);
				Processo.Task objTask = new EasyTaskControl.Processo.Task();
				objTask.ReenviarEmailReportTask((int)id, Program.configuracoes.currentLanguage);
				AlteraVisiblePbInfEnvio(false);
				AlteraVisibleLblInfEnvio(false);
				// The confirmation box is shown from the worker thread, and the list is refreshed
				// only after the user closes it.
				MessageBox.Show(Translator.Translate("Msg56", "Reenvio realizado com sucesso."), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Information);
				ExecutaPesquisa();
			}
			catch (Exception ex)
			{
				// The failure path also hides the indicators, so they do not stay visible after an
				// error.
				AlteraVisiblePbInfEnvio(false);
				AlteraVisibleLblInfEnvio(false);
				MessageBox.Show(
					Translator.Translate("Msg57", "Ocorreu um problema ao reenviar o e-mail.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex, false),
					"Erro",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Ecluir um email.
		/// </summary>
		/// <data>2/2/2009</data>
		private void Excluir()
		{
			try
			{
				if (lstEnviados.SelectedItems.Count > 0)
				{
					Processo.Task objTask = new EasyTaskControl.Processo.Task();
					// Already on the UI thread, so Pesquisa is called directly after the delete.
					// If no e-mails remain, Pesquisa shows its alert.
					objTask.ExcluiEmailEnviado(Convert.ToInt32(lstEnviados.SelectedItems[0].SubItems[0].Text, CultureInfo.CurrentCulture));
					MessageBox.Show(Translator.Translate("Msg58", "E-Mail excluído com sucesso."), "Confirmação", MessageBoxButtons.OK, MessageBoxIcon.Information);
					Pesquisa();
				}
				else
					MessageBox.Show(Translator.Translate("Msg59", "Selecione um e-mail para excluir."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(
					Translator.Translate("Msg60", "Ocorreu um erro ao excluir o e-mail.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(ex, false),
					"Erro",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Visualiza um email.
		/// </summary>
		/// <data>2/2/2009</data>
		private void VisualizarEmail()
		{
			if (lstEnviados.SelectedItems.Count > 0)
			{
				Processo.Task objTask = new EasyTaskControl.Processo.Task();
				// The e-mail is loaded by the code in column 0 and opened in a modeless viewer.
				// Errors from loading it are not caught here.
				frmVisualizarEmail frm = new frmVisualizarEmail(objTask.ObtemEmailEnviado(
					Convert.ToInt32(lstEnviados.SelectedItems[0].SubItems[0].Text, CultureInfo.CurrentCulture)));
				frm.Show();
			}
			else
				MessageBox.Show(Translator.Translate("Msg61", "Selecione um e-mail para visualizar."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Obtém o tipo de coluna do listView.
		/// </summary>
		/// <data>01/08/2008</data>
		/// <param name="column">Coluna do listview.</param>
		/// <returns>Tipo da coluna.</returns>
		private Entidade.Comum.Comum.TipoOrdenacoes ObtemTipoColunaLstEnviados(int column)
		{
			Entidade.Comum.Comum.TipoOrdenacoes tpColumn;
			// Column 0 (code) sorts as a number and column 1 (date) sorts as a date. Subject,
			// status and attachments fall to the default alphabetical sort.
			switch (column)
			{
				case 0: //Cod
					tpColumn = Entidade.Comum.Comum.TipoOrdenacoes.Numerica;
					break;
				case 1: //Data
					tpColumn = Entidade.Comum.Comum.TipoOrdenacoes.Data;
					break;
				default:
					tpColumn = Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
					break;
			}
			return tpColumn;
		}

		/// <summary>
		/// Ordena a lista da tela.
		/// </summary>
		/// <data>01/08/2008</data>
		/// <param name="lista">Lista a ser ordenada.</param>
		/// <param name="tipoColuna">Tipo da coluna da lista.</param>
		/// <param name="columOrder">Coluna ordenada atual.</param>
		/// <param name="sentidoOrder">Ordenação atual.</param>
		/// <param name="column">Coluna a ser ordenada.</param>
		private void OrdenaListas(ListView lista, Entidade.Comum.Comum.TipoOrdenacoes tipoColuna, ref int columOrder, ref SortOrder sentidoOrder, int column)
		{
			// On the first click the clicked column is adopted, so the check below treats it as
			// the same column and toggles Descending to Ascending.
			if (columOrder == int.MinValue)
				columOrder = column;
			// Clicking the same column again flips the direction. A different column keeps the
			// current direction: after an ascending sort on column 0, clicking column 2 sorts
			// column 2 ascending.
			if (columOrder == column)
			{
				if (sentidoOrder == SortOrder.Ascending)
					sentidoOrder = SortOrder.Descending;
				else
					sentidoOrder = SortOrder.Ascending;
			}
			else
				columOrder = column;

			lista.Sorting = sentidoOrder;
			Util.OrdenaListView(lista, column, tipoColuna);
		}

		#endregion Métodos Privados
	}
}
