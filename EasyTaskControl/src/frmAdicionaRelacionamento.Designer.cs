namespace EasyTaskControl
{
    partial class frmAdicionaRelacionamento
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdicionaRelacionamento));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tvTasks = new System.Windows.Forms.TreeView();
            this.cmdAdicionaRelacionamento = new System.Windows.Forms.Button();
            this.ckObrigatorio = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Tasks.png");
            this.imageList1.Images.SetKeyName(1, "ClosedFolder.png");
            this.imageList1.Images.SetKeyName(2, "Open Folder.png");
            // 
            // tvTasks
            // 
            this.tvTasks.AccessibleDescription = null;
            this.tvTasks.AccessibleName = null;
            this.tvTasks.AllowDrop = true;
            resources.ApplyResources(this.tvTasks, "tvTasks");
            this.tvTasks.BackgroundImage = null;
            this.tvTasks.CheckBoxes = true;
            this.tvTasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvTasks.Font = null;
            this.tvTasks.FullRowSelect = true;
            this.tvTasks.HideSelection = false;
            this.tvTasks.ImageList = this.imageList1;
            this.tvTasks.Name = "tvTasks";
            this.tvTasks.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvTasks.Nodes")))});
            this.tvTasks.ShowNodeToolTips = true;
            this.tvTasks.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvTasks_AfterCheck);
            // 
            // cmdAdicionaRelacionamento
            // 
            this.cmdAdicionaRelacionamento.AccessibleDescription = null;
            this.cmdAdicionaRelacionamento.AccessibleName = null;
            resources.ApplyResources(this.cmdAdicionaRelacionamento, "cmdAdicionaRelacionamento");
            this.cmdAdicionaRelacionamento.BackgroundImage = null;
            this.cmdAdicionaRelacionamento.Font = null;
            this.cmdAdicionaRelacionamento.Name = "cmdAdicionaRelacionamento";
            this.cmdAdicionaRelacionamento.UseVisualStyleBackColor = true;
            this.cmdAdicionaRelacionamento.Click += new System.EventHandler(this.cmdAdicionaRelacionamento_Click);
            // 
            // ckObrigatorio
            // 
            this.ckObrigatorio.AccessibleDescription = null;
            this.ckObrigatorio.AccessibleName = null;
            resources.ApplyResources(this.ckObrigatorio, "ckObrigatorio");
            this.ckObrigatorio.BackgroundImage = null;
            this.ckObrigatorio.Font = null;
            this.ckObrigatorio.Name = "ckObrigatorio";
            this.ckObrigatorio.UseVisualStyleBackColor = true;
            // 
            // frmAdicionaRelacionamento
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ckObrigatorio);
            this.Controls.Add(this.cmdAdicionaRelacionamento);
            this.Controls.Add(this.tvTasks);
            this.Font = null;
            this.Name = "frmAdicionaRelacionamento";
            this.Load += new System.EventHandler(this.frmAdicionaRelacionamento_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView tvTasks;
        private System.Windows.Forms.Button cmdAdicionaRelacionamento;
        private System.Windows.Forms.CheckBox ckObrigatorio;
    }
}
