using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 帳本管理 類別
    /// </summary>
    public partial class AccountingBookMaintain : Form
    {
        private string strActiveUserID = "";
        private string strAccountingBookID = "";

        public AccountingBookMaintain()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 列出帳本的會計年度
        /// </summary>
        private void GoEvent()
        {
            try
            {
                dgvBookStatus.DataSource = UtilityClass.GetSQLResult("Select AccountingYear, IsOpen, ModifyUser, ModifyDate From OTB_FNC_AccountingBookStatus Where AccountingBookID = @AccountingBookID Order By AccountingYear",
                    new SqlParameter("@AccountingBookID", strAccountingBookID)).Tables["Result"];
                UtilityClass.SetGridColor(dgvBookStatus);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingBookMaintain.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void AccountingBookMaintain_Load(object sender, EventArgs e)
        {
            strActiveUserID = MainForm.strActiveUserID;
            strAccountingBookID = MainForm.strAccountingBookID;
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
            GoEvent();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string strYear = txtAccountingYear.Text.Trim();
                if (!Regex.IsMatch(strYear, "^[0-9]{4}$"))
                {
                    MessageBox.Show("會計年度須為四位數字", "提示");
                    return;
                }
                if (UtilityClass.GetSQLResult("Select AccountingYear From OTB_FNC_AccountingBookStatus Where AccountingBookID = @AccountingBookID And AccountingYear = @AccountingYear",
                    new SqlParameter("@AccountingBookID", strAccountingBookID), new SqlParameter("@AccountingYear", strYear)).Tables["Result"].Rows.Count > 0)
                {
                    MessageBox.Show("該會計年度已存在", "提示");
                    return;
                }
                UtilityClass.RunSQLNonReturn("Insert Into OTB_FNC_AccountingBookStatus (AccountingBookID, AccountingYear, IsOpen, CreateDate, CreateUser, ModifyDate, ModifyUser) Values (@AccountingBookID, @AccountingYear, 'Y', GetDate(), @ActiveUserID, GetDate(), @ActiveUserID)",
                    new SqlParameter("@AccountingBookID", strAccountingBookID),
                    new SqlParameter("@AccountingYear", strYear),
                    new SqlParameter("@ActiveUserID", strActiveUserID));
                txtAccountingYear.Text = "";
                GoEvent();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingBookMaintain.cs", ex);
                MessageBox.Show("儲存失敗", "提示");
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvBookStatus.CurrentRow == null)
                {
                    MessageBox.Show("請先選擇資料", "提示");
                    return;
                }
                if (MessageBox.Show("請問您確定要刪除本資料?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UtilityClass.RunSQLNonReturn("Delete From OTB_FNC_AccountingBookStatus Where AccountingBookID = @AccountingBookID And AccountingYear = @AccountingYear",
                        new SqlParameter("@AccountingBookID", strAccountingBookID),
                        new SqlParameter("@AccountingYear", dgvBookStatus.CurrentRow.Cells["cAccountingYear"].Value));
                    GoEvent();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingBookMaintain.cs", ex);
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
