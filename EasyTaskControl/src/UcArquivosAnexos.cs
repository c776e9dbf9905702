/*
 * Windows Forms user control that lists the attachments of one task and lets the user add, open
 * and remove them. A file picked in the dialog or dropped on the list goes through AdicionaAnexo,
 * which checks the path and size. ExecutaInclusaoArquivo then reads the bytes and stores them
 * through Processo.Task. After that the list is reloaded and EventChange is raised. Opening writes
 * the stored bytes to the temp folder and opens that copy; removing deletes each selected
 * attachment by its code and reloads. The list fills only if Task is set before Load, or if
 * ReloadControl is called afterwards.
 */
namespace EasyTaskControl
{
    using Entidade.Comum;
    using Processo;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class UcArquivosAnexos : ucBase
    {
        private System.Windows.Forms.Button cmdAdicionarArquivo;
        private Button cmdOpenFileSearch;
        private Button cmdRemoverArquivo;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader6;
        private IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private GroupBox ucArquivosAnexos_groupBox1;
        private GroupBox ucArquivosAnexos_groupBox2;
        /// <summary>
        /// Last sorted column, kept between header clicks and passed by ref to OrdenaListas;
        /// int.MinValue matches no real column index, so the first click always sees a new column.
        /// </summary>
        private int columOrderLst = int.MinValue;
        public System.Windows.Forms.ListView lstArquivos;
        private OpenFileDialog openFileDialog1;
        private EasyTaskControl.Entidade.Task task;
        /// <summary>
        /// A single delegate rather than an event, so assigning EventChange replaces any earlier
        /// handler instead of adding to it.
        /// </summary>
        private UcArquivosAnexos.TaskAnexosChange eventChange;
        private Label ucArquivosAnexos_label1;
        /// <summary>
        /// Sort direction paired with columOrderLst, also updated by ref through OrdenaListas on
        /// each header click.
        /// </summary>
        private System.Windows.Forms.SortOrder sentidoOrderLst = System.Windows.Forms.SortOrder.Descending;
        private ToolStripMenuItem removerAnexoToolStripMenuItem;
        private TextBox txtPathArquivo;
        private ToolTip toolTip1;

        private delegate void DelegateAddListItem(EasyTaskControl.Entidade.AnexoTask anexo);

        private delegate void DelegateAddingFile();

        private delegate void DelegateDefineCursor(System.Windows.Forms.Cursor type);

        private delegate void DelegateLimpaList();

        private delegate void DelegateSplashVisible(bool value);

        public delegate void TaskAnexosChange();

        public UcArquivosAnexos() {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Acts only when exactly one row is selected; zero or several selections do nothing.
        /// </summary>
        private void AbreArquivo() {
            if (this.lstArquivos.SelectedItems.Count == 1) {
                this.Cursor = Cursors.WaitCursor;
                try {
                    EasyTaskControl.Processo.Task task1 = new EasyTaskControl.Processo.Task();
                    // Sub-item 0 holds the attachment code, which sits in the zero-width first
                    // column, and is the key used to fetch the stored bytes.
                    byte[] dados = task1.ObtemBufferAnexo(Convert.ToInt32(this.lstArquivos.SelectedItems[0].SubItems[0].Text));
                    // GetTempFileName is used here only to find the temp folder's full path.
                    string pastaTemp = System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(System.IO.Path.GetTempFileName()));
                    // GetFileName keeps only the last path segment, so a stored name such as
                    // "docs/report.pdf" becomes "report.pdf" inside the temp folder.
                    string nomeArquivo = System.IO.Path.GetFileName(this.lstArquivos.SelectedItems[0].SubItems[1].Text);
                    string tempFileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(pastaTemp, nomeArquivo));
                    // Rejects an empty name, and any combined path whose parent folder is not
                    // exactly the temp folder, compared without trailing separators and ignoring
                    // case.
                    if (string.IsNullOrEmpty(nomeArquivo) || !string.Equals(System.IO.Path.GetDirectoryName(tempFileName), pastaTemp.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar), StringComparison.OrdinalIgnoreCase)) {
                        throw new ArgumentException("Nome de arquivo inválido: " + this.lstArquivos.SelectedItems[0].SubItems[1].Text);
                    }
                    // FileMode.Create overwrites any earlier copy of the same name in the temp
                    // folder, so opening an attachment twice reuses one file.
                    FileStream stream1 = new FileStream(tempFileName, FileMode.Create, FileAccess.Write, System.IO.FileShare.Write);
                    stream1.Write(dados, 0, dados.Length);
                    stream1.Close();
                    FuncoesComum.AbreArquivo(tempFileName);
                }
                catch (Exception exception1) {
                    MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + EasyTaskControl.Comum.Util.ObtemInnerException(exception1, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Does nothing at all, with no message, when no task is assigned or when the path is not
        /// an existing file; directories also fail File.Exists and are skipped.
        /// </summary>
        private void AdicionaAnexo(string path) {
            try {
                this.Cursor = Cursors.WaitCursor;
                if (this.task != null) {
                    if (!string.IsNullOrEmpty(path)) {
                        if (File.Exists(path)) {
                            FileInfo infParam = new FileInfo(path);
                            // The stream is opened only to read the file's length and is closed
                            // right away; the bytes are read again in ExecutaInclusaoArquivo.
                            FileStream stream1 = infParam.Open(FileMode.Open, FileAccess.Read, System.IO.FileShare.Read);
                            long num2 = stream1.Length;
                            stream1.Close();
                            // The limit is 6291456 bytes (6 × 1024 × 1024), strictly below, so a
                            // file of exactly that size is refused.
                            if (num2 < 6291456L) {
                                // Pending window messages are processed before and after the
                                // upload, which runs synchronously on this thread.
                                Application.DoEvents();
                                this.ExecutaInclusaoArquivo(infParam);
                                Application.DoEvents();
                            }
                            else {
                                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg95", "Tamanho de arquivo não permitido."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                    else {
                        MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg76", "Informe o destino para o arquivo."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception exception1) {
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + EasyTaskControl.Comum.Util.ObtemInnerException(exception1, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// May be called from any thread: off the UI thread it re-invokes itself through the list's
        /// Invoke. The sub-item order must match the columns: code, name, type, size, location.
        /// </summary>
        private void AdicionaArquivoNaList(EasyTaskControl.Entidade.AnexoTask anexo) {
            if (this.lstArquivos.InvokeRequired) {
                this.lstArquivos.Invoke(new DelegateAddListItem(this.AdicionaArquivoNaList), new object[] { anexo });
            }
            else {
                ListViewItem item1 = new ListViewItem(anexo.Codigo.ToString());
                item1.SubItems.Add(anexo.NomeArquivo);
                item1.SubItems.Add(anexo.Tipo);
                item1.SubItems.Add(anexo.Tamanho);
                item1.SubItems.Add(anexo.Local);
                this.lstArquivos.Items.Add(item1);
            }
        }

        private void cmdAdicionarArquivo_Click(object sender, EventArgs e) {
            this.AdicionaAnexo(this.txtPathArquivo.Text);
            // The path box is cleared whether or not the file was added.
            this.txtPathArquivo.Text = string.Empty;
        }

        private void cmdOpenFileSearch_Click(object sender, EventArgs e) {
            this.openFileDialog1.FileName = "File";
            this.openFileDialog1.Filter = "All Files|*.*";
            // The path box is read-only, so this dialog is how the user fills it; cancelling
            // empties it.
            this.txtPathArquivo.Text = this.openFileDialog1.ShowDialog(this) == DialogResult.OK ? this.openFileDialog1.FileName : string.Empty;
        }

        private void cmdRemoverArquivo_Click(object sender, EventArgs e) {
            this.RemoveAnexo();
        }

        /// <summary>
        /// Clears the list, then asks Processo.Task for every attachment of the current task and
        /// adds one row each; a null or empty result leaves the list empty.
        /// </summary>
        private void CarregaArquivosAnexados() {
            this.DefineValorCursor(System.Windows.Forms.Cursors.WaitCursor);
            try {
                
                this.LimpaListaArquivos();

                EasyTaskControl.Processo.Task task1 = new EasyTaskControl.Processo.Task();
                List<EasyTaskControl.Entidade.AnexoTask> anexos = task1.ListaAnexosTasks(this.task);
                if ((anexos != null) && (anexos.Count > 0)) {
                    foreach (EasyTaskControl.Entidade.AnexoTask task2 in anexos) {
                        this.AdicionaArquivoNaList(task2);
                    }
                }
            }
            catch (Exception exception1) {
                MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + EasyTaskControl.Comum.Util.ObtemInnerException(exception1, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally {
                this.DefineValorCursor(System.Windows.Forms.Cursors.Default);
            }
        }

        /// <summary>
        /// Runs after every add attempt: it reloads from storage, so the list shows what was
        /// actually saved, then notifies the EventChange handler.
        /// </summary>
        private void CallBackAddingFile() {
            this.CarregaArquivosAnexados();
            this.FireEventChange();
        }

        /// <summary>
        /// Empties the UI only; the task and stored attachments are untouched, and a later
        /// ReloadControl refills the list.
        /// </summary>
        public void CleanForm() {
            this.txtPathArquivo.Text = string.Empty;
            this.lstArquivos.Items.Clear();
        }

        private void DefineValorCursor(System.Windows.Forms.Cursor type) {
            if (base.InvokeRequired) {
                base.Invoke(new DelegateDefineCursor(this.DefineValorCursor), new object[] { type });
            }
            else {
                this.Cursor = type;
            }
        }

        /// <summary>
        /// Takes the FileInfo as object and casts it with "as".
        /// </summary>
        private void ExecutaInclusaoArquivo(object infParam) {
            FileInfo info1 = infParam as FileInfo;
            FileStream stream1 = info1.Open(FileMode.Open, FileAccess.Read, System.IO.FileShare.Read);
            try {
                byte[] buffer = new byte[stream1.Length];
                stream1.Read(buffer, 0, Convert.ToInt32(stream1.Length));

                EasyTaskControl.Entidade.AnexoTask anexo = new EasyTaskControl.Entidade.AnexoTask();
                anexo.NomeArquivo = System.IO.Path.GetFileName(info1.FullName);
                anexo.Tipo = System.IO.Path.GetExtension(info1.FullName);
                // Integer division by 1024: 3000 bytes gives "2 Kb", while 500 bytes gives 0 Kb
                // and so falls back to "500 bytes".
                anexo.Tamanho = ((info1.Length / 0x400L) > 0L) ? (Convert.ToString((long)(info1.Length / 0x400L)) + " Kb") : (info1.Length.ToString() + " bytes");
                anexo.Local = info1.DirectoryName;
                anexo.Buffer = buffer;

                EasyTaskControl.Processo.Task task1 = new EasyTaskControl.Processo.Task();
                task1.AdicionaAnexo(anexo, this.task);
            }
            finally {
                if (stream1 != null) {
                    stream1.Close();
                }
                // Sits in finally, so the list reloads and EventChange fires even when saving
                // throws. The exception still propagates afterwards to the catch in AdicionaAnexo.
                UcArquivosAnexos.DelegateAddingFile method = new UcArquivosAnexos.DelegateAddingFile(this.CallBackAddingFile);
                method();
            }
        }

        private void FireEventChange() {
            if (this.eventChange != null) {
                this.eventChange();
            }
        }

        /// <summary>
        /// Only loads when a task is set, which lets the control appear empty when Task is still
        /// null at Load time.
        /// </summary>
        private void InicializaControle() {
            if (this.task != null) {
                this.CarregaArquivosAnexados();
            }
        }

        /// <summary>
        /// Designer layout. The zero-width first column holds the attachment code that open and
        /// remove read from sub-item 0.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ucArquivosAnexos_groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucArquivosAnexos_label1 = new System.Windows.Forms.Label();
            this.cmdAdicionarArquivo = new System.Windows.Forms.Button();
            this.cmdOpenFileSearch = new System.Windows.Forms.Button();
            this.txtPathArquivo = new System.Windows.Forms.TextBox();
            this.ucArquivosAnexos_groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstArquivos = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removerAnexoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRemoverArquivo = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ucArquivosAnexos_groupBox1.SuspendLayout();
            this.ucArquivosAnexos_groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucArquivosAnexos_groupBox1
            // 
            this.ucArquivosAnexos_groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.ucArquivosAnexos_groupBox1.Controls.Add(this.ucArquivosAnexos_label1);
            this.ucArquivosAnexos_groupBox1.Controls.Add(this.cmdAdicionarArquivo);
            this.ucArquivosAnexos_groupBox1.Controls.Add(this.cmdOpenFileSearch);
            this.ucArquivosAnexos_groupBox1.Controls.Add(this.txtPathArquivo);
            this.ucArquivosAnexos_groupBox1.Location = new System.Drawing.Point(3, 3);
            this.ucArquivosAnexos_groupBox1.Name = "ucArquivosAnexos_groupBox1";
            this.ucArquivosAnexos_groupBox1.Size = new System.Drawing.Size(483, 59);
            this.ucArquivosAnexos_groupBox1.TabIndex = 0;
            this.ucArquivosAnexos_groupBox1.TabStop = false;
            this.ucArquivosAnexos_groupBox1.Text = "Novo Arquivo";
            // 
            // ucArquivosAnexos_label1
            // 
            this.ucArquivosAnexos_label1.AutoSize = true;
            this.ucArquivosAnexos_label1.Location = new System.Drawing.Point(6, 42);
            this.ucArquivosAnexos_label1.Name = "ucArquivosAnexos_label1";
            this.ucArquivosAnexos_label1.Size = new System.Drawing.Size(172, 13);
            this.ucArquivosAnexos_label1.TabIndex = 3;
            this.ucArquivosAnexos_label1.Text = "Tamanho máximo por aqruivo: 5mb";
            // 
            // cmdAdicionarArquivo
            // 
            this.cmdAdicionarArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdicionarArquivo.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_mais;
            this.cmdAdicionarArquivo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdAdicionarArquivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdicionarArquivo.Location = new System.Drawing.Point(452, 19);
            this.cmdAdicionarArquivo.Name = "cmdAdicionarArquivo";
            this.cmdAdicionarArquivo.Size = new System.Drawing.Size(25, 21);
            this.cmdAdicionarArquivo.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmdAdicionarArquivo, "Adicionar Arquivo");
            this.cmdAdicionarArquivo.UseVisualStyleBackColor = true;
            this.cmdAdicionarArquivo.Click += new System.EventHandler(this.cmdAdicionarArquivo_Click);
            // 
            // cmdOpenFileSearch
            // 
            this.cmdOpenFileSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOpenFileSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOpenFileSearch.Location = new System.Drawing.Point(416, 19);
            this.cmdOpenFileSearch.Name = "cmdOpenFileSearch";
            this.cmdOpenFileSearch.Size = new System.Drawing.Size(30, 21);
            this.cmdOpenFileSearch.TabIndex = 1;
            this.cmdOpenFileSearch.Text = "...";
            this.cmdOpenFileSearch.UseVisualStyleBackColor = true;
            this.cmdOpenFileSearch.Click += new System.EventHandler(this.cmdOpenFileSearch_Click);
            // 
            // txtPathArquivo
            // 
            this.txtPathArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.txtPathArquivo.BackColor = System.Drawing.Color.White;
            this.txtPathArquivo.Location = new System.Drawing.Point(6, 19);
            this.txtPathArquivo.Name = "txtPathArquivo";
            this.txtPathArquivo.ReadOnly = true;
            this.txtPathArquivo.Size = new System.Drawing.Size(404, 20);
            this.txtPathArquivo.TabIndex = 0;
            // 
            // ucArquivosAnexos_groupBox2
            // 
            this.ucArquivosAnexos_groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.ucArquivosAnexos_groupBox2.Controls.Add(this.lstArquivos);
            this.ucArquivosAnexos_groupBox2.Controls.Add(this.cmdRemoverArquivo);
            this.ucArquivosAnexos_groupBox2.Location = new System.Drawing.Point(3, 68);
            this.ucArquivosAnexos_groupBox2.Name = "ucArquivosAnexos_groupBox2";
            this.ucArquivosAnexos_groupBox2.Size = new System.Drawing.Size(483, 382);
            this.ucArquivosAnexos_groupBox2.TabIndex = 0;
            this.ucArquivosAnexos_groupBox2.TabStop = false;
            this.ucArquivosAnexos_groupBox2.Text = "Arquivos Anexados";
            // 
            // lstArquivos
            // 
            this.lstArquivos.AllowDrop = true;
            this.lstArquivos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.lstArquivos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstArquivos.ContextMenuStrip = this.contextMenuStrip1;
            this.lstArquivos.FullRowSelect = true;
            this.lstArquivos.GridLines = true;
            this.lstArquivos.HideSelection = false;
            this.lstArquivos.Location = new System.Drawing.Point(6, 19);
            this.lstArquivos.Name = "lstArquivos";
            this.lstArquivos.Size = new System.Drawing.Size(440, 357);
            this.lstArquivos.TabIndex = 0;
            this.lstArquivos.UseCompatibleStateImageBehavior = false;
            this.lstArquivos.View = System.Windows.Forms.View.Details;
            this.lstArquivos.DoubleClick += new System.EventHandler(this.lstArquivos_DoubleClick);
            this.lstArquivos.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstArquivos_DragDrop);
            this.lstArquivos.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstArquivos_ColumnClick);
            this.lstArquivos.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstArquivos_DragEnter);
            this.lstArquivos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstArquivos_KeyDown);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nome do Arquivo";
            this.columnHeader1.Width = 218;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Tipo";
            this.columnHeader2.Width = 46;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Tamanho";
            this.columnHeader3.Width = 102;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Local";
            this.columnHeader4.Width = 290;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removerAnexoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 26);
            // 
            // removerAnexoToolStripMenuItem
            // 
            this.removerAnexoToolStripMenuItem.Name = "removerAnexoToolStripMenuItem";
            this.removerAnexoToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.removerAnexoToolStripMenuItem.Text = "Remover Anexo";
            this.removerAnexoToolStripMenuItem.Click += new System.EventHandler(this.removerAnexoToolStripMenuItem_Click);
            // 
            // cmdRemoverArquivo
            // 
            this.cmdRemoverArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRemoverArquivo.BackgroundImage = global::EasyTaskControl.Properties.Resources.ico_menos;
            this.cmdRemoverArquivo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdRemoverArquivo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRemoverArquivo.Location = new System.Drawing.Point(452, 19);
            this.cmdRemoverArquivo.Name = "cmdRemoverArquivo";
            this.cmdRemoverArquivo.Size = new System.Drawing.Size(25, 21);
            this.cmdRemoverArquivo.TabIndex = 2;
            this.toolTip1.SetToolTip(this.cmdRemoverArquivo, "Remover Anexo");
            this.cmdRemoverArquivo.UseVisualStyleBackColor = true;
            this.cmdRemoverArquivo.Click += new System.EventHandler(this.cmdRemoverArquivo_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // UcArquivosAnexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucArquivosAnexos_groupBox1);
            this.Controls.Add(this.ucArquivosAnexos_groupBox2);
            this.Name = "UcArquivosAnexos";
            this.Size = new System.Drawing.Size(489, 453);
            this.Load += new System.EventHandler(this.UcArquivosAnexos_Load);
            this.ucArquivosAnexos_groupBox1.ResumeLayout(false);
            this.ucArquivosAnexos_groupBox1.PerformLayout();
            this.ucArquivosAnexos_groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Marshals to the list's thread when needed, like AdicionaArquivoNaList and
        /// DefineValorCursor.
        /// </summary>
        private void LimpaListaArquivos() {
            if (this.lstArquivos.InvokeRequired) {
                this.lstArquivos.Invoke(new DelegateLimpaList(this.LimpaListaArquivos));
            }
            else {
                this.lstArquivos.Items.Clear();
            }
        }

        /// <summary>
        /// Returns the enum's zero value for every column, so OrdenaListas gets the same sort type
        /// whichever header is clicked.
        /// </summary>
        private EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes ObtemTipoColunaLst(int column) {
            return 0;
        }

        public void ReloadControl() {
            this.InicializaControle();
        }

        /// <summary>
        /// The confirmation is asked before the selection is checked; with nothing selected,
        /// answering Yes changes nothing.
        /// </summary>
        private void RemoveAnexo() {
            try {
                
                if (MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg94", "Deseja realmente excluir o arquivo?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    this.Cursor = Cursors.WaitCursor;
                    if (this.lstArquivos.SelectedItems.Count > 0) {
                        EasyTaskControl.Processo.Task task1 = new EasyTaskControl.Processo.Task();
                        foreach (ListViewItem item1 in this.lstArquivos.SelectedItems) {
                            // Each selected row's code is removed one at a time; the list is
                            // reloaded and EventChange raised once after the loop.
                            task1.RemoveAnexo(Convert.ToInt32(item1.SubItems[0].Text), this.task);
                        }
                        this.CarregaArquivosAnexados();
                        this.FireEventChange();
                    }
                }
            }
            catch (Exception exception1) {
                    MessageBox.Show(EasyTaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + EasyTaskControl.Comum.Util.ObtemInnerException(exception1, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        private void removerAnexoToolStripMenuItem_Click(object sender, EventArgs e) {
            this.RemoveAnexo();
        }

        /// <summary>
        /// Setting the task does not reload the list; call ReloadControl afterwards if the control
        /// is already loaded.
        /// </summary>
        public EasyTaskControl.Entidade.Task Task {
            get {
                return this.task;
            }
            set {
                this.task = value;
            }
        }

        public UcArquivosAnexos.TaskAnexosChange EventChange {
            get {
                return this.eventChange;
            }
            set {
                this.eventChange = value;
            }
        }

        private void UcArquivosAnexos_Load(object sender, EventArgs e) {
            this.InicializaControle();
        }

        private void lstArquivos_ColumnClick(object sender, ColumnClickEventArgs e) {
            FuncoesComum.OrdenaListas((System.Windows.Forms.ListView)this.lstArquivos, this.ObtemTipoColunaLst(e.Column), ref this.columOrderLst, ref this.sentidoOrderLst, e.Column);
        }

        private void lstArquivos_DoubleClick(object sender, EventArgs e) {
            this.AbreArquivo();
        }

        private void lstArquivos_DragDrop(object sender, DragEventArgs e) {
            // Only file-drop data is handled, and each dropped path goes through the same checks
            // as a path picked in the dialog.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false)) {
                string[] data = (string[]) e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
                if ((data != null) && (data.Length > 0)) {
                    foreach (string str2 in data) {
                        this.AdicionaAnexo(str2);
                    }
                }
            }
        }

        private void lstArquivos_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false)) {
                // The Copy effect is set only for file drops; other data keeps the default None
                // effect, so DragDrop does not fire for it.
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void lstArquivos_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                this.RemoveAnexo();
            }
            else if ((e.Control && (e.KeyCode == Keys.A)) && this.lstArquivos.MultiSelect) {
                foreach (ListViewItem item1 in this.lstArquivos.Items) {
                    item1.Selected = true;
                }
            }
        }
    }
}
