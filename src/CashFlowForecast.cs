using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 現金流預測表 類別
    /// </summary>
    public partial class CashFlowForecast : Form
    {
        public CashFlowForecast()
        {
            this.Name = "CashFlowForecast";
            this.Text = "現金流預測表";
        }
    }
}
