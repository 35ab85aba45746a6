using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 薪資結算 類別
    /// </summary>
    public partial class DayOffEstimate : Form
    {
        public DayOffEstimate()
        {
            this.Name = "DayOffEstimate";
            this.Text = "薪資結算";
        }
    }
}
