/*
 * Builds a month-by-month cash-flow projection from the current month onward and lets the user add
 * or delete manually entered forecast items. GoEvent collects three sources: open receipt plans as
 * income, open payment plans as outgoings, and rows of OTB_FNC_CashFlowForecast typed "I" or
 * otherwise. Every amount is decrypted with strKey, and AddToMonth sums it into a per-month
 * income/outgoing pair. The upper grid then shows every month in the range with its net and
 * running total, and the lower grid lists the forecast items. Load, OK, Add and Delete all finish
 * by calling GoEvent again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 現金流預測表 類別
    /// </summary>
    public partial class CashFlowForecast : Form
    {
        /// <summary>
        /// Copied from MainForm on Load and used to decrypt every amount; an empty key disables Add
        /// and Delete.
        /// </summary>
        private string strKey = "";
        /// <summary>
        /// Limits all three queries to one accounting book, and is copied from MainForm on Load.
        /// </summary>
        private string strAccountingBookID = "";

        public CashFlowForecast()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 將一筆預計收支加入所屬月份
        /// </summary>
        private void AddToMonth(SortedDictionary<string, double[]> dicMonth, object objDate, string strAmount, int intSide)
        {
            // Keys are "yyyy/MM", which is fixed width, so the SortedDictionary orders them
            // chronologically. intSide is 0 for income and 1 for outgoings.
            string strMonth = Convert.ToDateTime(objDate).ToString("yyyy/MM");
            if (!dicMonth.ContainsKey(strMonth))
            {
                dicMonth[strMonth] = new double[2];
            }
            // Commas are stripped so a formatted amount still parses, and an empty string counts
            // as 0.
            strAmount = strAmount.Replace(",", "");
            dicMonth[strMonth][intSide] += Convert.ToDouble(strAmount == "" ? "0" : strAmount);
        }

        /// <summary>
        /// 自本月起逐月列出未實現的請款(收入)、付款(支出)及自行輸入的預計收支,與每月淨額及累計
        /// </summary>
        private void GoEvent()
        {
            try
            {
                DateTime dtStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                // A local function gives each query a fresh parameter array, because one
                // SqlParameter instance cannot belong to two commands' parameter collections.
                SqlParameter[] sqlParams() => new SqlParameter[] { new SqlParameter("@AccountingBookID", strAccountingBookID), new SqlParameter("@StartDate", dtStart) };
                SortedDictionary<string, double[]> dicMonth = new SortedDictionary<string, double[]>();
                // Seeding the start month keeps the dictionary non-empty, so taking its last key
                // below always works and at least the current month is shown.
                dicMonth[dtStart.ToString("yyyy/MM")] = new double[2];

                foreach (DataRow dr in UtilityClass.GetSQLResult("Select ExpectedReceiptedDate, ReceiptAmount From OTB_SAL_ReceiptPlan Where AccountingBookID = @AccountingBookID And ActualReceiptedDate Is Null And ExpectedReceiptedDate >= @StartDate", sqlParams()).Tables["Result"].Rows)
                {
                    AddToMonth(dicMonth, dr["ExpectedReceiptedDate"], UtilityClass.DecryptDES(dr["ReceiptAmount"].ToString(), strKey), 0);
                }
                foreach (DataRow dr in UtilityClass.GetSQLResult("Select ExpectedPayDate, PayAmount From OTB_SAL_PayPlan Where AccountingBookID = @AccountingBookID And ActualPayDate Is Null And ExpectedPayDate >= @StartDate", sqlParams()).Tables["Result"].Rows)
                {
                    AddToMonth(dicMonth, dr["ExpectedPayDate"], UtilityClass.DecryptDES(dr["PayAmount"].ToString(), strKey), 1);
                }
                DataTable dtItems = UtilityClass.GetSQLResult("Select ForecastID, ExpectedDate, CashFlowType, Amount, CustomerName, ProjectCName, Memo From OTB_FNC_CashFlowForecast Where AccountingBookID = @AccountingBookID And ExpectedDate >= @StartDate Order By ExpectedDate", sqlParams()).Tables["Result"];
                foreach (DataRow dr in dtItems.Rows)
                {
                    // The grid's Amount cell is overwritten with the decrypted,
                    // MarkNumber-formatted value, and AddToMonth reads that formatted text back.
                    dr["Amount"] = UtilityClass.MarkNumber(UtilityClass.DecryptDES(dr["Amount"].ToString(), strKey));
                    AddToMonth(dicMonth, dr["ExpectedDate"], dr["Amount"].ToString(), dr["CashFlowType"].ToString() == "I" ? 0 : 1);
                    // This must run after the line above, which still tests the raw "I" code;
                    // afterwards the cell holds display text only.
                    dr["CashFlowType"] = dr["CashFlowType"].ToString() == "I" ? "收入" : "支出";
                }

                // 中間沒有收支的月份也列出
                DateTime dtLast = DateTime.ParseExact(new List<string>(dicMonth.Keys)[dicMonth.Count - 1], "yyyy/MM", null);
                dgvForecast.Rows.Clear();
                // Months with no entries get zeros and carry the running total forward. For
                // example, income 5,000 and outgoings 3,000 give net 2,000 and total 2,000. An
                // empty next month keeps the total at 2,000, and a month with outgoings 1,500 then
                // shows net -1,500 and total 500.
                double dTotal = 0;
                for (DateTime dtMonth = dtStart; dtMonth <= dtLast; dtMonth = dtMonth.AddMonths(1))
                {
                    double[] dAmount = dicMonth.ContainsKey(dtMonth.ToString("yyyy/MM")) ? dicMonth[dtMonth.ToString("yyyy/MM")] : new double[2];
                    dTotal += dAmount[0] - dAmount[1];
                    dgvForecast.Rows.Add(dtMonth.ToString("yyyy/MM"), UtilityClass.MarkNumber(dAmount[0]), UtilityClass.MarkNumber(dAmount[1]), UtilityClass.MarkNumber(dAmount[0] - dAmount[1]), UtilityClass.MarkNumber(dTotal));
                }
                // Columns bind by DataPropertyName, and the hidden cForecastID column keeps the
                // key that Delete reads.
                dgvItems.DataSource = dtItems;
                UtilityClass.SetGridColor(dgvForecast);
                UtilityClass.SetGridColor(dgvItems);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("CashFlowForecast.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void CashFlowForecast_Load(object sender, EventArgs e)
        {
            strKey = MainForm.strKey;
            strAccountingBookID = MainForm.strAccountingBookID;
            // 無金鑰即無權限
            if (strKey == "")
            {
                tsbAdd.Enabled = false;
                tsbDelete.Enabled = false;
            }
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
            GoEvent();
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the edit dialog closes. The grids are then reloaded whether
            // or not anything was saved.
            CashFlowForecastEdit frmEdit = new CashFlowForecastEdit();
            frmEdit.Owner = this;
            frmEdit.StartPosition = FormStartPosition.CenterParent;
            frmEdit.ShowDialog();
            frmEdit.Dispose();
            GoEvent();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvItems.CurrentRow == null)
                {
                    MessageBox.Show("請先選擇資料", "提示");
                    return;
                }
                if (MessageBox.Show("請問您確定要刪除本資料?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The row is identified by the hidden cForecastID cell of the selected item.
                    // GoEvent runs afterwards so both grids drop the deleted row.
                    UtilityClass.RunSQLNonReturn("Delete From OTB_FNC_CashFlowForecast Where ForecastID = @ForecastID",
                        new SqlParameter("@ForecastID", dgvItems.CurrentRow.Cells["cForecastID"].Value.ToString()));
                    GoEvent();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("CashFlowForecast.cs", ex);
                MessageBox.Show("刪除錯誤", "提示");
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
