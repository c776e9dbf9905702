/*
 * Lets the user pick a default sort and build an ordered list of up to five task sort criteria by
 * dragging labels between five fixed panels. Each panel N holds checkBoxN, cmbSentidoOrdenacaoN
 * and one lbSort label. Only the labels move, so a panel's position gives the criterion's rank,
 * and its checkbox and combo belong to that rank rather than to the field. SetConfiguration lays
 * saved ConfigurationSort entries into the panels from the top down, and GetConfiguration reads
 * the checked panels back in order 1 to 5. The constructor fills the direction and type combos
 * first, and the drag handlers swap labels so each panel keeps one label.
 */
#region _DiretivasPessoaisUsing_
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using static EasyTaskControl.ExceptionControl.SystemException;
using EasyTaskControl.Processo;
#endregion

namespace EasyTaskControl.Configurations
{
    public class UcConfigSorting : ucBase
    {
        #region _AtributosPessoaisPrivados_

        /// <summary>
        /// Container released by Dispose when it is not null.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region _ConstrutoresPessoaisPublicos_

        public UcConfigSorting()
        {
            // The controls must exist before StartControl binds data to the combos, so this call
            // comes first.
            InitializeComponent();
            // Errors while loading the lists are reported and swallowed inside, so construction
            // still completes.
            StartControl();
        }

        #endregion _ConstrutoresPessoaisPublicos_

        #region _EventosPessoaisPublicos_

        /// <summary>
        /// Wired to Load by InitializeComponent; all setup runs in the constructor instead.
        /// </summary>
        private void UcConfigSorting_Load(object sender, EventArgs e)
        {
        }


        #endregion _EventosPessoaisPublicos_

        #region _MetodosPessoaisProtegidos_

        /// <summary>
        /// Releases the components container only on explicit disposal, then lets the base control
        /// free its own resources and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion _MetodosPessoaisProtegidos_

        #region _MetodosPessoaisPrivados_

        /// <summary>
        /// Both lists are loaded before any SetConfiguration call, since SetLabelPanel sets
        /// SelectedIndex on direction combos that must already have items.
        /// </summary>
        private void StartControl()
        {
            CarregaListaSentidoOrdenacao();
            CarregaListaTiposOrdenacao();

            DefineTagObjectsSortOptions();
        }


        private void DefineTagObjectsSortOptions()
        {
        }

