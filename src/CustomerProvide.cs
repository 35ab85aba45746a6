using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 客戶營收貢獻度分析 類別
    /// </summary>
    public partial class CustomerProvide : Form
    {
        private string strKey = "";
        private string strAccountingBookID = "";

        public CustomerProvide()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 依應收帳款統計年度各客戶營收及占比,由大到小
        /// </summary>
        private void GoEvent()
        {
            try
            {
                DataTable dtReceivable = UtilityClass.GetSQLResult("Select CustomerID, CustomerName, ReceiptAmount From OTB_FNC_AccountReceivable Where AccountingBookID = @AccountingBookID And Year(ActualReceiptDate) = @AccountingYear",
                    new SqlParameter("@AccountingBookID", strAccountingBookID),
                    new SqlParameter("@AccountingYear", cbAccountingYear.SelectedItem.ToString())).Tables["Result"];

                Dictionary<string, double> dicAmount = new Dictionary<string, double>();
                Dictionary<string, string> dicName = new Dictionary<string, string>();
                foreach (DataRow drReceivable in dtReceivable.Rows)
                {
                    string strCustomerID = drReceivable["CustomerID"].ToString();
                    string strAmount = UtilityClass.DecryptDES(drReceivable["ReceiptAmount"].ToString(), strKey).Replace(",", "");
                    dicAmount[strCustomerID] = (dicAmount.ContainsKey(strCustomerID) ? dicAmount[strCustomerID] : 0) + Convert.ToDouble(strAmount == "" ? "0" : strAmount);
                    dicName[strCustomerID] = drReceivable["CustomerName"].ToString();
                }

                double dTotal = dicAmount.Values.Sum();
                dgvCustomer.Rows.Clear();
                foreach (KeyValuePair<string, double> kvAmount in dicAmount.OrderByDescending(kv => kv.Value))
                {
                    dgvCustomer.Rows.Add(kvAmount.Key, dicName[kvAmount.Key], UtilityClass.MarkNumber(kvAmount.Value),
                        UtilityClass.MarkNumber(dTotal == 0 ? 0 : kvAmount.Value / dTotal * 100, 2) + "%");
                }
                lbTotal.Text = UtilityClass.MarkNumber(dTotal);
                UtilityClass.SetGridColor(dgvCustomer);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("CustomerProvide.cs", ex);
            }
        }
        #endregion

        #region 事件觸發
        private void CustomerProvide_Load(object sender, EventArgs e)
        {
            strKey = MainForm.strKey;
            strAccountingBookID = MainForm.strAccountingBookID;
            // 無金鑰即無權限
            tsbOK.Enabled = strKey != "";
            cbAccountingYear.DataSource = UtilityClass.GetAccountingYears(5);
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
            GoEvent();
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
