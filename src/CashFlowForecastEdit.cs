using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 現金流預測維護 類別
    /// </summary>
    public partial class CashFlowForecastEdit : Form
    {
        public CashFlowForecastEdit()
        {
            this.Name = "CashFlowForecastEdit";
            this.Text = "現金流預測維護";
        }

        /// <summary>
        /// 接收選擇的客戶 {客戶代號, 客戶名稱}
        /// </summary>
        public void ReturnCustomer(string[] strCustomer)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 接收選擇的專案 {專案代號, 專案名稱}
        /// </summary>
        public void ReturnProjectInfo(string[] strProjectInfo)
        {
            throw new NotImplementedException();
        }
    }
}