        /// <summary>
        /// Método para carregar os tipos de ordenação disponíveis.
        /// </summary>
        private void CarregaListaTiposOrdenacao()
        {
            // On any failure the error is wrapped with low criticality and window context, handed
            // to ExceptionHandler and shown to the user with the inner exception text. It is not
            // rethrown, so the combo may stay empty.
            try
            {
                cmbOrdenacao.DataSource = Processo.Comum.GetEnumTipoOrdenacaoTasks();
                cmbOrdenacao.SelectedItem = 0;
            }
            catch (Exception ex)
            {
                var exceptionBase =
                    new ExceptionControl.ApplicationException(ex,
                                                              "Ocorreu um erro ao carregar a lista de tipos de "
                                                              + "ordenação.",
                                                              new EntWindow("frmConfiguracoes",
                                                                            "CarregaListaTiposOrdenacao()",
                                                                            "Carrega a lista de tipos de "
                                                                            + "ordenação."),
                                                              Criticality.Low);
                ExceptionHandler.HandleException(exceptionBase);

                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" +
                                Util.ObtemInnerException(ex, false), @"Erro", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Método para inicializar e carregar a lista de sentido da ordenação disponíveis para a ordenação da grid.
        /// </summary>
        private void CarregaListaSentidoOrdenacao()
        {
            try
            {
                // The default-sort direction combo starts on Crescente.
                cmbSentidoOrdenacao.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
                cmbSentidoOrdenacao.SelectedItem = SentidoOrdenacao.Crescente;

                // Each row combo is bound to the result of its own call. Binding several combos to
                // one list instance would share one currency position in the BindingContext and
                // tie their selections together.
                cmbSentidoOrdenacao1.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
                cmbSentidoOrdenacao2.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
                cmbSentidoOrdenacao3.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
                cmbSentidoOrdenacao4.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
                cmbSentidoOrdenacao5.DataSource = Processo.Comum.GetEnumSentidoOrdenacao();
            }
            catch (Exception ex)
            {
                // Same reporting as the type list, with this method named as the context.
                var exceptionBase =
                    new ExceptionControl.ApplicationException(ex,
                                                              "Ocorreu um erro ao carregar a lista de sentidos "
                                                              + "de ordenação.",
                                                              new EntWindow("frmConfiguracoes",
                                                                            "CarregaListaSentidoOrdenacao()",
                                                                            "Carrega a lista de sentidos de "+
                                                                            "ordenação."),
                                                              Criticality.Low);
                ExceptionHandler.HandleException(exceptionBase);

                MessageBox.Show(Translator.Translate("Msg93","Ocorreu um erro durante o processo") + "\r\n" +
                                Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Places saved criteria into panels top-down in list order; a null or empty list leaves
        /// the layout untouched. Example with [Prioridade, Nome]: at idx 1, label4 moves into
        /// panel1 and panel1's label1 moves out to panel4, and checkBox1 is checked. At idx 2,
        /// label1 moves from panel4 into panel2 and label2 moves out to panel4, and checkBox2 is
        /// checked.
        /// </summary>
        public void SetConfiguration(List<ConfigurationSort> sortOptions)
        {
            if (sortOptions != null && sortOptions.Count > 0)
            {
                // Next free panel number, shared by ref with SetLabelPanel, which advances it
                // after each placement. More than five placements in total would look for a
                // panel6, and the lookup throws.
                int idxPanel = 1;

                sortOptions.ForEach(itemSort =>
                {
                    // A type with no matching case is skipped without using a panel.
                    switch (itemSort.type)
                    {
                        case ConfigurationSort.SorterType.Nome:
                        {
                            SetLabelPanel(UcConfigSorting_label1_lbSort, ref idxPanel, itemSort.order, true);

                            break;
                        }

                        case ConfigurationSort.SorterType.DataInicio:
                        {
                            SetLabelPanel(UcConfigSorting_label2_lbSort, ref idxPanel, itemSort.order, true);

                            break;
                        }

                        case ConfigurationSort.SorterType.DataFim:
                        {
                            SetLabelPanel(UcConfigSorting_label3_lbSort, ref idxPanel, itemSort.order, true);

                            break;
                        }

                        case ConfigurationSort.SorterType.Prioridade:
                        {
                            SetLabelPanel(UcConfigSorting_label4_lbSort, ref idxPanel, itemSort.order, true);

                            break;
                        }

                        case ConfigurationSort.SorterType.PercentualConclusao:
                        {
                            SetLabelPanel(UcConfigSorting_label5_lbSort, ref idxPanel, itemSort.order, true);

                            break;
                        }
                    }
                });

                // Each label whose parent is not a Panel is given the next panel, unchecked, with
                // direction Indefinido.
                if (!(UcConfigSorting_label1_lbSort.Parent is Panel))
                    SetLabelPanel(UcConfigSorting_label1_lbSort, ref idxPanel, SentidoOrdenacao.Indefinido, false);

                if (!(UcConfigSorting_label2_lbSort.Parent is Panel))
                    SetLabelPanel(UcConfigSorting_label2_lbSort, ref idxPanel, SentidoOrdenacao.Indefinido, false);

                if (!(UcConfigSorting_label3_lbSort.Parent is Panel))
                    SetLabelPanel(UcConfigSorting_label3_lbSort, ref idxPanel, SentidoOrdenacao.Indefinido, false);

                if (!(UcConfigSorting_label4_lbSort.Parent is Panel))
                    SetLabelPanel(UcConfigSorting_label4_lbSort, ref idxPanel, SentidoOrdenacao.Indefinido, false);

                if (!(UcConfigSorting_label5_lbSort.Parent is Panel))
                    SetLabelPanel(UcConfigSorting_label5_lbSort, ref idxPanel, SentidoOrdenacao.Indefinido, false);
            }
        }

        /// <summary>
        /// Swaps lbl into panel idxPanel: the label already there goes to lbl's former parent, so
        /// each panel keeps one lbSort label. Then sets that panel's checkbox and direction by the
        /// same number and advances idxPanel.
        /// </summary>
        private void SetLabelPanel(Label lbl, ref int idxPanel, SentidoOrdenacao order, bool check)
        {
            // Controls.Find searches all descendants; a number with no matching panel yields an
            // empty array, and [0] throws.
            var pnl = Controls.Find("panel" + idxPanel.ToString(), true)[0] as Panel;

            var labelCheck = IdentifyLocalCheck(pnl);

            // This must run before lbl moves, while lbl.Parent is still its old panel. If lbl
            // already sits in pnl, both assignments leave it there.
            labelCheck.Parent = lbl.Parent;

            // Next, the checkbox and combo are found by the same number inside pnl. The combo's
            // SelectedIndex takes the enum's integer value, so the items from
            // GetEnumSentidoOrdenacao must be in the enum's numeric order.
            lbl.Parent = pnl;

            (pnl.Controls.Find("checkBox" + idxPanel.ToString(), true)[0] as CheckBox).Checked = check;
            (pnl.Controls.Find("cmbSentidoOrdenacao" + idxPanel.ToString(), true)[0] as ComboBox).SelectedIndex = 
                (int)order;

            // Advanced here so the caller's next placement goes to the following panel.
            idxPanel++;
        }

        /// <summary>
        /// Collects the checked panels in order 1 to 5, so a criterion's list position is its sort
        /// rank. Unchecked panels and panels with no lbSort label are left out, and nothing checked
        /// gives an empty list.
        /// </summary>
        public List<ConfigurationSort> GetConfiguration()
        {
            var sortOptions = new List<ConfigurationSort>();

            // Reused for each panel; every branch overwrites it before testing it.
            ConfigurationSort itemSort = null;

            if (checkBox1.Checked)
            {
                itemSort = GetSortOption(panel1, cmbSentidoOrdenacao1);

                if (itemSort != null)
                {
                    sortOptions.Add(itemSort);
                }
            }
            if (checkBox2.Checked)
            {
                itemSort = GetSortOption(panel2, cmbSentidoOrdenacao2);

                if (itemSort != null)
                {
                    sortOptions.Add(itemSort);
                }
            }

            if (checkBox3.Checked)
            {
                itemSort = GetSortOption(panel3, cmbSentidoOrdenacao3);

                if (itemSort != null)
                {
                    sortOptions.Add(itemSort);
                }
            }

            if (checkBox4.Checked)
            {
                itemSort = GetSortOption(panel4, cmbSentidoOrdenacao4);

                if (itemSort != null)
                {
                    sortOptions.Add(itemSort);
                }
            }

            if (checkBox5.Checked)
            {
                itemSort = GetSortOption(panel5, cmbSentidoOrdenacao5);

                if (itemSort != null)
                {
                    sortOptions.Add(itemSort);
                }
            }

            return sortOptions;
        }

        /// <summary>
        /// Builds the criterion from the lbSort label currently in pnl. The label's Tag is unboxed
        /// to SorterType, so each such label must carry a SorterType in Tag or the cast throws. The
        /// direction is the combo's SelectedIndex cast to SentidoOrdenacao. Returns null when pnl
        /// has no lbSort label.
        /// </summary>
        private ConfigurationSort GetSortOption(Panel pnl, ComboBox cmbSort)
        {
            ConfigurationSort sortOption = null;

            foreach (Control c in pnl.Controls)
            {
                // Labels are recognised by the text lbSort in their Name, the same test
                // IdentifyLocalCheck uses.
                if (c is Label && c.Name.IndexOf("lbSort") != -1)
                {
                    sortOption = new ConfigurationSort((ConfigurationSort.SorterType) c.Tag, (SentidoOrdenacao)cmbSort.SelectedIndex);
                    break;
                }
            }

            return sortOption;
        }

        /// <summary>
        /// Returns the first lbSort label in pnl, or null if there is none. Callers set its Parent
        /// right away, so a panel without one makes them throw.
        /// </summary>
        private Label IdentifyLocalCheck(Panel pnl)
        {
            Label lblCheck = null;
            foreach (Control c in pnl.Controls)
            {
                if (c is Label && c.Name.IndexOf("lbSort") != -1)
                {
                    lblCheck = c as Label;
                    break;
                }
            }

            return lblCheck;
        }

        /// <summary>
        /// DragEnter for all five panels goes through ActionDragEvent.
        /// </summary>
        private void panel1_DragEnter(object sender, DragEventArgs e)
        {
            ActionDragEvent(e);
        }

        private void panel2_DragEnter(object sender, DragEventArgs e)
        {
            ActionDragEvent(e);
        }

        private void panel3_DragEnter(object sender, DragEventArgs e)
        {
            ActionDragEvent(e);
        }

        private void panel4_DragEnter(object sender, DragEventArgs e)
        {
            ActionDragEvent(e);
        }

        private void panel5_DragEnter(object sender, DragEventArgs e)
        {
            ActionDragEvent(e);
        }

        /// <summary>
        /// Allows a Move only when the dragged data is a Label; for any other data the effect is
        /// left unchanged.
        /// </summary>
        private void ActionDragEvent(DragEventArgs e)
        {
            if(e.Data.GetDataPresent(typeof(Label)))
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Each panel's drop handler passes its own panel as the target.
        /// </summary>
        private void panel1_DragDrop(object sender, DragEventArgs e)
        {
            ActionDropCheck(panel1, e);
        }

        private void panel2_DragDrop(object sender, DragEventArgs e)
        {
            ActionDropCheck(panel2, e);
        }

        private void panel3_DragDrop(object sender, DragEventArgs e)
        {
            ActionDropCheck(panel3, e);
        }

        private void panel4_DragDrop(object sender, DragEventArgs e)
        {
            ActionDropCheck(panel4, e);
        }

        private void panel5_DragDrop(object sender, DragEventArgs e)
        {
            ActionDropCheck(panel5, e);
        }

        /// <summary>
        /// Swaps labels: the one already in pnl moves to the dragged label's old panel, then the
        /// dragged label moves in. Checkboxes and combos stay put, so the dropped field takes on
        /// the target panel's checked state and direction. Dropping a label on its own panel
        /// changes nothing. The highlight is reset here because the drag ends in a drop.
        /// </summary>
        private void ActionDropCheck(Panel pnl, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                Label lblMoving = e.Data.GetData(typeof(Label)) as Label;

                Label lblCheck = IdentifyLocalCheck(pnl);

                // Order matters: lblMoving.Parent must still be its source panel when it is read.
                lblCheck.Parent = lblMoving.Parent;

                lblMoving.Parent = pnl;

                DefineDragOverBehavior(pnl, false);
            }
        }

        /// <summary>
        /// Pressing on a label starts a move drag carrying the label object itself, which
        /// ActionDropCheck reads back by type. DoDragDrop returns only when the drag ends.
        /// </summary>
        private void UcConfigSorting_label1_lbSort_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(UcConfigSorting_label1_lbSort, DragDropEffects.Move);
        }

        private void UcConfigSorting_label2_lbSort_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(UcConfigSorting_label2_lbSort, DragDropEffects.Move);
        }

        private void UcConfigSorting_label3_lbSort_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(UcConfigSorting_label3_lbSort, DragDropEffects.Move);
        }

        private void UcConfigSorting_label4_lbSort_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(UcConfigSorting_label4_lbSort, DragDropEffects.Move);
        }

        private void UcConfigSorting_label5_lbSort_MouseDown(object sender, MouseEventArgs e)
        {
            DoDragDrop(UcConfigSorting_label5_lbSort, DragDropEffects.Move);
        }

        #region _DefinicaoDeLayout_

        /// <summary>
        /// DragOver fires repeatedly while the pointer is over the panel and keeps it highlighted.
        /// DragLeave restores the system colour when the pointer exits or the drag is cancelled.
        /// </summary>
        private void panel1_DragOver(object sender, DragEventArgs e)
        {
            DefineDragOverBehavior(panel1, true);
        }

        private void panel1_DragLeave(object sender, EventArgs e)
        {
            DefineDragOverBehavior(panel1, false);
        }

        private void panel2_DragOver(object sender, DragEventArgs e)
        {
            DefineDragOverBehavior(panel2, true);
        }

        private void panel2_DragLeave(object sender, EventArgs e)
        {
            DefineDragOverBehavior(panel2, false);
        }

        private void panel3_DragOver(object sender, DragEventArgs e)
        {
            DefineDragOverBehavior(panel3, true);
        }

        private void panel3_DragLeave(object sender, EventArgs e)
        {
            DefineDragOverBehavior(panel3, false);
        }

        private void panel4_DragOver(object sender, DragEventArgs e)
        {
            DefineDragOverBehavior(panel4, true);
        }

        private void panel4_DragLeave(object sender, EventArgs e)
        {
            DefineDragOverBehavior(panel4, false);
        }

        private void panel5_DragOver(object sender, DragEventArgs e)
        {
            DefineDragOverBehavior(panel5, true);
        }

        private void panel5_DragLeave(object sender, EventArgs e)
        {
            DefineDragOverBehavior(panel5, false);
        }

        /// <summary>
        /// Light blue while a drag is over the panel, the system control colour otherwise.
        /// </summary>
        private void DefineDragOverBehavior(Panel pnl, bool hover)
        {
            pnl.BackColor = hover ? Color.LightBlue : SystemColors.Control;
        }

        /// <summary>
        /// A row's direction combo is editable only while its checkbox is checked; the designer
        /// starts all five unchecked with disabled combos.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            cmbSentidoOrdenacao1.Enabled = checkBox1.Checked;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            cmbSentidoOrdenacao2.Enabled = checkBox2.Checked;
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            cmbSentidoOrdenacao3.Enabled = checkBox3.Checked;
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            cmbSentidoOrdenacao4.Enabled = checkBox4.Checked;
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            cmbSentidoOrdenacao5.Enabled = checkBox5.Checked;
        }
        #endregion _DefinicaoDeLayout_

