using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 客戶營收貢獻度分析 類別
    /// </summary>
    public partial class CustomerProvide : Form
    {
        public CustomerProvide()
        {
            this.Name = "CustomerProvide";
            this.Text = "客戶營收貢獻度分析";
        }
    }
}
