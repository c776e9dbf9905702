/*
 * Read-only viewer for one Email object. On load, its fields go into text boxes and its message
 * body into an embedded browser. Each attachment buffer is written to a new file in the temp
 * folder, and each file is listed with its size in kilobytes. The listed path is what a double
 * click opens. Clicking a column header toggles or switches the sort, and the sort state is kept
 * in two fields that OrdenaListas updates by reference.
 */
using System;
using System.IO;
using EasyTaskControl.Entidade;
using System.Globalization;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using System.Diagnostics;
using EasyTaskControl.Entidade.Comum;

namespace EasyTaskControl
{
    public class frmVisualizarEmail : frmBase
    {
        #region Atributos

        /// <summary>
        /// May be null, in which case the form opens with every field empty.
        /// </summary>
        private Email dadosEmail;
        /// <summary>
        /// Starts at Descending so the first header click produces an ascending sort.
        /// </summary>
        private SortOrder sentidoOrder = System.Windows.Forms.SortOrder.Descending;
        /// <summary>
        /// Int32.MinValue means no column has been sorted yet.
        /// </summary>
        private Int32 columOrder = Int32.MinValue;

        #endregion

        #region Construtores

        public frmVisualizarEmail(Email email)
        {
            InitializeComponent();

            this.dadosEmail = email;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Fills the fields first, then appends a language-specific suffix to the title; unhandled
        /// languages keep the title as designed.
        /// </summary>
        private void frmVisualizarEmail_Load(object sender, EventArgs e)
        {
            this.CarregaDadosEmail();

            switch (Program.configuracoes.currentLanguage)
            {
                case EasyTaskControl.Entidade.Comum.Translating.Languages.English:
                    this.Text += " - E-Mail Viewer";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese:
                    this.Text += " - Visualização de E-Mail";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish:
                    this.Text += " - Mostrar E-Mail";
                    break;
                default:
                    break;
            }
        }

        private void lstAnexos_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sort type comes from the clicked column: the file name column sorts
            // alphabetically and the size column sorts numerically.
            this.OrdenaListas(this.lstAnexos, this.ObtemTipoColunaLstEnviados(e.Column), ref columOrder, ref sentidoOrder, e.Column);
        }

        private void lstAnexos_DoubleClick(object sender, EventArgs e)
        {
            this.OpenAttached();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Does nothing when no email was supplied; an attachment list that is null or empty leaves
        /// the list view and the total label untouched.
        /// </summary>
        private void CarregaDadosEmail()
        {
            if (this.dadosEmail != null)
            {
                // The custom pattern fixes the order to day/month/year with a 24-hour time; the
                // culture only affects separators.
                this.txtData.Text           = this.dadosEmail.Data.ToString("dd/MM/yyyy - HH:mm:ss", CultureInfo.CurrentCulture);
                this.txtDe.Text             = this.dadosEmail.Conta.Email;
                this.txtPara.Text           = this.dadosEmail.Destino;
                this.txtCopia.Text          = this.dadosEmail.Copia;
                this.txtAssunto.Text        = this.dadosEmail.Assunto;
                this.txtMensagem.DocumentText = this.dadosEmail.Mensagem;
                this.txtPrioridade.Text     = this.dadosEmail.Prioridade.ToString();
                this.txtStatus.Text         = this.dadosEmail.Status.Descricao;

                Int64 tamanhoTotal = 0;

                if (this.dadosEmail.Anexos != null && this.dadosEmail.Anexos.Count > 0)
                {
                    foreach (AnexoEmail anexo in this.dadosEmail.Anexos)
                    {
                        // Builds a new path from the temp folder, the base name of a freshly
                        // created temp file and the attachment's original extension, so report.pdf
                        // becomes something like tmpAB12.pdf. The attachment object itself is
                        // modified, so the caller's Email sees the new path.
                        anexo.Path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + Path.GetExtension(anexo.Path));

                        // OpenOrCreate combined with Write from offset 0 places the buffer at the
                        // start of the file.
                        FileStream file = File.Open(anexo.Path, FileMode.OpenOrCreate);
                        
                        file.Write(anexo.Buffer.ToArray(), 0, anexo.Buffer.ToArray().Length);

                        file.Close();

                        Int64 tamanhoAnexo = 0;

                        if(File.Exists(anexo.Path))
                        {
                            FileInfo fileInfo = new FileInfo(anexo.Path);

                            // Integer division truncates to whole kilobytes: 1500 bytes gives 1,
                            // 500 bytes gives 0, and N2 then shows 1.00 or 0.00.
                            tamanhoAnexo = fileInfo.Length / 1024;
                        }

                        // The row text is the full temp path, which OpenAttached later reads back
                        // from column 0.
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(anexo.Path);
                        item.SubItems.Add(tamanhoAnexo.ToString("N2", CultureInfo.CurrentCulture));

                        this.lstAnexos.Items.Add(item);

                        tamanhoTotal += tamanhoAnexo;

                        // Refreshed after each attachment, so it ends showing the sum of the
                        // truncated per-file sizes, for example 1 + 0 = 1.00 Kb.
                        this.lblTamanhoTotal.Text = tamanhoTotal.ToString("N2", CultureInfo.CurrentCulture) + " Kb";
                   }
                }
            }
        }

