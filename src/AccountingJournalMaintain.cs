using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 日記帳功能 類別
    /// </summary>
    public partial class AccountingJournalMaintain : Form
    {
        private string strKey = "";
        private string strAccountingBookID = "";

        public AccountingJournalMaintain()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 狀態列表示
        /// </summary>
        private void StatusChange(string strStatus)
        {
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = strStatus;
        }

        /// <summary>
        /// 列出會計年度的傳票及分錄,金額解密
        /// </summary>
        private void GoEvent()
        {
            try
            {
                DataTable dtJournal = UtilityClass.GetSQLResult("Select AccountingID, SeqNo, AccountingDate, AccountingSubID, AccountingSubName, Memo, Debit, Credit, ProjectNumber From OTB_FNC_AccountingJournal Where AccountingBookID = @AccountingBookID And AccountingID Like @AccountingYear Order By AccountingID, SeqNo",
                    new SqlParameter("@AccountingBookID", strAccountingBookID),
                    new SqlParameter("@AccountingYear", cbAccountingYear.SelectedItem + "%")).Tables["Result"];
                foreach (DataRow drJournal in dtJournal.Rows)
                {
                    drJournal["Debit"] = UtilityClass.MarkNumber(UtilityClass.DecryptDES(drJournal["Debit"].ToString(), strKey));
                    drJournal["Credit"] = UtilityClass.MarkNumber(UtilityClass.DecryptDES(drJournal["Credit"].ToString(), strKey));
                }
                dgvJournal.DataSource = dtJournal;
                UtilityClass.SetGridColor(dgvJournal);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingJournalMaintain.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void AccountingJournalMaintain_Load(object sender, EventArgs e)
        {
            strKey = MainForm.strKey;
            strAccountingBookID = MainForm.strAccountingBookID;
            // 無金鑰即無權限
            if (strKey == "")
            {
                tsbAdd.Enabled = false;
                tsbDelete.Enabled = false;
            }
            cbAccountingYear.DataSource = UtilityClass.GetAccountingYears(5);
            StatusChange("");
            GoEvent();
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            StatusChange("新增");
            AccountingEntries frmEntries = new AccountingEntries();
            frmEntries.strFrmStatus = "ADD";
            frmEntries.strOwnerForm = "AccountingJournalMaintain";
            frmEntries.Owner = this;
            frmEntries.StartPosition = FormStartPosition.CenterParent;
            frmEntries.ShowDialog();
            frmEntries.Dispose();
            StatusChange("");
            GoEvent();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvJournal.CurrentRow == null)
                {
                    MessageBox.Show("請先選擇資料", "提示");
                    return;
                }
                if (MessageBox.Show("請問您確定要刪除本資料?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UtilityClass.RunSQLNonReturn("Delete From OTB_FNC_AccountingJournal Where AccountingBookID = @AccountingBookID And AccountingID = @AccountingID",
                        new SqlParameter("@AccountingBookID", strAccountingBookID),
                        new SqlParameter("@AccountingID", dgvJournal.CurrentRow.Cells["cAccountingID"].Value.ToString()));
                    GoEvent();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingJournalMaintain.cs", ex);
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
