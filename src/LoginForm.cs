/*
 * Login dialog. Loading fills the book list from GetOrgList. OK runs CheckForm, which returns the
 * first error found, or an empty string. Only on an empty result does LoginEvent write the user
 * ID, book ID and key into MainForm statics, which other forms read on load. It also shows the
 * book name on the owner's status bar and closes with OK. Exceptions are logged and reported as a
 * failed login.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 登入 類別
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 檢查輸入資料,回傳錯誤訊息
        /// </summary>
        private string CheckForm()
        {
            string strMemberID = txtMemberID.Text.Trim();
            // SelectedValue is null when no book is loaded; the null fallback turns that into the
            // "select a book" message.
            string strBookID = (cbAccountingBook.SelectedValue ?? "").ToString().Trim();

            if (strMemberID == "")
            {
                return "請輸入員工編號";
            }
            if (strBookID == "")
            {
                return "請選擇帳本";
            }
            // DES 金鑰只接受8個字元
            if (txtKey.Text.Length != 8)
            {
                return "金鑰須為8個字元";
            }
            // The connection is obtained for the selected book ID, so the member lookup checks
            // that book's data.
            using (SqlConnection objSQLConn = UtilityClass.GetConn(strBookID))
            {
                using (SqlCommand objSQLCmd = new SqlCommand("Select MemberID From OTB_SYS_Members Where MemberID = @MemberID And Effective = 'Y'", objSQLConn))
                {
                    objSQLCmd.Parameters.AddWithValue("@MemberID", strMemberID);
                    objSQLConn.Open();
                    // ExecuteScalar returns null when no effective row matches the ID.
                    if (objSQLCmd.ExecuteScalar() == null)
                    {
                        return "查無此員工或已失效";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 登入:設定使用者、帳本及金鑰
        /// </summary>
        private void LoginEvent()
        {
            try
            {
                string strMsg = CheckForm();
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg, "提示");
                    return;
                }
                MainForm.strActiveUserID = txtMemberID.Text.Trim();
                MainForm.strAccountingBookID = cbAccountingBook.SelectedValue.ToString().Trim();
                // Stored untrimmed, so it keeps the exact 8 characters that CheckForm checked.
                MainForm.strKey = txtKey.Text;
                ((MainForm)this.Owner).tsslAccountingBook.Text = cbAccountingBook.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("LoginForm.cs", ex);
                MessageBox.Show("登入失敗", "提示");
            }
        }
        #endregion

        #region 事件觸發
        private void LoginForm_Load(object sender, EventArgs e)
        {
            try
            {
                DataView dvBooks = UtilityClass.GetOrgList().Tables["Organizations"].DefaultView;
                cbAccountingBook.DisplayMember = "OrganizationName";
                cbAccountingBook.ValueMember = "OrganizationID";
                // The data source is bound after the display and value members are set, so
                // SelectedValue yields OrganizationID.
                cbAccountingBook.DataSource = dvBooks;
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("LoginForm.cs", ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            LoginEvent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
