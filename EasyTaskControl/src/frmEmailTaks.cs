/*
 * Lets the user compose and send an e-mail about either a list of tasks (report mode, with a
 * detail flag) or a single task, depending on which constructor built the form. On load it fills
 * the account and priority combos, adds a language-specific title suffix and, for a single task,
 * can copy that task's stored attachments to temporary files and list them. Each attachment is a
 * list row whose text is the full file path, with its size in KB shown in a column and kept in the
 * row's Tag, while tamanhoAnexos keeps the running total. Sending validates the fields, builds an
 * Email object on the UI thread and hands it to a new worker thread, which toggles the progress
 * indicators through Invoke and calls Processo.Task to do the sending.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using System.IO;
using EasyTaskControl.Entidade;
using System.Net.Mail;
using System.Net.Mime;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Processo;


namespace EasyTaskControl
{
    public partial class frmEmailTaks : frmBase
    {
        #region Delegates Privados
        /// <summary>
        /// Delegate types that let the worker thread have a visibility change run on the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void ControlaVisiblePbInfEnvio(bool visible);
        private delegate void ControlaVisibleLblInfEnvio(bool visible);
        #endregion

        #region Variáveis Privadas
        /// <summary>
        /// Each constructor sets one of listaTaks and task and nulls the other; EnviarEmail uses
        /// that to choose between the report e-mail and the single-task e-mail.
        /// </summary>
        private List<Entidade.Task> listaTaks;
        private Entidade.Task task;
        /// <summary>
        /// Relatório detalhado (RTF) ou não (HTML), quando o e-mail é de um relatório de tasks.
        /// </summary>
        private bool detalhado;
        /// <summary>
        /// Running total in KB of the listed attachments, starting at 0. AdicionaAnexoLista adds to
        /// it and RemoverAnexos subtracts from it, using the same value stored in each row's Tag.
        /// </summary>
        private Double tamanhoAnexos;
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor para envio de email a partir do relatório de tarefas.
        /// </summary>
        public frmEmailTaks(List<Entidade.Task> listaTaks, bool detalhado)
        {            
            // Report mode: detalhado is passed on to the report sender.
            InitializeComponent();
            this.listaTaks = listaTaks;
            this.detalhado = detalhado;
            this.task = null;
        }

        /// <summary>
        /// Construrot para envio de email a partir de uma task.
        /// </summary>
        public frmEmailTaks(Entidade.Task task)
        {
            // Single-task mode; detalhado keeps its default of false and is not used on this path.
            InitializeComponent();
            this.task = task;
            this.listaTaks = null;
        }

        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Método que carrega as contas de email no combobox
        /// </summary>
        public void CarregaContasEmail()
        {
            //Carrega combo de contas de emais
            Processo.ContaEmail contaEmail = new Processo.ContaEmail();
            // A null result is replaced by an empty list so the placeholder entry can still be
            // inserted.
            List<Entidade.ContaEmail> listaContaEmail = contaEmail.ListaContas();

            if (listaContaEmail == null)
                listaContaEmail = new List<Entidade.ContaEmail>();
            //Insere um ítem para "Selecione"
            listaContaEmail.Insert(0, new Entidade.ContaEmail("Selecione.."));

            //Define a fonte de dados para exibição
            this.cmbContasEmail.DisplayMember = "Nome";
            // The combo shows each account's Nome, and SelectedItem gives the whole ContaEmail
            // that ObtemDadosEmail places on the Email.
            this.cmbContasEmail.ValueMember = "Email";
            this.cmbContasEmail.DataSource = listaContaEmail;
            // Index 0 is the "Selecione.." placeholder, which ValidaForm treats as no account
            // chosen.
            this.cmbContasEmail.SelectedIndex = 0;
        }
        #endregion

        #region Métodos Privados

        private void frmEmailTaks_Load(object sender, EventArgs e)
        {
            CarregaContasEmail();
            CarregaPrioridades();
            // Matches the starting value of 0 in tamanhoAnexos.
            this.lblTotalBytes.Text = "0 Kb";

            // Any language other than these three leaves the title unchanged.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    this.Text += " - Sending an E-mail for Tasks";
                    break;
                case Languages.Portuguese:
                    this.Text += " - Disparo de E-mail de Tasks";
                    break;
                case Languages.Spanish:
                    this.Text += " - Disparando E-Mail de Tareas";
                    break;
            }

            //Envio de email a partir de uma task
            if (this.task != null &&
                this.task.Anexos != null &&
                this.task.Anexos.Count > 0 &&
                MessageBox.Show(Translator.Translate("Msg98", "Deseja adicionar os anexos da task ao e-mail?"),
                "Questão",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                EasyTaskControl.Processo.Task processoTask = new EasyTaskControl.Processo.Task();
                foreach (AnexoTask item in task.Anexos)
                {
                    // The temporary file is named after the attachment's stored file name.
                    string path = Path.Combine(Path.GetTempPath(), item.NomeArquivo);

                    // Deleting any existing file first matters because OpenOrCreate would
                    // otherwise keep the old file's trailing bytes whenever the new content is
                    // shorter.
                    if (File.Exists(path))
                        File.Delete(path);

                    FileStream file = File.Open(path,
                                               FileMode.OpenOrCreate,
                                               FileAccess.Write,
                                               FileShare.Write);
                    // The attachment bytes are fetched by Codigo and also stored on the task's
                    // attachment object.
                    item.Buffer = processoTask.ObtemBufferAnexo(item.Codigo);
                    file.Write(item.Buffer, 0, item.Buffer.Length);
                    file.Close();
                    // Only the temporary path goes into the list, so ObtemAnexos reads the bytes
                    // back from disk when the e-mail is built.
                    AdicionaAnexoLista(path);
                }
            }
        }

        /// <summary>
        /// Define a cor de fundo dos compos (cor de alerta)
        /// </summary>
        private void DefineCorFundoCampos(Boolean status)
        {
            // Bisque marks the required fields (account, To, Subject) after failed validation;
            // false returns them to White.
            cmbContasEmail.BackColor = (status ? System.Drawing.Color.Bisque : System.Drawing.Color.White);
            txtPara.BackColor = (status ? System.Drawing.Color.Bisque : System.Drawing.Color.White);
            txtAssunto.BackColor = (status ? System.Drawing.Color.Bisque : System.Drawing.Color.White);
        }

        private void CarregaPrioridades()
        {
            // Enum.GetValues orders MailPriority by value, so index 0 is Normal (0), followed by
            // Low and High.
            cmbPrioridade.DataSource = Enum.GetValues(typeof(System.Net.Mail.MailPriority));
            cmbPrioridade.SelectedIndex = 0;
        }
   
        private void cmdAdicionarAnexo_Click(object sender, EventArgs e)
        {
            AdicionarAnexos();
        }

        private void cmdRemoverAnexo_Click(object sender, EventArgs e)
        {
            RemoverAnexos();
        }

        private void cmdEnviar_Click(object sender, EventArgs e)
        {
            IniciaEnvioEmail();
        }

        private void txtPara_Leave(object sender, EventArgs e)
        {
            ValidaEmail(txtPara);
        }

        private void txtCopia_Leave(object sender, EventArgs e)
        {
            ValidaEmail(txtCopia);
        }

        /// <summary>
        /// Delete removes the selected rows. Ctrl+A selects every row, but only when the list
        /// allows multiple selection.
        /// </summary>
        private void lstAnexos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                RemoverAnexos();
            //Ctrl + A
            else if(e.Control && e.KeyCode == Keys.A && lstAnexos.MultiSelect)                
            {
                foreach (ListViewItem item in lstAnexos.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Only file drops get the Copy effect; anything else keeps the default effect and cannot
        /// be dropped.
        /// </summary>
        private void lstAnexos_DragEnter(object sender, DragEventArgs e)
        {
            if(e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.Copy;
        }

        private void lstAnexos_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                // Each dropped path is added to the list in the order given, just like files
                // picked in the dialog.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (files != null && files.Length > 0)
                    foreach (string filePath in files)
                        AdicionaAnexoLista(filePath);
            }
        }

        /// <summary>
        /// On the worker thread InvokeRequired is true, so the method calls itself again through
        /// Invoke on the UI thread with the same value; that second call sets Visible directly.
        /// </summary>
        private void AlteraVisiblePbInfEnvio(Boolean visible)
        {
            if (this.pbInfEnvio.InvokeRequired)
                this.pbInfEnvio.Invoke(new ControlaVisiblePbInfEnvio(AlteraVisiblePbInfEnvio), new Object[] { visible });
            else
                this.pbInfEnvio.Visible = visible;
        }

        private void AlteraVisibleLblInfEnvio(Boolean visible)
        {
            if (this.lblInfEnvio.InvokeRequired)
                this.lblInfEnvio.Invoke(new ControlaVisibleLblInfEnvio(AlteraVisibleLblInfEnvio), new Object[] { visible });
            else
                this.lblInfEnvio.Visible = visible;
        }
             
        /// <summary>
        /// Método para criar um objeto do tipo Email para disparo do email.
        /// </summary>
        private Email ObtemDadosEmail()
        {
            // ObtemAnexos reads every listed file into memory here, on the calling thread, before
            // any sending starts.
            Email email = new Email();
            email.Anexos = ObtemAnexos();
            email.Assunto = txtAssunto.Text.Trim();
            email.Conta = (Entidade.ContaEmail)cmbContasEmail.SelectedItem;
            email.Copia = txtCopia.Text.Trim();
            email.Destino = txtPara.Text.Trim();
            // Line breaks in the message are turned into <br> tags, so they are kept as HTML
            // breaks.
            email.Mensagem = txtMensagem.Text.Replace(Environment.NewLine, "<br>");
            // SelectedItem holds a boxed MailPriority from the enum data source, so it unboxes
            // directly.
            email.Prioridade = (MailPriority)cmbPrioridade.SelectedItem;
            email.Data = DateTime.Now;
            return email;
        }

        /// <summary>
        /// Monta lista de anexos prontos para serem disparados no email.
        /// </summary>
        /// <returns>Lista de anexos</returns>
        private List<AnexoEmail> ObtemAnexos()
        {
            List<AnexoEmail> anexos = new List<AnexoEmail>();
            if (lstAnexos.Items.Count > 0)
            {
                AnexoEmail anexo;
                FileStream fs;
                Byte[] data;
                foreach (ListViewItem item in this.lstAnexos.Items)
                {
                    anexo = new AnexoEmail();
                    // item.Text holds the full path, so Nome gets only the file name and Path
                    // keeps the full path.
                    anexo.Nome = System.IO.Path.GetFileName(item.Text);
                    anexo.Path = item.Text;
                    fs = System.IO.File.OpenRead(anexo.Path);
                    data = new Byte[fs.Length];
                    // The whole file is loaded into a byte array, and the MemoryStream below wraps
                    // those bytes for the sender.
                    fs.Read(data, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    anexo.Buffer = new System.IO.MemoryStream(data);
                    anexos.Add(anexo);
                }
            }
            return anexos;
        }

        /// <summary>
        /// Valida campos na tela
        /// </summary>
        /// <returns>Resultado indicando se os campos obrigatórios foram informados ou não</returns>
        private Boolean ValidaForm()
        {
            Boolean resultado = true;

            // Account, To and Subject are required, with blank-only text counting as empty; Cc and
            // message may be empty.
            if (cmbContasEmail.SelectedIndex == 0 ||
               String.IsNullOrEmpty(txtPara.Text.Trim()) ||
               String.IsNullOrEmpty(txtAssunto.Text.Trim()))
            {
                MessageBox.Show(Translator.Translate("Msg25", "Informe os campos obrigatórios."), 
                                                        "Alerta",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Exclamation);
                DefineCorFundoCampos(true);
                resultado = false;
            }
            return resultado;
        }

        /// <summary>
        /// Inicia a thread para enivo de email de forma assíncrona.
        /// </summary>
        private void IniciaEnvioEmail()
        {
            try
            {
                if (ValidaForm())
                {
                    // Each click that passes validation starts its own thread.
                    Thread thdEmail = new Thread(new ParameterizedThreadStart(EnviarEmail));
                    // ObtemDadosEmail runs on the UI thread before Start, so a file-read failure
                    // while building attachments is caught below and shown as the start-up error.
                    thdEmail.Start(ObtemDadosEmail());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg26", "Ocorreu um problema ao iniciar o envio do e-mail.\r\n\r\nDetalhes: ") 
                                + Util.ObtemInnerException(ex, false), 
                                "Erro", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adiciona anexos
        /// </summary>
        private void AdicionarAnexos()
        {
            // The designer enables Multiselect, so FileNames can hold several paths.
            DialogResult dResult = this.openFileDialog.ShowDialog(this);
            if (dResult == DialogResult.OK)
            {
                if (this.openFileDialog.FileNames.Length > 0)
                {
                    foreach (string path in this.openFileDialog.FileNames)
                        AdicionaAnexoLista(path);
                }
            }
        }

        private void AdicionaAnexoLista(string path)
        {
            // FileInfo.Length is in bytes. For example, 3072 bytes gives 3.00 in the size column,
            // Tag = 3.0, and raises a total of 1.50 to "4.50 Kb".
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
            ListViewItem item = new ListViewItem(path);
            item.SubItems.Add((fileInfo.Length / 1024.0).ToString("N2"));
            // The Tag is a boxed double, which RemoverAnexos casts back to double when
            // subtracting.
            item.Tag = fileInfo.Length / 1024.0;
            this.tamanhoAnexos += fileInfo.Length / 1024.0;
            lblTotalBytes.Text = this.tamanhoAnexos.ToString("N2") + " Kb";
            lstAnexos.Items.Add(item);
        }

        /// <summary>
        /// Remove anexos.
        /// </summary>
        private void RemoverAnexos()
        {
            if (this.lstAnexos.SelectedItems.Count > 0)
            {
                // Removing a row also removes it from SelectedItems, so index 0 always names the
                // next selected row until none are left.
                while (this.lstAnexos.SelectedItems.Count > 0)
                {
                    // The amount subtracted is the size recorded when the file was added, so the
                    // total matches even if the file has changed or is gone.
                    this.tamanhoAnexos -= (double)this.lstAnexos.SelectedItems[0].Tag;
                    lblTotalBytes.Text = this.tamanhoAnexos.ToString("N2") + " Kb";
                    lstAnexos.Items.Remove(this.lstAnexos.SelectedItems[0]);
                }
            }
            else
            {
                // Reached from the button or the Delete key when no row is selected.
                MessageBox.Show(Translator.Translate("Msg27", "Selecione arquivos para excluir!"),
                                "Alerta",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            
            }   
        }

        /// <summary>
        /// Método para disparo do email. Execução em outra thread para não atrapalhar UI.
        /// </summary>
        private void EnviarEmail(object valor)
        {
            try
            {
                // The as-cast gives null for anything that is not an Email, and in that case
                // nothing happens.
                Email email = valor as Email;
                if (email != null)
                {
                    AlteraVisibleLblInfEnvio(true);
                    AlteraVisiblePbInfEnvio(true);


                    EasyTaskControl.Processo.Task processoTask = new EasyTaskControl.Processo.Task();
                    // listaTaks is checked first, so report mode wins. In single-task mode the
                    // task is sent without the detail flag.
                    if (this.listaTaks != null)
                        processoTask.EnviaEmailReportTask(email, listaTaks, Program.configuracoes.currentLanguage, detalhado);
                    else if (this.task != null)
                        processoTask.EnviaEmailTask(email, task, Program.configuracoes.currentLanguage);

                    // The confirmation is shown from the worker thread while the indicators are
                    // still visible; they are hidden only after it is closed.
                    MessageBox.Show(Translator.Translate("Msg28", "E-Mail enviado com sucesso!"),
                                    "Confirmação",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    AlteraVisibleLblInfEnvio(false);
                    AlteraVisiblePbInfEnvio(false);
                }
            }
            catch (Exception ex)
            {
                // On any failure the indicators are hidden before the error message is shown.
                AlteraVisibleLblInfEnvio(false);
                AlteraVisiblePbInfEnvio(false);

                MessageBox.Show(Translator.Translate("Msg29", "Ocorreu um problema ao enviar o e-mail.\r\n\r\nDetalhes: ") 
                    + Util.ObtemInnerException(ex, false),
                    "Erro",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private static void ValidaEmail(TextBox email)
        {
            if(!String.IsNullOrEmpty(email.Text.Trim()))
            {
                String[] emails = email.Text.Split(new Char[] {',',';'});
                // Split always returns at least one element, so this test does not filter anything
                // once the text is non-blank.
                if (emails.Length > 0)
                {
                    foreach (String mail in emails)
                    {
                        if (!Util.ValidaEmail(mail))
                        {
                            MessageBox.Show(Translator.Translate("Msg30", 
                                "E-Mail em formato inválido.\r\n\r\n" + 
                                "Os e-mails devem ser válidos e serem separados por \",\" ou \";\"."),
                                "Erro",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            // Focus goes back to the box just being left, and the loop stops at
                            // the first invalid address, so only one message is shown.
                            email.Focus();
                            break;
                        }
                    }
                }
            }
        }
        #endregion     
    }
}
