/*
 * Hosts a rich-text editor with a formatting toolbar and an in-text search bar, as a user control.
 * Toolbar clicks, combo changes and keyboard shortcuts all go through a few helpers that change
 * the font, alignment or colour of the current selection in txtDescricao. Moving the caret updates
 * the size and font combos from the selection. Setting a combo raises its SelectedIndexChanged,
 * which writes that value back to the selection. Search keeps three fields between calls: the
 * match offsets, the current index and the searched term. PesquisaTexto must fill them before
 * NextResult or PreviewResult can select anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Entidade;

namespace EasyTaskControl
{

    public class UcEditorTexto : ucBase
    {
        public CheckBox ucEditorTexto_ckAcceptTabs;
        public RichTextBox txtDescricao;
        public CheckBox ucEditorTexto_ckWordWrap;
        private ColorDialog colorDialog1;
        private TextBox txtPesquisa;
        private Button ucEditorTexto_cmdPesquisaTexto;
        private Button cmdNextResult;
        private Button cmdPreviewResult;
        private ToolTip toolTip1;
        private ToolStripButton toolBold;
        private ToolStripButton toolUnderline;
        private ToolStripButton toolItalic;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolLeft;
        private ToolStripButton toolCenter;
        private ToolStripButton toolRight;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolForeColor;
        private ToolStripButton toolBackColor;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripComboBox toolCmbFontSize;
        private ToolStripComboBox toolCmbFontName;
        private ToolStrip toolStrip2;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Formatting actions passed to FormataSelecao; Justify is accepted but has no effect
        /// there.
        /// </summary>
        private enum TipoFormato
        {
            Bold,
            Italic,
            Underline,
            Left,
            Rigth,
            Center,
            Justify,
            ForeColor,
            BackColor
        }
        /// <summary>
        /// Start offsets in txtDescricao.Text of each case-insensitive match, in ascending order;
        /// null until the first search and after CleanForm.
        /// </summary>
        private List<int> resultadoPesquisa;
        /// <summary>
        /// Index into resultadoPesquisa of the match now selected; PesquisaTexto sets it to -1 so
        /// the first NextResult lands on index 0.
        /// </summary>
        private int idxPosicaoAtual;
        /// <summary>
        /// Term of the last search; its length is used as the selection length for every match.
        /// </summary>
        private string valorPesquisado;
        public delegate void DelegateChangeValues(bool status);
        /// <summary>
        /// Optional host callback, raised with true on every TextChanged of the editor, including
        /// programmatic changes such as CleanForm clearing the text.
        /// </summary>
        private DelegateChangeValues changeValuesEvent;
        private delegate void DelegateHideNotify(object wait);
       

        public UcEditorTexto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combos are filled here rather than in the constructor, so they are empty until the
        /// control first loads.
        /// </summary>
        private void UcEditorTexto_Load(object sender, EventArgs e)
        {
            InicializaControle();
        }

        private void InicializaControle()
        {
            txtDescricao.Rtf = string.Empty;
            CarregaFormatacoesTexto();
        }

        public DelegateChangeValues ChangeValuesEvent
        {
            get
            {
                return changeValuesEvent;
            }
            set
            {
                changeValuesEvent = value;
            }
        }

        /// <summary>
        /// Every key press in the editor is checked first against the program's configured
        /// shortcuts, then against the built-in Ctrl+B/I/U.
        /// </summary>
        private void txtDescricao_KeyDown(object sender, KeyEventArgs e)
        {
            TrataTeclado(e.KeyCode, e.Control, e.Alt, e.Shift, txtDescricao);
        }

        /// <summary>
        /// Keeps the toolbar combos in step with the font under the caret or selection.
        /// </summary>
        private void txtDescricao_SelectionChanged(object sender, EventArgs e)
        {
            DefineFormatacao(txtDescricao, toolCmbFontSize, toolCmbFontName);
        }

        private void txtDescricao_TextChanged(object sender, EventArgs e)
        {
            if (changeValuesEvent != null)
                changeValuesEvent(true);
        }

        private void ckAcceptTabs_CheckedChanged(object sender, EventArgs e)
        {
            txtDescricao.AcceptsTab = ucEditorTexto_ckAcceptTabs.Checked;
        }

        private void ckWordWrap_CheckedChanged(object sender, EventArgs e)
        {
            DefineWordWrapText(txtDescricao);
        }

        private void toolBold_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.Bold, txtDescricao);
        }

        private void toolUnderline_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.Underline, txtDescricao);
        }

        private void toolItalic_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.Italic, txtDescricao);
        }

        private void toolLeft_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.Left, txtDescricao);
        }

        private void toolCenter_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.Center, txtDescricao);
        }

        private void toolRight_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.Rigth, txtDescricao);
        }

        private void toolForeColor_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.ForeColor, txtDescricao);
        }

        private void toolBackColor_Click(object sender, EventArgs e)
        {
            FormataSelecao(TipoFormato.BackColor, txtDescricao);
        }

        private void toolCmbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormataFontSize(txtDescricao, toolCmbFontSize);
        }

        private void toolCmbFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormataFontName(txtDescricao, toolCmbFontName);
        }

        private void cmdPesquisaTexto_Click(object sender, EventArgs e)
        {
            PesquisaTexto(txtPesquisa.Text);
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                PesquisaTexto(txtPesquisa.Text);
        }

        private void cmdPreviewResult_Click(object sender, EventArgs e)
        {
            PreviewResult();
        }

        private void cmdNextResult_Click(object sender, EventArgs e)
        {
            NextResult();
        }

        /// <summary>
        /// Gives the host form's Enter key back to its save button once focus leaves the search
        /// box.
        /// </summary>
        private void txtPesquisa_Leave(object sender, EventArgs e)
        {
            Program.GetBaseForm().AcceptButton = Program.GetBaseForm().cmdSalvar;
        }

        /// <summary>
        /// While the search box has focus, Enter on the host form clicks the search button instead
        /// of the form's save button.
        /// </summary>
        private void txtPesquisa_Enter(object sender, EventArgs e)
        {
            Program.GetBaseForm().AcceptButton = ucEditorTexto_cmdPesquisaTexto;
        }

        /// <summary>
        /// Resets the editor and the search state so NextResult and PreviewResult do nothing until
        /// the next search.
        /// </summary>
        public void CleanForm()
        {
            txtDescricao.Text = String.Empty;
            // Mono's SelectionFont throws after text is cleared under a selection.
            txtDescricao.DeselectAll();
            try
            {
                // Selecting index 0 raises SelectedIndexChanged, which applies that font to the
                // now-empty selection; any exception from that step is ignored.
                toolCmbFontName.SelectedIndex = toolCmbFontName.Items.Count > 0 ? 0 : -1;
            }
            catch (Exception)
            {
                
            }
            
            // The first size (8) is only transient, because DefineCurrentFont below switches the
            // combo to 12.
            toolCmbFontSize.SelectedIndex = toolCmbFontSize.Items.Count > 0 ? 0 : -1;

            resultadoPesquisa = null;
            idxPosicaoAtual = 0;
            valorPesquisado = string.Empty;
            DefineCurrentFont();
        }

        private void TrataTeclado(Keys KeyCode, bool Control, bool Alt, bool Shift, RichTextBox objText)
        {
            ShortCuts shortCutObject = Program.ShortCutList.Find(
                delegate(ShortCuts objFound)
                    {
                        return (objFound.ControlPressed == Control
                                && objFound.AltPressed == Alt
                                && objFound.ShiftPressed == Shift
                                && objFound.KeyCode == KeyCode);
                    });

            if (shortCutObject != null)
            {
                if (shortCutObject == ShortCuts.NextResultForTextSearch)
                {
                    NextResult();
                }
                else if (shortCutObject == ShortCuts.PreviewResultForTextSearch)
                {
                    PreviewResult();
                }
                else if (shortCutObject == ShortCuts.SearchOnTaskDescriptionTask)
                {
                    txtPesquisa.Focus();
                }
            }
            else
            {
                if (Control && KeyCode == Keys.B)
                    FormataSelecao(TipoFormato.Bold, objText);
                else if (Control && KeyCode == Keys.I)
                    FormataSelecao(TipoFormato.Italic, objText);
                else if (Control && KeyCode == Keys.U)
                    FormataSelecao(TipoFormato.Underline, objText);
            }
        }

        private void DefineFormatacao(RichTextBox objText, ToolStripComboBox objCmbFontSize, ToolStripComboBox objCmbFontName)
        {
            // SelectionFont is null when the selection spans more than one font; both combos are
            // then cleared to show no single value.
            if (objText.SelectionFont != null)
            {
                // The size is rounded to an int so it can match the boxed int items in the size
                // combo, for example 12.0 matches item 12.
                objCmbFontSize.SelectedItem = Convert.ToInt32(objText.SelectionFont.Size);
                objCmbFontName.SelectedItem = objText.SelectionFont.FontFamily.Name;
            }
            else
            {
                objCmbFontSize.SelectedIndex = -1;
                objCmbFontName.SelectedIndex = -1;
            }
        }

        private void DefineWordWrapText(RichTextBox objText)
        {
            objText.WordWrap = ucEditorTexto_ckWordWrap.Checked;
        }

        /// <summary>
        /// Bold, Italic and Underline toggle one style flag on the selection and keep the other
        /// flags. They do nothing when the selection has mixed fonts and SelectionFont is null.
        /// </summary>
        private void FormataSelecao(TipoFormato tipoFormato, RichTextBox objText)
        {
            switch (tipoFormato)
            {
                case TipoFormato.Bold:
                    // Subtracting the flag is safe only because this branch runs when the flag is
                    // set. Example: Bold|Italic (1+2=3) minus Bold (1) leaves 2, Italic.
                    if (objText.SelectionFont != null)
                    objText.SelectionFont = new System.Drawing.Font(objText.SelectionFont,
                                                                    objText.SelectionFont.Bold
                                                                        ? (System.Drawing.FontStyle)(objText.SelectionFont.Style -
                                                                          System.Drawing.FontStyle.Bold)
                                                                        : (objText.SelectionFont.Style |
                                                                           System.Drawing.FontStyle.Bold));
                    break;
                case TipoFormato.Italic:
                    if (objText.SelectionFont != null)
                    objText.SelectionFont = new System.Drawing.Font(objText.SelectionFont,
                                                                    objText.SelectionFont.Italic
                                                                        ? (System.Drawing.FontStyle)(objText.SelectionFont.Style -
                                                                          System.Drawing.FontStyle.Italic)
                                                                        : (objText.SelectionFont.Style |
                                                                           System.Drawing.FontStyle.Italic));
                    break;
                case TipoFormato.Underline:
                    if (objText.SelectionFont != null)
                    objText.SelectionFont = new System.Drawing.Font(objText.SelectionFont,
                                                                    objText.SelectionFont.Underline
                                                                        ? (System.Drawing.FontStyle)(objText.SelectionFont.Style -
                                                                          System.Drawing.FontStyle.Underline)
                                                                        : (objText.SelectionFont.Style |
                                                                           System.Drawing.FontStyle.Underline));
                    break;
                // The alignment applies to every paragraph touched by the selection.
                case TipoFormato.Left:
                    objText.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    break;
                case TipoFormato.Rigth:
                    objText.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;
                    break;
                case TipoFormato.Center:
                    objText.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                    break;
                case TipoFormato.Justify:
                    break;
                case TipoFormato.ForeColor:
                    // The same ColorDialog serves fore and back colour, so it opens preselected on
                    // the last colour chosen; Cancel leaves the selection unchanged.
                    if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        objText.SelectionColor = colorDialog1.Color;
                    }
                    break;
                case TipoFormato.BackColor:
                    if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        objText.SelectionBackColor = colorDialog1.Color;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds a new font from the selection's family at the combo's integer point size. Nothing
        /// happens when no size is selected or the selection has mixed fonts.
        /// </summary>
        private void FormataFontSize(RichTextBox objText, ToolStripComboBox objComboFontSize)
        {
            // The selection's style (bold, italic, underline) is carried over to the new size.
            if (objComboFontSize.SelectedItem != null && objText.SelectionFont != null)
                objText.SelectionFont = new System.Drawing.Font(objText.SelectionFont.FontFamily, Convert.ToInt32(objComboFontSize.SelectedItem), objText.SelectionFont.Style);
        }

        /// <summary>
        /// Applies the chosen family at the selection's current size. The Font constructor throws
        /// when a family does not offer the requested style. The nested catches then retry the
        /// family with Bold, Italic, Regular, Strikeout and finally Underline, in that order. An
        /// exception from that last attempt reaches the caller.
        /// </summary>
        private void FormataFontName(RichTextBox objText, ToolStripComboBox objComboFontName)
        {
            if (objText.SelectionFont == null)
                return;
            try
            {
                if (objComboFontName.SelectedItem != null)
                    objText.SelectionFont = new System.Drawing.Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, objText.SelectionFont.Style);
            }
            catch
            {
                try
                {
                    objText.SelectionFont = new System.Drawing.Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, System.Drawing.FontStyle.Bold);
                }
                catch
                {
                    try
                    {
                        objText.SelectionFont = new System.Drawing.Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, System.Drawing.FontStyle.Italic);
                    }
                    catch
                    {
                        try
                        {
                            objText.SelectionFont = new System.Drawing.Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, System.Drawing.FontStyle.Regular);
                        }
                        catch
                        {
                            try
                            {
                                objText.SelectionFont = new System.Drawing.Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, System.Drawing.FontStyle.Strikeout);
                            }
                            catch
                            {
                                objText.SelectionFont = new System.Drawing.Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, System.Drawing.FontStyle.Underline);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the size combo with 16 fixed point sizes and the name combo with every installed
        /// font family, then applies the default font. Each call appends again, so it runs once,
        /// from Load.
        /// </summary>
        private void CarregaFormatacoesTexto()
        {
            toolCmbFontSize.Items.Add(8);
            toolCmbFontSize.Items.Add(9);
            toolCmbFontSize.Items.Add(10);
            toolCmbFontSize.Items.Add(11);
            toolCmbFontSize.Items.Add(12);
            toolCmbFontSize.Items.Add(14);
            toolCmbFontSize.Items.Add(16);
            toolCmbFontSize.Items.Add(18);
            toolCmbFontSize.Items.Add(20);
            toolCmbFontSize.Items.Add(22);
            toolCmbFontSize.Items.Add(24);
            toolCmbFontSize.Items.Add(26);
            toolCmbFontSize.Items.Add(28);
            toolCmbFontSize.Items.Add(36);
            toolCmbFontSize.Items.Add(48);
            toolCmbFontSize.Items.Add(72);

            foreach (System.Drawing.FontFamily fm in System.Drawing.FontFamily.Families)
                toolCmbFontName.Items.Add(fm.Name);

            DefineCurrentFont();
        }

        /// <summary>
        /// Sets the whole editor to Times New Roman 12 and points both combos at it. Index 4 is
        /// item 12 in the size list built above (8, 9, 10, 11, 12).
        /// </summary>
        private void DefineCurrentFont()
        {
            txtDescricao.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times New Roman"), 12, System.Drawing.FontStyle.Regular);
            toolCmbFontName.SelectedItem = txtDescricao.Font.FontFamily.Name;
            if (toolCmbFontSize.Items.Count > 0)
                toolCmbFontSize.SelectedIndex = 4;
        }

        /// <summary>
        /// Finds every case-insensitive, non-overlapping occurrence of the term, then selects the
        /// first one. If there is none, it shows a localized notice instead.
        /// </summary>
        public void PesquisaTexto(string textoPesquisa)
        {
            valorPesquisado = textoPesquisa;
            resultadoPesquisa = new List<int>();
            idxPosicaoAtual = -1;
            // Clears any old selection before new results are stored.
            txtDescricao.DeselectAll();

            int iniciaPesquisa = 0;
            int indexEncontrado = 0;
            // A blank or whitespace-only term, or an empty editor, skips the search entirely and
            // leaves an empty result list. An empty term would otherwise match at every start
            // without advancing the loop.
            if (!String.IsNullOrEmpty(txtDescricao.Text.Trim()) && !String.IsNullOrEmpty(textoPesquisa.Trim()))
            {
                while (txtDescricao.Text.ToLowerInvariant().IndexOf(textoPesquisa.ToLowerInvariant(), iniciaPesquisa) != -1)
                {
                    indexEncontrado = txtDescricao.Text.ToLowerInvariant().IndexOf(textoPesquisa.ToLowerInvariant(), iniciaPesquisa);
                    resultadoPesquisa.Add(indexEncontrado);
                    // Moving past the whole match keeps results from overlapping. Example:
                    // searching "aa" in "aaaa" finds 0 and 2, not 0, 1 and 2.
                    iniciaPesquisa = indexEncontrado + textoPesquisa.Length;
                }

                if (resultadoPesquisa.Count > 0)
                    NextResult();
                else
                {
                    // Only English, Portuguese and Spanish have a message; any other language
                    // shows nothing.
                    switch (Program.configuracoes.currentLanguage)
                    {
                        case EasyTaskControl.Entidade.Comum.Translating.Languages.English:
                            ShowNotify("No results matched");
                            break;
	                    case EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese:
                            ShowNotify("Nenhum Resultado");
                            break;
                        case EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish:
                            ShowNotify("No hay resultados");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Steps forward through the matches and wraps from the last one to the first. Example with
        /// 3 matches: at index 2 it resets to -1, then increments to 0 and selects the first
        /// offset.
        /// </summary>
        private void NextResult()
        {
            if (resultadoPesquisa != null && resultadoPesquisa.Count > 0)
            {
                if (idxPosicaoAtual == resultadoPesquisa.Count - 1)
                    idxPosicaoAtual = -1;

                if (idxPosicaoAtual < resultadoPesquisa.Count - 1)
                {
                    idxPosicaoAtual++;
                    // Focus goes to the editor first so the selection is visible and the caret is
                    // there for further typing.
                    txtDescricao.Focus();
                    txtDescricao.Select(resultadoPesquisa[idxPosicaoAtual], valorPesquisado.Length);
                }
            }
        }

        /// <summary>
        /// Steps backward and wraps from the first match to the last. Example with 3 matches: at
        /// index 0 it jumps to 3, then decrements to 2 and selects the last offset.
        /// </summary>
        private void PreviewResult()
        {
            if (resultadoPesquisa != null && resultadoPesquisa.Count > 0)
            {
                if (idxPosicaoAtual == 0)
                    idxPosicaoAtual = resultadoPesquisa.Count;

                if (idxPosicaoAtual > 0)
                {
                    idxPosicaoAtual--;
                    txtDescricao.Focus();
                    txtDescricao.Select(resultadoPesquisa[idxPosicaoAtual], valorPesquisado.Length);
                }
            }
        }

        /// <summary>
        /// Shows the message as a balloon 80 pixels above the search box for five seconds, titled
        /// in the current language when it is one of the three handled.
        /// </summary>
        private void ShowNotify(string message)
        {
            toolTip1.Show(message, this, new System.Drawing.Point(txtPesquisa.Location.X, txtPesquisa.Location.Y - 80), 5000);

            switch (Program.configuracoes.currentLanguage)
            {
                case EasyTaskControl.Entidade.Comum.Translating.Languages.English:
                    toolTip1.ToolTipTitle = "Notification Message";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese:
                    toolTip1.ToolTipTitle = "Notificação";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish:
                    toolTip1.ToolTipTitle = "Notificación";
                    break;
            }
        }

        /// <summary>
        /// Releases the designer container, which owns toolTip1, before base disposal.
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
        /// Builds and places the child controls and wires every event handler used above. Both
        /// checkboxes start checked, matching the editor's initial AcceptsTab and default WordWrap.
        /// The size and name combos are drop-down lists, so the user can pick only values added by
        /// CarregaFormatacoesTexto.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucEditorTexto_ckAcceptTabs = new System.Windows.Forms.CheckBox();
            this.txtDescricao = new System.Windows.Forms.RichTextBox();
            this.ucEditorTexto_ckWordWrap = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.txtPesquisa = new System.Windows.Forms.TextBox();
            this.ucEditorTexto_cmdPesquisaTexto = new System.Windows.Forms.Button();
            this.cmdNextResult = new System.Windows.Forms.Button();
            this.cmdPreviewResult = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolBold = new System.Windows.Forms.ToolStripButton();
            this.toolUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolItalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolLeft = new System.Windows.Forms.ToolStripButton();
            this.toolCenter = new System.Windows.Forms.ToolStripButton();
            this.toolRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolForeColor = new System.Windows.Forms.ToolStripButton();
            this.toolBackColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCmbFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolCmbFontName = new System.Windows.Forms.ToolStripComboBox();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucEditorTexto_ckAcceptTabs
            // 
            this.ucEditorTexto_ckAcceptTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucEditorTexto_ckAcceptTabs.AutoSize = true;
            this.ucEditorTexto_ckAcceptTabs.Checked = true;
            this.ucEditorTexto_ckAcceptTabs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ucEditorTexto_ckAcceptTabs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucEditorTexto_ckAcceptTabs.Location = new System.Drawing.Point(2, 534);
            this.ucEditorTexto_ckAcceptTabs.Name = "ucEditorTexto_ckAcceptTabs";
            this.ucEditorTexto_ckAcceptTabs.Size = new System.Drawing.Size(81, 17);
            this.ucEditorTexto_ckAcceptTabs.TabIndex = 27;
            this.ucEditorTexto_ckAcceptTabs.Text = "Aceitar Tab";
            this.ucEditorTexto_ckAcceptTabs.UseVisualStyleBackColor = true;
            this.ucEditorTexto_ckAcceptTabs.CheckedChanged += new System.EventHandler(this.ckAcceptTabs_CheckedChanged);
            // 
            // txtDescricao
            // 
            this.txtDescricao.AcceptsTab = true;
            this.txtDescricao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescricao.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescricao.DetectUrls = false;
            this.txtDescricao.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.txtDescricao.HideSelection = false;
            this.txtDescricao.Location = new System.Drawing.Point(0, 28);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ShowSelectionMargin = true;
            this.txtDescricao.Size = new System.Drawing.Size(583, 498);
            this.txtDescricao.TabIndex = 24;
            this.txtDescricao.Text = "";
            this.toolTip1.SetToolTip(this.txtDescricao, "Para pesquisar pressione \"CTRL + F\".\r\n      Ao efetuar a pesquisa para navegar entre os resultados, \r\n      pressione \"F3\" para próximo e \"F2\" para anterior.");
            this.txtDescricao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescricao_KeyDown);
            this.txtDescricao.SelectionChanged += new System.EventHandler(this.txtDescricao_SelectionChanged);
            this.txtDescricao.TextChanged += new System.EventHandler(this.txtDescricao_TextChanged);
            // 
            // ucEditorTexto_ckWordWrap
            // 
            this.ucEditorTexto_ckWordWrap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucEditorTexto_ckWordWrap.AutoSize = true;
            this.ucEditorTexto_ckWordWrap.Checked = true;
            this.ucEditorTexto_ckWordWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ucEditorTexto_ckWordWrap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucEditorTexto_ckWordWrap.Location = new System.Drawing.Point(104, 534);
            this.ucEditorTexto_ckWordWrap.Name = "ucEditorTexto_ckWordWrap";
            this.ucEditorTexto_ckWordWrap.Size = new System.Drawing.Size(81, 17);
            this.ucEditorTexto_ckWordWrap.TabIndex = 26;
            this.ucEditorTexto_ckWordWrap.Text = "Word Wrap";
            this.ucEditorTexto_ckWordWrap.UseVisualStyleBackColor = true;
            this.ucEditorTexto_ckWordWrap.CheckedChanged += new System.EventHandler(this.ckWordWrap_CheckedChanged);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            // 
            // txtPesquisa
            // 
            this.txtPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPesquisa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtPesquisa.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPesquisa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPesquisa.HideSelection = false;
            this.txtPesquisa.Location = new System.Drawing.Point(282, 531);
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new System.Drawing.Size(182, 20);
            this.txtPesquisa.TabIndex = 28;
            this.txtPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPesquisa_KeyDown);
            this.txtPesquisa.Leave += new System.EventHandler(this.txtPesquisa_Leave);
            this.txtPesquisa.Enter += new System.EventHandler(this.txtPesquisa_Enter);
            // 
            // ucEditorTexto_cmdPesquisaTexto
            // 
            this.ucEditorTexto_cmdPesquisaTexto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucEditorTexto_cmdPesquisaTexto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucEditorTexto_cmdPesquisaTexto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucEditorTexto_cmdPesquisaTexto.Location = new System.Drawing.Point(516, 529);
            this.ucEditorTexto_cmdPesquisaTexto.Name = "ucEditorTexto_cmdPesquisaTexto";
            this.ucEditorTexto_cmdPesquisaTexto.Size = new System.Drawing.Size(67, 22);
            this.ucEditorTexto_cmdPesquisaTexto.TabIndex = 29;
            this.ucEditorTexto_cmdPesquisaTexto.Text = "Buscar";
            this.ucEditorTexto_cmdPesquisaTexto.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ucEditorTexto_cmdPesquisaTexto.UseVisualStyleBackColor = true;
            this.ucEditorTexto_cmdPesquisaTexto.Click += new System.EventHandler(this.cmdPesquisaTexto_Click);
            // 
            // cmdNextResult
            // 
            this.cmdNextResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNextResult.BackgroundImage = global::EasyTaskControl.Properties.Resources.Next;
            this.cmdNextResult.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdNextResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNextResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdNextResult.Location = new System.Drawing.Point(490, 529);
            this.cmdNextResult.Name = "cmdNextResult";
            this.cmdNextResult.Size = new System.Drawing.Size(20, 22);
            this.cmdNextResult.TabIndex = 31;
            this.toolTip1.SetToolTip(this.cmdNextResult, "Próximo resultado");
            this.cmdNextResult.UseVisualStyleBackColor = true;
            this.cmdNextResult.Click += new System.EventHandler(this.cmdNextResult_Click);
            // 
            // cmdPreviewResult
            // 
            this.cmdPreviewResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPreviewResult.BackgroundImage = global::EasyTaskControl.Properties.Resources.Preview;
            this.cmdPreviewResult.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdPreviewResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPreviewResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdPreviewResult.Location = new System.Drawing.Point(470, 529);
            this.cmdPreviewResult.Name = "cmdPreviewResult";
            this.cmdPreviewResult.Size = new System.Drawing.Size(20, 22);
            this.cmdPreviewResult.TabIndex = 32;
            this.toolTip1.SetToolTip(this.cmdPreviewResult, "Resultado anterior");
            this.cmdPreviewResult.UseVisualStyleBackColor = true;
            this.cmdPreviewResult.Click += new System.EventHandler(this.cmdPreviewResult_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 3000;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 3000;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 600;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBold,
            this.toolUnderline,
            this.toolItalic,
            this.toolStripSeparator7,
            this.toolLeft,
            this.toolCenter,
            this.toolRight,
            this.toolStripSeparator8,
            this.toolForeColor,
            this.toolBackColor,
            this.toolStripSeparator4,
            this.toolCmbFontSize,
            this.toolCmbFontName});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(583, 25);
            this.toolStrip2.TabIndex = 25;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolBold
            // 
            this.toolBold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBold.Image = global::EasyTaskControl.Properties.Resources.bold;
            this.toolBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBold.Name = "toolBold";
            this.toolBold.Size = new System.Drawing.Size(23, 22);
            this.toolBold.Text = "Bold";
            this.toolBold.ToolTipText = "Bold";
            this.toolBold.Click += new System.EventHandler(this.toolBold_Click);
            // 
            // toolUnderline
            // 
            this.toolUnderline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolUnderline.Image = global::EasyTaskControl.Properties.Resources.Underline;
            this.toolUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUnderline.Name = "toolUnderline";
            this.toolUnderline.Size = new System.Drawing.Size(23, 22);
            this.toolUnderline.Text = "Underline";
            this.toolUnderline.Click += new System.EventHandler(this.toolUnderline_Click);
            // 
            // toolItalic
            // 
            this.toolItalic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolItalic.Image = global::EasyTaskControl.Properties.Resources.Italic;
            this.toolItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolItalic.Name = "toolItalic";
            this.toolItalic.Size = new System.Drawing.Size(23, 22);
            this.toolItalic.Text = "Italic";
            this.toolItalic.Click += new System.EventHandler(this.toolItalic_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolLeft
            // 
            this.toolLeft.BackgroundImage = global::EasyTaskControl.Properties.Resources.Left2;
            this.toolLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLeft.Image = global::EasyTaskControl.Properties.Resources.Left2;
            this.toolLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLeft.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.toolLeft.Name = "toolLeft";
            this.toolLeft.Size = new System.Drawing.Size(23, 22);
            this.toolLeft.Text = "Align Left";
            this.toolLeft.Click += new System.EventHandler(this.toolLeft_Click);
            // 
            // toolCenter
            // 
            this.toolCenter.BackgroundImage = global::EasyTaskControl.Properties.Resources.Center;
            this.toolCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCenter.Image = global::EasyTaskControl.Properties.Resources.Center;
            this.toolCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCenter.Name = "toolCenter";
            this.toolCenter.Size = new System.Drawing.Size(23, 22);
            this.toolCenter.Text = "Align Center";
            this.toolCenter.Click += new System.EventHandler(this.toolCenter_Click);
            // 
            // toolRight
            // 
            this.toolRight.BackgroundImage = global::EasyTaskControl.Properties.Resources.Right2;
            this.toolRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRight.Image = global::EasyTaskControl.Properties.Resources.Right2;
            this.toolRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRight.Name = "toolRight";
            this.toolRight.Size = new System.Drawing.Size(23, 22);
            this.toolRight.Text = "Align Right";
            this.toolRight.Click += new System.EventHandler(this.toolRight_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolForeColor
            // 
            this.toolForeColor.BackgroundImage = global::EasyTaskControl.Properties.Resources.ForeColor;
            this.toolForeColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolForeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolForeColor.Image = global::EasyTaskControl.Properties.Resources.ForeColor;
            this.toolForeColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolForeColor.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.toolForeColor.Name = "toolForeColor";
            this.toolForeColor.Size = new System.Drawing.Size(23, 22);
            this.toolForeColor.Text = "Fore Color";
            this.toolForeColor.Click += new System.EventHandler(this.toolForeColor_Click);
            // 
            // toolBackColor
            // 
            this.toolBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBackColor.Image = global::EasyTaskControl.Properties.Resources.Painting;
            this.toolBackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBackColor.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolBackColor.Name = "toolBackColor";
            this.toolBackColor.Size = new System.Drawing.Size(23, 22);
            this.toolBackColor.Text = "Back Color";
            this.toolBackColor.Click += new System.EventHandler(this.toolBackColor_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolCmbFontSize
            // 
            this.toolCmbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCmbFontSize.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolCmbFontSize.Name = "toolCmbFontSize";
            this.toolCmbFontSize.Size = new System.Drawing.Size(75, 25);
            this.toolCmbFontSize.SelectedIndexChanged += new System.EventHandler(this.toolCmbFontSize_SelectedIndexChanged);
            // 
            // toolCmbFontName
            // 
            this.toolCmbFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCmbFontName.Margin = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolCmbFontName.Name = "toolCmbFontName";
            this.toolCmbFontName.Size = new System.Drawing.Size(175, 25);
            this.toolCmbFontName.SelectedIndexChanged += new System.EventHandler(this.toolCmbFontName_SelectedIndexChanged);
            // 
            // UcEditorTexto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdPreviewResult);
            this.Controls.Add(this.cmdNextResult);
            this.Controls.Add(this.ucEditorTexto_cmdPesquisaTexto);
            this.Controls.Add(this.txtPesquisa);
            this.Controls.Add(this.ucEditorTexto_ckAcceptTabs);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.ucEditorTexto_ckWordWrap);
            this.Controls.Add(this.toolStrip2);
            this.MinimumSize = new System.Drawing.Size(174, 135);
            this.Name = "UcEditorTexto";
            this.Size = new System.Drawing.Size(586, 554);
            this.Load += new System.EventHandler(this.UcEditorTexto_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
