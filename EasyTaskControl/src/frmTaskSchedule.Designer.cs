namespace EasyTaskControl
{
    public partial class frmTaskSchedule : EasyTaskControl.frmBase
    {
        /// <summary>
        /// Container of View interface
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lstTasks;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button cmdReprogramming;
        private System.Windows.Forms.Button cmdExcluirSchedule;
        private System.Windows.Forms.Button cmdDisable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem desabilitarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excluirScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reprogramarToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem minutosToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem horaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diaToolStripMenuItem;
        private System.Windows.Forms.Timer tmBeep;
        private int atualRepeticaoConfigurada;
        private System.Collections.Generic.List<EasyTaskControl.Entidade.TaskSchedule> tasks;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button cmdShowTask;
        private System.Windows.Forms.ToolStripMenuItem verTaskToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskSchedule));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdShowTask = new System.Windows.Forms.Button();
            this.cmdReprogramming = new System.Windows.Forms.Button();
            this.cmdExcluirSchedule = new System.Windows.Forms.Button();
            this.lstTasks = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.desabilitarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluirScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reprogramarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdDisable = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.minutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.minutosToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.horaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmBeep = new System.Windows.Forms.Timer(this.components);
            this.verTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmdShowTask);
            this.groupBox1.Controls.Add(this.cmdReprogramming);
            this.groupBox1.Controls.Add(this.cmdExcluirSchedule);
            this.groupBox1.Controls.Add(this.lstTasks);
            this.groupBox1.Controls.Add(this.cmdDisable);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(684, 313);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scheduled Tasks";
            // 
            // cmdShowTask
            // 
            this.cmdShowTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdShowTask.Location = new System.Drawing.Point(599, 283);
            this.cmdShowTask.Name = "cmdShowTask";
            this.cmdShowTask.Size = new System.Drawing.Size(79, 23);
            this.cmdShowTask.TabIndex = 4;
            this.cmdShowTask.Text = "Ver Task";
            this.cmdShowTask.UseVisualStyleBackColor = true;
            this.cmdShowTask.Click += new System.EventHandler(this.cmdShowTask_Click);
            // 
            // cmdReprogramming
            // 
            this.cmdReprogramming.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReprogramming.Location = new System.Drawing.Point(505, 283);
            this.cmdReprogramming.Name = "cmdReprogramming";
            this.cmdReprogramming.Size = new System.Drawing.Size(88, 23);
            this.cmdReprogramming.TabIndex = 3;
            this.cmdReprogramming.Text = "Reprogramar";
            this.cmdReprogramming.UseVisualStyleBackColor = true;
            this.cmdReprogramming.Click += new System.EventHandler(this.cmdReprogramming_Click);
            // 
            // cmdExcluirSchedule
            // 
            this.cmdExcluirSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExcluirSchedule.Location = new System.Drawing.Point(398, 283);
            this.cmdExcluirSchedule.Name = "cmdExcluirSchedule";
            this.cmdExcluirSchedule.Size = new System.Drawing.Size(101, 23);
            this.cmdExcluirSchedule.TabIndex = 2;
            this.cmdExcluirSchedule.Text = "Excluir Schedule";
            this.cmdExcluirSchedule.UseVisualStyleBackColor = true;
            this.cmdExcluirSchedule.Click += new System.EventHandler(this.cmdExcluirSchedule_Click);
            // 
            // lstTasks
            // 
            this.lstTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lstTasks.ContextMenuStrip = this.contextMenuStrip1;
            this.lstTasks.FullRowSelect = true;
            this.lstTasks.GridLines = true;
            this.lstTasks.HideSelection = false;
            this.lstTasks.Location = new System.Drawing.Point(6, 19);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.ShowItemToolTips = true;
            this.lstTasks.Size = new System.Drawing.Size(672, 258);
            this.lstTasks.TabIndex = 0;
            this.lstTasks.UseCompatibleStateImageBehavior = false;
            this.lstTasks.View = System.Windows.Forms.View.Details;
            this.lstTasks.SelectedIndexChanged += new System.EventHandler(this.lstTasks_SelectedIndexChanged);
            this.lstTasks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstTasks_ColumnClick);
            this.lstTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstTasks_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nome";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Execução";
            this.columnHeader2.Width = 131;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Data Início";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Data Fim";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Status";
            this.columnHeader5.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "IdSchedule";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "idTask";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Atraso";
            this.columnHeader8.Width = 107;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.desabilitarToolStripMenuItem,
            this.excluirScheduleToolStripMenuItem,
            this.reprogramarToolStripMenuItem,
            this.verTaskToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 114);
            // 
            // desabilitarToolStripMenuItem
            // 
            this.desabilitarToolStripMenuItem.Name = "desabilitarToolStripMenuItem";
            this.desabilitarToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.desabilitarToolStripMenuItem.Text = "Desabilitar";
            this.desabilitarToolStripMenuItem.Click += new System.EventHandler(this.desabilitarToolStripMenuItem_Click);
            // 
            // excluirScheduleToolStripMenuItem
            // 
            this.excluirScheduleToolStripMenuItem.Name = "excluirScheduleToolStripMenuItem";
            this.excluirScheduleToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.excluirScheduleToolStripMenuItem.Text = "Excluir Schedule";
            this.excluirScheduleToolStripMenuItem.Click += new System.EventHandler(this.excluirScheduleToolStripMenuItem_Click);
            // 
            // reprogramarToolStripMenuItem
            // 
            this.reprogramarToolStripMenuItem.Name = "reprogramarToolStripMenuItem";
            this.reprogramarToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.reprogramarToolStripMenuItem.Text = "Reprogramar";
            this.reprogramarToolStripMenuItem.Click += new System.EventHandler(this.reprogramarToolStripMenuItem_Click);
            // 
            // cmdDisable
            // 
            this.cmdDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDisable.Location = new System.Drawing.Point(313, 283);
            this.cmdDisable.Name = "cmdDisable";
            this.cmdDisable.Size = new System.Drawing.Size(79, 23);
            this.cmdDisable.TabIndex = 1;
            this.cmdDisable.Text = "Desabilitar";
            this.cmdDisable.UseVisualStyleBackColor = true;
            this.cmdDisable.Click += new System.EventHandler(this.cmdDisable_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minutosToolStripMenuItem,
            this.minutosToolStripMenuItem1,
            this.minutosToolStripMenuItem2,
            this.minutosToolStripMenuItem3,
            this.horaToolStripMenuItem,
            this.diaToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(138, 136);
            // 
            // minutosToolStripMenuItem
            // 
            this.minutosToolStripMenuItem.Name = "minutosToolStripMenuItem";
            this.minutosToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem.Text = "05 minutos";
            this.minutosToolStripMenuItem.Click += new System.EventHandler(this.minutosToolStripMenuItem_Click);
            // 
            // minutosToolStripMenuItem1
            // 
            this.minutosToolStripMenuItem1.Name = "minutosToolStripMenuItem1";
            this.minutosToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem1.Text = "10 minutos";
            this.minutosToolStripMenuItem1.Click += new System.EventHandler(this.minutosToolStripMenuItem1_Click);
            // 
            // minutosToolStripMenuItem2
            // 
            this.minutosToolStripMenuItem2.Name = "minutosToolStripMenuItem2";
            this.minutosToolStripMenuItem2.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem2.Text = "15 minutos";
            this.minutosToolStripMenuItem2.Click += new System.EventHandler(this.minutosToolStripMenuItem2_Click);
            // 
            // minutosToolStripMenuItem3
            // 
            this.minutosToolStripMenuItem3.Name = "minutosToolStripMenuItem3";
            this.minutosToolStripMenuItem3.Size = new System.Drawing.Size(137, 22);
            this.minutosToolStripMenuItem3.Text = "30 minutos";
            this.minutosToolStripMenuItem3.Click += new System.EventHandler(this.minutosToolStripMenuItem3_Click);
            // 
            // horaToolStripMenuItem
            // 
            this.horaToolStripMenuItem.Name = "horaToolStripMenuItem";
            this.horaToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.horaToolStripMenuItem.Text = "01 Hora";
            this.horaToolStripMenuItem.Click += new System.EventHandler(this.horaToolStripMenuItem_Click);
            // 
            // diaToolStripMenuItem
            // 
            this.diaToolStripMenuItem.Name = "diaToolStripMenuItem";
            this.diaToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.diaToolStripMenuItem.Text = "01 dia";
            this.diaToolStripMenuItem.Click += new System.EventHandler(this.diaToolStripMenuItem_Click);
            // 
            // tmBeep
            // 
            this.tmBeep.Enabled = true;
            this.tmBeep.Interval = 1500;
            this.tmBeep.Tick += new System.EventHandler(this.tmBeep_Tick);
            // 
            // verTaskToolStripMenuItem
            // 
            this.verTaskToolStripMenuItem.Name = "verTaskToolStripMenuItem";
            this.verTaskToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.verTaskToolStripMenuItem.Text = "Ver Task";
            this.verTaskToolStripMenuItem.Click += new System.EventHandler(this.verTaskToolStripMenuItem_Click);
            // 
            // frmTaskSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 323);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTaskSchedule";
            this.Text = "EasyTaskControl - Scheduled Tasks Service";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmTaskSchedule_Load);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
