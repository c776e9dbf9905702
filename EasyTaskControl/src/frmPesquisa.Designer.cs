namespace EasyTaskControl
{
    partial class frmPesquisa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPesquisa));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtContainsObservation = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmdPopUpPesquisaTasks = new System.Windows.Forms.Button();
            this.txtContainsDescription = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtContainsNome = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblQtdTasksFoundLimt = new System.Windows.Forms.Label();
            this.lblIndexCurrentTaskFound = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblQtdTasksFound = new System.Windows.Forms.Label();
            this.cmdNextTaskFound = new System.Windows.Forms.Button();
            this.cmdPreviewTaskFound = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdFirst = new System.Windows.Forms.Button();
            this.cmdLast = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtContainsObservation);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmdPopUpPesquisaTasks);
            this.groupBox1.Controls.Add(this.txtContainsDescription);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtContainsNome);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 168);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pesquisar Tasks";
            // 
            // txtContainsObservation
            // 
            this.txtContainsObservation.Location = new System.Drawing.Point(9, 110);
            this.txtContainsObservation.MaxLength = 250;
            this.txtContainsObservation.Name = "txtContainsObservation";
            this.txtContainsObservation.Size = new System.Drawing.Size(382, 20);
            this.txtContainsObservation.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(6, 94);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(129, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Contém nas Observações";
            // 
            // cmdPopUpPesquisaTasks
            // 
            this.cmdPopUpPesquisaTasks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdPopUpPesquisaTasks.Location = new System.Drawing.Point(316, 136);
            this.cmdPopUpPesquisaTasks.Name = "cmdPopUpPesquisaTasks";
            this.cmdPopUpPesquisaTasks.Size = new System.Drawing.Size(75, 23);
            this.cmdPopUpPesquisaTasks.TabIndex = 8;
            this.cmdPopUpPesquisaTasks.Tag = "";
            this.cmdPopUpPesquisaTasks.Text = "Pesquisar";
            this.cmdPopUpPesquisaTasks.UseVisualStyleBackColor = true;
            this.cmdPopUpPesquisaTasks.Click += new System.EventHandler(this.cmdPopUpPesquisaTasks_Click);
            // 
            // txtContainsDescription
            // 
            this.txtContainsDescription.Location = new System.Drawing.Point(9, 71);
            this.txtContainsDescription.MaxLength = 250;
            this.txtContainsDescription.Name = "txtContainsDescription";
            this.txtContainsDescription.Size = new System.Drawing.Size(382, 20);
            this.txtContainsDescription.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(6, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Contém na Descrição";
            // 
            // txtContainsNome
            // 
            this.txtContainsNome.Location = new System.Drawing.Point(9, 32);
            this.txtContainsNome.MaxLength = 150;
            this.txtContainsNome.Name = "txtContainsNome";
            this.txtContainsNome.Size = new System.Drawing.Size(382, 20);
            this.txtContainsNome.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(6, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Contém no Nome";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblQtdTasksFoundLimt, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIndexCurrentTaskFound, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label19, 1, 0);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(72, 42);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(65, 13);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblQtdTasksFoundLimt
            // 
            this.lblQtdTasksFoundLimt.AutoSize = true;
            this.lblQtdTasksFoundLimt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQtdTasksFoundLimt.Location = new System.Drawing.Point(47, 0);
            this.lblQtdTasksFoundLimt.Name = "lblQtdTasksFoundLimt";
            this.lblQtdTasksFoundLimt.Size = new System.Drawing.Size(13, 13);
            this.lblQtdTasksFoundLimt.TabIndex = 2;
            this.lblQtdTasksFoundLimt.Text = "0";
            // 
            // lblIndexCurrentTaskFound
            // 
            this.lblIndexCurrentTaskFound.AutoSize = true;
            this.lblIndexCurrentTaskFound.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIndexCurrentTaskFound.Location = new System.Drawing.Point(3, 0);
            this.lblIndexCurrentTaskFound.Name = "lblIndexCurrentTaskFound";
            this.lblIndexCurrentTaskFound.Size = new System.Drawing.Size(13, 13);
            this.lblIndexCurrentTaskFound.TabIndex = 0;
            this.lblIndexCurrentTaskFound.Text = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(22, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "de";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(6, 42);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "Mostrando:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(6, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Tasks encontradas:";
            // 
            // lblQtdTasksFound
            // 
            this.lblQtdTasksFound.AutoSize = true;
            this.lblQtdTasksFound.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQtdTasksFound.Location = new System.Drawing.Point(119, 20);
            this.lblQtdTasksFound.Name = "lblQtdTasksFound";
            this.lblQtdTasksFound.Size = new System.Drawing.Size(13, 13);
            this.lblQtdTasksFound.TabIndex = 2;
            this.lblQtdTasksFound.Text = "0";
            // 
            // cmdNextTaskFound
            // 
            this.cmdNextTaskFound.BackgroundImage = global::EasyTaskControl.Properties.Resources.Next;
            this.cmdNextTaskFound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdNextTaskFound.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdNextTaskFound.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdNextTaskFound.Location = new System.Drawing.Point(306, 40);
            this.cmdNextTaskFound.Name = "cmdNextTaskFound";
            this.cmdNextTaskFound.Size = new System.Drawing.Size(30, 17);
            this.cmdNextTaskFound.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cmdNextTaskFound, "Próximo Resultado");
            this.cmdNextTaskFound.UseVisualStyleBackColor = true;
            this.cmdNextTaskFound.Click += new System.EventHandler(this.cmdNextTaskFound_Click);
            // 
            // cmdPreviewTaskFound
            // 
            this.cmdPreviewTaskFound.BackgroundImage = global::EasyTaskControl.Properties.Resources.Preview;
            this.cmdPreviewTaskFound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdPreviewTaskFound.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdPreviewTaskFound.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdPreviewTaskFound.Location = new System.Drawing.Point(270, 40);
            this.cmdPreviewTaskFound.Name = "cmdPreviewTaskFound";
            this.cmdPreviewTaskFound.Size = new System.Drawing.Size(30, 17);
            this.cmdPreviewTaskFound.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cmdPreviewTaskFound, "Resultado Anterior");
            this.cmdPreviewTaskFound.UseVisualStyleBackColor = true;
            this.cmdPreviewTaskFound.Click += new System.EventHandler(this.cmdPreviewTaskFound_Click);
            // 
            // cmdFirst
            // 
            this.cmdFirst.BackgroundImage = global::EasyTaskControl.Properties.Resources.First;
            this.cmdFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdFirst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdFirst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdFirst.Location = new System.Drawing.Point(215, 40);
            this.cmdFirst.Name = "cmdFirst";
            this.cmdFirst.Size = new System.Drawing.Size(49, 17);
            this.cmdFirst.TabIndex = 6;
            this.toolTip1.SetToolTip(this.cmdFirst, "Primeiro Resultado");
            this.cmdFirst.UseVisualStyleBackColor = true;
            this.cmdFirst.Click += new System.EventHandler(this.cmdFirst_Click);
            // 
            // cmdLast
            // 
            this.cmdLast.BackgroundImage = global::EasyTaskControl.Properties.Resources.Last;
            this.cmdLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdLast.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdLast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdLast.Location = new System.Drawing.Point(342, 40);
            this.cmdLast.Name = "cmdLast";
            this.cmdLast.Size = new System.Drawing.Size(49, 17);
            this.cmdLast.TabIndex = 7;
            this.toolTip1.SetToolTip(this.cmdLast, "Último Resultado");
            this.cmdLast.UseVisualStyleBackColor = true;
            this.cmdLast.Click += new System.EventHandler(this.cmdLast_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdLast);
            this.groupBox2.Controls.Add(this.cmdFirst);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Controls.Add(this.cmdNextTaskFound);
            this.groupBox2.Controls.Add(this.cmdPreviewTaskFound);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.lblQtdTasksFound);
            this.groupBox2.Location = new System.Drawing.Point(6, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 65);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Resultado";
            // 
            // frmPesquisa
            // 
            this.AcceptButton = this.cmdPopUpPesquisaTasks;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(413, 253);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmPesquisa";
            this.Text = "frmPesquisa";
            this.Load += new System.EventHandler(this.frmPesquisa_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblQtdTasksFoundLimt;
        private System.Windows.Forms.Label lblIndexCurrentTaskFound;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblQtdTasksFound;
        private System.Windows.Forms.TextBox txtContainsObservation;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button cmdNextTaskFound;
        private System.Windows.Forms.Button cmdPreviewTaskFound;
        private System.Windows.Forms.Button cmdPopUpPesquisaTasks;
        private System.Windows.Forms.TextBox txtContainsDescription;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtContainsNome;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdFirst;
        private System.Windows.Forms.Button cmdLast;
    }
}
