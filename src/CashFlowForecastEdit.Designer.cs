namespace ManagementSystem
{
    partial class CashFlowForecastEdit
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
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.btnPickCustomer = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.btnPickProject = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtExpectedDate = new System.Windows.Forms.TextBox();
            this.rbInflow = new System.Windows.Forms.RadioButton();
            this.rbOutflow = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "客戶";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Location = new System.Drawing.Point(110, 20);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(260, 25);
            this.txtCustomerName.TabIndex = 2;
            // 
            // btnPickCustomer
            // 
            this.btnPickCustomer.Location = new System.Drawing.Point(376, 19);
            this.btnPickCustomer.Name = "btnPickCustomer";
            this.btnPickCustomer.Size = new System.Drawing.Size(30, 27);
            this.btnPickCustomer.TabIndex = 3;
            this.btnPickCustomer.Text = "...";
            this.btnPickCustomer.UseVisualStyleBackColor = true;
            this.btnPickCustomer.Click += new System.EventHandler(this.btnPickCustomer_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "專案";
            // 
            // txtProjectName
            // 
            this.txtProjectName.ReadOnly = true;
            this.txtProjectName.Location = new System.Drawing.Point(110, 55);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(260, 25);
            this.txtProjectName.TabIndex = 5;
            // 
            // btnPickProject
            // 
            this.btnPickProject.Location = new System.Drawing.Point(376, 54);
            this.btnPickProject.Name = "btnPickProject";
            this.btnPickProject.Size = new System.Drawing.Size(30, 27);
            this.btnPickProject.TabIndex = 6;
            this.btnPickProject.Text = "...";
            this.btnPickProject.UseVisualStyleBackColor = true;
            this.btnPickProject.Click += new System.EventHandler(this.btnPickProject_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "預計日期";
            // 
            // txtExpectedDate
            // 
            this.txtExpectedDate.Location = new System.Drawing.Point(110, 90);
            this.txtExpectedDate.Name = "txtExpectedDate";
            this.txtExpectedDate.Size = new System.Drawing.Size(120, 25);
            this.txtExpectedDate.TabIndex = 8;
            // 
            // rbInflow
            // 
            this.rbInflow.Location = new System.Drawing.Point(250, 91);
            this.rbInflow.Name = "rbInflow";
            this.rbInflow.Size = new System.Drawing.Size(70, 20);
            this.rbInflow.TabIndex = 9;
            this.rbInflow.Text = "收入";
            // 
            // rbOutflow
            // 
            this.rbOutflow.Location = new System.Drawing.Point(320, 91);
            this.rbOutflow.Name = "rbOutflow";
            this.rbOutflow.Size = new System.Drawing.Size(70, 20);
            this.rbOutflow.TabIndex = 10;
            this.rbOutflow.Text = "支出";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "金額";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(110, 125);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 25);
            this.txtAmount.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "備註";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(110, 160);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(296, 25);
            this.txtMemo.TabIndex = 14;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 220);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "儲存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(331, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "關閉";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CashFlowForecastEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.btnPickCustomer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.btnPickProject);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtExpectedDate);
            this.Controls.Add(this.rbInflow);
            this.Controls.Add(this.rbOutflow);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "CashFlowForecastEdit";
            this.Text = "現金流預測維護";
            this.Load += new System.EventHandler(this.CashFlowForecastEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Button btnPickCustomer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Button btnPickProject;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtExpectedDate;
        private System.Windows.Forms.RadioButton rbInflow;
        private System.Windows.Forms.RadioButton rbOutflow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
