using System;
using System.Data;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 薪資結算 類別
    /// </summary>
    public partial class DayOffEstimate : Form
    {
        private string strKey = "";

        public DayOffEstimate()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 金額文字轉為數值,空白為0
        /// </summary>
        private static double ToAmount(string strAmount)
        {
            strAmount = (strAmount ?? "").Replace(",", "").Trim();
            return strAmount == "" ? 0 : Convert.ToDouble(strAmount);
        }

        /// <summary>
        /// 列出計算薪資的在職人員:薪資、獎金、津貼、自提勞健保、實發金額及公提勞健保、勞退,最後一列為合計
        /// </summary>
        private void GoEvent()
        {
            try
            {
                DataTable dtMembers = UtilityClass.GetSQLResult("Select M.MemberID, M.MemberName, H.Salary, H.Bonus, H.Subsidy, H.InsuranceLevel From OTB_SYS_Members M, OTB_HR_HRDetail H " +
                    "Where M.MemberID = H.MemberID And M.Effective = 'Y' And H.CountSalary = 'Y' Order By M.MemberID").Tables["Result"];
                dgvSalary.Rows.Clear();
                double[] dTotal = new double[9];
                foreach (DataRow drMember in dtMembers.Rows)
                {
                    // {級距, 公提勞保, 自提勞保, 公提健保, 自提健保, 勞退};查無級距時為空
                    string[] strInsurance = UtilityClass.GetInsuranceByLevel(drMember["InsuranceLevel"].ToString());
                    double[] dAmount = new double[9];
                    dAmount[0] = ToAmount(UtilityClass.DecryptDES(drMember["Salary"].ToString(), strKey));
                    dAmount[1] = ToAmount(UtilityClass.DecryptDES(drMember["Bonus"].ToString(), strKey));
                    dAmount[2] = ToAmount(UtilityClass.DecryptDES(drMember["Subsidy"].ToString(), strKey));
                    dAmount[3] = ToAmount(strInsurance[2]);
                    dAmount[4] = ToAmount(strInsurance[4]);
                    dAmount[5] = dAmount[0] + dAmount[1] + dAmount[2] - dAmount[3] - dAmount[4];
                    dAmount[6] = ToAmount(strInsurance[1]);
                    dAmount[7] = ToAmount(strInsurance[3]);
                    dAmount[8] = ToAmount(strInsurance[5]);
                    AddRow(drMember["MemberID"].ToString(), drMember["MemberName"].ToString(), dAmount);
                    for (int i = 0; i < dTotal.Length; i++)
                    {
                        dTotal[i] += dAmount[i];
                    }
                }
                AddRow("", "合計", dTotal);
                UtilityClass.SetGridColor(dgvSalary);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("DayOffEstimate.cs", ex);
            }
        }

        private void AddRow(string strMemberID, string strMemberName, double[] dAmount)
        {
            object[] objValues = new object[dAmount.Length + 2];
            objValues[0] = strMemberID;
            objValues[1] = strMemberName;
            for (int i = 0; i < dAmount.Length; i++)
            {
                objValues[i + 2] = UtilityClass.MarkNumber(dAmount[i]);
            }
            dgvSalary.Rows.Add(objValues);
        }
        #endregion

        #region 事件觸發
        private void DayOffEstimate_Load(object sender, EventArgs e)
        {
            strKey = MainForm.strKey;
            // 無金鑰即無權限
            tsbOK.Enabled = strKey != "";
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
