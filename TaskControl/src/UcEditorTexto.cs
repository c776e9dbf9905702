using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TaskControl.Entidade.Comum.Translating;
using TaskControl;
using System.ComponentModel;
namespace TaskControl
{
    /// <summary>
    /// The editor, toolbar, search box and navigation buttons all act on txtDescricao; the search
    /// fields below hold the state shared by PesquisaTexto, NextResult and PreviewResult.
    /// </summary>
    public class UcEditorTexto : UserControl
    {
        // evento que notifica a mudança de valores do controle
        public delegate void DelegateChangeValues(bool status);

        private delegate void DelegateHideNotify(object wait);

        // Variaves publicas
        public CheckBox ckAcceptTabs;
        /// <summary>
        /// The editing surface that every formatting, keyboard and search method reads from or
        /// writes to.
        /// </summary>
        public RichTextBox txtDescricao;
        public CheckBox ckWordWrap;

        // Variaves internas
        private List<int> resultadoPesquisa = null;
        /// <summary>
        /// Index into resultadoPesquisa of the match currently selected. PesquisaTexto sets it to
        /// -1 so that the first NextResult call lands on index 0.
        /// </summary>
        private int idxPosicaoAtual = 0;
        /// <summary>
        /// Only its length is used afterwards, as the number of characters to select for each
        /// match.
        /// </summary>
        private String valorPesquisado = "";
        /// <summary>
        /// A single delegate slot: assigning through ChangeValuesEvent replaces whatever handler
        /// was stored before rather than adding another one.
        /// </summary>
        private DelegateChangeValues changeValuesEvent = null;

        public UcEditorTexto()
        {
            // Creates and wires every child control, so it has to run before any handler or helper
            // touches them.
            InitializeComponent();
        }

        private void UcEditorTexto_Load(object sender, EventArgs e)
        {
            // Runs at Load rather than in the constructor; CarregaFormatacoesTexto reads
            // txtDescricao.SelectionFont.
            InicializaControle();
        }

        #region controle de eventos

        // inicializa os parametros do controle
        private void InicializaControle()
        {
            // Makes the control fill whatever container hosts it, regardless of its designer size.
            this.Dock = DockStyle.Fill;
            CarregaFormatacoesTexto();
        }

        /// <summary>
        /// Evento que dispara quando o text é alterado
        /// </summary>
        public DelegateChangeValues ChangeValuesEvent
        {
            // When no handler is assigned, txtDescricao_TextChanged simply skips the notification.
            set { changeValuesEvent = value; }
            get { return changeValuesEvent; }

        }

        /// <summary>
        /// Evento que dispara quando uma tecla é pressionada em qualquer
        /// controle no UC
        /// </summary>
        private void txtDescricao_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts are handled only while txtDescricao has focus, because only its KeyDown is
            // wired to this handler.
            this.TrataTeclado(e.KeyCode, e.Control, e.Alt, e.Shift, txtDescricao);
        }

