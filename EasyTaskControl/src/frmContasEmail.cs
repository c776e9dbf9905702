/*
 * Manages the stored e-mail accounts. A form collects name, address, password and SMTP server, and
 * a list shows the saved accounts by name and address. Loading fills the list from
 * Processo.ContaEmail and adds a title suffix for the current language. Saving validates the
 * fields, builds an entity and hands it to the process layer, then clears the form, reloads the
 * list and asks an open frmEmailTaks to reload its accounts. Edit and delete use the address in
 * the second list column of the selected row as the account key, so the column order set in
 * CarregaListaContasCadastradas must stay as it is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EasyTaskControl.Entidade.Comum;
using EasyTaskControl.Entidade;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using Languages = EasyTaskControl.Entidade.Comum.Translating.Languages;
using TipoOrdenacoes = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes;

namespace EasyTaskControl
{
    public class frmContasEmail : frmBase
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSmtp;
        private System.Windows.Forms.CheckBox ckConexaoSegura;
        private System.Windows.Forms.Button cmdSalvar;
        private System.Windows.Forms.Button cmdLimpar;
        private System.Windows.Forms.ListView lstContas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdExcluir;
        private System.Windows.Forms.Button cmdEditar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem excluirToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;

        /// <summary>
        /// Sort state shared with OrdenaListas: columOrder starts at Int32.MinValue to mean no
        /// column has been clicked yet, and sentidoOrder starts at Descending so that the first
        /// toggle gives Ascending.
        /// </summary>
        SortOrder sentidoOrder = SortOrder.Descending;
        int columOrder = Int32.MinValue;

        private System.ComponentModel.IContainer components = null;

        public frmContasEmail()
        {
            InitializeComponent();
        }

        #region Formulário

        private void frmContasEmail_Load(object sender, EventArgs e)
        {
            InicializaTela();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Appends to the existing Text rather than replacing it, so it must run only once per form
        /// instance; a language outside the three cases leaves the title unchanged.
        /// </summary>
        private void InicializaTela()
        {
            CarregaListaContasCadastradas();

            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - E-Mail Accounts";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Contas de E-Mail";
                    break;
                case Languages.Spanish:
                    this.Text += " - Cuentas de correo electrónico";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch: clearing the items first means repeated calls after save
        /// or delete add no duplicates, and a null result from ListaContas leaves the list empty.
        /// </summary>
        private void CarregaListaContasCadastradas()
        {
            Processo.ContaEmail email = new Processo.ContaEmail();
            List<Entidade.ContaEmail> listaContas = email.ListaContas();

            this.lstContas.Items.Clear();

            if (listaContas != null)
            {
                ListViewItem item;
                
                foreach (Entidade.ContaEmail conta in listaContas)
                {
                    // Column 0 holds the name and column 1 the address; EditarConta and
                    // ExcluirConta read SubItems[1] as the key, so this order must match.
                    item = new ListViewItem(conta.Nome);
                    item.SubItems.Add(conta.Email);

                    this.lstContas.Items.Add(item);
                }
            }
        }

        private void cmdSalvar_Click(object sender, EventArgs e)
        {
            SalvarConta();
        }

        private void cmdLimpar_Click(object sender, EventArgs e)
        {
            LimparFormulario();
        }

        private void cmdEditar_Click(object sender, EventArgs e)
        {
            EditarConta();
        }

        private void cmdExcluir_Click(object sender, EventArgs e)
        {
            ExcluirConta();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            EditarConta();
        }

        private void excluirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExcluirConta();
        }

        private void lstContas_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            OrdenaListas(lstContas, ObtemTipoColunaLstTasks(e.Column), ref columOrder, ref sentidoOrder, e.Column);
        }

        private void lstContas_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete goes through the same removal path as the button and the menu; Ctrl+A selects
            // every row only when MultiSelect is on, and the designer sets it to false for this
            // list.
            if (e.KeyCode == Keys.Delete)
                ExcluirConta();
            else
                if ((e.Control && e.KeyCode == Keys.A) && lstContas.MultiSelect)
                    foreach (ListViewItem item in this.lstContas.Items)
                        item.Selected = true;
        }

        /// <summary>
        /// Returns the form to new-account mode: enabling txtEmail undoes the lock set by
        /// EditarConta, and resetting the backgrounds removes the Bisque highlights left by
        /// ValidaForm.
        /// </summary>
        private void LimparFormulario()
        {
            this.txtEmail.Text = string.Empty;
            this.txtEmail.Enabled = true;
            this.txtNome.Text = string.Empty;
            this.txtSenha.Text = string.Empty;
            this.txtSmtp.Text = string.Empty;
            this.txtNome.BackColor = Color.White;
            this.txtEmail.BackColor = Color.White;
            this.txtSenha.BackColor = Color.White;
            this.txtSmtp.BackColor = Color.White;
            this.ckConexaoSegura.Checked = false;

            this.txtNome.Focus();
        }

        /// <summary>
        /// Nothing is saved when ValidaForm fails; an exception from SalvaConta skips the clearing
        /// and reloading, so the typed values stay on the form while the error and its inner detail
        /// are shown.
        /// </summary>
        private void SalvarConta()
        {
            try
            {
                if (ValidaForm())
                {
                    Entidade.ContaEmail conta = ObtemDadosTela();

                    Processo.ContaEmail contaEmail = new Processo.ContaEmail();
                    contaEmail.SalvaConta(conta);

                    MessageBox.Show(
                        Translator.Translate("Msg17", "Dados salvos com sucesso."),
                        "Confirmação", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Asterisk);

                    LimparFormulario();
                    CarregaListaContasCadastradas();

                    // Refreshes only the first open frmEmailTaks found, so its account choices
                    // reflect the save without reopening that form.
                    foreach (Form form in Application.OpenForms)
                        if (form is frmEmailTaks)
                        {
                            ((frmEmailTaks)form).CarregaContasEmail();
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(
                        Translator.Translate("Msg18", "Ocorreu um erro ao salvar a conta.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(e, false), 
                        "Erro", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns false in two cases: any of the four fields is empty or whitespace-only after
        /// Trim, or Util.ValidaEmail rejects the address; the format check runs only once all
        /// fields are filled. Example: with name and SMTP filled and address and password blank,
        /// txtEmail and txtSenha turn Bisque, the other two turn White, and focus moves to txtNome.
        /// </summary>
        private bool ValidaForm()
        {
            bool valido = true;

            if (
                string.IsNullOrEmpty(this.txtNome.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtEmail.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtSenha.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtSmtp.Text.Trim())
               )
            {
                this.txtNome.BackColor = string.IsNullOrEmpty(this.txtNome.Text.Trim()) ? Color.Bisque : Color.White;
                this.txtEmail.BackColor = string.IsNullOrEmpty(this.txtEmail.Text.Trim()) ? Color.Bisque : Color.White;
                this.txtSenha.BackColor = string.IsNullOrEmpty(this.txtSenha.Text.Trim()) ? Color.Bisque : Color.White;
                this.txtSmtp.BackColor = string.IsNullOrEmpty(this.txtSmtp.Text.Trim()) ? Color.Bisque : Color.White;

                valido = false;

                this.txtNome.Focus();

                MessageBox.Show(
                        Translator.Translate("Msg19", "Informe os campos obrigatórios"),
                        "Alerta", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
            }
            else if (!Util.ValidaEmail(this.txtEmail.Text.Trim()))
            {
                // An address in an invalid format is refused with the same message as the recipients
                // of frmEmailTaks.
                valido = false;
                FuncoesComum.ValidaEmail(this.txtEmail);
            }

            return valido;
        }

        /// <summary>
        /// Every value is trimmed, the password included, so a password typed with leading or
        /// trailing spaces is stored without them.
        /// </summary>
        private Entidade.ContaEmail ObtemDadosTela()
        {
            Entidade.ContaEmail conta = new Entidade.ContaEmail()
            {
                ConexaoSegura = this.ckConexaoSegura.Checked,
                Email = this.txtEmail.Text.Trim(),
                Nome = this.txtNome.Text.Trim(),
                Senha = this.txtSenha.Text.Trim(),
                Smtp = this.txtSmtp.Text.Trim()
            };

            return conta;
        }

        /// <summary>
        /// Looks the account up by the address in the selected row. The password is not copied
        /// back, so txtSenha stays empty after LimparFormulario and ValidaForm makes the user type
        /// it again before saving. Disabling txtEmail keeps the key fixed while editing; when no
        /// account matches, the form stays cleared.
        /// </summary>
        private void EditarConta()
        {
            try
            {
                if (this.lstContas.SelectedItems.Count > 0)
                {
                    LimparFormulario();

                    Processo.ContaEmail contaEmail = new Processo.ContaEmail();
                    
                    Entidade.ContaEmail conta = contaEmail.ObtemConta(this.lstContas.SelectedItems[0].SubItems[1].Text);

                    if (conta != null)
                    {
                        this.txtEmail.Text = conta.Email;
                        this.txtEmail.Enabled = false;
                        this.txtNome.Text = conta.Nome;
                        this.txtSmtp.Text = conta.Smtp;
                        this.ckConexaoSegura.Checked = conta.ConexaoSegura;

                        this.txtNome.Focus();
                    }
                }
                else
                    MessageBox.Show(
                        Translator.Translate("Msg20", "Selecione uma conta para editar"), 
                        "Alerta", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show(
                        Translator.Translate("Msg21", "Ocorreu um erro ao carregar os dados da conta.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(e, false),
                        "Erro", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the account whose address is in the first selected row and then reloads the
        /// list; the edit fields are not cleared.
        /// </summary>
        private void ExcluirConta()
        {
            try
            {
                if (this.lstContas.SelectedItems.Count > 0)
                {
                    Processo.ContaEmail contaEmail = new Processo.ContaEmail();
                    contaEmail.ExcluiConta(this.lstContas.SelectedItems[0].SubItems[1].Text);

                    MessageBox.Show(
                        Translator.Translate("Msg22", "Conta excluída com sucesso."),
                        "Confirmação", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Asterisk);

                    CarregaListaContasCadastradas();
                }
                else
                    MessageBox.Show(
                        Translator.Translate("Msg23", "Selecione uma conta para excluir"),
                        "Alerta", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show(
                       Translator.Translate("Msg24", "Ocorreu um erro ao excluir a conta.\r\n\r\nDetalhes: ") + Util.ObtemInnerException(e, false),
                       "Erro", 
                       MessageBoxButtons.OK, 
                       MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every column, including any index other than 0 and 1, maps to Alfabetica, so both
        /// columns sort as text.
        /// </summary>
        private TipoOrdenacoes ObtemTipoColunaLstTasks(int column)
        {
            TipoOrdenacoes tipo;

            switch (column)
            {
                case 0:
                    tipo = TipoOrdenacoes.Alfabetica;
                    break;
                case 1:
                    tipo = TipoOrdenacoes.Alfabetica;
                    break;
                default:
                    tipo = TipoOrdenacoes.Alfabetica;
                    break;
            }

            return tipo;
        }

        /// <summary>
        /// The ref parameters write straight back to the form's sort fields. Trace: a first click
        /// on column 1 sets columOrder to 1 and toggles Descending to Ascending; a second click on
        /// column 1 gives Descending; a later click on column 0 only switches columOrder and keeps
        /// Descending.
        /// </summary>
        private void OrdenaListas(ListView lista, TipoOrdenacoes tipoColuna, ref int columOrder, ref SortOrder sentidoOrder, int column)
        {
            if (columOrder == Int32.MinValue)
                columOrder = column;

            if (columOrder == column)
                if (sentidoOrder == SortOrder.Ascending)
                    sentidoOrder = SortOrder.Descending;
                else
                    sentidoOrder = SortOrder.Ascending;
            else
                columOrder = column;

            lista.Sorting = sentidoOrder;

            EasyTaskControl.Comum.Util.OrdenaListView(lista, column, tipoColuna);
        }

        #endregion

        /// <summary>
        /// Disposing the designer container also releases contextMenuStrip1, which was created with
        /// that container, before the base form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their text, size and position from the form's resources;
        /// txtSenha masks its input with the system password character, and lstContas is a
        /// single-select details view whose context menu offers edit and delete.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContasEmail));
            this.label1 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSmtp = new System.Windows.Forms.TextBox();
            this.ckConexaoSegura = new System.Windows.Forms.CheckBox();
            this.cmdSalvar = new System.Windows.Forms.Button();
            this.cmdLimpar = new System.Windows.Forms.Button();
            this.lstContas = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdExcluir = new System.Windows.Forms.Button();
            this.cmdEditar = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // txtNome
            // 
            this.txtNome.AccessibleDescription = null;
            this.txtNome.AccessibleName = null;
            resources.ApplyResources(this.txtNome, "txtNome");
            this.txtNome.BackgroundImage = null;
            this.txtNome.Font = null;
            this.txtNome.Name = "txtNome";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // txtEmail
            // 
            this.txtEmail.AccessibleDescription = null;
            this.txtEmail.AccessibleName = null;
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.BackgroundImage = null;
            this.txtEmail.Font = null;
            this.txtEmail.Name = "txtEmail";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // txtSenha
            // 
            this.txtSenha.AccessibleDescription = null;
            this.txtSenha.AccessibleName = null;
            resources.ApplyResources(this.txtSenha, "txtSenha");
            this.txtSenha.BackgroundImage = null;
            this.txtSenha.Font = null;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // txtSmtp
            // 
            this.txtSmtp.AccessibleDescription = null;
            this.txtSmtp.AccessibleName = null;
            resources.ApplyResources(this.txtSmtp, "txtSmtp");
            this.txtSmtp.BackgroundImage = null;
            this.txtSmtp.Font = null;
            this.txtSmtp.Name = "txtSmtp";
            // 
            // ckConexaoSegura
            // 
            this.ckConexaoSegura.AccessibleDescription = null;
            this.ckConexaoSegura.AccessibleName = null;
            resources.ApplyResources(this.ckConexaoSegura, "ckConexaoSegura");
            this.ckConexaoSegura.BackgroundImage = null;
            this.ckConexaoSegura.Font = null;
            this.ckConexaoSegura.Name = "ckConexaoSegura";
            this.ckConexaoSegura.UseVisualStyleBackColor = true;
            // 
            // cmdSalvar
            // 
            this.cmdSalvar.AccessibleDescription = null;
            this.cmdSalvar.AccessibleName = null;
            resources.ApplyResources(this.cmdSalvar, "cmdSalvar");
            this.cmdSalvar.BackgroundImage = null;
            this.cmdSalvar.Font = null;
            this.cmdSalvar.Name = "cmdSalvar";
            this.cmdSalvar.UseVisualStyleBackColor = true;
            this.cmdSalvar.Click += new System.EventHandler(this.cmdSalvar_Click);
            // 
            // cmdLimpar
            // 
            this.cmdLimpar.AccessibleDescription = null;
            this.cmdLimpar.AccessibleName = null;
            resources.ApplyResources(this.cmdLimpar, "cmdLimpar");
            this.cmdLimpar.BackgroundImage = null;
            this.cmdLimpar.Font = null;
            this.cmdLimpar.Name = "cmdLimpar";
            this.cmdLimpar.UseVisualStyleBackColor = true;
            this.cmdLimpar.Click += new System.EventHandler(this.cmdLimpar_Click);
            // 
            // lstContas
            // 
            this.lstContas.AccessibleDescription = null;
            this.lstContas.AccessibleName = null;
            resources.ApplyResources(this.lstContas, "lstContas");
            this.lstContas.BackgroundImage = null;
            this.lstContas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstContas.ContextMenuStrip = this.contextMenuStrip1;
            this.lstContas.Font = null;
            this.lstContas.FullRowSelect = true;
            this.lstContas.GridLines = true;
            this.lstContas.MultiSelect = false;
            this.lstContas.Name = "lstContas";
            this.lstContas.UseCompatibleStateImageBehavior = false;
            this.lstContas.View = System.Windows.Forms.View.Details;
            this.lstContas.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstContas_ColumnClick);
            this.lstContas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstContas_KeyDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.excluirToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.BackgroundImage = null;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // excluirToolStripMenuItem
            // 
            this.excluirToolStripMenuItem.AccessibleDescription = null;
            this.excluirToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.excluirToolStripMenuItem, "excluirToolStripMenuItem");
            this.excluirToolStripMenuItem.BackgroundImage = null;
            this.excluirToolStripMenuItem.Name = "excluirToolStripMenuItem";
            this.excluirToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.excluirToolStripMenuItem.Click += new System.EventHandler(this.excluirToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.cmdLimpar);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNome);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.cmdSalvar);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ckConexaoSegura);
            this.groupBox1.Controls.Add(this.txtSenha);
            this.groupBox1.Controls.Add(this.txtSmtp);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.cmdExcluir);
            this.groupBox2.Controls.Add(this.cmdEditar);
            this.groupBox2.Controls.Add(this.lstContas);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmdExcluir
            // 
            this.cmdExcluir.AccessibleDescription = null;
            this.cmdExcluir.AccessibleName = null;
            resources.ApplyResources(this.cmdExcluir, "cmdExcluir");
            this.cmdExcluir.BackgroundImage = null;
            this.cmdExcluir.Font = null;
            this.cmdExcluir.Name = "cmdExcluir";
            this.cmdExcluir.UseVisualStyleBackColor = true;
            this.cmdExcluir.Click += new System.EventHandler(this.cmdExcluir_Click);
            // 
            // cmdEditar
            // 
            this.cmdEditar.AccessibleDescription = null;
            this.cmdEditar.AccessibleName = null;
            resources.ApplyResources(this.cmdEditar, "cmdEditar");
            this.cmdEditar.BackgroundImage = null;
            this.cmdEditar.Font = null;
            this.cmdEditar.Name = "cmdEditar";
            this.cmdEditar.UseVisualStyleBackColor = true;
            this.cmdEditar.Click += new System.EventHandler(this.cmdEditar_Click);
            // 
            // frmContasEmail
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Name = "frmContasEmail";
            this.Load += new System.EventHandler(this.frmContasEmail_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
