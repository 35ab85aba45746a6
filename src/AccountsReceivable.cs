/*
 * Sets up the shared settlement screen for the receivable table. The constructor hands the base
 * class the table and column names, the verb 收 used in its prompt, and this form's grid, checkbox
 * and save button. The event handlers forward to the base methods.
 */
using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 應收帳款管理 類別
    /// </summary>
    public partial class AccountsReceivable : AccountsSettlement
    {
        public AccountsReceivable()
        {
            // InitializeComponent runs first so dgvReceivable, cbShowAll and tsbSave exist before
            // they are assigned to the base fields.
            InitializeComponent();
            strTable = "OTB_FNC_AccountReceivable";
            strNoColumn = "ReceiptNo";
            strDateColumn = "ActualReceiptDate";
            strAmountColumn = "ReceiptAmount";
            strStatusColumn = "ReceiveStatus";
            strVerb = "收";
            dgvSettlement = dgvReceivable;
            cbSettledToo = cbShowAll;
            tsbSettle = tsbSave;
        }

        #region 事件觸發
        private void AccountsReceivable_Load(object sender, EventArgs e)
        {
            SetupStatus();
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SettleEvent();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
