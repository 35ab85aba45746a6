using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 應付帳款管理 類別
    /// </summary>
    public partial class AccountsPayable : Form
    {
        public AccountsPayable()
        {
            this.Name = "AccountsPayable";
            this.Text = "應付帳款管理";
        }
    }
}
