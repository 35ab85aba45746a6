namespace ManagementSystem
{
    partial class AccountingEntries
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

        #region Windows Form 設計工具產生的程式碼
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dpAccountingDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProjectNumber = new System.Windows.Forms.TextBox();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.btnPickProject = new System.Windows.Forms.Button();
            this.dgvDataMaintain = new System.Windows.Forms.DataGridView();
            this.cPickSubject = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cAccountingSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAccountingSubName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDebit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCredit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIsAutoImport = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProjectNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPickProject = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataMaintain)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "傳票日期";
            // 
            // dpAccountingDate
            // 
            this.dpAccountingDate.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dpAccountingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpAccountingDate.Location = new System.Drawing.Point(85, 11);
            this.dpAccountingDate.Name = "dpAccountingDate";
            this.dpAccountingDate.Size = new System.Drawing.Size(150, 25);
            this.dpAccountingDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(235, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "專案";
            // 
            // txtProjectNumber
            // 
            this.txtProjectNumber.Location = new System.Drawing.Point(278, 11);
            this.txtProjectNumber.Name = "txtProjectNumber";
            this.txtProjectNumber.ReadOnly = true;
            this.txtProjectNumber.Size = new System.Drawing.Size(120, 25);
            this.txtProjectNumber.TabIndex = 3;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(404, 11);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.ReadOnly = true;
            this.txtProjectName.Size = new System.Drawing.Size(250, 25);
            this.txtProjectName.TabIndex = 4;
            // 
            // btnPickProject
            // 
            this.btnPickProject.Location = new System.Drawing.Point(660, 10);
            this.btnPickProject.Name = "btnPickProject";
            this.btnPickProject.Size = new System.Drawing.Size(30, 27);
            this.btnPickProject.TabIndex = 5;
            this.btnPickProject.Text = "...";
            this.btnPickProject.UseVisualStyleBackColor = true;
            this.btnPickProject.Click += new System.EventHandler(this.btnPickProject_Click);
            // 
            // dgvDataMaintain
            // 
            this.dgvDataMaintain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDataMaintain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataMaintain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cPickSubject,
            this.cAccountingSubID,
            this.cAccountingSubName,
            this.cMemo,
            this.cDebit,
            this.cCredit,
            this.cIsAutoImport,
            this.cProjectNumber,
            this.cProjectName,
            this.cPickProject});
            this.dgvDataMaintain.Location = new System.Drawing.Point(12, 45);
            this.dgvDataMaintain.Name = "dgvDataMaintain";
            this.dgvDataMaintain.RowTemplate.Height = 24;
            this.dgvDataMaintain.Size = new System.Drawing.Size(860, 360);
            this.dgvDataMaintain.TabIndex = 6;
            this.dgvDataMaintain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_CellContentClick);
            this.dgvDataMaintain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_CellEndEdit);
            // 
            // cPickSubject
            // 
            this.cPickSubject.HeaderText = "...";
            this.cPickSubject.Name = "cPickSubject";
            this.cPickSubject.Text = "...";
            this.cPickSubject.UseColumnTextForButtonValue = true;
            this.cPickSubject.Width = 30;
            // 
            // cAccountingSubID
            // 
            this.cAccountingSubID.HeaderText = "科目代號";
            this.cAccountingSubID.Name = "cAccountingSubID";
            // 
            // cAccountingSubName
            // 
            this.cAccountingSubName.HeaderText = "科目名稱";
            this.cAccountingSubName.Name = "cAccountingSubName";
            // 
            // cMemo
            // 
            this.cMemo.HeaderText = "摘要";
            this.cMemo.Name = "cMemo";
            // 
            // cDebit
            // 
            this.cDebit.HeaderText = "借方";
            this.cDebit.Name = "cDebit";
            // 
            // cCredit
            // 
            this.cCredit.HeaderText = "貸方";
            this.cCredit.Name = "cCredit";
            // 
            // cIsAutoImport
            // 
            this.cIsAutoImport.HeaderText = "自動轉入";
            this.cIsAutoImport.Name = "cIsAutoImport";
            this.cIsAutoImport.Visible = false;
            // 
            // cProjectNumber
            // 
            this.cProjectNumber.HeaderText = "專案代號";
            this.cProjectNumber.Name = "cProjectNumber";
            // 
            // cProjectName
            // 
            this.cProjectName.HeaderText = "專案名稱";
            this.cProjectName.Name = "cProjectName";
            // 
            // cPickProject
            // 
            this.cPickProject.HeaderText = "...";
            this.cPickProject.Name = "cPickProject";
            this.cPickProject.Text = "...";
            this.cPickProject.UseColumnTextForButtonValue = true;
            this.cPickProject.Width = 30;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(716, 415);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "儲存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(797, 415);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "關閉";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AccountingEntries
            // 
            this.ClientSize = new System.Drawing.Size(884, 454);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dpAccountingDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProjectNumber);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.btnPickProject);
            this.Controls.Add(this.dgvDataMaintain);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "AccountingEntries";
            this.Text = "分錄";
            this.Load += new System.EventHandler(this.AccountingEntries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataMaintain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dpAccountingDate;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtProjectNumber;
        public System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Button btnPickProject;
        public System.Windows.Forms.DataGridView dgvDataMaintain;
        private System.Windows.Forms.DataGridViewButtonColumn cPickSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAccountingSubID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAccountingSubName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDebit;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCredit;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIsAutoImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectName;
        private System.Windows.Forms.DataGridViewButtonColumn cPickProject;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