        // Eventos de mudanca de formatação do texto
        private void txtDescricao_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the toolbar combo boxes in step with the font at the caret or selection.
            DefineFormatacao(txtDescricao, toolCmbFontSize, toolCmbFontName);
        }

        /// <summary>
        /// Redireciona o evento de mudança no texto para os controles que estão utilizando este control
        /// </summary>
        private void txtDescricao_TextChanged(object sender, EventArgs e)
        {
            // Every text change reports true, including changes made in code such as CleanForm
            // clearing the text.
            if (changeValuesEvent != null)
                changeValuesEvent(true);
        }

        // Evento de mudança na opção tabulacao
        private void ckAcceptTabs_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, Tab inserts a tab character into the editor instead of moving focus to
            // the next control.
            txtDescricao.AcceptsTab = ckAcceptTabs.Checked;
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
            // Searches for whatever is currently typed in the search box, the same as pressing
            // Enter there.
            PesquisaTexto(txtPesquisa.Text);
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search; other keys are left to the TextBox.
            if (e.KeyCode == Keys.Enter)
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
        #endregion


        #region Metodos de processamento interno da classe

        /// <summary>
        /// Limpa todos os campos e variaveis utilizados no controle
        /// </summary>
        public void CleanForm()
        {
            // Assigning Text raises TextChanged, so ChangeValuesEvent is notified with true here
            // as well.
            txtDescricao.Text = String.Empty;
            // Selects the first item when the list has any, otherwise -1. A change of index raises
            // SelectedIndexChanged, which applies that font to the current selection.
            toolCmbFontName.SelectedIndex = toolCmbFontName.Items.Count > 0 ? 0 : -1;
            toolCmbFontSize.SelectedIndex = toolCmbFontSize.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Trata as teclas pressionadas no campo de visualização do RichText
        /// </summary>
        /// <param name="KeyCode">Retorna Codigo da tecla pressionada</param>
        /// <param name="Control">Retorna se a tecla Control foi pressionada</param>
        /// <param name="Alt">Retorna se a tecla Alt foi pressionada</param>
        /// <param name="Shift">Retorna se a tecla Shift foi pressionada</param>
        private void TrataTeclado(Keys KeyCode, bool Control, bool Alt, bool Shift, RichTextBox objText)
        {
            // Negrito
            if (Control && KeyCode == Keys.B)
                FormataSelecao(TipoFormato.Bold, objText);
            // Itálico
            else if (Control && KeyCode == Keys.I)
                FormataSelecao(TipoFormato.Italic, objText);
            // Underline
            else if (Control && KeyCode == Keys.U)
                FormataSelecao(TipoFormato.Underline, objText);
            // Find
            else if (Control && KeyCode == Keys.F)
                txtPesquisa.Focus();
            // Proximo Texto da pesquisa
            else if (KeyCode == Keys.F3)
                NextResult();
            // Texto anterior da pesquisa
            else if (KeyCode == Keys.F2)
                PreviewResult();
        }

        /// <summary>
        /// Define a formatação do texto de acordo com a formatação da posição onde o texto esta selecionado
        /// </summary>
        private void DefineFormatacao(RichTextBox objText, ToolStripComboBox objCmbFontSize, ToolStripComboBox objCmbFontName)
        {

            // RichTextBox returns null for SelectionFont when the selection mixes several fonts,
            // and in that case both combo boxes are cleared.
            if (objText.SelectionFont != null)
            {
                // The items were added as boxed ints, so the size must be converted to int for
                // SelectedItem to find an equal item. Convert rounds to nearest with ties to even:
                // 10.5 becomes 10 and 11.5 becomes 12.
                objCmbFontSize.SelectedItem = Convert.ToInt32(objText.SelectionFont.Size, System.Globalization.CultureInfo.CurrentCulture);
                // Matches the family names that CarregaFormatacoesTexto loaded from
                // FontFamily.Families.
                objCmbFontName.SelectedItem = objText.SelectionFont.FontFamily.Name;
            }
            else
            {
                // Setting -1 shows empty combo boxes for a mixed selection.
                objCmbFontSize.SelectedIndex = -1;
                objCmbFontName.SelectedIndex = -1;
            }


        }

        /// <summary>
        /// Aplica ou remove o WORD WRAP ao texto de acordo com o controle no componente
        /// </summary>
        private void DefineWordWrapText(RichTextBox objText)
        {
            // When checked, long lines wrap at the editor's edge; unchecked, they scroll
            // horizontally.
            objText.WordWrap = ckWordWrap.Checked;
        }

        /// <summary>
        /// Formata o texto de acordo com o tipo de formatação que deseja
        /// </summary>
        /// <param name="tipoFormato">Tipo de formatação</param>
        private void FormataSelecao(TipoFormato tipoFormato, RichTextBox objText)
        {
            // Justify has no branch body, so choosing it leaves the text unchanged.
            switch (tipoFormato)
            {
                case TipoFormato.Bold:
                    // Each toggle is skipped when the selection mixes fonts (SelectionFont is
                    // null). Subtracting the flag equals clearing it because the bit is known to
                    // be set: Bold|Italic = 3, minus Bold (1), leaves 2, which is Italic alone.
                    if (objText.SelectionFont != null)
                        objText.SelectionFont = new Font(objText.SelectionFont,
                            objText.SelectionFont.Bold ? objText.SelectionFont.Style - FontStyle.Bold : objText.SelectionFont.Style | FontStyle.Bold);
                    break;
                case TipoFormato.Italic:
                    // Same toggle as Bold, for the Italic bit (value 2).
                    if (objText.SelectionFont != null)
                        objText.SelectionFont = new Font(objText.SelectionFont,
                            objText.SelectionFont.Italic ? objText.SelectionFont.Style - FontStyle.Italic : objText.SelectionFont.Style | FontStyle.Italic);
                    break;
                case TipoFormato.Underline:
                    // Same toggle as Bold, for the Underline bit (value 4).
                    if (objText.SelectionFont != null)
                        objText.SelectionFont = new Font(objText.SelectionFont,
                            objText.SelectionFont.Underline ? objText.SelectionFont.Style - FontStyle.Underline : objText.SelectionFont.Style | FontStyle.Underline);
                    break;

                case TipoFormato.Left:
                    // Alignment applies to every paragraph the selection touches, not only to the
                    // selected characters.
                    objText.SelectionAlignment = HorizontalAlignment.Left;
                    break;
                case TipoFormato.Rigth:
                    objText.SelectionAlignment = HorizontalAlignment.Right;
                    break;
                case TipoFormato.Center:
                    objText.SelectionAlignment = HorizontalAlignment.Center;
                    break;
                case TipoFormato.Justify:
                    break;
                case TipoFormato.ForeColor:
                    // The dialog is modal; Cancel leaves the colour unchanged. The same
                    // colorDialog1 serves both colour buttons, so it opens showing the last colour
                    // picked by either one.
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        objText.SelectionColor = colorDialog1.Color;
                    }
                    break;
                case TipoFormato.BackColor:
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        objText.SelectionBackColor = colorDialog1.Color;
                    }
                    break;

            }
        }

        /// <summary>
        /// Métodopara formatar o tamanho da fonte de acordo com o valor informado pelo usuário
        /// </summary>
        private void FormataFontSize(RichTextBox objText, ToolStripComboBox objComboFontSize)
        {
            // The selection's current style is passed on, so bold, italic and underline are kept
            // when the size changes.
            if (objComboFontSize.SelectedItem != null && objText.SelectionFont != null)
                objText.SelectionFont = new Font(objText.SelectionFont.FontFamily, Convert.ToInt32(objComboFontSize.SelectedItem, System.Globalization.CultureInfo.CurrentCulture), objText.SelectionFont.Style);
        }

        /// <summary>
        /// Métodopara formatar o nome da fonte de acordo com o valor informado pelo usuário
        /// </summary>
        private void FormataFontName(RichTextBox objText, ToolStripComboBox objComboFontName)
        {
            // The first attempt keeps the selection's current style. If building that Font throws,
            // for example because the family does not support the style, the catches retry with
            // Bold, Italic, Regular, Strikeout and then Underline, in that order.
            try
            {
                // Both values were non-null when this guard passed, so the fallback attempts below
                // can read them without another check.
                if (objComboFontName.SelectedItem != null && objText.SelectionFont != null)
                    objText.SelectionFont = new Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, objText.SelectionFont.Style);
            }
            catch
            {
                try
                {
                    // First fallback: bold, which drops any other style bits the selection had.
                    objText.SelectionFont = new Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, FontStyle.Bold);
                }
                catch
                {
                    try
                    {
                        objText.SelectionFont = new Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, FontStyle.Italic);
                    }
                    catch
                    {
                        try
                        {
                            // Regular is tried only after both Bold and Italic have failed.
                            objText.SelectionFont = new Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, FontStyle.Regular);
                        }
                        catch
                        {
                            try
                            {
                                objText.SelectionFont = new Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, FontStyle.Strikeout);
                            }
                            catch
                            {
                                // The last attempt sits outside any try block, so if it also fails
                                // the exception leaves this method.
                                objText.SelectionFont = new Font(objComboFontName.SelectedItem.ToString(), objText.SelectionFont.Size, FontStyle.Underline);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Métodopara carregar os tamanhos padroes de fonte 
        /// </summary>
        private void CarregaFormatacoesTexto()
        {
            // The sizes are added as ints in ascending order; DefineFormatacao and FormataFontSize
            // rely on int items for matching and conversion.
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

            // Reads SelectionFont right after load, with the caret in the editor. Selecting the
            // item raises SelectedIndexChanged, so FormataFontSize runs while the name list is
            // still empty.
            toolCmbFontSize.SelectedItem = Convert.ToInt32(txtDescricao.SelectionFont.Size, System.Globalization.CultureInfo.CurrentCulture);

            // Lists every font family installed on the machine, in the order FontFamily.Families
            // returns them.
            foreach (FontFamily fontes in FontFamily.Families)
            {
                toolCmbFontName.Items.Add(fontes.Name);
            }
            // Selects the editor's current family so the toolbar starts out matching the text.
            toolCmbFontName.SelectedItem = txtDescricao.SelectionFont.FontFamily.Name;

        }

        /// <summary>
        /// Metodo que realiza a pesquisa de acordo com o valor informado pelo usuario na caixa de texto
        /// </summary>
        /// <param name="textoPesquisa">Valor a ser pesquisado</param>
        public void PesquisaTexto(String textoPesquisa)
        {
            // guarda o último valor pesquisado
            valorPesquisado = textoPesquisa;
            // Instancia os dados necessários para a pesquisa
            resultadoPesquisa = new List<int>();
            // After this reset, a nonempty result list makes the NextResult call below select
            // index 0.
            idxPosicaoAtual = -1;
            // Removes any earlier match highlight before the new search starts.
            txtDescricao.DeselectAll();
            int start_index = 0;
            int idxProximaLinha = 0;

            // A whitespace-only text or query returns with an empty list, which turns NextResult
            // and PreviewResult into no-ops until the next search.
            if (String.IsNullOrEmpty(txtDescricao.Text.Trim()) ||
                String.IsNullOrEmpty(textoPesquisa.Trim()))
            {
                return;
            }


            // Both strings are lowercased invariantly so case is ignored. The scan restarts just
            // past each match, so matches never overlap: searching "ab" in "Ab ab" yields offsets
            // 0 and 3, while "aa" in "aaa" yields only 0.
            while (txtDescricao.Text.ToLowerInvariant().IndexOf(textoPesquisa.ToLowerInvariant(), start_index) != -1)
            {
                // busca nas proximas linhas de acordo com o indice
                idxProximaLinha = txtDescricao.Text.ToLowerInvariant().IndexOf(textoPesquisa.ToLowerInvariant(), start_index);

                // coloca no array em que linha foi localizado
                resultadoPesquisa.Add(idxProximaLinha);

                // seta o indice inicial para realizar a proxima pesquisa
                start_index = idxProximaLinha + textoPesquisa.Length;
            }

            // Jumps straight to the first match.
            if (resultadoPesquisa.Count > 0)
                NextResult();
            else
            {
                // Only EN, BR and ES produce a message; any other language value shows no
                // notification.
                switch (Program.configuracoes.currentLanguage)
                {
                    case Languages.EN:
                        ShowNotify("No results matched");
                        break;
                    case Languages.BR:
                        ShowNotify("Nenhum Resultado");
                        break;
                    case Languages.ES:
                        ShowNotify("No hay resultados");
                        break;
                }
            }

        }

        /// <summary>
        /// Metodo para se movimentar nos resultados da pesquisa
        /// </summary>
        private void NextResult()
        {
            // There is nothing to move through before a search or after one that found nothing.
            if (resultadoPesquisa == null || resultadoPesquisa.Count <= 0)
                return;

            // Wraps around: with 3 matches and the index at 2, it becomes -1 and the increment
            // below moves it to 0.
            if (idxPosicaoAtual == resultadoPesquisa.Count - 1)
                idxPosicaoAtual = -1;

            // Whenever the list is nonempty this holds after the wrap above, so each call selects
            // a match.
            if (idxPosicaoAtual < resultadoPesquisa.Count - 1)
            {
                idxPosicaoAtual++;
                // Focus goes back to the editor so that further F2 and F3 presses reach
                // TrataTeclado through its KeyDown handler.
                txtDescricao.Focus();
                // Selects as many characters as the query that produced the offsets.
                txtDescricao.Select(resultadoPesquisa[idxPosicaoAtual], valorPesquisado.Length);
            }
        }

        /// <summary>
        /// Metodo para se movimentar nos resultados da pesquisa
        /// </summary>
        private void PreviewResult()
        {
            if (resultadoPesquisa == null || resultadoPesquisa.Count <= 0)
                return;

            // Wraps backwards: with 3 matches and the index at 0, it becomes 3 and the decrement
            // below moves it to 2.
            if (idxPosicaoAtual == 0)
                idxPosicaoAtual = resultadoPesquisa.Count;

            // An index of -1 never reaches this point with matches present, because a successful
            // PesquisaTexto has already moved it to 0.
            if (idxPosicaoAtual > 0)
            {
                idxPosicaoAtual--;
                txtDescricao.Focus();
                // Same selection as NextResult, so the two methods can be alternated freely.
                txtDescricao.Select(resultadoPesquisa[idxPosicaoAtual], valorPesquisado.Length);
            }
        }

        /// <summary>
        /// Tipo de formato que o texto será alterado
        /// </summary>
        private enum TipoFormato { Bold = 0, Italic = 1, Underline = 2, Left = 3, Rigth = 4, Center = 5, Justify = 6, ForeColor = 7, BackColor = 8 }

        /// <summary>
        /// Exibe a notificação na tela
        /// </summary>
        private void ShowNotify(string message)
        {
            // The balloon is placed relative to this control, 80 pixels above the search box, and
            // hides after 5000 ms.
            toolTip1.Show(message, this, new Point(txtPesquisa.Location.X, txtPesquisa.Location.Y - 80), 5000);
            // Only the three listed languages receive a title.
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.EN:
                    toolTip1.ToolTipTitle = "Notification Message";
                    break;
                case Languages.BR:
                    toolTip1.ToolTipTitle = "Notificação";
                    break;
                case Languages.ES:
                    toolTip1.ToolTipTitle = "Notificación";
                    break;
            }

        }

        #endregion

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
            // components owns toolTip1 because it was created with this container, so the tooltip
            // is disposed here too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls added to Controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcEditorTexto));
            this.ckAcceptTabs = new System.Windows.Forms.CheckBox();
            this.txtDescricao = new System.Windows.Forms.RichTextBox();
            this.ckWordWrap = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.txtPesquisa = new System.Windows.Forms.TextBox();
            this.cmdPesquisaTexto = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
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
            // ckAcceptTabs
            // 
            resources.ApplyResources(this.ckAcceptTabs, "ckAcceptTabs");
            this.ckAcceptTabs.Checked = true;
            this.ckAcceptTabs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAcceptTabs.Name = "ckAcceptTabs";
            this.ckAcceptTabs.UseVisualStyleBackColor = true;
            this.ckAcceptTabs.CheckedChanged += new System.EventHandler(this.ckAcceptTabs_CheckedChanged);
            // 
            // txtDescricao
            // 
            this.txtDescricao.AcceptsTab = true;
            resources.ApplyResources(this.txtDescricao, "txtDescricao");
            this.txtDescricao.DetectUrls = false;
            this.txtDescricao.HideSelection = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ShowSelectionMargin = true;
            this.toolTip1.SetToolTip(this.txtDescricao, resources.GetString("txtDescricao.ToolTip"));
            this.txtDescricao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescricao_KeyDown);
            this.txtDescricao.SelectionChanged += new System.EventHandler(this.txtDescricao_SelectionChanged);
            this.txtDescricao.TextChanged += new System.EventHandler(this.txtDescricao_TextChanged);
            // 
            // ckWordWrap
            // 
            resources.ApplyResources(this.ckWordWrap, "ckWordWrap");
            this.ckWordWrap.Checked = true;
            this.ckWordWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckWordWrap.Name = "ckWordWrap";
            this.ckWordWrap.UseVisualStyleBackColor = true;
            this.ckWordWrap.CheckedChanged += new System.EventHandler(this.ckWordWrap_CheckedChanged);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            // 
            // txtPesquisa
            // 
            resources.ApplyResources(this.txtPesquisa, "txtPesquisa");
            this.txtPesquisa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtPesquisa.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPesquisa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPesquisa.HideSelection = false;
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPesquisa_KeyDown);
            // 
            // cmdPesquisaTexto
            // 
            resources.ApplyResources(this.cmdPesquisaTexto, "cmdPesquisaTexto");
            this.cmdPesquisaTexto.Name = "cmdPesquisaTexto";
            this.cmdPesquisaTexto.UseVisualStyleBackColor = true;
            this.cmdPesquisaTexto.Click += new System.EventHandler(this.cmdPesquisaTexto_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmdNextResult
            // 
            resources.ApplyResources(this.cmdNextResult, "cmdNextResult");
            this.cmdNextResult.BackgroundImage = global::TaskControl.Properties.Resources.Next;
            this.cmdNextResult.Name = "cmdNextResult";
            this.toolTip1.SetToolTip(this.cmdNextResult, resources.GetString("cmdNextResult.ToolTip"));
            this.cmdNextResult.UseVisualStyleBackColor = true;
            this.cmdNextResult.Click += new System.EventHandler(this.cmdNextResult_Click);
            // 
            // cmdPreviewResult
            // 
            resources.ApplyResources(this.cmdPreviewResult, "cmdPreviewResult");
            this.cmdPreviewResult.BackgroundImage = global::TaskControl.Properties.Resources.Preview;
            this.cmdPreviewResult.Name = "cmdPreviewResult";
            this.toolTip1.SetToolTip(this.cmdPreviewResult, resources.GetString("cmdPreviewResult.ToolTip"));
            this.cmdPreviewResult.UseVisualStyleBackColor = true;
            this.cmdPreviewResult.Click += new System.EventHandler(this.cmdPreviewResult_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 10;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolStrip2
            // 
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
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolBold
            // 
            this.toolBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBold.Image = global::TaskControl.Properties.Resources.bold;
            resources.ApplyResources(this.toolBold, "toolBold");
            this.toolBold.Name = "toolBold";
            this.toolBold.Click += new System.EventHandler(this.toolBold_Click);
            // 
            // toolUnderline
            // 
            this.toolUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolUnderline.Image = global::TaskControl.Properties.Resources.Underline;
            resources.ApplyResources(this.toolUnderline, "toolUnderline");
            this.toolUnderline.Name = "toolUnderline";
            this.toolUnderline.Click += new System.EventHandler(this.toolUnderline_Click);
            // 
            // toolItalic
            // 
            this.toolItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolItalic.Image = global::TaskControl.Properties.Resources.Italic;
            resources.ApplyResources(this.toolItalic, "toolItalic");
            this.toolItalic.Name = "toolItalic";
            this.toolItalic.Click += new System.EventHandler(this.toolItalic_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolLeft
            // 
            this.toolLeft.BackgroundImage = global::TaskControl.Properties.Resources.Left2;
            this.toolLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolLeft.Image = global::TaskControl.Properties.Resources.Left2;
            resources.ApplyResources(this.toolLeft, "toolLeft");
            this.toolLeft.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.toolLeft.Name = "toolLeft";
            this.toolLeft.Click += new System.EventHandler(this.toolLeft_Click);
            // 
            // toolCenter
            // 
            this.toolCenter.BackgroundImage = global::TaskControl.Properties.Resources.Center;
            this.toolCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCenter.Image = global::TaskControl.Properties.Resources.Center;
            resources.ApplyResources(this.toolCenter, "toolCenter");
            this.toolCenter.Name = "toolCenter";
            this.toolCenter.Click += new System.EventHandler(this.toolCenter_Click);
            // 
            // toolRight
            // 
            this.toolRight.BackgroundImage = global::TaskControl.Properties.Resources.Right2;
            this.toolRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRight.Image = global::TaskControl.Properties.Resources.Right2;
            resources.ApplyResources(this.toolRight, "toolRight");
            this.toolRight.Name = "toolRight";
            this.toolRight.Click += new System.EventHandler(this.toolRight_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolForeColor
            // 
            this.toolForeColor.BackgroundImage = global::TaskControl.Properties.Resources.ForeColor;
            this.toolForeColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolForeColor.Image = global::TaskControl.Properties.Resources.ForeColor;
            resources.ApplyResources(this.toolForeColor, "toolForeColor");
            this.toolForeColor.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.toolForeColor.Name = "toolForeColor";
            this.toolForeColor.Click += new System.EventHandler(this.toolForeColor_Click);
            // 
            // toolBackColor
            // 
            this.toolBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBackColor.Image = global::TaskControl.Properties.Resources.Painting;
            resources.ApplyResources(this.toolBackColor, "toolBackColor");
            this.toolBackColor.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolBackColor.Name = "toolBackColor";
            this.toolBackColor.Click += new System.EventHandler(this.toolBackColor_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolCmbFontSize
            // 
            this.toolCmbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCmbFontSize.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolCmbFontSize.Name = "toolCmbFontSize";
            resources.ApplyResources(this.toolCmbFontSize, "toolCmbFontSize");
            this.toolCmbFontSize.SelectedIndexChanged += new System.EventHandler(this.toolCmbFontSize_SelectedIndexChanged);
            // 
            // toolCmbFontName
            // 
            this.toolCmbFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCmbFontName.Margin = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolCmbFontName.Name = "toolCmbFontName";
            resources.ApplyResources(this.toolCmbFontName, "toolCmbFontName");
            this.toolCmbFontName.SelectedIndexChanged += new System.EventHandler(this.toolCmbFontName_SelectedIndexChanged);
            // 
            // UcEditorTexto
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdPreviewResult);
            this.Controls.Add(this.cmdNextResult);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdPesquisaTexto);
            this.Controls.Add(this.txtPesquisa);
            this.Controls.Add(this.ckAcceptTabs);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.ckWordWrap);
            this.Controls.Add(this.toolStrip2);
            this.MinimumSize = new System.Drawing.Size(174, 135);
            this.Name = "UcEditorTexto";
            this.Load += new System.EventHandler(this.UcEditorTexto_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Shared by the fore colour and back colour buttons, so its Color carries over from one
        /// use to the next.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        /// <summary>
        /// Enter here starts a search, Ctrl+F in the editor moves focus here, and its position
        /// anchors the notification balloon.
        /// </summary>
        private System.Windows.Forms.TextBox txtPesquisa;
        private System.Windows.Forms.Button cmdPesquisaTexto;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdNextResult;
        private System.Windows.Forms.Button cmdPreviewResult;
        /// <summary>
        /// Shows both the designer tooltips and the search notifications from ShowNotify.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolBold;
        private System.Windows.Forms.ToolStripButton toolUnderline;
        private System.Windows.Forms.ToolStripButton toolItalic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolLeft;
        private System.Windows.Forms.ToolStripButton toolCenter;
        private System.Windows.Forms.ToolStripButton toolRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolForeColor;
        private System.Windows.Forms.ToolStripButton toolBackColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// DropDownList style limits the choice to the int sizes added in CarregaFormatacoesTexto.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolCmbFontSize;
        /// <summary>
        /// Holds the installed family names; choosing one calls FormataFontName and its chain of
        /// style fallbacks.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolCmbFontName;
        private System.Windows.Forms.ToolStrip toolStrip2;
    }
}
