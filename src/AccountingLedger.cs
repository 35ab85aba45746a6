/*
 * Lists one accounting subject's journal entries for a chosen year with a running balance.
 * ReturnAccountList takes a picked subject and fills the ID and name boxes. The OK button runs
 * GoEvent, which queries the journal, decrypts each debit and credit with the key copied from
 * MainForm at load, and adds grid rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 分類帳查詢 類別
    /// </summary>
    public partial class AccountingLedger : Form
    {
        private string strKey = "";
        private string strAccountingBookID = "";

        public AccountingLedger()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 接收選擇的會計科目 "列|科目代號|科目名稱"
        /// </summary>
        public void ReturnAccountList(string strAccountList)
        {
            // Expects at least three '|'-separated parts; the first part is not used. Fewer parts
            // are ignored and the boxes stay unchanged. For 3|1101|Cash the ID box gets 1101 and
            // the name box gets Cash.
            string[] strItems = strAccountList.Split('|');
            if (strItems.Length < 3)
            {
                return;
            }
            txtAccountingSubID.Text = strItems[1];
            txtAccountingSubName.Text = strItems[2];
        }

        /// <summary>
        /// 列出科目當年度分錄及餘額:借方科目為借減貸,貸方科目為貸減借
        /// </summary>
        private void GoEvent()
        {
            try
            {
                if (txtAccountingSubID.Text.Trim() == "")
                {
                    MessageBox.Show("請選擇會計科目", "提示");
                    return;
                }
                // The join supplies DCClass from the subject in the same book. The year filter is
                // a prefix match, so an AccountingID must begin with the selected year text. The
                // date, ID and SeqNo ordering matters because the balance accumulates in row
                // order.
                DataTable dtLedger = UtilityClass.GetSQLResult("Select J.AccountingDate, J.AccountingID, J.Memo, J.Debit, J.Credit, J.ProjectNumber, S.DCClass From OTB_FNC_AccountingJournal J, OTB_FNC_AccountingSubjects S " +
                    "Where J.AccountingSubID = S.AccountingSubID And S.AccountingBookID = J.AccountingBookID And J.AccountingBookID = @AccountingBookID And J.AccountingSubID = @AccountingSubID And J.AccountingID Like @AccountingYear Order By J.AccountingDate, J.AccountingID, J.SeqNo",
                    new SqlParameter("@AccountingBookID", strAccountingBookID),
                    new SqlParameter("@AccountingSubID", txtAccountingSubID.Text.Trim()),
                    new SqlParameter("@AccountingYear", cbAccountingYear.SelectedItem + "%")).Tables["Result"];

                dgvLedger.Rows.Clear();
                double dBalance = 0;
                foreach (DataRow drLedger in dtLedger.Rows)
                {
                    string strDebit = UtilityClass.DecryptDES(drLedger["Debit"].ToString(), strKey).Replace(",", "");
                    string strCredit = UtilityClass.DecryptDES(drLedger["Credit"].ToString(), strKey).Replace(",", "");
                    double dDebit = Convert.ToDouble(strDebit == "" ? "0" : strDebit);
                    double dCredit = Convert.ToDouble(strCredit == "" ? "0" : strCredit);
                    // The balance starts at zero on each query. For a D subject, debit 1,000 then
                    // credit 300 gives 1,000 then 700; any other DCClass reverses the sign, giving
                    // -1,000 then -700.
                    dBalance += drLedger["DCClass"].ToString() == "D" ? dDebit - dCredit : dCredit - dDebit;
                    dgvLedger.Rows.Add(Convert.ToDateTime(drLedger["AccountingDate"]).ToString("yyyy/MM/dd"), drLedger["AccountingID"], drLedger["Memo"],
                        UtilityClass.MarkNumber(strDebit), UtilityClass.MarkNumber(strCredit), UtilityClass.MarkNumber(dBalance), drLedger["ProjectNumber"]);
                }
                UtilityClass.SetGridColor(dgvLedger);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingLedger.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void AccountingLedger_Load(object sender, EventArgs e)
        {
            strKey = MainForm.strKey;
            strAccountingBookID = MainForm.strAccountingBookID;
            // 無金鑰即無權限
            tsbOK.Enabled = strKey != "";
            cbAccountingYear.DataSource = UtilityClass.GetAccountingYears(5);
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "搜尋";
        }

        private void btnPickSubject_Click(object sender, EventArgs e)
        {
            PickAccountingSubject frmPick = new PickAccountingSubject();
            frmPick.intIndex = 0;
            frmPick.strOwnerForm = "AccountingLedger";
            frmPick.strAccountingBookID = strAccountingBookID;
            frmPick.Owner = this;
            frmPick.StartPosition = FormStartPosition.CenterParent;
            // The dialog is shown modally with this form as owner. Dispose is called because a
            // form shown with ShowDialog is not disposed when it closes.
            frmPick.ShowDialog();
            frmPick.Dispose();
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
