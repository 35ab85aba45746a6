/*
 * Opens one of two entry-format setups from a single chooser. Each button shows XMLSetting as a
 * modal child of this form, passing this form's strOwnerForm and strXMLName with "_Receipt" or
 * "_Pay" appended. When that dialog returns, the chooser closes itself.
 */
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
            XMLSetting frmXMLSetting = new XMLSetting();
            frmXMLSetting.Owner = this;
            // With strXMLName set to "PayPlan", this path passes "PayPlan_Receipt" and the other
            // button passes "PayPlan_Pay".
            frmXMLSetting.strOwnerForm = strOwnerForm + "_Receipt";
            frmXMLSetting.strXMLName = strXMLName + "_Receipt";
            frmXMLSetting.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frmXMLSetting.ShowDialog();
            // ShowDialog blocks until XMLSetting closes, and a form shown modally is not disposed
            // when it closes, so it is disposed here before this chooser closes.
            frmXMLSetting.Dispose();

            this.Close();
        }

        private void btnPayPlan_Click(object sender, EventArgs e)
        {
            //設定匯入的Excel欄位
            XMLSetting frmXMLSetting = new XMLSetting();
            frmXMLSetting.Owner = this;
            frmXMLSetting.strOwnerForm = strOwnerForm + "_Pay";
            frmXMLSetting.strXMLName = strXMLName + "_Pay";
            frmXMLSetting.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frmXMLSetting.ShowDialog();
            frmXMLSetting.Dispose();

            this.Close();
        }
    }
}
