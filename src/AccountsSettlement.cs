/*
 * Shared logic for the receivable and payable screens. A subclass sets the table, columns, verb
 * and its controls in its constructor, then calls SetupStatus from Load. SetupStatus copies the
 * user, book and key from MainForm and runs GoEvent, which lists the book's accounts with
 * decrypted amounts. SettleEvent marks the selected row as settled, then reloads through GoEvent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 應收/應付帳款共用:列出帳本的帳款,將選取的一筆設為已收(付)款
    /// </summary>
    public class AccountsSettlement : Form
    {
        protected string strKey = "";
        protected string strActiveUserID = "";
        protected string strAccountingBookID = "";

        // 由子類別指定的資料表、欄位與畫面元件
        protected string strTable, strNoColumn, strDateColumn, strAmountColumn, strStatusColumn, strVerb;
        protected DataGridView dgvSettlement;
        protected CheckBox cbSettledToo;
        protected ToolStripButton tsbSettle;

        #region 程式事件
        /// <summary>
        /// 預設只列未收(付)款,勾選時列出全部;金額解密
        /// </summary>
        protected void GoEvent()
        {
            try
            {
                // Table and column names are formatted into the SQL text, while the book and the
                // show-all flag are passed as parameters. With @ShowAll set to N, only rows whose
                // status column is N are listed; Y lists every row in the book.
                DataTable dtAccounts = UtilityClass.GetSQLResult(string.Format("Select SalesOrderNo, ProjectNumber, ProjectCName, {0}, CustomerName, {1}, {2}, {3}, Memo From {4} ", strNoColumn, strDateColumn, strAmountColumn, strStatusColumn, strTable) +
                    string.Format("Where AccountingBookID = @AccountingBookID And (@ShowAll = 'Y' Or {0} = 'N') Order By {1}, SalesOrderNo", strStatusColumn, strDateColumn),
                    new SqlParameter("@AccountingBookID", strAccountingBookID),
                    new SqlParameter("@ShowAll", cbSettledToo.Checked ? "Y" : "N")).Tables["Result"];
                foreach (DataRow dr in dtAccounts.Rows)
                {
                    // Each amount is decrypted with strKey and replaced in the table by its
                    // MarkNumber text before the table is bound to the grid.
                    dr[strAmountColumn] = UtilityClass.MarkNumber(UtilityClass.DecryptDES(dr[strAmountColumn].ToString(), strKey));
                }
                dgvSettlement.DataSource = dtAccounts;
                UtilityClass.SetGridColor(dgvSettlement);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        /// <summary>
        /// 將選取的資料設為已收(付)款
        /// </summary>
        protected void SettleEvent()
        {
            try
            {
                if (dgvSettlement.CurrentRow == null)
                {
                    MessageBox.Show("請先選擇資料", "提示");
                    return;
                }
                if (MessageBox.Show("請問您確定本筆資料已" + strVerb + "款?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Cells are read by grid column name, so each subclass grid needs a column
                    // named cSalesOrderNo and one named c plus strNoColumn, such as cInvoiceNo.
                    // The update matches the row on book, order number and that number.
                    UtilityClass.RunSQLNonReturn(string.Format("Update {0} Set {1} = 'Y', ModifyDate = GetDate(), ModifyUser = @ActiveUserID Where AccountingBookID = @AccountingBookID And SalesOrderNo = @SalesOrderNo And {2} = @No", strTable, strStatusColumn, strNoColumn),
                        new SqlParameter("@ActiveUserID", strActiveUserID),
                        new SqlParameter("@AccountingBookID", strAccountingBookID),
                        new SqlParameter("@SalesOrderNo", dgvSettlement.CurrentRow.Cells["cSalesOrderNo"].Value.ToString()),
                        new SqlParameter("@No", dgvSettlement.CurrentRow.Cells["c" + strNoColumn].Value.ToString()));
                    // Reloading applies the current filter, so when the checkbox is clear the
                    // settled row drops out of the list.
                    GoEvent();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
                MessageBox.Show("儲存失敗", "提示");
            }
        }

        /// <summary>
        /// 開啟畫面:取得使用者、帳本及金鑰後列出帳款
        /// </summary>
        protected void SetupStatus()
        {
            strKey = MainForm.strKey;
            strActiveUserID = MainForm.strActiveUserID;
            strAccountingBookID = MainForm.strAccountingBookID;
            // 無金鑰即無權限
            tsbSettle.Enabled = strKey != "";
            ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
            // Each call adds another handler, so SetupStatus should run only once per form. After
            // that, toggling the checkbox requeries.
            cbSettledToo.CheckedChanged += (sender, e) => GoEvent();
            GoEvent();
        }
        #endregion
    }
}
