/*
 * Lists the accounting subjects of one book and returns the chosen one to the form that opened it.
 * Load, the search and clear buttons and every keystroke in either filter box all rebuild a query
 * in SearchEvent and rebind the grid. Typing adds LIKE wildcards, while load and the buttons pass
 * the text unchanged. PickItem formats the selected row with intIndex, hands it to the owner named
 * by strOwnerForm and closes.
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
    /// 會計科目選擇 類別
    /// </summary>
    public partial class PickAccountingSubject : Form
    {
        public string strFrmStatus = "";
        public string strPKey = "";
        /// <summary>
        /// Echoed back as the first field of the result string that PickItem builds.
        /// </summary>
        public int intIndex = 0;
        public string strOwnerForm = "";
        /// <summary>
        /// Book filter for every search; it must be set before Load, which runs the first query.
        /// </summary>
        public string strAccountingBookID = "";

        SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        SqlCommand sqlCmd = new SqlCommand();
        DataSet sdInsurance = new DataSet();

        public PickAccountingSubject()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 將字串中的單引號跳脫
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            // Doubles each single quote so a value fits inside a quoted SQL literal: O'Neil
            // becomes O''Neil, and null becomes an empty string.
            return (strValue == null) ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// 指定查詢條件需要執行的事件
        /// </summary>
        /// <param name="strAccID"></param>
        /// <param name="strAccName"></param>
        private void SearchEvent(string strAccID, string strAccName)
        {
            try
            {
                StringBuilder sbSql = new StringBuilder("");
                sbSql.Append("Select AccountingSubID, AccountingSubName ");
                sbSql.Append("From OTB_FNC_AccountingSubjects ");
                sbSql.Append("Where AccountingBookID ='" + EscapeSql(strAccountingBookID) + "' ");
                // An empty argument drops its condition. The caller supplies any % wildcards, so
                // "11%" matches IDs starting with 11, while a plain "11" matches only 11.
                if (strAccID != "")
                {
                    sbSql.Append("And AccountingSubID like '" + EscapeSql(strAccID) + "' ");
                }
                if (strAccName != "")
                {
                    sbSql.Append("And AccountingSubName like '" + EscapeSql(strAccName) + "' ");
                }

                dgvDataMaintain.DataSource = UtilityClass.GetSQLResult(sbSql.ToString()).Tables[0];
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the grid keeps its previous rows.
                ErrorHandler.WriteErrorLog("PickAccountingSubject.cs", ex);
            }
        }

        /// <summary>
        /// 清除查詢條件
        /// </summary>
        private void CleanForm()
        {
            // Emptying a box that held text raises its TextChanged handler, which searches, so
            // clearing can query again before btnClean's own search.
            txtAccountingSubID.Text = "";
            txtAccountingSubName.Text = "";
        }

        /// <summary>
        /// 選擇該項目
        /// </summary>
        private void PickItem()
        {
            try
            {
                string strSaveText = "";
                string strID = "";

                // MultiSelect is off, so at most one row is visited. With none selected,
                // strSaveText stays empty and that empty string is still sent to the owner.
                foreach (DataGridViewRow row in dgvDataMaintain.SelectedRows)
                {
                    strID = (string)row.Cells["cAccountingSubID"].Value;
                    if (!string.IsNullOrEmpty(strID))
                    {
                        // The result takes the form index|ID|name: intIndex 2 with subject 1101
                        // named 現金 gives "2|1101|現金".
                        strSaveText = intIndex.ToString() + "|" + strID + "|" + row.Cells["cAccountingSubName"].Value.ToString();
                    }
                }

                // Owner must be the type named here. Any other Owner makes the cast throw, the
                // error is logged and the form stays open, since Close is skipped. An unmatched
                // name just closes.
                switch (strOwnerForm)
                {
                    case "AccountingEntries":
                        AccountingEntries frmAccountingEntries =
                            (AccountingEntries)(this.Owner);
                        frmAccountingEntries.ReturnAccountList(strSaveText);
                        break;

                    case "AccountingLedger":
                        AccountingLedger frmAccountingLedger =
                            (AccountingLedger)(this.Owner);
                        frmAccountingLedger.ReturnAccountList(strSaveText);
                        break;

                    case "XMLSetting":
                        XMLSetting frmXMLSetting =
                            (XMLSetting)(this.Owner);
                        frmXMLSetting.ReturnAccountList(strSaveText);
                        break;
                }

                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PickAccountingSubject.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            PickItem();
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            CleanForm();
            string strAccID = txtAccountingSubID.Text.Trim();
            string strAccName = txtAccountingSubName.Text.Trim();

            SearchEvent(strAccID, strAccName);
        }

        private void PickAccountingSubject_Load(object sender, EventArgs e)
        {
            string strAccID = txtAccountingSubID.Text.Trim();
            string strAccName = txtAccountingSubName.Text.Trim();

            SearchEvent(strAccID, strAccName);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string strAccID = txtAccountingSubID.Text.Trim();
            string strAccName = txtAccountingSubName.Text.Trim();

            SearchEvent(strAccID, strAccName);
        }

        private void dgvDataMaintain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PickItem();
        }

        private void txtAccountingSubID_TextChanged(object sender, EventArgs e)
        {
            string strAccID = txtAccountingSubID.Text.Trim();
            string strAccName = txtAccountingSubName.Text.Trim();

            // Typing makes the ID a prefix match and the name a contains match: "11" becomes "11%"
            // and "現" becomes "%現%".
            strAccID = (string.IsNullOrEmpty(strAccID)) ? "" : strAccID + "%";
            strAccName = (string.IsNullOrEmpty(strAccName)) ? "" : "%" + strAccName + "%";

            SearchEvent(strAccID, strAccName);
        }

        private void txtAccountingSubName_TextChanged(object sender, EventArgs e)
        {
            string strAccID = txtAccountingSubID.Text.Trim();
            string strAccName = txtAccountingSubName.Text.Trim();

            strAccID = (string.IsNullOrEmpty(strAccID)) ? "" : strAccID + "%";
            strAccName = (string.IsNullOrEmpty(strAccName)) ? "" : "%" + strAccName + "%";

            SearchEvent(strAccID, strAccName);
        }
        #endregion
    }
}
