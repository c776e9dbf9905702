/*
 * Shows a browsable list of tips that are stored as XML in a resource, with each title and text
 * picked in the current interface language. On load, every Dica element becomes one list view row,
 * and one row is picked at random. Selecting a row, whether by the user, by the random pick or by
 * the previous and next buttons, raises SelectedIndexChanged. That handler fills an HTML template
 * and shows it in the embedded browser. On closing, the "show tips" checkbox is copied back into
 * Program.configuracoes and the whole configuration is serialized.
 */
using System;
using System.Xml;
using EasyTaskControl.Comum;
using System.Windows.Forms;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.Entidade.Comum;

namespace EasyTaskControl
{
    public class frmDicas : frmBase
    {
        #region Atributos
        /// <summary>
        /// Dica nodes in document order; row i of lstIndice was built from node i, so a list index
        /// addresses the matching node here.
        /// </summary>
        private XmlNodeList nodesDica;
        #endregion

        #region Construtores

        public frmDicas()
        {
            InitializeComponent();
        }

        #endregion
        
        #region Eventos

        private void frmDicas_Load(object sender, EventArgs e)
        {
            this.InicializaTela();
        }

        /// <summary>
        /// Runs once from Load. Languages other than the three handled leave the window title
        /// unchanged. CarregaDicas comes last because its initial selection triggers the first
        /// render.
        /// </summary>
        private void InicializaTela()
        {
            switch (Program.configuracoes.currentLanguage)
            {
                case EasyTaskControl.Entidade.Comum.Translating.Languages.English:
                    this.Text += " - Tips";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese:
                    this.Text += " - Dicas";
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish:
                    this.Text += " - Sugerencias";
                    break;
                default:
                    break;
            }

            this.ckDicas.Checked = Program.configuracoes.MostrarDicas;

            this.CarregaDicas();
        }

        private void frmDicas_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ClosingForm();
        }

        private void cmdAnterior_Click(object sender, EventArgs e)
        {
            this.Anterior();
        }

        private void cmdProxima_Click(object sender, EventArgs e)
        {
            this.Proxima();
        }

