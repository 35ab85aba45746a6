/*
 * A dialog that validates and inserts one forecast item into OTB_FNC_CashFlowForecast. The
 * customer and project are chosen in pick dialogs that get this form as Owner, and ReturnCustomer
 * and ReturnProjectInfo receive the {ID, name} pair. On save, the amount is encrypted with
 * MainForm.strKey, and the direction is stored as "I" or "O", the codes the forecast list reads
 * back.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 現金流預測維護 類別
    /// </summary>
    public partial class CashFlowForecastEdit : Form
    {
        /// <summary>
        /// Stays empty if no customer is picked, and is saved as an empty string.
        /// </summary>
        private string strCustomerID = "";
        private string strProjectNumber = "";

        public CashFlowForecastEdit()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 接收選擇的客戶 {客戶代號, 客戶名稱}
        /// </summary>
        public void ReturnCustomer(string[] strCustomer)
        {
            // Arrays shorter than two are ignored and keep any earlier selection.
            if (strCustomer.Length < 2)
            {
                return;
            }
            strCustomerID = strCustomer[0];
            txtCustomerName.Text = strCustomer[1];
        }

        /// <summary>
        /// 接收選擇的專案 {專案代號, 專案名稱}
        /// </summary>
        public void ReturnProjectInfo(string[] strProjectInfo)
        {
            if (strProjectInfo.Length < 2)
            {
                return;
            }
            strProjectNumber = strProjectInfo[0];
            txtProjectName.Text = strProjectInfo[1];
        }

        /// <summary>
        /// 檢查輸入資料,回傳錯誤訊息
        /// </summary>
        private string CheckForm()
        {
            // Checks run in order, and the first failure's message is returned; an empty string
            // means the form is valid.
            if (txtExpectedDate.Text.Trim() == "")
            {
                return "請輸入預計日期";
            }
            if (!UtilityClass.IsDate(txtExpectedDate.Text.Trim()))
            {
                return "預計日期格式錯誤(應為：yyyy/mm/dd)!";
            }
            // 預測表自本月起列出,本月以前的日期不會列出
            if (Convert.ToDateTime(txtExpectedDate.Text.Trim()) < new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1))
            {
                return "預計日期不可早於本月";
            }
            // Commas are allowed and removed before the number check, matching how the value is
            // saved.
            if (!UtilityClass.IsNumber(txtAmount.Text.Trim().Replace(",", "")))
            {
                return "金額只接受數值資料";
            }
            return "";
        }
        #endregion

        #region 事件觸發
        private void CashFlowForecastEdit_Load(object sender, EventArgs e)
        {
            // Defaulting to income guarantees that one of the two directions is selected when
            // saving.
            rbInflow.Checked = true;
            // 無金鑰即無權限
            btnSave.Enabled = MainForm.strKey != "";
        }

        private void btnPickCustomer_Click(object sender, EventArgs e)
        {
            PickCustomer frmPick = new PickCustomer();
            frmPick.strOwnerForm = "CashFlowForecastEdit";
            frmPick.Owner = this;
            frmPick.StartPosition = FormStartPosition.CenterParent;
            frmPick.ShowDialog();
            frmPick.Dispose();
        }

        private void btnPickProject_Click(object sender, EventArgs e)
        {
            PickProject frmPick = new PickProject();
            frmPick.strOwnerForm = "CashFlowForecastEdit";
            frmPick.Owner = this;
            frmPick.StartPosition = FormStartPosition.CenterParent;
            frmPick.ShowDialog();
            frmPick.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The insert happens only after every CheckForm rule has passed.
                string strMsg = CheckForm();
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg, "提示");
                    return;
                }
                // NEWID() assigns the key on the server. Amount is comma-free plain text before it
                // is encrypted, and the list later decrypts it with the same key and parses it.
                UtilityClass.RunSQLNonReturn("Insert Into OTB_FNC_CashFlowForecast (ForecastID, AccountingBookID, ExpectedDate, CashFlowType, Amount, CustomerID, CustomerName, ProjectNumber, ProjectCName, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) " +
                    "Values (NEWID(), @AccountingBookID, @ExpectedDate, @CashFlowType, @Amount, @CustomerID, @CustomerName, @ProjectNumber, @ProjectCName, @Memo, GetDate(), @ActiveUserID, GetDate(), @ActiveUserID)",
                    new SqlParameter("@AccountingBookID", MainForm.strAccountingBookID),
                    new SqlParameter("@ExpectedDate", Convert.ToDateTime(txtExpectedDate.Text.Trim())),
                    new SqlParameter("@CashFlowType", rbInflow.Checked ? "I" : "O"),
                    new SqlParameter("@Amount", UtilityClass.EncryptDES(txtAmount.Text.Trim().Replace(",", ""), MainForm.strKey)),
                    new SqlParameter("@CustomerID", strCustomerID),
                    new SqlParameter("@CustomerName", txtCustomerName.Text),
                    new SqlParameter("@ProjectNumber", strProjectNumber),
                    new SqlParameter("@ProjectCName", txtProjectName.Text),
                    new SqlParameter("@Memo", txtMemo.Text.Trim()),
                    new SqlParameter("@ActiveUserID", MainForm.strActiveUserID));
                MessageBox.Show("儲存成功", "提示");
                // Setting DialogResult and closing ends ShowDialog in the calling form, which then
                // reloads its grids.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("CashFlowForecastEdit.cs", ex);
                MessageBox.Show("儲存失敗", "提示");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