        #endregion _MetodosPessoaisPrivados_

        #region _RefatoracoesDoDesigner_

        /// <summary>
        /// Default sort controls, filled by the list loaders in the constructor.
        /// </summary>
        public GroupBox UcConfigSorting_grpOrdenacaoPadrao;
        public Label UcConfigSorting_lblSentido;
        public Label UcConfigSorting_lblOrdenacao;
        public ComboBox cmbSentidoOrdenacao;
        public ComboBox cmbOrdenacao;

        /// <summary>
        /// Holds the five criterion panels; InitializeComponent starts it hidden.
        /// </summary>
        private GroupBox UcConfigSorting_groupBox1;

        /// <summary>
        /// Found by the name checkBoxN in SetLabelPanel and read directly by GetConfiguration.
        /// </summary>
        private CheckBox checkBox5;

        private CheckBox checkBox4;

        private CheckBox checkBox3;

        private CheckBox checkBox2;

        private CheckBox checkBox1;

        /// <summary>
        /// SetLabelPanel looks panels up by the name panelN, so these names must keep their
        /// numbers.
        /// </summary>
        private Panel panel5;

        private Panel panel3;

        private Panel panel4;

        private Panel panel2;

        private Panel panel1;

        /// <summary>
        /// Draggable criterion labels; the lbSort part of each Name is what IdentifyLocalCheck and
        /// GetSortOption search for. The designer starts label N in panel N.
        /// </summary>
        private Label UcConfigSorting_label5_lbSort;

