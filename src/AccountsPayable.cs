/*
 * Sets up the shared settlement screen for the payable table. The constructor hands the base class
 * the table and column names, the verb 付 used in its prompt, and this form's grid, checkbox and
 * save button. The event handlers forward to the base methods.
 */
using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// 應付帳款管理 類別
    /// </summary>
    public partial class AccountsPayable : AccountsSettlement
    {
        public AccountsPayable()
        {
            // InitializeComponent runs first so dgvPayable, cbShowAll and tsbSave exist before
            // they are assigned to the base fields.
            InitializeComponent();
            strTable = "OTB_FNC_AccountPayable";
            strNoColumn = "InvoiceNo";
            strDateColumn = "ActualPaiedDate";
            strAmountColumn = "PayAmount";
            strStatusColumn = "PayStatus";
            strVerb = "付";
            dgvSettlement = dgvPayable;
            cbSettledToo = cbShowAll;
            tsbSettle = tsbSave;
        }

        #region 事件觸發
        private void AccountsPayable_Load(object sender, EventArgs e)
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
