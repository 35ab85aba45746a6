using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 日記帳功能 類別
    /// </summary>
    public partial class AccountingJournalMaintain : Form
    {
        public AccountingJournalMaintain()
        {
            this.Name = "AccountingJournalMaintain";
            this.Text = "日記帳功能";
        }
    }
}
