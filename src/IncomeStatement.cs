/*
 * Builds a yearly income statement for the logged-in book. On load the form copies the key and
 * book ID from MainForm, fills the year list, then runs GoEvent. GoEvent calls CountClass once for
 * class "I" and once for "E". Each call lists per-subject net amounts in its grid and returns
 * their sum. Any failure is only logged, so the labels keep their previous values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 損益表 類別
    /// </summary>
    public partial class IncomeStatement : Form
    {
        /// <summary>
        /// Key passed to DecryptDES for every debit and credit value; the load handler sets it.
        /// </summary>
        private string strKey = "";
        private string strAccountingBookID = "";

        public IncomeStatement()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 列出一類科目的淨額(收入為貸減借,費用為借減貸),回傳合計
        /// </summary>
        private double CountClass(string strAccountingClass, DataGridView dgvGrid)
        {
            // Unclosed journal rows for the selected year, joined to subjects on both subject ID
            // and book ID. Ordering by subject ID is what lets the loop merge a subject's rows
            // into one grid line.
            DataTable dtJournal = UtilityClass.GetSQLResult("Select J.AccountingSubID, A.AccountingSubName, J.Debit, J.Credit From OTB_FNC_AccountingJournal J, OTB_FNC_AccountingSubjects A " +
                "Where J.AccountingSubID = A.AccountingSubID And A.AccountingBookID = J.AccountingBookID And J.AccountingBookID = @AccountingBookID And A.AccountingClass = @AccountingClass " +
                "And ISNULL(J.ClosedAccounting,'N') != 'Y' And Year(J.AccountingDate) = @AccountingYear Order By J.AccountingSubID",
                new SqlParameter("@AccountingBookID", strAccountingBookID),
                new SqlParameter("@AccountingClass", strAccountingClass),
                new SqlParameter("@AccountingYear", cbAccountingYear.SelectedItem.ToString())).Tables["Result"];

            // Cleared first so repeated runs from tsbOK do not append duplicate lines.
            dgvGrid.Rows.Clear();
            double dTotal = 0;
            foreach (DataRow drJournal in dtJournal.Rows)
            {
                string strDebit = UtilityClass.DecryptDES(drJournal["Debit"].ToString(), strKey).Replace(",", "");
                string strCredit = UtilityClass.DecryptDES(drJournal["Credit"].ToString(), strKey).Replace(",", "");
                // Empty decoded text counts as zero. For example, debit "1,000" and an empty
                // credit give 0 - 1000 = -1000.
                double dAmount = Convert.ToDouble(strCredit == "" ? "0" : strCredit) - Convert.ToDouble(strDebit == "" ? "0" : strDebit);
                if (strAccountingClass == "E")
                {
                    // Expenses are debit minus credit, so that debit 1000 becomes +1000.
                    dAmount = -dAmount;
                }
                int intLast = dgvGrid.Rows.Count - 1;
                // Merges only with the previous grid line. For example, two 4101 rows of 300 and
                // 200 become one line of 500.
                if (intLast >= 0 && (string)dgvGrid.Rows[intLast].Cells[0].Value == drJournal["AccountingSubID"].ToString())
                {
                    // The cell holds MarkNumber text, so commas are removed before adding the new
                    // amount and reformatting.
                    dgvGrid.Rows[intLast].Cells[2].Value = UtilityClass.MarkNumber(Convert.ToDouble(dgvGrid.Rows[intLast].Cells[2].Value.ToString().Replace(",", "")) + dAmount);
                }
                else
                {
                    dgvGrid.Rows.Add(drJournal["AccountingSubID"].ToString(), drJournal["AccountingSubName"].ToString(), UtilityClass.MarkNumber(dAmount));
                }
                dTotal += dAmount;
            }
            UtilityClass.SetGridColor(dgvGrid);
            return dTotal;
        }

        /// <summary>
        /// 計算年度收入、費用及本期淨利
        /// </summary>
        private void GoEvent()
        {
            try
            {
                double dIncome = CountClass("I", dgvIncome);
                double dExpense = CountClass("E", dgvExpense);
                lbIncome.Text = UtilityClass.MarkNumber(dIncome);
                lbExpense.Text = UtilityClass.MarkNumber(dExpense);
                // For example, income 5000 and expense 3200 give a net of 1800.
                lbNetIncome.Text = UtilityClass.MarkNumber(dIncome - dExpense);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("IncomeStatement.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void IncomeStatement_Load(object sender, EventArgs e)
        {
            // These must be set before GoEvent, because CountClass reads both fields.
            strKey = MainForm.strKey;
            strAccountingBookID = MainForm.strAccountingBookID;
            // 無金鑰即無權限
            tsbOK.Enabled = strKey != "";
            // CountClass reads SelectedItem, so an empty year list makes GoEvent throw, and the
            // error is only logged.
            cbAccountingYear.DataSource = UtilityClass.GetAccountingYears(5);
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
            GoEvent();
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
