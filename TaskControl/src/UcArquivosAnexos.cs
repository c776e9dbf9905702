/*
 * Shows the attachments of one task in a list and lets the user add, open and remove them. A file
 * chosen in the browse dialog or dropped on the list goes through AdicionaAnexo, which checks its
 * size and then has ExecutaInclusaoArquivo read its bytes and save them through Processo.Task.
 * After each add or remove, the list is rebuilt from the process layer and the EventChange
 * callback is raised. Opening and removing rely on the column layout set in AdicionaArquivoNaList.
 * When the task field is null, nothing is loaded and adding does nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using TaskControl.Processo;
using TaskControl.Comum;
using TaskControl.Entidade;

namespace TaskControl
{
    public partial class UcArquivosAnexos : UserControl
    {
        /// <summary>
        /// Callback type the owner assigns through EventChange. It takes no arguments and runs
        /// after an attachment is added or removed.
        /// </summary>
        public delegate void TaskAnexosChange();
        /// <summary>
        /// These delegates let the helpers below call themselves again through Invoke when they run
        /// off the UI thread.
        /// </summary>
        private delegate void DelegateDefineCursor(Cursor type);
        private delegate void DelegateLimpaList();
        private delegate void DelegateAddListItem(AnexoTask anexo);
        private delegate void DelegateSplashVisible(bool value);
        private delegate void DelegateAddingFile();

        /// <summary>
        /// When this is null, CarregaArquivosAnexados is skipped and AdicionaAnexo returns without
        /// any message.
        /// </summary>
        private Entidade.Task task;
        private TaskAnexosChange eventChange;

        public Entidade.Task Task
        {
            get { return task; }
            set { task = value; }
        }

        public TaskAnexosChange EventChange
        {
            get { return eventChange; }
            set { eventChange = value; }
        }

        /// <summary>
        /// The task is stored before InitializeComponent, but the list is only filled when the Load
        /// event runs InicializaControle.
        /// </summary>
        public UcArquivosAnexos(Entidade.Task task)
        {
            this.task = task;
            InitializeComponent();
        }

        private void UcArquivosAnexos_Load(object sender, EventArgs e)
        {
            InicializaControle();
        }

        private void InicializaControle()
        {
            this.Dock = DockStyle.Fill;
            if (task != null)
                CarregaArquivosAnexados();
        }

        private void cmdOpenFileSearch_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "File";
            openFileDialog1.Filter = "All Files|*.*";
            // Cancelling clears the path, so pressing the add button afterwards shows the Msg76
            // warning instead of adding.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                txtPathArquivo.Text = openFileDialog1.FileName;
            else
                txtPathArquivo.Text = string.Empty;
        }

        private void cmdAdicionarArquivo_Click(object sender, EventArgs e)
        {
            // The path box is cleared whatever happens, even if the add failed or the file was too
            // large.
            AdicionaAnexo(txtPathArquivo.Text);
            txtPathArquivo.Text = string.Empty;
        }

        private void cmdRemoverArquivo_Click(object sender, EventArgs e)
        {
            RemoveAnexo();
        }

        private void lstArquivos_DoubleClick(object sender, EventArgs e)
        {
            AbreArquivo();
        }

        private void removerAnexoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveAnexo();
        }

        private void lstArquivos_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected rows, after the same confirmation as the button. Ctrl+A
            // selects every row, but only while multiple selection is allowed.
            if (e.KeyCode == Keys.Delete)
                RemoveAnexo();
            else if (e.Control && e.KeyCode == Keys.A && lstArquivos.MultiSelect)
            {
                foreach (ListViewItem item in lstArquivos.Items)
                    item.Selected = true;
            }
        }

        private void lstArquivos_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; any other data leaves the effect unset, so the
            // drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.Copy; 
        }

        private void lstArquivos_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                string[] doc = (string[]) e.Data.GetData(DataFormats.FileDrop, false);

                if (doc != null && doc.Length > 0)
                {
                    // Each dropped file is added on its own, and each success reloads the list and
                    // raises the event. Dropping three files therefore reloads three times.
                    foreach (string item in doc)
                        AdicionaAnexo(item);
                }
            }
        }

        /// <summary>
        /// Runs initialization again, so the list is reloaded from the current Task. Use it after
        /// assigning a different Task.
        /// </summary>
        public void ReloadControl()
        {
            InicializaControle();
        }

        /// <summary>
        /// Clears only what is shown; the task and the stored attachments are left untouched.
        /// </summary>
        public void CleanForm()
        {
            txtPathArquivo.Text = string.Empty;
            lstArquivos.Items.Clear();
        }

        private void DefineValorCursor(Cursor type)
        {
            // When called from a worker thread, the call is moved to the UI thread and repeated
            // with the same cursor.
            if (this.InvokeRequired)
                this.Invoke(new DelegateDefineCursor(DefineValorCursor), new object[] { type });
            else
                this.Cursor = type;
        }

        private void LimpaListaArquivos()
        {
            if (lstArquivos.InvokeRequired)
                lstArquivos.Invoke(new DelegateLimpaList(LimpaListaArquivos));
            else
                lstArquivos.Items.Clear();
        }

        private void CarregaArquivosAnexados()
        {
            DefineValorCursor(Cursors.WaitCursor);
            try
            {
                LimpaListaArquivos();

                Processo.Task processoTask = new Processo.Task();
                // Anexos is filled only to build the rows and is reset to null afterwards. The
                // task object keeps no attachment list between loads.
                task.Anexos = processoTask.ListaAnexosTasks(task);
                if (task.Anexos != null && task.Anexos.Count > 0)
                {
                    foreach (AnexoTask anexo in task.Anexos)
                        AdicionaArquivoNaList(anexo);
                }
                task.Anexos = null;

            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                DefineValorCursor(Cursors.Default);
            }
        }

        private void AdicionaArquivoNaList(AnexoTask anexo)
        {
            if (lstArquivos.InvokeRequired)
                lstArquivos.Invoke(new DelegateAddListItem(AdicionaArquivoNaList), new object[] { anexo });
            else
            {
                // Column order is code, name, type, size, directory. RemoveAnexo and AbreArquivo
                // read SubItems[0] as the numeric code and SubItems[1] as the file name.
                ListViewItem item = new ListViewItem(anexo.Codigo.ToString());
                item.SubItems.Add(anexo.NomeArquivo);
                item.SubItems.Add(anexo.Tipo);
                item.SubItems.Add(anexo.Tamanho);
                item.SubItems.Add(anexo.Local);

                lstArquivos.Items.Add(item);
            }
        }

        private void AdicionaAnexo(string path)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (task != null)
                {
                    if (!string.IsNullOrEmpty(path))
                    {
                        // A path that does not exist is skipped with no message.
                        if (File.Exists(path))
                        {
                            FileInfo inf = new FileInfo(path);

                            // The file is opened only to read its length; a file locked by another
                            // process throws here and ends in the error message.
                            FileStream file = inf.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
                            long tamanho = file.Length;
                            file.Close();
                            // The limit is 6 * 1048576 = 6,291,456 bytes. A file of exactly that
                            // size is rejected.
                            if (tamanho < (6 * 1048576))
                            {
                                // Lets pending window messages, such as the cursor repaint, run
                                // before and after the upload.
                                Application.DoEvents();
                                ExecutaInclusaoArquivo(inf);
                                Application.DoEvents();
                            }
                            else
                                MessageBox.Show(Translator.Translate("Msg95", "Tamanho de arquivo não permitido."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                        MessageBox.Show(Translator.Translate("Msg76", "Informe o destino para o arquivo."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// After an upload attempt, reloads the list from the process layer and then notifies the
        /// owner.
        /// </summary>
        private void CallBackAddingFile()
        {
            CarregaArquivosAnexados();
            FireEventChange();
        }

        private void FireEventChange()
        {
            if (eventChange != null)
                eventChange();
        }

        /// <summary>
        /// Takes object and casts it to FileInfo, so the argument must be a FileInfo.
        /// </summary>
        private void ExecutaInclusaoArquivo(object infParam)
        {
            FileInfo inf = infParam as FileInfo;
            FileStream file = inf.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer;

            try
            {
                buffer = new byte[file.Length];
                file.Read(buffer, 0, Convert.ToInt32(file.Length));

                AnexoTask anexo = new AnexoTask();
                anexo.NomeArquivo = Path.GetFileName(inf.FullName);
                anexo.Tipo = Path.GetExtension(inf.FullName);
                // Whole kilobytes when there is at least one: 2,500 bytes gives 2500 / 1024 = 2,
                // shown as "2 Kb". 800 bytes gives 0, so it is shown as "800 bytes".
                anexo.Tamanho = inf.Length / 1024 > 0 ? Convert.ToString(inf.Length / 1024) + " Kb" : inf.Length.ToString() + " bytes";
                anexo.Local = inf.DirectoryName;
                anexo.Buffer = buffer;

                Processo.Task processoTask = new Processo.Task();
                processoTask.AdicionaAnexo(anexo, task);
            }
            finally
            {
                // The stream is closed and the callback runs even when saving threw. The list is
                // reloaded before the exception reaches the catch in AdicionaAnexo.
                if (file != null)
                    file.Close();

                DelegateAddingFile del = new DelegateAddingFile(CallBackAddingFile);
                del();
            }
        }

        private void RemoveAnexo()
        {
            try
            {
                // Confirmation comes before the selection check. Answering Yes with nothing
                // selected does nothing.
                if (MessageBox.Show(Translator.Translate("Msg94", "Deseja realmente excluir o arquivo?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (lstArquivos.SelectedItems.Count > 0)
                    {
                        Processo.Task processoTask = new Processo.Task();
                        // Each selected row is deleted by its code in a separate call, followed by
                        // one reload and one event.
                        foreach (ListViewItem item in lstArquivos.SelectedItems)
                            processoTask.RemoveAnexo(Convert.ToInt32(item.SubItems[0].Text), task);

                        CarregaArquivosAnexados();
                        FireEventChange();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void AbreArquivo()
        {
            // Only a single selected row is opened; double-clicking with several rows selected
            // does nothing.
            if (lstArquivos.SelectedItems.Count == 1)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Processo.Task processoTask = new Processo.Task();
                    byte[] buffer = processoTask.ObtemBufferAnexo(Convert.ToInt32(lstArquivos.SelectedItems[0].SubItems[0].Text));
                    // The bytes are written to the temp folder under the attachment's own name,
                    // replacing any file with that name there. GetTempFileName is used only to
                    // find that folder.
                    string path = Path.Combine(Path.GetDirectoryName(Path.GetTempFileName()), lstArquivos.SelectedItems[0].SubItems[1].Text);

                    FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Write);
                    file.Write(buffer, 0, buffer.Length);
                    file.Close();
                    // Opens the written copy with the program the shell associates with its
                    // extension.
                    Process.Start(path);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        
    }
}
