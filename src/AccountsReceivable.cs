using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 應收帳款管理 類別
    /// </summary>
    public partial class AccountsReceivable : Form
    {
        private string strKey = "";
        private string strActiveUserID = "";
        private string strAccountingBookID = "";

        public AccountsReceivable()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 列出帳本的應收帳款:預設只列未收款,勾選時列出全部;金額解密
        /// </summary>
        private void GoEvent()
        {
            try
            {
                DataTable dtReceivable = UtilityClass.GetSQLResult("Select SalesOrderNo, ProjectNumber, ProjectCName, ReceiptNo, CustomerName, ActualReceiptDate, ReceiptAmount, ReceiveStatus, Memo From OTB_FNC_AccountReceivable " +
                    "Where AccountingBookID = @AccountingBookID And (@ShowAll = 'Y' Or ReceiveStatus = 'N') Order By ActualReceiptDate, SalesOrderNo",
                    new SqlParameter("@AccountingBookID", strAccountingBookID),
                    new SqlParameter("@ShowAll", cbShowAll.Checked ? "Y" : "N")).Tables["Result"];
                foreach (DataRow dr in dtReceivable.Rows)
                {
                    dr["ReceiptAmount"] = UtilityClass.MarkNumber(UtilityClass.DecryptDES(dr["ReceiptAmount"].ToString(), strKey));
                }
                dgvReceivable.DataSource = dtReceivable;
                UtilityClass.SetGridColor(dgvReceivable);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountsReceivable.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void AccountsReceivable_Load(object sender, EventArgs e)
        {
            strKey = MainForm.strKey;
            strActiveUserID = MainForm.strActiveUserID;
            strAccountingBookID = MainForm.strAccountingBookID;
            // 無金鑰即無權限
            tsbSave.Enabled = strKey != "";
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
            cbShowAll.CheckedChanged += new EventHandler(this.tsbOK_Click);
            GoEvent();
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
        }

        /// <summary>
        /// 將選取的資料設為已收款
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvReceivable.CurrentRow == null)
                {
                    MessageBox.Show("請先選擇資料", "提示");
                    return;
                }
                if (MessageBox.Show("請問您確定本筆資料已收款?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UtilityClass.RunSQLNonReturn("Update OTB_FNC_AccountReceivable Set ReceiveStatus = 'Y', ModifyDate = GetDate(), ModifyUser = @ActiveUserID Where AccountingBookID = @AccountingBookID And SalesOrderNo = @SalesOrderNo And ReceiptNo = @ReceiptNo",
                        new SqlParameter("@ActiveUserID", strActiveUserID),
                        new SqlParameter("@AccountingBookID", strAccountingBookID),
                        new SqlParameter("@SalesOrderNo", dgvReceivable.CurrentRow.Cells["cSalesOrderNo"].Value.ToString()),
                        new SqlParameter("@ReceiptNo", dgvReceivable.CurrentRow.Cells["cReceiptNo"].Value.ToString()));
                    GoEvent();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountsReceivable.cs", ex);
                MessageBox.Show("儲存失敗", "提示");
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
