using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 帳本管理 類別
    /// </summary>
    public partial class AccountingBookMaintain : Form
    {
        public AccountingBookMaintain()
        {
            this.Name = "AccountingBookMaintain";
            this.Text = "帳本管理";
        }
    }
}
