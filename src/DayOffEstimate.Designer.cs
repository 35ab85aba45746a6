namespace ManagementSystem
{
    partial class DayOffEstimate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayOffEstimate));
            this.tsButtons = new System.Windows.Forms.ToolStrip();
            this.tsbOK = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.dgvSalary = new System.Windows.Forms.DataGridView();
            this.cMemberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMemberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSalary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBonus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSubsidy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cS_LaborProtection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cS_HealthInsuranceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNetPay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cC_LaborProtection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cC_HealthInsuranceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRetirementAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).BeginInit();
            this.tsButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsButtons
            // 
            this.tsButtons.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.tsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOK,
            this.tsbExit});
            this.tsButtons.Location = new System.Drawing.Point(0, 0);
            this.tsButtons.Name = "tsButtons";
            this.tsButtons.Size = new System.Drawing.Size(1200, 32);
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
            // dgvSalary
            // 
            this.dgvSalary.AllowUserToAddRows = false;
            this.dgvSalary.AllowUserToDeleteRows = false;
            this.dgvSalary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSalary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSalary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cMemberID,
            this.cMemberName,
            this.cSalary,
            this.cBonus,
            this.cSubsidy,
            this.cS_LaborProtection,
            this.cS_HealthInsuranceAmount,
            this.cNetPay,
            this.cC_LaborProtection,
            this.cC_HealthInsuranceAmount,
            this.cRetirementAmount});
            this.dgvSalary.Location = new System.Drawing.Point(12, 45);
            this.dgvSalary.MultiSelect = false;
            this.dgvSalary.Name = "dgvSalary";
            this.dgvSalary.ReadOnly = true;
            this.dgvSalary.RowTemplate.Height = 24;
            this.dgvSalary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSalary.Size = new System.Drawing.Size(1176, 543);
            this.dgvSalary.TabIndex = 1;
            // 
            // cMemberID
            // 
            this.cMemberID.HeaderText = "人員帳號";
            this.cMemberID.Name = "cMemberID";
            // 
            // cMemberName
            // 
            this.cMemberName.HeaderText = "人員姓名";
            this.cMemberName.Name = "cMemberName";
            // 
            // cSalary
            // 
            this.cSalary.HeaderText = "薪資";
            this.cSalary.Name = "cSalary";
            this.cSalary.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cBonus
            // 
            this.cBonus.HeaderText = "獎金";
            this.cBonus.Name = "cBonus";
            this.cBonus.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cSubsidy
            // 
            this.cSubsidy.HeaderText = "津貼";
            this.cSubsidy.Name = "cSubsidy";
            this.cSubsidy.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cS_LaborProtection
            // 
            this.cS_LaborProtection.HeaderText = "自提勞保費";
            this.cS_LaborProtection.Name = "cS_LaborProtection";
            this.cS_LaborProtection.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cS_HealthInsuranceAmount
            // 
            this.cS_HealthInsuranceAmount.HeaderText = "自提健保費";
            this.cS_HealthInsuranceAmount.Name = "cS_HealthInsuranceAmount";
            this.cS_HealthInsuranceAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cNetPay
            // 
            this.cNetPay.HeaderText = "實發金額";
            this.cNetPay.Name = "cNetPay";
            this.cNetPay.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cC_LaborProtection
            // 
            this.cC_LaborProtection.HeaderText = "公提勞保費";
            this.cC_LaborProtection.Name = "cC_LaborProtection";
            this.cC_LaborProtection.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cC_HealthInsuranceAmount
            // 
            this.cC_HealthInsuranceAmount.HeaderText = "公提健保費";
            this.cC_HealthInsuranceAmount.Name = "cC_HealthInsuranceAmount";
            this.cC_HealthInsuranceAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // cRetirementAmount
            // 
            this.cRetirementAmount.HeaderText = "勞退費用";
            this.cRetirementAmount.Name = "cRetirementAmount";
            this.cRetirementAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // DayOffEstimate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 600);
            this.Controls.Add(this.tsButtons);
            this.Controls.Add(this.dgvSalary);
            this.Name = "DayOffEstimate";
            this.Text = "薪資結算";
            this.Load += new System.EventHandler(this.DayOffEstimate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).EndInit();
            this.tsButtons.ResumeLayout(false);
            this.tsButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolStrip tsButtons;
        private System.Windows.Forms.ToolStripButton tsbOK;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.DataGridView dgvSalary;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMemberID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMemberName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSalary;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBonus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSubsidy;
        private System.Windows.Forms.DataGridViewTextBoxColumn cS_LaborProtection;
        private System.Windows.Forms.DataGridViewTextBoxColumn cS_HealthInsuranceAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNetPay;
        private System.Windows.Forms.DataGridViewTextBoxColumn cC_LaborProtection;
        private System.Windows.Forms.DataGridViewTextBoxColumn cC_HealthInsuranceAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRetirementAmount;
    }
}