        /// <summary>
        /// Opens only the first selected row and only if its temp file still exists.
        /// </summary>
        private void OpenAttached()
        {
            if (this.lstAnexos.SelectedItems.Count > 0)
            {
                String caminhoArquivo = this.lstAnexos.SelectedItems[0].SubItems[0].Text;

                if(File.Exists(caminhoArquivo))
                    FuncoesComum.AbreArquivo(caminhoArquivo);
            }
        }

        /// <summary>
        /// Maps column 0 to alphabetic and column 1 to numeric; any other index falls back to
        /// alphabetic.
        /// </summary>
        private EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes ObtemTipoColunaLstEnviados(Int32 column)
        {
            EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes tipO;

            switch (column)
            {
                case 0:
                    tipO = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
                case 1:
                    tipO = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Numerica;
                    break;
                default:
                    tipO = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica;
                    break;
            }

            return tipO;
        }

        /// <summary>
        /// Clicking the current sort column flips the direction. Clicking a different column keeps
        /// the direction and only switches the column. The very first click counts as the same
        /// column. For example: first click on column 0 gives ascending, a second click on 0 gives
        /// descending, and a click on 1 then stays descending.
        /// </summary>
        private void OrdenaListas(ListView lista, EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes tipoColuna, ref Int32 columOrder, ref SortOrder sentidoOrder, Int32 column)
        {
            if (columOrder == Int32.MinValue)
                columOrder = column;

            if (columOrder == column)
            {
                if (sentidoOrder == System.Windows.Forms.SortOrder.Ascending)
                    sentidoOrder = System.Windows.Forms.SortOrder.Descending;
                else
                    sentidoOrder = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                columOrder = column;
            }
            // The direction is stored on the control before Util.OrdenaListView does the ordering.
            lista.Sorting = sentidoOrder;

            Util.OrdenaListView(lista, column, tipoColuna);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisualizarEmail));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMensagem = new WebBrowser();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPrioridade = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAssunto = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCopia = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPara = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDe = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTamanhoTotal = new System.Windows.Forms.Label();
            this.lstAnexos = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtMensagem);
            this.groupBox1.Controls.Add(this.txtStatus);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtPrioridade);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtData);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtAssunto);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCopia);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPara);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDe);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtMensagem
            // 
            resources.ApplyResources(this.txtMensagem, "txtMensagem");
            this.txtMensagem.MinimumSize = new System.Drawing.Size(20, 20);
            this.txtMensagem.Name = "txtMensagem";
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtPrioridade
            // 
            resources.ApplyResources(this.txtPrioridade, "txtPrioridade");
            this.txtPrioridade.Name = "txtPrioridade";
            this.txtPrioridade.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtData
            // 
            resources.ApplyResources(this.txtData, "txtData");
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtAssunto
            // 
            resources.ApplyResources(this.txtAssunto, "txtAssunto");
            this.txtAssunto.Name = "txtAssunto";
            this.txtAssunto.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtCopia
            // 
            resources.ApplyResources(this.txtCopia, "txtCopia");
            this.txtCopia.Name = "txtCopia";
            this.txtCopia.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtPara
            // 
            resources.ApplyResources(this.txtPara, "txtPara");
            this.txtPara.Name = "txtPara";
            this.txtPara.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtDe
            // 
            resources.ApplyResources(this.txtDe, "txtDe");
            this.txtDe.Name = "txtDe";
            this.txtDe.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lblTamanhoTotal);
            this.groupBox2.Controls.Add(this.lstAnexos);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Name = "label9";
            // 
            // lblTamanhoTotal
            // 
            resources.ApplyResources(this.lblTamanhoTotal, "lblTamanhoTotal");
            this.lblTamanhoTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTamanhoTotal.Name = "lblTamanhoTotal";
            // 
            // lstAnexos
            // 
            resources.ApplyResources(this.lstAnexos, "lstAnexos");
            this.lstAnexos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstAnexos.FullRowSelect = true;
            this.lstAnexos.Name = "lstAnexos";
            this.lstAnexos.ShowItemToolTips = true;
            this.lstAnexos.UseCompatibleStateImageBehavior = false;
            this.lstAnexos.View = System.Windows.Forms.View.Details;
            this.lstAnexos.DoubleClick += new System.EventHandler(this.lstAnexos_DoubleClick);
            this.lstAnexos.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstAnexos_ColumnClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // frmVisualizarEmail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "frmVisualizarEmail";
            this.Load += new System.EventHandler(this.frmVisualizarEmail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtDe;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAssunto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCopia;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPara;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPrioridade;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lstAnexos;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTamanhoTotal;
        private WebBrowser txtMensagem;
        #endregion
    }
}
