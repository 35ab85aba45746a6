/*
 * Lists customers filtered by tax number and name and returns the chosen customer's ID and name to
 * the opening form. Each filter change, the search and clear buttons and the load event rebuild a
 * query in SearchEvent and rebind the grid. PickItem joins the selected row's hidden CustomerID
 * with its name, splits the result into an array for the owner named by strOwnerForm, then closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 選擇客戶 類別
    /// </summary>
    public partial class PickCustomer : Form
    {
        public string strFrmStatus = "";
        public string strPKey = "";
        /// <summary>
        /// Selects which type PickItem casts Owner to, so it must match the form that actually owns
        /// this one.
        /// </summary>
        public string strOwnerForm = "";

        SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        SqlCommand sqlCmd = new SqlCommand();
        DataSet sdInsurance = new DataSet();

        public PickCustomer()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 將字串中的單引號跳脫
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            // Doubles single quotes so the value fits inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null becomes an empty string.
            return (strValue == null) ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// 指定查詢條件需要執行的事件
        /// </summary>
        /// <param name="strTaxNumber"></param>
        /// <param name="strCusName"></param>
        private void SearchEvent(string strTaxNumber, string strCusName)
        {
            try
            {
                StringBuilder sbSql = new StringBuilder("");
                sbSql.Append("Select CustomerID, CustomerName, TaxNumber ");
                sbSql.Append("From OTB_CRM_Customers ");
                // "1 = 1" lets each optional filter begin with And; with both filters empty, every
                // customer is listed.
                sbSql.Append("Where 1 = 1 ");
                if (strTaxNumber != "")
                {
                    // Wildcards come from the caller; the load search passes raw text, so it
                    // matches exactly, while the button adds the same wildcards as typing.
                    sbSql.Append("And TaxNumber like '" + EscapeSql(strTaxNumber) + "' ");
                }
                if (strCusName != "")
                {
                    sbSql.Append("And CustomerName like '" + EscapeSql(strCusName) + "' ");
                }

                dgvDataMaintain.DataSource = UtilityClass.GetSQLResult(sbSql.ToString()).Tables[0];
            }
            catch (Exception ex)
            {
                // A failure is both logged and reported in a message box, and the grid keeps its
                // previous rows.
                ErrorHandler.WriteErrorLog("PickCustomer.cs", ex);
                MessageBox.Show("查詢錯誤", "提示");
            }
        }

        /// <summary>
        /// 清除查詢條件
        /// </summary>
        private void CleanForm()
        {
            // Emptying a box that held text fires its TextChanged search, so clearing may query
            // again before btnClean's own search runs.
            txtTaxNumber.Text = "";
            txtCustomerName.Text = "";
        }

        /// <summary>
        /// 選擇該項目
        /// </summary>
        private void PickItem()
        {
            try
            {
                string strSaveText = "";
                string strCusID = "";

                foreach (DataGridViewRow row in dgvDataMaintain.SelectedRows)
                {
                    // The ID column is hidden but its bound value is still readable. MultiSelect
                    // is off, so at most one row is visited.
                    strCusID = (string)row.Cells["cCustomerID"].Value;
                    if (!string.IsNullOrEmpty(strCusID))
                    {
                        // For example, customer C001 named 甲 gives "C001|甲", which the owner
                        // receives as the two-item array {"C001", "甲"}. With nothing picked,
                        // splitting the empty string yields one empty item.
                        strSaveText = strCusID + "|" + row.Cells["cCustomerName"].Value.ToString();
                    }
                }

                // If Owner is not the named type, the cast throws, the error is logged and the
                // form stays open because Close is skipped. An unmatched name returns nothing and
                // just closes.
                switch (strOwnerForm)
                {
                    case "PayPlanManagement":
                        PayPlanManagement frmPayPlanManagement =
                            (PayPlanManagement)(this.Owner);
                        frmPayPlanManagement.ReturnCustomer(strSaveText.Split(new char[] { '|' }));
                        break;

                    case "CashFlowForecastEdit":
                        CashFlowForecastEdit frmCashFlowForecastEdit =
                            (CashFlowForecastEdit)(this.Owner);
                        frmCashFlowForecastEdit.ReturnCustomer(strSaveText.Split(new char[] { '|' }));
                        break;
                }

                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PickCustomer.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            CleanForm();
            string strTaxNumber = txtTaxNumber.Text.Trim();
            string strCusName = txtCustomerName.Text.Trim();

            SearchEvent(strTaxNumber, strCusName);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string strTaxNumber = txtTaxNumber.Text.Trim();
            string strCusName = txtCustomerName.Text.Trim();
            // These are the same wildcards typing adds: "1234" becomes the prefix pattern "1234%"
            // and "甲" becomes "%甲%".
            strTaxNumber = (string.IsNullOrEmpty(strTaxNumber)) ? "" : strTaxNumber + "%";
            strCusName = (string.IsNullOrEmpty(strCusName)) ? "" : "%" + strCusName + "%";

            SearchEvent(strTaxNumber, strCusName);
        }

        private void PickCustomer_Load(object sender, EventArgs e)
        {
            string strTaxNumber = txtTaxNumber.Text.Trim();
            string strCusName = txtCustomerName.Text.Trim();

            SearchEvent(strTaxNumber, strCusName);
        }

        private void txtTaxNumber_TextChanged(object sender, EventArgs e)
        {
            string strTaxNumber = txtTaxNumber.Text.Trim();
            string strCusName = txtCustomerName.Text.Trim();

            // Every keystroke in either box re-queries with both filters, so the two conditions
            // always combine with And.
            strTaxNumber = (string.IsNullOrEmpty(strTaxNumber)) ? "" : strTaxNumber + "%";
            strCusName = (string.IsNullOrEmpty(strCusName)) ? "" : "%" + strCusName + "%";

            SearchEvent(strTaxNumber, strCusName);
        }

        private void txtCustomerName_TextChanged(object sender, EventArgs e)
        {
            string strTaxNumber = txtTaxNumber.Text.Trim();
            string strCusName = txtCustomerName.Text.Trim();

            strTaxNumber = (string.IsNullOrEmpty(strTaxNumber)) ? "" : strTaxNumber + "%";
            strCusName = (string.IsNullOrEmpty(strCusName)) ? "" : "%" + strCusName + "%";

            SearchEvent(strTaxNumber, strCusName);
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            PickItem();
        }

        private void dgvDataMaintain_DoubleClick(object sender, EventArgs e)
        {
            PickItem();
        }
        #endregion
    }
}
