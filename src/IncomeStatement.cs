using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 損益表 類別
    /// </summary>
    public partial class IncomeStatement : Form
    {
        public IncomeStatement()
        {
            this.Name = "IncomeStatement";
            this.Text = "損益表";
        }
    }
}
