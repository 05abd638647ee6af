namespace Method2
{
    partial class MDIParentForm
    {
        private System.ComponentModel.Container components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIParentForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.buttonNew = new System.Windows.Forms.ToolStripButton();
            this.buttonStar = new System.Windows.Forms.ToolStripButton();
            this.buttonStop = new System.Windows.Forms.ToolStripButton();
            this.buttonClear = new System.Windows.Forms.ToolStripButton();
            this.buttonHelp = new System.Windows.Forms.ToolStripButton();
            this.buttonChangForm = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonCopy = new System.Windows.Forms.ToolStripButton();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonLenghtMax = new System.Windows.Forms.RadioButton();
            this.radioButtonLenght20 = new System.Windows.Forms.RadioButton();
            this.radioButtonLenghtAll = new System.Windows.Forms.RadioButton();
            this.radioButtonLenght10 = new System.Windows.Forms.RadioButton();
            this.radioButtonLength1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.radioButtonOneFile = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonMedieFile = new System.Windows.Forms.RadioButton();
            this.url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lenght = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileclass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(42, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(801, 203);
            this.panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.url,
            this.lenght,
            this.all,
            this.fileclass});
            this.dataGridView1.Location = new System.Drawing.Point(443, 38);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(351, 158);
            this.dataGridView1.TabIndex = 14;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNew,
            this.buttonStar,
            this.buttonStop,
            this.buttonClear,
            this.buttonHelp,
            this.buttonChangForm,
            this.buttonCopy,
            this.buttonOpen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(797, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // buttonNew
            // 
            this.buttonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
            this.buttonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(60, 22);
            this.buttonNew.Text = "新建页面";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonStar
            // 
            this.buttonStar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonStar.Image = ((System.Drawing.Image)(resources.GetObject("buttonStar.Image")));
            this.buttonStar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonStar.Name = "buttonStar";
            this.buttonStar.Size = new System.Drawing.Size(60, 22);
            this.buttonStar.Text = "解析网址";
            this.buttonStar.Click += new System.EventHandler(this.buttonStar_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonStop.Enabled = false;
            this.buttonStop.Image = ((System.Drawing.Image)(resources.GetObject("buttonStop.Image")));
            this.buttonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(60, 22);
            this.buttonStop.Text = "停止解析";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonClear.Image = ((System.Drawing.Image)(resources.GetObject("buttonClear.Image")));
            this.buttonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(60, 22);
            this.buttonClear.Text = "清除记录";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.Image")));
            this.buttonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(60, 22);
            this.buttonHelp.Text = "官网帮助";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonChangForm
            // 
            this.buttonChangForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonChangForm.Image = ((System.Drawing.Image)(resources.GetObject("buttonChangForm.Image")));
            this.buttonChangForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonChangForm.Name = "buttonChangForm";
            this.buttonChangForm.Size = new System.Drawing.Size(69, 22);
            this.buttonChangForm.Text = "切换页面";
            // 
            // buttonCopy
            // 
            this.buttonCopy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonCopy.Enabled = false;
            this.buttonCopy.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopy.Image")));
            this.buttonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(60, 22);
            this.buttonCopy.Text = "复制链接";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonOpen.Enabled = false;
            this.buttonOpen.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpen.Image")));
            this.buttonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(60, 22);
            this.buttonOpen.Text = "打开链接";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonLenghtMax);
            this.groupBox2.Controls.Add(this.radioButtonLenght20);
            this.groupBox2.Controls.Add(this.radioButtonLenghtAll);
            this.groupBox2.Controls.Add(this.radioButtonLenght10);
            this.groupBox2.Controls.Add(this.radioButtonLength1);
            this.groupBox2.Location = new System.Drawing.Point(12, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(424, 73);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "文件大小过滤";
            // 
            // radioButtonLenghtMax
            // 
            this.radioButtonLenghtMax.AutoSize = true;
            this.radioButtonLenghtMax.Location = new System.Drawing.Point(351, 32);
            this.radioButtonLenghtMax.Name = "radioButtonLenghtMax";
            this.radioButtonLenghtMax.Size = new System.Drawing.Size(47, 16);
            this.radioButtonLenghtMax.TabIndex = 0;
            this.radioButtonLenghtMax.Text = ">20M";
            this.radioButtonLenghtMax.UseVisualStyleBackColor = true;
            this.radioButtonLenghtMax.CheckedChanged += new System.EventHandler(this.radioButtonLenght_CheckedChanged);
            // 
            // radioButtonLenght20
            // 
            this.radioButtonLenght20.AutoSize = true;
            this.radioButtonLenght20.Location = new System.Drawing.Point(266, 32);
            this.radioButtonLenght20.Name = "radioButtonLenght20";
            this.radioButtonLenght20.Size = new System.Drawing.Size(59, 16);
            this.radioButtonLenght20.TabIndex = 0;
            this.radioButtonLenght20.Text = "10-20M";
            this.radioButtonLenght20.UseVisualStyleBackColor = true;
            this.radioButtonLenght20.CheckedChanged += new System.EventHandler(this.radioButtonLenght_CheckedChanged);
            // 
            // radioButtonLenghtAll
            // 
            this.radioButtonLenghtAll.AutoSize = true;
            this.radioButtonLenghtAll.Checked = true;
            this.radioButtonLenghtAll.Location = new System.Drawing.Point(23, 32);
            this.radioButtonLenghtAll.Name = "radioButtonLenghtAll";
            this.radioButtonLenghtAll.Size = new System.Drawing.Size(71, 16);
            this.radioButtonLenghtAll.TabIndex = 0;
            this.radioButtonLenghtAll.TabStop = true;
            this.radioButtonLenghtAll.Text = "所有文件";
            this.radioButtonLenghtAll.UseVisualStyleBackColor = true;
            this.radioButtonLenghtAll.CheckedChanged += new System.EventHandler(this.radioButtonLenght_CheckedChanged);
            // 
            // radioButtonLenght10
            // 
            this.radioButtonLenght10.AutoSize = true;
            this.radioButtonLenght10.Location = new System.Drawing.Point(187, 32);
            this.radioButtonLenght10.Name = "radioButtonLenght10";
            this.radioButtonLenght10.Size = new System.Drawing.Size(53, 16);
            this.radioButtonLenght10.TabIndex = 0;
            this.radioButtonLenght10.Text = "1-10M";
            this.radioButtonLenght10.UseVisualStyleBackColor = true;
            this.radioButtonLenght10.CheckedChanged += new System.EventHandler(this.radioButtonLenght_CheckedChanged);
            // 
            // radioButtonLength1
            // 
            this.radioButtonLength1.AutoSize = true;
            this.radioButtonLength1.Location = new System.Drawing.Point(120, 32);
            this.radioButtonLength1.Name = "radioButtonLength1";
            this.radioButtonLength1.Size = new System.Drawing.Size(41, 16);
            this.radioButtonLength1.TabIndex = 0;
            this.radioButtonLength1.Text = "<1M";
            this.radioButtonLength1.UseVisualStyleBackColor = true;
            this.radioButtonLength1.CheckedChanged += new System.EventHandler(this.radioButtonLenght_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.radioButtonOneFile);
            this.groupBox1.Controls.Add(this.radioButtonAll);
            this.groupBox1.Controls.Add(this.radioButtonMedieFile);
            this.groupBox1.Location = new System.Drawing.Point(12, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 73);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文件类型过滤";
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(306, 33);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(93, 20);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // radioButtonOneFile
            // 
            this.radioButtonOneFile.AutoSize = true;
            this.radioButtonOneFile.Location = new System.Drawing.Point(229, 35);
            this.radioButtonOneFile.Name = "radioButtonOneFile";
            this.radioButtonOneFile.Size = new System.Drawing.Size(71, 16);
            this.radioButtonOneFile.TabIndex = 0;
            this.radioButtonOneFile.Text = "指定文件";
            this.radioButtonOneFile.UseVisualStyleBackColor = true;
            this.radioButtonOneFile.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(23, 35);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(71, 16);
            this.radioButtonAll.TabIndex = 0;
            this.radioButtonAll.Text = "所有文件";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonMedieFile
            // 
            this.radioButtonMedieFile.AutoSize = true;
            this.radioButtonMedieFile.Checked = true;
            this.radioButtonMedieFile.Location = new System.Drawing.Point(126, 35);
            this.radioButtonMedieFile.Name = "radioButtonMedieFile";
            this.radioButtonMedieFile.Size = new System.Drawing.Size(71, 16);
            this.radioButtonMedieFile.TabIndex = 0;
            this.radioButtonMedieFile.TabStop = true;
            this.radioButtonMedieFile.Text = "媒体文件";
            this.radioButtonMedieFile.UseVisualStyleBackColor = true;
            this.radioButtonMedieFile.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // url
            // 
            this.url.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.url.DataPropertyName = "url";
            this.url.HeaderText = "网址";
            this.url.Name = "url";
            this.url.ReadOnly = true;
            // 
            // lenght
            // 
            this.lenght.DataPropertyName = "lenght";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lenght.DefaultCellStyle = dataGridViewCellStyle2;
            this.lenght.HeaderText = "字节";
            this.lenght.Name = "lenght";
            this.lenght.ReadOnly = true;
            this.lenght.Width = 60;
            // 
            // all
            // 
            this.all.DataPropertyName = "all";
            this.all.HeaderText = "all";
            this.all.Name = "all";
            this.all.ReadOnly = true;
            this.all.Visible = false;
            this.all.Width = 60;
            // 
            // fileclass
            // 
            this.fileclass.DataPropertyName = "fileclass";
            this.fileclass.HeaderText = "fileclass";
            this.fileclass.Name = "fileclass";
            this.fileclass.ReadOnly = true;
            this.fileclass.Visible = false;
            // 
            // MDIParentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 442);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MDIParentForm";
            this.Text = "示例开发组-网页地址解析浏览器";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MDIParentForm_FormClosed);
            this.Load += new System.EventHandler(this.MDIParentForm_Load);
            this.Resize += new System.EventHandler(this.MDIParentForm_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonOneFile;
        private System.Windows.Forms.RadioButton radioButtonMedieFile;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton buttonNew;
        private System.Windows.Forms.ToolStripButton buttonStar;
        private System.Windows.Forms.ToolStripButton buttonStop;
        private System.Windows.Forms.ToolStripButton buttonClear;
        private System.Windows.Forms.ToolStripButton buttonCopy;
        private System.Windows.Forms.ToolStripButton buttonOpen;
        private System.Windows.Forms.ToolStripButton buttonHelp;
        private System.Windows.Forms.ToolStripDropDownButton buttonChangForm;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonLenghtMax;
        private System.Windows.Forms.RadioButton radioButtonLenght10;
        private System.Windows.Forms.RadioButton radioButtonLength1;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonLenght20;
        private System.Windows.Forms.RadioButton radioButtonLenghtAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn url;
        private System.Windows.Forms.DataGridViewTextBoxColumn lenght;
        private System.Windows.Forms.DataGridViewTextBoxColumn all;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileclass;
    }
}
