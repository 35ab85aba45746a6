using System;
using System.Windows.Forms;
using ManagementSystem.Utility;
using System.Data.SqlClient;

namespace ManagementSystem
{
    /// <summary>
    /// 請/付款計劃分錄格式設定 類別
    /// </summary>
    public partial class PayPlanManagementSetup : Form
    {
        public string strOwnerForm = "";
        public string strXMLName = "";

        public PayPlanManagementSetup()
        {
            InitializeComponent();
        }

        private void btnReceiptPlanSetup_Click(object sender, EventArgs e)
        {
            //設定匯入的Excel欄位
            XMLSetting fSet = new XMLSetting();
            fSet.Owner = this;
            // The suffix keeps receipt-plan settings apart from payment-plan settings under the
            // same owner name.
            fSet.strOwnerForm = strOwnerForm + "_Receipt";
            fSet.strXMLName = strXMLName + "_Receipt";
            fSet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            fSet.ShowDialog();
            fSet.Dispose();

            // This dialog closes once the settings form returns, so each open edits one plan type
            // only.
            this.Close();
        }

        private void btnPayPlan_Click(object sender, EventArgs e)
        {
            //設定匯入的Excel欄位
            XMLSetting fSet = new XMLSetting();
            fSet.Owner = this;
            // Same base names as the receipt button, with "_Pay" so the two plan types never share
            // settings.
            fSet.strOwnerForm = strOwnerForm + "_Pay";
            fSet.strXMLName = strXMLName + "_Pay";
            fSet.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            fSet.ShowDialog();
            fSet.Dispose();

            this.Close();
        }
    }
}
