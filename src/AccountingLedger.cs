using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 分類帳查詢 類別
    /// </summary>
    public partial class AccountingLedger : Form
    {
        public AccountingLedger()
        {
            this.Name = "AccountingLedger";
            this.Text = "分類帳查詢";
        }

        /// <summary>
        /// 接收選擇的會計科目 "列|科目代號|科目名稱"
        /// </summary>
        public void ReturnAccountList(string strAccountList)
        {
            throw new NotImplementedException();
        }
    }
}
