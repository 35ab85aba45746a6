/*
 * Asks the user for one number. OK closes with DialogResult.OK only when the trimmed text parses
 * as a double, so GetMsg after OK returns numeric text. Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace ManagementSystem.OtherForm
{
    /// <summary>
    /// 輸入對話框 類別
    /// </summary>
    public partial class InputDialog : Form
    {
        public InputDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取得輸入內容
        /// </summary>
        public string GetMsg()
        {
            return txtInput.Text.Trim();
        }

        #region 事件觸發
        private void btnOK_Click(object sender, EventArgs e)
        {
            double dblValue;
            // "abc" fails and keeps the dialog open, while " 12.5 " passes after trimming.
            if (!double.TryParse(GetMsg(), out dblValue))
            {
                MessageBox.Show("請輸入數字", "提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
