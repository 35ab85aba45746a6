namespace ManagementSystem
{
    partial class AccountsReceivable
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsReceivable));
            this.tsButtons = new System.Windows.Forms.ToolStrip();
            this.tsbOK = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.cbShowAll = new System.Windows.Forms.CheckBox();
            this.dgvReceivable = new System.Windows.Forms.DataGridView();
            this.cSalesOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProjectNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProjectCName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cReceiptNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cActualReceiptDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cReceiptAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cReceiveStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceivable)).BeginInit();
            this.tsButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsButtons
            // 
            this.tsButtons.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.tsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOK,
            this.tsbSave,
            this.tsbExit});
            this.tsButtons.Location = new System.Drawing.Point(0, 0);
            this.tsButtons.Name = "tsButtons";
            this.tsButtons.Size = new System.Drawing.Size(1100, 32);
            this.tsButtons.TabIndex = 0;
            this.tsButtons.Text = "功能按鈕表";
            // 
            // tsbOK
            // 
            this.tsbOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOK.Image = ((System.Drawing.Image)(resources.GetObject("tsbOK.Image")));
            this.tsbOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Size = new System.Drawing.Size(29, 29);
            this.tsbOK.Text = "確認";
            this.tsbOK.Click += new System.EventHandler(this.tsbOK_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(29, 29);
            this.tsbSave.Text = "確認收款";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(29, 29);
            this.tsbExit.Text = "離開";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // cbShowAll
            // 
            this.cbShowAll.Location = new System.Drawing.Point(12, 42);
            this.cbShowAll.Name = "cbShowAll";
            this.cbShowAll.Size = new System.Drawing.Size(120, 20);
            this.cbShowAll.TabIndex = 1;
            this.cbShowAll.Text = "顯示已收款";
            // 
            // dgvReceivable
            // 
            this.dgvReceivable.AllowUserToAddRows = false;
            this.dgvReceivable.AllowUserToDeleteRows = false;
            this.dgvReceivable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReceivable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReceivable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSalesOrderNo,
            this.cProjectNumber,
            this.cProjectCName,
            this.cReceiptNo,
            this.cCustomerName,
            this.cActualReceiptDate,
            this.cReceiptAmount,
            this.cReceiveStatus,
            this.cMemo});
            this.dgvReceivable.Location = new System.Drawing.Point(12, 75);
            this.dgvReceivable.MultiSelect = false;
            this.dgvReceivable.Name = "dgvReceivable";
            this.dgvReceivable.ReadOnly = true;
            this.dgvReceivable.RowTemplate.Height = 24;
            this.dgvReceivable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReceivable.Size = new System.Drawing.Size(1076, 513);
            this.dgvReceivable.TabIndex = 2;
            // 
            // cSalesOrderNo
            // 
            this.cSalesOrderNo.DataPropertyName = "SalesOrderNo";
            this.cSalesOrderNo.HeaderText = "訂單編號";
            this.cSalesOrderNo.Name = "cSalesOrderNo";
            // 
            // cProjectNumber
            // 
            this.cProjectNumber.DataPropertyName = "ProjectNumber";
            this.cProjectNumber.HeaderText = "專案代號";
            this.cProjectNumber.Name = "cProjectNumber";
            // 
            // cProjectCName
            // 
            this.cProjectCName.DataPropertyName = "ProjectCName";
            this.cProjectCName.HeaderText = "專案名稱";
            this.cProjectCName.Name = "cProjectCName";
            // 
            // cReceiptNo
            // 
            this.cReceiptNo.DataPropertyName = "ReceiptNo";
            this.cReceiptNo.HeaderText = "發票號碼";
            this.cReceiptNo.Name = "cReceiptNo";
            // 
            // cCustomerName
            // 
            this.cCustomerName.DataPropertyName = "CustomerName";
            this.cCustomerName.HeaderText = "客戶名稱";
            this.cCustomerName.Name = "cCustomerName";
            // 
            // cActualReceiptDate
            // 
            this.cActualReceiptDate.DataPropertyName = "ActualReceiptDate";
            this.cActualReceiptDate.HeaderText = "請款日期";
            this.cActualReceiptDate.Name = "cActualReceiptDate";
            // 
            // cReceiptAmount
            // 
            this.cReceiptAmount.DataPropertyName = "ReceiptAmount";
            this.cReceiptAmount.HeaderText = "應收金額";
            this.cReceiptAmount.Name = "cReceiptAmount";
            this.cReceiptAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cReceiveStatus
            // 
            this.cReceiveStatus.DataPropertyName = "ReceiveStatus";
            this.cReceiveStatus.HeaderText = "已收款";
            this.cReceiveStatus.Name = "cReceiveStatus";
            // 
            // cMemo
            // 
            this.cMemo.DataPropertyName = "Memo";
            this.cMemo.HeaderText = "備註";
            this.cMemo.Name = "cMemo";
            // 
            // AccountsReceivable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.tsButtons);
            this.Controls.Add(this.cbShowAll);
            this.Controls.Add(this.dgvReceivable);
            this.Name = "AccountsReceivable";
            this.Text = "應收帳款管理";
            this.Load += new System.EventHandler(this.AccountsReceivable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceivable)).EndInit();
            this.tsButtons.ResumeLayout(false);
            this.tsButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip tsButtons;
        private System.Windows.Forms.ToolStripButton tsbOK;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.CheckBox cbShowAll;
        private System.Windows.Forms.DataGridView dgvReceivable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSalesOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectCName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cActualReceiptDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiveStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMemo;
    }
}
