namespace TaskControl
{
    partial class UcArquivosAnexos
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcArquivosAnexos));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdAdicionarArquivo = new System.Windows.Forms.Button();
            this.cmdOpenFileSearch = new System.Windows.Forms.Button();
            this.txtPathArquivo = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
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
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmdAdicionarArquivo);
            this.groupBox1.Controls.Add(this.cmdOpenFileSearch);
            this.groupBox1.Controls.Add(this.txtPathArquivo);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // cmdAdicionarArquivo
            // 
            this.cmdAdicionarArquivo.AccessibleDescription = null;
            this.cmdAdicionarArquivo.AccessibleName = null;
            resources.ApplyResources(this.cmdAdicionarArquivo, "cmdAdicionarArquivo");
            this.cmdAdicionarArquivo.BackgroundImage = global::TaskControl.Properties.Resources.ico_mais;
            this.cmdAdicionarArquivo.Font = null;
            this.cmdAdicionarArquivo.Name = "cmdAdicionarArquivo";
            this.toolTip1.SetToolTip(this.cmdAdicionarArquivo, resources.GetString("cmdAdicionarArquivo.ToolTip"));
            this.cmdAdicionarArquivo.UseVisualStyleBackColor = true;
            this.cmdAdicionarArquivo.Click += new System.EventHandler(this.cmdAdicionarArquivo_Click);
            // 
            // cmdOpenFileSearch
            // 
            this.cmdOpenFileSearch.AccessibleDescription = null;
            this.cmdOpenFileSearch.AccessibleName = null;
            resources.ApplyResources(this.cmdOpenFileSearch, "cmdOpenFileSearch");
            this.cmdOpenFileSearch.BackgroundImage = null;
            this.cmdOpenFileSearch.Font = null;
            this.cmdOpenFileSearch.Name = "cmdOpenFileSearch";
            this.toolTip1.SetToolTip(this.cmdOpenFileSearch, resources.GetString("cmdOpenFileSearch.ToolTip"));
            this.cmdOpenFileSearch.UseVisualStyleBackColor = true;
            this.cmdOpenFileSearch.Click += new System.EventHandler(this.cmdOpenFileSearch_Click);
            // 
            // txtPathArquivo
            // 
            this.txtPathArquivo.AccessibleDescription = null;
            this.txtPathArquivo.AccessibleName = null;
            resources.ApplyResources(this.txtPathArquivo, "txtPathArquivo");
            this.txtPathArquivo.BackColor = System.Drawing.Color.White;
            this.txtPathArquivo.BackgroundImage = null;
            this.txtPathArquivo.Font = null;
            this.txtPathArquivo.Name = "txtPathArquivo";
            this.txtPathArquivo.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtPathArquivo, resources.GetString("txtPathArquivo.ToolTip"));
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.lstArquivos);
            this.groupBox2.Controls.Add(this.cmdRemoverArquivo);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // lstArquivos
            // 
            this.lstArquivos.AccessibleDescription = null;
            this.lstArquivos.AccessibleName = null;
            resources.ApplyResources(this.lstArquivos, "lstArquivos");
            this.lstArquivos.AllowDrop = true;
            this.lstArquivos.BackgroundImage = null;
            this.lstArquivos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lstArquivos.ContextMenuStrip = this.contextMenuStrip1;
            this.lstArquivos.Font = null;
            this.lstArquivos.FullRowSelect = true;
            this.lstArquivos.HideSelection = false;
            this.lstArquivos.Name = "lstArquivos";
            this.toolTip1.SetToolTip(this.lstArquivos, resources.GetString("lstArquivos.ToolTip"));
            this.lstArquivos.UseCompatibleStateImageBehavior = false;
            this.lstArquivos.View = System.Windows.Forms.View.Details;
            this.lstArquivos.DoubleClick += new System.EventHandler(this.lstArquivos_DoubleClick);
            this.lstArquivos.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstArquivos_DragDrop);
            this.lstArquivos.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstArquivos_DragEnter);
            this.lstArquivos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstArquivos_KeyDown);
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removerAnexoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.toolTip1.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
            // 
            // removerAnexoToolStripMenuItem
            // 
            this.removerAnexoToolStripMenuItem.AccessibleDescription = null;
            this.removerAnexoToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.removerAnexoToolStripMenuItem, "removerAnexoToolStripMenuItem");
            this.removerAnexoToolStripMenuItem.BackgroundImage = null;
            this.removerAnexoToolStripMenuItem.Name = "removerAnexoToolStripMenuItem";
            this.removerAnexoToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.removerAnexoToolStripMenuItem.Click += new System.EventHandler(this.removerAnexoToolStripMenuItem_Click);
            // 
            // cmdRemoverArquivo
            // 
            this.cmdRemoverArquivo.AccessibleDescription = null;
            this.cmdRemoverArquivo.AccessibleName = null;
            resources.ApplyResources(this.cmdRemoverArquivo, "cmdRemoverArquivo");
            this.cmdRemoverArquivo.BackgroundImage = global::TaskControl.Properties.Resources.ico_menos;
            this.cmdRemoverArquivo.Font = null;
            this.cmdRemoverArquivo.Name = "cmdRemoverArquivo";
            this.toolTip1.SetToolTip(this.cmdRemoverArquivo, resources.GetString("cmdRemoverArquivo.ToolTip"));
            this.cmdRemoverArquivo.UseVisualStyleBackColor = true;
            this.cmdRemoverArquivo.Click += new System.EventHandler(this.cmdRemoverArquivo_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // UcArquivosAnexos
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Name = "UcArquivosAnexos";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.UcArquivosAnexos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdOpenFileSearch;
        private System.Windows.Forms.TextBox txtPathArquivo;
        private System.Windows.Forms.Button cmdAdicionarArquivo;
        private System.Windows.Forms.Button cmdRemoverArquivo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.ListView lstArquivos;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ToolStripMenuItem removerAnexoToolStripMenuItem;
        private System.Windows.Forms.Label label1;
    }
}
