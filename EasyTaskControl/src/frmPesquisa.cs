/*
 * Searches tasks whose name, description or observations contain the typed terms, limited to the
 * status the main task window is showing, and lets the user step through the results.
 * PesquisaTasks builds filtroSearchTask and fills listaTasksFound. PosicionaTaskFoundNaLista then
 * shows the current result by updating the counters, selecting its node in the main window's tree
 * and highlighting the matched text in that window's two editors. The navigation buttons pass
 * through frmTask.ValidaTaskAlterada before SetActualTask changes actualSelectedTaskFound. All of
 * this state comes from the last search, so navigation and highlighting only act after a search
 * has found something.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.VisualBasic;
using Entidade = EasyTaskControl.Entidade;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl;

namespace EasyTaskControl
{
    public partial class frmPesquisa : frmBase
    {
        /// <summary>
        /// Direction handed to SetActualTask: Preview steps one back, Next steps one forward, and
        /// First and Last jump to the ends.
        /// </summary>
        private enum SentidoMoveTask { Preview, Next, First, Last }

        /// <summary>
        /// Main task window passed to the constructor; the search reads its solved-tasks checkbox
        /// and drives its tree selection, its editors and its changed flag.
        /// </summary>
        private frmTasks frmTask;
        /// <summary>
        /// Results of the latest search; null until a search runs, and replaced as a whole by each
        /// later search.
        /// </summary>
        private List<Entidade.Task> listaTasksFound;
        /// <summary>
        /// Current result, held as the task object; each move finds its position again by matching
        /// Codigo, so no index is stored.
        /// </summary>
        private Entidade.Task actualSelectedTaskFound;
        /// <summary>
        /// Filter built by the last search; SelectTextDescription reads its Descricao and
        /// Observacoes fragments, so it must be set before any result is positioned.
        /// </summary>
        private Entidade.Task filtroSearchTask;

        //***************************************
        //***************************************
        // Construtor

        public frmPesquisa(frmTasks frmTask)
        {
            InitializeComponent();
            this.frmTask = frmTask;
        }

        private void frmPesquisa_Load(object sender, EventArgs e)
        {
            // Resets the counters each time the form loads.
            StartingForm();
        }

        private void StartingForm()
        {
            // The chained assignment sets both the total and the upper bound of the "x de N"
            // display to "0".
            this.lblQtdTasksFoundLimt.Text =
            this.lblQtdTasksFound.Text = "0";

            this.lblIndexCurrentTaskFound.Text = "0";
        }

        //***************************************
        //***************************************
        // Título da Tela

        public override void SetWindowTitle()
        {
            // Appends a localized suffix to the current title; for any language outside the three
            // listed cases, the title is left unchanged.
            switch (Program.configuracoes.currentLanguage)
            {
                case Entidade.Comum.Translating.Languages.English:
                    this.Text += " - Search for Tasks";
                    break;
                case Entidade.Comum.Translating.Languages.Portuguese:
                    this.Text += " - Pesquisa Tasks";
                    break;
                case Entidade.Comum.Translating.Languages.Spanish:
                    this.Text += " - Tareas de investigación";
                    break;
                default:
                    break;
            }
        }

        //***************************************
        //***************************************
        // Eventos click dos botões

        private void cmdPopUpPesquisaTasks_Click(object sender, EventArgs e)
        {
            PesquisaTasks();
        }

        private void cmdPreviewTaskFound_Click(object sender, EventArgs e)
        {
            PreviewTaskFound();
        }

        private void cmdNextTaskFound_Click(object sender, EventArgs e)
        {
            NextTaskFound();
        }

        private void cmdFirst_Click(object sender, EventArgs e)
        {
            FirstResult();
        }

        private void cmdLast_Click(object sender, EventArgs e)
        {
            LastResult();
        }

        //***************************************
        //***************************************
        // Pesquisar Tasks

        private void PesquisaTasks()
        {
            try
            {
                // Stops when all three boxes are blank; by then ValidaPesquisa has already shown
                // the warning.
                if (ValidaPesquisa())
                {
                    Processo.Task processoTask = new Processo.Task();
                    RichTextBox rtb = new RichTextBox();
                    String description = String.Empty;
                    String observations = String.Empty;

                    filtroSearchTask = new Entidade.Task();

                    filtroSearchTask.Nome = this.txtContainsNome.Text.Trim();

                    rtb.Text = this.txtContainsDescription.Text.Trim();
                    // Description and observation terms are turned into RTF by a throwaway
                    // RichTextBox and cut down to the part after the first font size marker. The name
                    // term stays plain trimmed text.
                    description = CleanBaseTagsRtf(rtb.Rtf);
                    filtroSearchTask.Descricao = description;

                    rtb.Text = this.txtContainsObservation.Text.Trim();
                    observations = CleanBaseTagsRtf(rtb.Rtf);
                    filtroSearchTask.Observacoes = observations;

                    // Searches only tasks with the status the main window shows: solved when its
                    // checkbox is checked, pending otherwise.
                    if (this.frmTask.ckShowSolvedTasks.Checked) { filtroSearchTask.Status = Entidade.EnumStatus.Resolvida; }
                    else { filtroSearchTask.Status = Entidade.EnumStatus.Pendente; }

                    // The new result list replaces the previous one, even when it comes back null
                    // or empty.
                    this.listaTasksFound = processoTask.ListaTasks(filtroSearchTask);

                    // On a hit the first result becomes current and is shown at once; for 3
                    // results the display reads "1 de 3".
                    if (listaTasksFound != null && listaTasksFound.Count > 0)
                    {
                        this.actualSelectedTaskFound = listaTasksFound[0];
                        PosicionaTaskFoundNaLista();
                    }
                    else
                    {
                        // With no hits the counters keep their earlier values, and navigation does
                        // nothing because SetActualTask requires a non-empty list.
                        MessageBox.Show(
                            Translator.Translate("Msg67", "Nenhuma Task Encontrada!"),
                            "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with low criticality through ExceptionHandler and then shown
                // to the user with the inner exception text; the form stays open.
                String msg = "Ocorreu um erro ao pesquisar tasks.";
                ExceptionHandler.HandleException(
                    new ExceptionControl.ApplicationException(
                        ex, msg, new ExceptionControl.Entity.EntWindow("frmPesquisa", "PesquisaTasks()", "Pesquisa Tasks."),
                        ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(
                    Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reduces RichTextBox RTF to the fragment that holds the typed text. For RTF ending in
        /// "\fs17 abc\par" plus a line break and "}", the cut lands just after the two size digits
        /// and the result is " abc", keeping its leading space.
        /// </summary>
        private String CleanBaseTagsRtf(String value)
        {
            // The kept text starts right after the first font size mark ("\fs17" on Windows,
            // "\fs16" on Mono). Then paragraph marks, closing braces and line breaks are dropped,
            // leaving only the body fragment.
            int firstIndex = value.IndexOf(@"\fs") + 5;
            // The +5 assumes a two-digit size after "\fs". If no "\fs" is present, IndexOf returns
            // -1 and the cut starts at index 4.
            value = value.Substring(firstIndex, value.Length - firstIndex);

            value = value.Replace(@"\par", "");
            value = value.Replace(@"}", "");
            value = value.Replace(Environment.NewLine, "");
            return value;
        }

        /// <summary>
        /// Returns false and shows a single warning when name, description and observation are all
        /// blank after trimming; one filled box is enough to pass.
        /// </summary>
        private Boolean ValidaPesquisa()
        {
            Boolean ret = true;
            string erros = string.Empty;

            if ((string.IsNullOrEmpty(this.txtContainsDescription.Text.Trim())) &&
                (string.IsNullOrEmpty(this.txtContainsNome.Text.Trim())) &&
                (string.IsNullOrEmpty(this.txtContainsObservation.Text.Trim())))
            {
                if (erros != string.Empty)
                    erros += Environment.NewLine;

                erros += Translator.Translate("Msg69", "Informe ao menos um valor de pesquisa.");
                ret = false;
            }

            // The warning appears only when a check has added a message.
            if (erros != string.Empty)
                MessageBox.Show(erros, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return ret;
        }

        /// <summary>
        /// Shows the current result: it updates the counters, selects the task's node in the main
        /// tree, highlights the matched terms and then clears the main window's changed flag.
        /// </summary>
        private void PosicionaTaskFoundNaLista()
        {
            try
            {
                // The list count goes to both the total label and the upper bound of "x de N".
                this.lblQtdTasksFoundLimt.Text =
                this.lblQtdTasksFound.Text = listaTasksFound.Count.ToString();

                // The position is the 1-based index of the task with the same Codigo, so the third
                // result shows "3"; if no task matches, FindIndex gives -1 and the label reads
                // "0".
                this.lblIndexCurrentTaskFound.Text = Convert.ToString(listaTasksFound.FindIndex(objSearch => objSearch.Codigo == actualSelectedTaskFound.Codigo) + 1);

                // Searches nodes at every level of the tree whose key equals the task code as
                // text.
                TreeNode[] arrNoFound = this.frmTask.tvTasks.Nodes.Find(actualSelectedTaskFound.Codigo.ToString(), true);

                if (arrNoFound != null && arrNoFound.Length > 0)
                {
                    foreach (TreeNode noFound in arrNoFound)
                    {
                        // Only nodes whose Tag reads "2" are selected; if several match, the last
                        // one wins.
                        if (noFound.Tag.ToString() == "2")
                            this.frmTask.tvTasks.SelectedNode = noFound;
                    }
                    // Highlighting runs whenever at least one node has the key, even if none of
                    // them carried that tag.
                    this.SelectTextDescription(actualSelectedTaskFound.Descricao);
                }

                // Called after the selection, so the main window treats the task it now shows as
                // unchanged.
                this.frmTask.SetTaskChanged(false);
            }
            catch (Exception ex)
            {
                String msg = "Ocorreu um erro ao posicionar uma task encontrada na lista de tasks.";
                ExceptionHandler.HandleException(
                    new ExceptionControl.ApplicationException(
                        ex, msg, new ExceptionControl.Entity.EntWindow("frmPesquisa", "PosicionaTaskFoundNaLista()", "Posiciona uma task encontrada na lista de tasks da tela principal."),
                        ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(
                    Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //***************************************
        //***************************************
        // controle de navegação

        private void FirstResult()
        {
            // The move happens only when ValidaTaskAlterada allows leaving the current task; the
            // changed flag is cleared first. The other three navigation methods follow the same
            // pattern.
            if (frmTask.ValidaTaskAlterada())
            {
                frmTask.SetTaskChanged(false);
                SetActualTask(SentidoMoveTask.First);
            }
        }

        private void LastResult()
        {
            if (frmTask.ValidaTaskAlterada())
            {
                frmTask.SetTaskChanged(false);
                SetActualTask(SentidoMoveTask.Last);
            }
        }

        private void PreviewTaskFound()
        {
            if (frmTask.ValidaTaskAlterada())
            {
                frmTask.SetTaskChanged(false);
                SetActualTask(SentidoMoveTask.Preview);
            }
        }

        private void NextTaskFound()
        {
            if (frmTask.ValidaTaskAlterada())
            {
                frmTask.SetTaskChanged(false);
                SetActualTask(SentidoMoveTask.Next);
            }
        }

        /// <summary>
        /// Finds the current task's index by Codigo, shifts or sets it according to the direction,
        /// and re-shows the result only when a move actually took place.
        /// </summary>
        private void SetActualTask(SentidoMoveTask sentido)
        {
            try
            {
                if (this.listaTasksFound != null && this.listaTasksFound.Count > 0)
                {
                    // Gives -1 when the current task is not in the list, and then nothing moves.
                    Int32 pos = this.listaTasksFound.FindIndex(searchTask => searchTask.Codigo == actualSelectedTaskFound.Codigo);

                    if (pos >= 0 && pos <= listaTasksFound.Count)
                    {
                        Boolean deslocouIndiceArray = false;

                        switch (sentido)
                        {
                            case SentidoMoveTask.Preview:
                                // Preview on the first result and Next on the last do nothing, so
                                // there is no wrap-around; with 3 results and pos 2, Next leaves
                                // pos at 2 and skips the refresh.
                                if (pos > 0)
                                {
                                    deslocouIndiceArray = true;
                                    pos--;
                                }
                                break;
                            case SentidoMoveTask.Next:
                                if (pos < listaTasksFound.Count - 1)
                                {
                                    deslocouIndiceArray = true;
                                    pos++;
                                }
                                break;
                            case SentidoMoveTask.First:
                                // First and Last always refresh, even when the current result is
                                // already at that end.
                                deslocouIndiceArray = true;
                                pos = 0;
                                break;
                            case SentidoMoveTask.Last:
                                deslocouIndiceArray = true;
                                pos = listaTasksFound.Count - 1;
                                break;
                        }

                        if (deslocouIndiceArray)
                        {
                            // ajusta task a ser procurada na lista da tela principal
                            actualSelectedTaskFound = listaTasksFound[pos];
                            // Re-shows the counters, the tree selection and the highlights for the
                            // newly chosen task.
                            PosicionaTaskFoundNaLista();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String msg = "Ocorreu um erro ao navegar entre as tasks encontradas.";
                ExceptionHandler.HandleException(
                    new ExceptionControl.ApplicationException(
                        ex, msg, new ExceptionControl.Entity.EntWindow("frmPesquisa", "SetActualTask(SentidoMoveTask sentido)", "Navega entre as tasks encontradas."),
                        ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(
                    Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Highlights every case-insensitive occurrence of the search terms in the main window's
        /// editors: the description term in ucEditorTexto1 and the observation term in
        /// ucEditorTexto2. The terms come from filtroSearchTask.
        /// </summary>
        private void SelectTextDescription(String value)
        {
            try
            {
                Int32 initialPos = 0, actualPos = 0;
                // Layout stays suspended while many select-and-color steps run, and resumes at the
                // end of the try block.
                frmTask.ucEditorTexto1.SuspendLayout();
                frmTask.ucEditorTexto2.SuspendLayout();

                //converte os resultados de busca do formato Rtf para texto puro
                RichTextBox rb = new RichTextBox();

                rb.Rtf = String.Empty;
                // An empty Rtf assignment gives the control's default document; the stored search
                // fragment is inserted into it after the font size mark, and reading Text back gives
                // plain text to match against the editor text.
                rb.Rtf = rb.Rtf.Insert(rb.Rtf.IndexOf(@"\fs") + 5, this.filtroSearchTask.Descricao);
                // Trim removes whitespace around the recovered plain text before it is matched.
                String strDescricaoInsert = rb.Text.Trim();

                rb.Rtf = String.Empty;
                rb.Rtf = rb.Rtf.Insert(rb.Rtf.IndexOf(@"\fs") + 5, this.filtroSearchTask.Observacoes);
                String strObservacoesInsert = rb.Text.Trim();

                //"pinta de amarelo" a pesquisa na descrição 1
                if ((!String.IsNullOrEmpty(frmTask.ucEditorTexto1.txtDescricao.Text.Trim())) &&
                    (!String.IsNullOrEmpty(strDescricaoInsert)))
                {
                    // Each pass looks for the next match from initialPos, with both texts
                    // lowercased by invariant rules; for term "bug" in "Bug and bug", positions 0
                    // and 8 are colored.
                    while (frmTask.ucEditorTexto1.txtDescricao.Text.ToLowerInvariant().IndexOf(strDescricaoInsert.ToLowerInvariant(), initialPos) != -1)
                    {
                        actualPos = frmTask.ucEditorTexto1.txtDescricao.Text.ToLowerInvariant().IndexOf(strDescricaoInsert.ToLowerInvariant(), initialPos);

                        // Select, color and deselect paint a Bisque background on just that span
                        // and leave no visible selection.
                        frmTask.ucEditorTexto1.txtDescricao.Select(actualPos, strDescricaoInsert.Length);
                        frmTask.ucEditorTexto1.txtDescricao.SelectionBackColor = Color.Bisque;
                        frmTask.ucEditorTexto1.txtDescricao.DeselectAll();

                        // The search resumes after the end of the match, so matches never overlap;
                        // "aa" in "aaa" is colored only at 0.
                        initialPos = (actualPos + strDescricaoInsert.Length);
                    }
                }

                //"pinta de amarelo" a pesquisa na descrição 2
                if ((!String.IsNullOrEmpty(frmTask.ucEditorTexto2.txtDescricao.Text.Trim())) &&
                    (!String.IsNullOrEmpty(strObservacoesInsert)))
                {
                    // Reset because the first loop left initialPos past the description's last
                    // match.
                    initialPos = 0;
                    while (frmTask.ucEditorTexto2.txtDescricao.Text.ToLowerInvariant().IndexOf(strObservacoesInsert.ToLowerInvariant(), initialPos) != -1)
                    {
                        actualPos = frmTask.ucEditorTexto2.txtDescricao.Text.ToLowerInvariant().IndexOf(strObservacoesInsert.ToLowerInvariant(), initialPos);

                        frmTask.ucEditorTexto2.txtDescricao.Select(actualPos, strObservacoesInsert.Length);
                        frmTask.ucEditorTexto2.txtDescricao.SelectionBackColor = Color.Bisque;
                        frmTask.ucEditorTexto2.txtDescricao.DeselectAll();

                        initialPos = (actualPos + strObservacoesInsert.Length);
                    }
                }

                frmTask.ucEditorTexto1.ResumeLayout();
                frmTask.ucEditorTexto2.ResumeLayout();
            }
            catch (Exception ex)
            {
                String msg = "Ocorreu um erro ao marcar o texto encontrado nas descrições da task.";
                ExceptionHandler.HandleException(
                    new ExceptionControl.ApplicationException(
                        ex, msg, new ExceptionControl.Entity.EntWindow("frmPesquisa", "SelectTextDescription(String value)", "Marca o texto encontrado como resultado de pesquisa nas descrições da task."),
                        ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(
                    Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + EasyTaskControl.Comum.Util.ObtemInnerException(ex, false),
                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
