/*
 * Shows a project-picking dialog that lists projects by number and name and hands the chosen one
 * back to the form that opened it. SearchEvent builds a SQL query from the two text boxes and the
 * closed-projects checkbox and binds the first result table to the grid. Form load, every
 * keystroke in either box, the checkbox, and the search and clear buttons all rerun it. PickItem
 * reads the selected row and passes number and name to the Owner's ReturnProjectInfo, choosing the
 * Owner's type from strOwnerForm, then closes. Callers set Owner and strOwnerForm before showing
 * the dialog, and also intIndex for the detail case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// PickProject 的摘要描述。
    /// </summary>
    public class PickProject : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dgvDataMaintain;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectName;
        public System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtProjectNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClean;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPick;
        private System.Windows.Forms.Button btnClose;
        public string strFrmStatus="";
        public string strPKey = "";
        /// <summary>
        /// Selects the branch in PickItem that casts Owner and returns the pick; a value matching
        /// no case closes the dialog without returning anything.
        /// </summary>
        public string strOwnerForm = "";
        /// <summary>
        /// Passed back only in the "AccountingEntries_Detail" case, so the owner can tell which
        /// detail row the project belongs to.
        /// </summary>
        public int intIndex = 0;
        private System.Windows.Forms.CheckBox cbClosed;
        private SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        private SqlCommand sqlCmd = new SqlCommand();
        private DataSet sdInsurance = new DataSet();
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PickProject()
        {
            InitializeComponent();
        }

      
        private void SearchEvent(string strProjectNumber, string strProjectName)
        {
            try
            {
                // Null becomes empty, and each single quote is doubled so the value stays inside
                // its SQL literal, e.g. O'Neil becomes O''Neil.
                strProjectNumber = (strProjectNumber ?? "").Replace("'", "''");
                strProjectName = (strProjectName ?? "").Replace("'", "''");
                // Number matches as a prefix ("A1" becomes "A1%"), name as a substring ("X" becomes
                // "%X%"); an empty box adds no condition.
                strProjectNumber = (string.IsNullOrEmpty(strProjectNumber)) ? "" : strProjectNumber + "%";
                strProjectName = (string.IsNullOrEmpty(strProjectName)) ? "" : "%" + strProjectName + "%";

                System.Text.StringBuilder strSQL = new System.Text.StringBuilder("");
                strSQL.Append("Select ProjectNumber, ProjectCName ");
                strSQL.Append("From OTB_PRJ_ProjectInfo ");
                // The always-true condition lets each optional filter begin with "And" whether or
                // not another filter came before it.
                strSQL.Append("Where 1 = 1 ");
                if (strProjectNumber != "")
                {
                    strSQL.Append("And ProjectNumber like '" + strProjectNumber + "' ");
                }
                if (strProjectName != "")
                {
                    strSQL.Append("And ProjectCName like '" + strProjectName + "' ");
                }

                if (cbClosed.Checked) //若有勾選含結案資料，則將結案資料一起撈出
                {
                    // SQL UNION also removes duplicate rows, so a project with the same number and
                    // name in both tables is listed once.
                    strSQL.Append("Union ");
                    strSQL.Append("Select ProjectNumber, ProjectCName ");
                    strSQL.Append("From OTB_PRJ_ProjectInfo_Closed ");
                    strSQL.Append("Where 1 = 1 ");

                    if (strProjectNumber != "")
                    {
                        strSQL.Append("And ProjectNumber like '" + strProjectNumber + "' ");
                    }
                    if (strProjectName != "")
                    {
                        strSQL.Append("And ProjectCName like '" + strProjectName + "' ");
                    }
                }

                // On a failure the grid keeps its previous rows and the user is told.
                dgvDataMaintain.DataSource = UtilityClass.GetSQLResult(strSQL.ToString()).Tables[0];
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PickProject.cs", ex);
                MessageBox.Show("查詢錯誤", "提示");
            }
        }

        private void CleanForm()
        {
            txtProjectName.Text = "";
            txtProjectNumber.Text = "";
            cbClosed.Checked = false;
        }

        private void PickItem()
        {
            try
            {
                string strPickResult = "";
                string strProjectNumber = "";

                // MultiSelect is off, so at most one row is visited; with no selection
                // strPickResult stays "" and the owner receives a one-element array holding an
                // empty string.
                foreach (DataGridViewRow dgvr in dgvDataMaintain.SelectedRows)
                {
                    // The cast needs a string cell value; any other value throws and goes to the
                    // catch, which leaves the dialog open.
                    strProjectNumber = (string)dgvr.Cells["cProjectID"].Value;
                    if (!string.IsNullOrEmpty(strProjectNumber))
                    {
                        // Number and name are joined with '|' and split again below, e.g.
                        // "P001|Office" becomes { "P001", "Office" }.
                        strPickResult = strProjectNumber + "|" + dgvr.Cells["cProjectName"].Value.ToString();
                    }
                }

                switch (strOwnerForm)
                {
                    case "AccountingEntries_Header":
                        // If Owner is not of the cast type, the cast throws and the exception is
                        // only logged, so the dialog stays open.
                        AccountingEntries frmAccountingEntries_Header = (AccountingEntries)base.Owner;
                        frmAccountingEntries_Header.ReturnProjectInfo(strPickResult.Split('|'));
                        break;
                    case "AccountingEntries_Detail":
                        AccountingEntries frmAccountingEntries_Detail = (AccountingEntries)base.Owner;
                        frmAccountingEntries_Detail.ReturnProjectInfo(intIndex, strPickResult.Split('|'));
                        break;
                    case "ProjectIncomeStatement":
                        ProjectIncomeStatement frmProjectIncomeStatement = (ProjectIncomeStatement)base.Owner;
                        frmProjectIncomeStatement.ReturnProjectInfo(strPickResult.Split('|'));
                        break;
                    case "CashFlowForecastEdit":
                        CashFlowForecastEdit frmCashFlowForecastEdit = (CashFlowForecastEdit)base.Owner;
                        frmCashFlowForecastEdit.ReturnProjectInfo(strPickResult.Split('|'));
                        break;
                    case "HRDataCorrect":
                        HRDataCorrect frmHRDataCorrect = (HRDataCorrect)base.Owner;
                        frmHRDataCorrect.ReturnProjectInfo(strPickResult.Split('|'));
                        break;
                }

                // Closing comes after the callback, so the owner already holds the pick when the
                // dialog returns.
                this.Close();
            }
            catch (Exception ex)
            {
                // No message is shown here, unlike SearchEvent; the user only sees that the dialog
                // did not close.
                ErrorHandler.WriteErrorLog("PickProject.cs", ex);
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnClean_Click(object sender, System.EventArgs e)
        {
            // Clearing the boxes and unchecking the box can fire their change handlers, each of
            // which reruns the search before the call below.
            CleanForm();

            string strProjectNumber = txtProjectNumber.Text.Trim();
            string strProjectName = txtProjectName.Text.Trim();

            // Both boxes are now empty, so this lists every active project.
            SearchEvent(strProjectNumber, strProjectName);
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            string strProjectNumber = txtProjectNumber.Text.Trim();
            string strProjectName = txtProjectName.Text.Trim();

            SearchEvent(strProjectNumber, strProjectName);
        }

        /// <summary>
        /// Queries the database on every keystroke.
        /// </summary>
        private void txtProjectNumber_TextChanged(object sender, EventArgs e)
        {
            string strProjectNumber = txtProjectNumber.Text.Trim();
            string strProjectName = txtProjectName.Text.Trim();

            SearchEvent(strProjectNumber, strProjectName);
        }

        private void txtProjectName_TextChanged(object sender, EventArgs e)
        {
            string strProjectNumber = txtProjectNumber.Text.Trim();
            string strProjectName = txtProjectName.Text.Trim();

            SearchEvent(strProjectNumber, strProjectName);
        }

        private void btnPick_Click(object sender, System.EventArgs e)
        {
            PickItem();
        }

        private void dgvDataMaintain_DoubleClick(object sender, System.EventArgs e)
        {
            PickItem();
        }

        private void PickProject_Load(object sender, System.EventArgs e)
        {
            // The checkbox starts unchecked, so the first list holds every project from the active
            // table only.
            SearchEvent("", "");
        }

        private void cbClosed_CheckedChanged(object sender, EventArgs e)
        {
            string strProjectNumber = txtProjectNumber.Text.Trim();
            string strProjectName = txtProjectName.Text.Trim();
            SearchEvent(strProjectNumber, strProjectName);
        }


        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are freed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計器產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDataMaintain = new System.Windows.Forms.DataGridView();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProjectNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPick = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cbClosed = new System.Windows.Forms.CheckBox();
            this.cProjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataMaintain)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDataMaintain
            // 
            this.dgvDataMaintain.AllowUserToAddRows = false;
            this.dgvDataMaintain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDataMaintain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataMaintain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cProjectID,
            this.cProjectName});
            this.dgvDataMaintain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDataMaintain.Location = new System.Drawing.Point(14, 44);
            this.dgvDataMaintain.Margin = new System.Windows.Forms.Padding(5);
            this.dgvDataMaintain.MultiSelect = false;
            this.dgvDataMaintain.Name = "dgvDataMaintain";
            this.dgvDataMaintain.RowTemplate.Height = 24;
            this.dgvDataMaintain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataMaintain.Size = new System.Drawing.Size(697, 256);
            this.dgvDataMaintain.TabIndex = 27;
            this.dgvDataMaintain.DoubleClick += new System.EventHandler(this.dgvDataMaintain_DoubleClick);
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(349, 8);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(205, 29);
            this.txtProjectName.TabIndex = 24;
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(266, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 20);
            this.label2.TabIndex = 25;
            this.label2.Text = "專案名稱：";
            // 
            // txtProjectNumber
            // 
            this.txtProjectNumber.Location = new System.Drawing.Point(110, 8);
            this.txtProjectNumber.Name = "txtProjectNumber";
            this.txtProjectNumber.Size = new System.Drawing.Size(131, 29);
            this.txtProjectNumber.TabIndex = 23;
            this.txtProjectNumber.TextChanged += new System.EventHandler(this.txtProjectNumber_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "專案編號：";
            // 
            // btnClean
            // 
            this.btnClean.Location = new System.Drawing.Point(555, 308);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(75, 36);
            this.btnClean.TabIndex = 28;
            this.btnClean.Text = "清 除";
            this.btnClean.UseVisualStyleBackColor = true;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(474, 308);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 36);
            this.btnSearch.TabIndex = 29;
            this.btnSearch.Text = "查 詢";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPick
            // 
            this.btnPick.Location = new System.Drawing.Point(393, 308);
            this.btnPick.Name = "btnPick";
            this.btnPick.Size = new System.Drawing.Size(75, 36);
            this.btnPick.TabIndex = 30;
            this.btnPick.Text = "選 擇";
            this.btnPick.UseVisualStyleBackColor = true;
            this.btnPick.Click += new System.EventHandler(this.btnPick_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(636, 308);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 36);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "關 閉";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cbClosed
            // 
            this.cbClosed.AutoSize = true;
            this.cbClosed.Location = new System.Drawing.Point(603, 10);
            this.cbClosed.Name = "cbClosed";
            this.cbClosed.Size = new System.Drawing.Size(108, 24);
            this.cbClosed.TabIndex = 32;
            this.cbClosed.Text = "含結案資料";
            this.cbClosed.UseVisualStyleBackColor = true;
            this.cbClosed.CheckedChanged += new System.EventHandler(this.cbClosed_CheckedChanged);
            // 
            // cProjectID
            // 
            this.cProjectID.DataPropertyName = "ProjectNumber";
            this.cProjectID.HeaderText = "專案編號";
            this.cProjectID.Name = "cProjectID";
            this.cProjectID.ReadOnly = true;
            // 
            // cProjectName
            // 
            this.cProjectName.DataPropertyName = "ProjectCName";
            this.cProjectName.HeaderText = "專案名稱";
            this.cProjectName.Name = "cProjectName";
            this.cProjectName.ReadOnly = true;
            this.cProjectName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cProjectName.Width = 300;
            // 
            // PickProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 349);
            this.ControlBox = false;
            this.Controls.Add(this.cbClosed);
            this.Controls.Add(this.dgvDataMaintain);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtProjectNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClean);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnPick);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "PickProject";
            this.Text = "選擇專案";
            this.Load += new System.EventHandler(this.PickProject_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataMaintain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