        private Label UcConfigSorting_label3_lbSort;

        private Label UcConfigSorting_label4_lbSort;

        private Label UcConfigSorting_label2_lbSort;

        private Label UcConfigSorting_label1_lbSort;

        private Label label1;

        /// <summary>
        /// Found by the name cmbSentidoOrdenacaoN in SetLabelPanel and read directly by
        /// GetConfiguration.
        /// </summary>
        public ComboBox cmbSentidoOrdenacao1;

        public ComboBox cmbSentidoOrdenacao5;

        public ComboBox cmbSentidoOrdenacao3;

        public ComboBox cmbSentidoOrdenacao4;

        public ComboBox cmbSentidoOrdenacao2;

        /// <summary>
        /// Builds the layout: panels 1 to 5 sit at rising heights, each with a checkbox at the
        /// left, a label, and a direction combo at the right. Every panel accepts drops and is
        /// wired to the shared drag handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.UcConfigSorting_grpOrdenacaoPadrao = new System.Windows.Forms.GroupBox();
            this.UcConfigSorting_lblSentido = new System.Windows.Forms.Label();
            this.UcConfigSorting_lblOrdenacao = new System.Windows.Forms.Label();
            this.cmbSentidoOrdenacao = new System.Windows.Forms.ComboBox();
            this.cmbOrdenacao = new System.Windows.Forms.ComboBox();
            this.UcConfigSorting_groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmbSentidoOrdenacao5 = new System.Windows.Forms.ComboBox();
            this.UcConfigSorting_label5_lbSort = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbSentidoOrdenacao3 = new System.Windows.Forms.ComboBox();
            this.UcConfigSorting_label3_lbSort = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbSentidoOrdenacao4 = new System.Windows.Forms.ComboBox();
            this.UcConfigSorting_label4_lbSort = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbSentidoOrdenacao2 = new System.Windows.Forms.ComboBox();
            this.UcConfigSorting_label2_lbSort = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbSentidoOrdenacao1 = new System.Windows.Forms.ComboBox();
            this.UcConfigSorting_label1_lbSort = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.UcConfigSorting_grpOrdenacaoPadrao.SuspendLayout();
            this.UcConfigSorting_groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UcConfigSorting_grpOrdenacaoPadrao
            // 
            this.UcConfigSorting_grpOrdenacaoPadrao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UcConfigSorting_grpOrdenacaoPadrao.Controls.Add(this.UcConfigSorting_lblSentido);
            this.UcConfigSorting_grpOrdenacaoPadrao.Controls.Add(this.UcConfigSorting_lblOrdenacao);
            this.UcConfigSorting_grpOrdenacaoPadrao.Controls.Add(this.cmbSentidoOrdenacao);
            this.UcConfigSorting_grpOrdenacaoPadrao.Controls.Add(this.cmbOrdenacao);
            this.UcConfigSorting_grpOrdenacaoPadrao.Location = new System.Drawing.Point(0, 3);
            this.UcConfigSorting_grpOrdenacaoPadrao.Name = "UcConfigSorting_grpOrdenacaoPadrao";
            this.UcConfigSorting_grpOrdenacaoPadrao.Size = new System.Drawing.Size(496, 66);
            this.UcConfigSorting_grpOrdenacaoPadrao.TabIndex = 1;
            this.UcConfigSorting_grpOrdenacaoPadrao.TabStop = false;
            this.UcConfigSorting_grpOrdenacaoPadrao.Text = "Ordenação Padrão";
            // 
            // UcConfigSorting_lblSentido
            // 
            this.UcConfigSorting_lblSentido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UcConfigSorting_lblSentido.AutoSize = true;
            this.UcConfigSorting_lblSentido.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UcConfigSorting_lblSentido.Location = new System.Drawing.Point(385, 19);
            this.UcConfigSorting_lblSentido.Name = "UcConfigSorting_lblSentido";
            this.UcConfigSorting_lblSentido.Size = new System.Drawing.Size(43, 13);
            this.UcConfigSorting_lblSentido.TabIndex = 19;
            this.UcConfigSorting_lblSentido.Text = "Sentido";
            // 
            // UcConfigSorting_lblOrdenacao
            // 
            this.UcConfigSorting_lblOrdenacao.AutoSize = true;
            this.UcConfigSorting_lblOrdenacao.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UcConfigSorting_lblOrdenacao.Location = new System.Drawing.Point(3, 19);
            this.UcConfigSorting_lblOrdenacao.Name = "UcConfigSorting_lblOrdenacao";
            this.UcConfigSorting_lblOrdenacao.Size = new System.Drawing.Size(60, 13);
            this.UcConfigSorting_lblOrdenacao.TabIndex = 18;
            this.UcConfigSorting_lblOrdenacao.Text = "Ordenação";
            // 
            // cmbSentidoOrdenacao
            // 
            this.cmbSentidoOrdenacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSentidoOrdenacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao.FormattingEnabled = true;
            this.cmbSentidoOrdenacao.Location = new System.Drawing.Point(388, 34);
            this.cmbSentidoOrdenacao.Name = "cmbSentidoOrdenacao";
            this.cmbSentidoOrdenacao.Size = new System.Drawing.Size(102, 21);
            this.cmbSentidoOrdenacao.TabIndex = 17;
            // 
            // cmbOrdenacao
            // 
            this.cmbOrdenacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOrdenacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrdenacao.FormattingEnabled = true;
            this.cmbOrdenacao.Location = new System.Drawing.Point(6, 34);
            this.cmbOrdenacao.Name = "cmbOrdenacao";
            this.cmbOrdenacao.Size = new System.Drawing.Size(376, 21);
            this.cmbOrdenacao.TabIndex = 16;
            // 
            // UcConfigSorting_groupBox1
            // 
            this.UcConfigSorting_groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UcConfigSorting_groupBox1.Controls.Add(this.label1);
            this.UcConfigSorting_groupBox1.Controls.Add(this.panel5);
            this.UcConfigSorting_groupBox1.Controls.Add(this.panel3);
            this.UcConfigSorting_groupBox1.Controls.Add(this.panel4);
            this.UcConfigSorting_groupBox1.Controls.Add(this.panel2);
            this.UcConfigSorting_groupBox1.Controls.Add(this.panel1);
            this.UcConfigSorting_groupBox1.Location = new System.Drawing.Point(0, 75);
            this.UcConfigSorting_groupBox1.Name = "UcConfigSorting_groupBox1";
            this.UcConfigSorting_groupBox1.Size = new System.Drawing.Size(496, 205);
            this.UcConfigSorting_groupBox1.TabIndex = 6;
            this.UcConfigSorting_groupBox1.TabStop = false;
            this.UcConfigSorting_groupBox1.Text = "Ordenação das Tasks";
            this.UcConfigSorting_groupBox1.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(385, 28);
            this.label1.TabIndex = 4;
            this.label1.Text = "Para definir a ordem de ordenação, clique e arraste o item e solte no quadro dese" +
                "jado.";
            // 
            // panel5
            // 
            this.panel5.AllowDrop = true;
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.cmbSentidoOrdenacao5);
            this.panel5.Controls.Add(this.UcConfigSorting_label5_lbSort);
            this.panel5.Controls.Add(this.checkBox5);
            this.panel5.Location = new System.Drawing.Point(6, 173);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(484, 25);
            this.panel5.TabIndex = 3;
            this.panel5.DragOver += new System.Windows.Forms.DragEventHandler(this.panel5_DragOver);
            this.panel5.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel5_DragDrop);
            this.panel5.DragLeave += new System.EventHandler(this.panel5_DragLeave);
            this.panel5.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel5_DragEnter);
            // 
            // cmbSentidoOrdenacao5
            // 
            this.cmbSentidoOrdenacao5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSentidoOrdenacao5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao5.Enabled = false;
            this.cmbSentidoOrdenacao5.FormattingEnabled = true;
            this.cmbSentidoOrdenacao5.Location = new System.Drawing.Point(378, 1);
            this.cmbSentidoOrdenacao5.Name = "cmbSentidoOrdenacao5";
            this.cmbSentidoOrdenacao5.Size = new System.Drawing.Size(102, 21);
            this.cmbSentidoOrdenacao5.TabIndex = 19;
            // 
            // UcConfigSorting_label5_lbSort
            // 
            this.UcConfigSorting_label5_lbSort.AutoSize = true;
            this.UcConfigSorting_label5_lbSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UcConfigSorting_label5_lbSort.Location = new System.Drawing.Point(21, 5);
            this.UcConfigSorting_label5_lbSort.Name = "UcConfigSorting_label5_lbSort";
            this.UcConfigSorting_label5_lbSort.Size = new System.Drawing.Size(111, 13);
            this.UcConfigSorting_label5_lbSort.TabIndex = 5;
            this.UcConfigSorting_label5_lbSort.Text = "Percentual Conclusão";
            this.UcConfigSorting_label5_lbSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UcConfigSorting_label5_lbSort_MouseDown);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(4, 5);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(15, 14);
            this.checkBox5.TabIndex = 4;
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.AllowDrop = true;
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cmbSentidoOrdenacao3);
            this.panel3.Controls.Add(this.UcConfigSorting_label3_lbSort);
            this.panel3.Controls.Add(this.checkBox3);
            this.panel3.Location = new System.Drawing.Point(6, 111);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(484, 25);
            this.panel3.TabIndex = 2;
            this.panel3.DragOver += new System.Windows.Forms.DragEventHandler(this.panel3_DragOver);
            this.panel3.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel3_DragDrop);
            this.panel3.DragLeave += new System.EventHandler(this.panel3_DragLeave);
            this.panel3.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel3_DragEnter);
            // 
            // cmbSentidoOrdenacao3
            // 
            this.cmbSentidoOrdenacao3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSentidoOrdenacao3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao3.Enabled = false;
            this.cmbSentidoOrdenacao3.FormattingEnabled = true;
            this.cmbSentidoOrdenacao3.Location = new System.Drawing.Point(378, 1);
            this.cmbSentidoOrdenacao3.Name = "cmbSentidoOrdenacao3";
            this.cmbSentidoOrdenacao3.Size = new System.Drawing.Size(102, 21);
            this.cmbSentidoOrdenacao3.TabIndex = 19;
            // 
            // UcConfigSorting_label3_lbSort
            // 
            this.UcConfigSorting_label3_lbSort.AutoSize = true;
            this.UcConfigSorting_label3_lbSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UcConfigSorting_label3_lbSort.Location = new System.Drawing.Point(21, 5);
            this.UcConfigSorting_label3_lbSort.Name = "UcConfigSorting_label3_lbSort";
            this.UcConfigSorting_label3_lbSort.Size = new System.Drawing.Size(49, 13);
            this.UcConfigSorting_label3_lbSort.TabIndex = 3;
            this.UcConfigSorting_label3_lbSort.Text = "Data Fim";
            this.UcConfigSorting_label3_lbSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UcConfigSorting_label3_lbSort_MouseDown);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(4, 5);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(15, 14);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.AllowDrop = true;
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.cmbSentidoOrdenacao4);
            this.panel4.Controls.Add(this.UcConfigSorting_label4_lbSort);
            this.panel4.Controls.Add(this.checkBox4);
            this.panel4.Location = new System.Drawing.Point(6, 142);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(484, 25);
            this.panel4.TabIndex = 1;
            this.panel4.DragOver += new System.Windows.Forms.DragEventHandler(this.panel4_DragOver);
            this.panel4.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel4_DragDrop);
            this.panel4.DragLeave += new System.EventHandler(this.panel4_DragLeave);
            this.panel4.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel4_DragEnter);
            // 
            // cmbSentidoOrdenacao4
            // 
            this.cmbSentidoOrdenacao4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSentidoOrdenacao4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao4.Enabled = false;
            this.cmbSentidoOrdenacao4.FormattingEnabled = true;
            this.cmbSentidoOrdenacao4.Location = new System.Drawing.Point(378, 1);
            this.cmbSentidoOrdenacao4.Name = "cmbSentidoOrdenacao4";
            this.cmbSentidoOrdenacao4.Size = new System.Drawing.Size(102, 21);
            this.cmbSentidoOrdenacao4.TabIndex = 19;
            // 
            // UcConfigSorting_label4_lbSort
            // 
            this.UcConfigSorting_label4_lbSort.AutoSize = true;
            this.UcConfigSorting_label4_lbSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UcConfigSorting_label4_lbSort.Location = new System.Drawing.Point(21, 5);
            this.UcConfigSorting_label4_lbSort.Name = "UcConfigSorting_label4_lbSort";
            this.UcConfigSorting_label4_lbSort.Size = new System.Drawing.Size(54, 13);
            this.UcConfigSorting_label4_lbSort.TabIndex = 4;
            this.UcConfigSorting_label4_lbSort.Text = "Prioridade";
            this.UcConfigSorting_label4_lbSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UcConfigSorting_label4_lbSort_MouseDown);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(4, 5);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cmbSentidoOrdenacao2);
            this.panel2.Controls.Add(this.UcConfigSorting_label2_lbSort);
            this.panel2.Controls.Add(this.checkBox2);
            this.panel2.Location = new System.Drawing.Point(6, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(484, 25);
            this.panel2.TabIndex = 1;
            this.panel2.DragOver += new System.Windows.Forms.DragEventHandler(this.panel2_DragOver);
            this.panel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel2_DragDrop);
            this.panel2.DragLeave += new System.EventHandler(this.panel2_DragLeave);
            this.panel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel2_DragEnter);
            // 
            // cmbSentidoOrdenacao2
            // 
            this.cmbSentidoOrdenacao2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSentidoOrdenacao2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao2.Enabled = false;
            this.cmbSentidoOrdenacao2.FormattingEnabled = true;
            this.cmbSentidoOrdenacao2.Location = new System.Drawing.Point(378, 1);
            this.cmbSentidoOrdenacao2.Name = "cmbSentidoOrdenacao2";
            this.cmbSentidoOrdenacao2.Size = new System.Drawing.Size(102, 21);
            this.cmbSentidoOrdenacao2.TabIndex = 19;
            // 
            // UcConfigSorting_label2_lbSort
            // 
            this.UcConfigSorting_label2_lbSort.AutoSize = true;
            this.UcConfigSorting_label2_lbSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UcConfigSorting_label2_lbSort.Location = new System.Drawing.Point(21, 5);
            this.UcConfigSorting_label2_lbSort.Name = "UcConfigSorting_label2_lbSort";
            this.UcConfigSorting_label2_lbSort.Size = new System.Drawing.Size(60, 13);
            this.UcConfigSorting_label2_lbSort.TabIndex = 2;
            this.UcConfigSorting_label2_lbSort.Text = "Data Início";
            this.UcConfigSorting_label2_lbSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UcConfigSorting_label2_lbSort_MouseDown);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(4, 5);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmbSentidoOrdenacao1);
            this.panel1.Controls.Add(this.UcConfigSorting_label1_lbSort);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Location = new System.Drawing.Point(6, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 25);
            this.panel1.TabIndex = 0;
            this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.panel1_DragOver);
            this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel1_DragDrop);
            this.panel1.DragLeave += new System.EventHandler(this.panel1_DragLeave);
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel1_DragEnter);
            // 
            // cmbSentidoOrdenacao1
            // 
            this.cmbSentidoOrdenacao1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSentidoOrdenacao1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentidoOrdenacao1.Enabled = false;
            this.cmbSentidoOrdenacao1.FormattingEnabled = true;
            this.cmbSentidoOrdenacao1.Location = new System.Drawing.Point(378, 1);
            this.cmbSentidoOrdenacao1.Name = "cmbSentidoOrdenacao1";
            this.cmbSentidoOrdenacao1.Size = new System.Drawing.Size(102, 21);
            this.cmbSentidoOrdenacao1.TabIndex = 18;
            // 
            // UcConfigSorting_label1_lbSort
            // 
            this.UcConfigSorting_label1_lbSort.AutoSize = true;
            this.UcConfigSorting_label1_lbSort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UcConfigSorting_label1_lbSort.Location = new System.Drawing.Point(21, 5);
            this.UcConfigSorting_label1_lbSort.Name = "UcConfigSorting_label1_lbSort";
            this.UcConfigSorting_label1_lbSort.Size = new System.Drawing.Size(35, 13);
            this.UcConfigSorting_label1_lbSort.TabIndex = 1;
            this.UcConfigSorting_label1_lbSort.Text = "Nome";
            this.UcConfigSorting_label1_lbSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UcConfigSorting_label1_lbSort_MouseDown);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(4, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // UcConfigSorting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UcConfigSorting_groupBox1);
            this.Controls.Add(this.UcConfigSorting_grpOrdenacaoPadrao);
            this.Name = "UcConfigSorting";
            this.Size = new System.Drawing.Size(496, 293);
            this.Load += new System.EventHandler(this.UcConfigSorting_Load);
            this.UcConfigSorting_grpOrdenacaoPadrao.ResumeLayout(false);
            this.UcConfigSorting_grpOrdenacaoPadrao.PerformLayout();
            this.UcConfigSorting_groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion _RefatoracoesDoDesigner_

    }
}
