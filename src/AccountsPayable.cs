using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 應付帳款管理 類別
    /// </summary>
    public partial class AccountsPayable : Form
    {
        private string strKey = "";
        private string strActiveUserID = "";
        private string strAccountingBookID = "";

        public AccountsPayable()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 列出帳本的應付帳款:預設只列未付款,勾選時列出全部;金額解密
        /// </summary>
        private void GoEvent()
        {
            try
            {
                DataTable dtPayable = UtilityClass.GetSQLResult("Select SalesOrderNo, ProjectNumber, ProjectCName, InvoiceNo, CustomerName, ActualPaiedDate, PayAmount, PayStatus, Memo From OTB_FNC_AccountPayable " +
                    "Where AccountingBookID = @AccountingBookID And (@ShowAll = 'Y' Or PayStatus = 'N') Order By ActualPaiedDate, SalesOrderNo",
                    new SqlParameter("@AccountingBookID", strAccountingBookID),
                    new SqlParameter("@ShowAll", cbShowAll.Checked ? "Y" : "N")).Tables["Result"];
                foreach (DataRow dr in dtPayable.Rows)
                {
                    dr["PayAmount"] = UtilityClass.MarkNumber(UtilityClass.DecryptDES(dr["PayAmount"].ToString(), strKey));
                }
                dgvPayable.DataSource = dtPayable;
                UtilityClass.SetGridColor(dgvPayable);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountsPayable.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void AccountsPayable_Load(object sender, EventArgs e)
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
        /// 將選取的資料設為已付款
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvPayable.CurrentRow == null)
                {
                    MessageBox.Show("請先選擇資料", "提示");
                    return;
                }
                if (MessageBox.Show("請問您確定本筆資料已付款?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UtilityClass.RunSQLNonReturn("Update OTB_FNC_AccountPayable Set PayStatus = 'Y', ModifyDate = GetDate(), ModifyUser = @ActiveUserID Where AccountingBookID = @AccountingBookID And SalesOrderNo = @SalesOrderNo And InvoiceNo = @InvoiceNo",
                        new SqlParameter("@ActiveUserID", strActiveUserID),
                        new SqlParameter("@AccountingBookID", strAccountingBookID),
                        new SqlParameter("@SalesOrderNo", dgvPayable.CurrentRow.Cells["cSalesOrderNo"].Value.ToString()),
                        new SqlParameter("@InvoiceNo", dgvPayable.CurrentRow.Cells["cInvoiceNo"].Value.ToString()));
                    GoEvent();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountsPayable.cs", ex);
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