        /// <summary>
        /// SelectedIndexChanged also fires when a row is deselected, leaving SelectedIndices empty,
        /// so the guard skips rendering in that case; MultiSelect is off, so index 0 is the only
        /// selected row.
        /// </summary>
        private void lstIndice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstIndice.SelectedIndices.Count > 0)
            {
                // Kept in currentIndex so the previous and next buttons move relative to the row
                // the user last picked.
                currentIndex = lstIndice.SelectedIndices[0];
                this.AlimentaDadosDica(this.nodesDica[currentIndex]);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Expects a resource whose root element has Dica children, each holding per-language
        /// elements with titulo and conteudo.
        /// </summary>
        private void CarregaDicas()
        {
            XmlDocument dicas = new XmlDocument();
            
            dicas.LoadXml(Properties.Resources.ListDicas);

            XmlNode tableDica = dicas.DocumentElement;

            this.nodesDica = tableDica.SelectNodes("Dica");

            foreach (XmlNode itemDica in this.nodesDica)
            {
                ListViewItem item = new ListViewItem(this.GetContentNode("titulo", itemDica));
                this.lstIndice.Items.Add(item);
            }

            // Random.Next excludes its upper bound, so with 5 tips the starting index is 0 to 3,
            // and with exactly one tip it is 0.
            Random random   = new Random();

            currentIndex    = random.Next(0, this.nodesDica.Count - 1);

            // Setting Selected raises SelectedIndexChanged, which stores the index and renders the
            // tip; no explicit render call is needed here.
            this.lstIndice.Items[this.currentIndex].Selected = true;
        }

        /// <summary>
        /// Reloads the raw template on every call, because the filled result is written back into
        /// the same field and would no longer contain the placeholders.
        /// </summary>
        private void AlimentaDadosDica(XmlNode itemDica)
        {
            this.layOutDicas = Properties.Resources.LayoutDicas;

            this.layOutDicas = this.layOutDicas.Replace("[titulo]", this.GetContentNode("titulo", itemDica));
            // Only the content is escaped for layout: "a  b\r\nc" becomes "a&nbsp;&nbsp;b<br/>c",
            // so line breaks and runs of spaces survive HTML rendering; the title is inserted as
            // is.
            this.layOutDicas = this.layOutDicas.Replace("[conteudo]", this.GetContentNode("conteudo", itemDica).Replace("\r\n", "<br/>").Replace(" ", "&nbsp;"));

            this.wbDicas.DocumentText = this.layOutDicas;
        }

        /// <summary>
        /// Reads nodeKey from the child element named after the current language; any other
        /// language yields an empty string, and a missing element makes SelectSingleNode return
        /// null and the chained call throw.
        /// </summary>
        private String GetContentNode(String nodeKey, XmlNode itemDica)
        {
            String valor = String.Empty;
            
            switch (Program.configuracoes.currentLanguage)
            {
                case EasyTaskControl.Entidade.Comum.Translating.Languages.English:
                    valor = itemDica.SelectSingleNode("en-US").SelectSingleNode(nodeKey).InnerText;
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Portuguese:
                    valor = itemDica.SelectSingleNode("pt-BR").SelectSingleNode(nodeKey).InnerText;
                    break;
                case EasyTaskControl.Entidade.Comum.Translating.Languages.Spanish:
                    valor = itemDica.SelectSingleNode("es-ES").SelectSingleNode(nodeKey).InnerText;
                    break;
                default:
                    break;
            }

            return valor;
        }

        /// <summary>
        /// Called from FormClosing, so the checkbox state is persisted however the window is
        /// closed.
        /// </summary>
        private void ClosingForm()
        {
            Program.configuracoes.MostrarDicas = this.ckDicas.Checked;

            Util.SerializaObjeto(typeof(EasyTaskControl.Entidade.Configuracoes.System), Program.configuracoes);
        }

        /// <summary>
        /// Stops at the last row; clicking next there reselects the same row.
        /// </summary>
        private void Proxima()
        {
            if (this.currentIndex < this.nodesDica.Count - 1)
                this.currentIndex++;

            this.lstIndice.Items[currentIndex].Selected = true;
        }

        /// <summary>
        /// Stops at row 0 the same way Proxima stops at the last row.
        /// </summary>
        private void Anterior()
        {
            if (this.currentIndex > 0)
                this.currentIndex--;

            this.lstIndice.Items[currentIndex].Selected = true;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private CheckBox ckDicas;
        private WebBrowser wbDicas;
        private Button cmdAnterior;
        private Button cmdProxima;
        /// <summary>
        /// Holds the last rendered HTML; AlimentaDadosDica overwrites it on each render.
        /// </summary>
        private String layOutDicas = String.Empty;
        /// <summary>
        /// Index of the row currently shown; CarregaDicas, the list handler and the navigation
        /// methods all update it.
        /// </summary>
        private Int32 currentIndex = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDicas));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ckDicas = new System.Windows.Forms.CheckBox();
            this.wbDicas = new WebBrowser();
            this.cmdAnterior = new System.Windows.Forms.Button();
            this.cmdProxima = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstIndice = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EasyTaskControl.Properties.Resources.dicas;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ckDicas
            // 
            resources.ApplyResources(this.ckDicas, "ckDicas");
            this.ckDicas.Checked = true;
            this.ckDicas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDicas.Name = "ckDicas";
            this.ckDicas.UseVisualStyleBackColor = true;
            // 
            // wbDicas
            // 
            this.wbDicas.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.wbDicas, "wbDicas");
            this.wbDicas.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbDicas.Name = "wbDicas";
            this.wbDicas.ScriptErrorsSuppressed = true;
            this.wbDicas.TabStop = false;
            this.wbDicas.WebBrowserShortcutsEnabled = false;
            // 
            // cmdAnterior
            // 
            resources.ApplyResources(this.cmdAnterior, "cmdAnterior");
            this.cmdAnterior.BackgroundImage = global::EasyTaskControl.Properties.Resources.Preview;
            this.cmdAnterior.Name = "cmdAnterior";
            this.cmdAnterior.UseVisualStyleBackColor = true;
            this.cmdAnterior.Click += new System.EventHandler(this.cmdAnterior_Click);
            // 
            // cmdProxima
            // 
            resources.ApplyResources(this.cmdProxima, "cmdProxima");
            this.cmdProxima.BackgroundImage = global::EasyTaskControl.Properties.Resources.Next;
            this.cmdProxima.Name = "cmdProxima";
            this.cmdProxima.UseVisualStyleBackColor = true;
            this.cmdProxima.Click += new System.EventHandler(this.cmdProxima_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstIndice);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lstIndice
            // 
            this.lstIndice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstIndice.FullRowSelect = true;
            this.lstIndice.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstIndice.HideSelection = false;
            this.lstIndice.HoverSelection = true;
            resources.ApplyResources(this.lstIndice, "lstIndice");
            this.lstIndice.MultiSelect = false;
            this.lstIndice.Name = "lstIndice";
            this.lstIndice.ShowItemToolTips = true;
            this.lstIndice.UseCompatibleStateImageBehavior = false;
            this.lstIndice.View = System.Windows.Forms.View.Details;
            this.lstIndice.SelectedIndexChanged += new System.EventHandler(this.lstIndice_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // frmDicas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdProxima);
            this.Controls.Add(this.cmdAnterior);
            this.Controls.Add(this.wbDicas);
            this.Controls.Add(this.ckDicas);
            this.Controls.Add(this.pictureBox1);
            this.Name = "frmDicas";
            this.Load += new System.EventHandler(this.frmDicas_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDicas_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private GroupBox groupBox1;
        private ListView lstIndice;
        private ColumnHeader columnHeader1;
        #endregion
    }
}
