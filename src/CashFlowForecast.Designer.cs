namespace ManagementSystem
{
    partial class CashFlowForecast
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashFlowForecast));
            this.tsButtons = new System.Windows.Forms.ToolStrip();
            this.tsbOK = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvForecast = new System.Windows.Forms.DataGridView();
            this.cMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cInflow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOutflow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.cForecastID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cExpectedDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCashFlowType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProjectCName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvForecast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.tsButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsButtons
            // 
            this.tsButtons.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.tsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOK,
            this.tsbAdd,
            this.tsbDelete,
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
            // tsbAdd
            // 
            this.tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbAdd.Image")));
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(29, 29);
            this.tsbAdd.Text = "新增";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(29, 29);
            this.tsbDelete.Text = "刪除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "預計收支項目";
            // 
            // dgvForecast
            // 
            this.dgvForecast.AllowUserToAddRows = false;
            this.dgvForecast.AllowUserToDeleteRows = false;
            this.dgvForecast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvForecast.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvForecast.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cMonth,
            this.cInflow,
            this.cOutflow,
            this.cNet,
            this.cTotal});
            this.dgvForecast.Location = new System.Drawing.Point(12, 45);
            this.dgvForecast.MultiSelect = false;
            this.dgvForecast.Name = "dgvForecast";
            this.dgvForecast.ReadOnly = true;
            this.dgvForecast.RowTemplate.Height = 24;
            this.dgvForecast.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvForecast.Size = new System.Drawing.Size(1076, 270);
            this.dgvForecast.TabIndex = 2;
            // 
            // cMonth
            // 
            this.cMonth.HeaderText = "月份";
            this.cMonth.Name = "cMonth";
            // 
            // cInflow
            // 
            this.cInflow.HeaderText = "預計收入";
            this.cInflow.Name = "cInflow";
            this.cInflow.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cOutflow
            // 
            this.cOutflow.HeaderText = "預計支出";
            this.cOutflow.Name = "cOutflow";
            this.cOutflow.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cNet
            // 
            this.cNet.HeaderText = "本月淨額";
            this.cNet.Name = "cNet";
            this.cNet.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cTotal
            // 
            this.cTotal.HeaderText = "累計淨額";
            this.cTotal.Name = "cTotal";
            this.cTotal.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cForecastID,
            this.cExpectedDate,
            this.cCashFlowType,
            this.cAmount,
            this.cCustomerName,
            this.cProjectCName,
            this.cMemo});
            this.dgvItems.Location = new System.Drawing.Point(12, 355);
            this.dgvItems.MultiSelect = false;
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.ReadOnly = true;
            this.dgvItems.RowTemplate.Height = 24;
            this.dgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.Size = new System.Drawing.Size(1076, 233);
            this.dgvItems.TabIndex = 3;
            // 
            // cForecastID
            // 
            this.cForecastID.DataPropertyName = "ForecastID";
            this.cForecastID.HeaderText = "";
            this.cForecastID.Name = "cForecastID";
            this.cForecastID.Visible = false;
            // 
            // cExpectedDate
            // 
            this.cExpectedDate.DataPropertyName = "ExpectedDate";
            this.cExpectedDate.HeaderText = "預計日期";
            this.cExpectedDate.Name = "cExpectedDate";
            // 
            // cCashFlowType
            // 
            this.cCashFlowType.DataPropertyName = "CashFlowType";
            this.cCashFlowType.HeaderText = "收支";
            this.cCashFlowType.Name = "cCashFlowType";
            // 
            // cAmount
            // 
            this.cAmount.DataPropertyName = "Amount";
            this.cAmount.HeaderText = "金額";
            this.cAmount.Name = "cAmount";
            this.cAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cCustomerName
            // 
            this.cCustomerName.DataPropertyName = "CustomerName";
            this.cCustomerName.HeaderText = "客戶名稱";
            this.cCustomerName.Name = "cCustomerName";
            // 
            // cProjectCName
            // 
            this.cProjectCName.DataPropertyName = "ProjectCName";
            this.cProjectCName.HeaderText = "專案名稱";
            this.cProjectCName.Name = "cProjectCName";
            // 
            // cMemo
            // 
            this.cMemo.DataPropertyName = "Memo";
            this.cMemo.HeaderText = "備註";
            this.cMemo.Name = "cMemo";
            // 
            // CashFlowForecast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.tsButtons);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvForecast);
            this.Controls.Add(this.dgvItems);
            this.Name = "CashFlowForecast";
            this.Text = "現金流預測表";
            this.Load += new System.EventHandler(this.CashFlowForecast_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvForecast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.tsButtons.ResumeLayout(false);
            this.tsButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip tsButtons;
        private System.Windows.Forms.ToolStripButton tsbOK;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvForecast;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn cInflow;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOutflow;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNet;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotal;
        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn cForecastID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cExpectedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCashFlowType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectCName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMemo;
    }
}
