using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 應收帳款管理 類別
    /// </summary>
    public partial class AccountsReceivable : Form
    {
        public AccountsReceivable()
        {
            this.Name = "AccountsReceivable";
            this.Text = "應收帳款管理";
        }
    }
}
