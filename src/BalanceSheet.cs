/*
 * Builds a read-only balance sheet for one accounting year from journal rows of the current book.
 * AssetsCount, LiabilitiesCount and OwnerRightCount each run one query, decrypt each Debit and
 * Credit amount with strKey, and group the rows by subject into a grid. Each one then writes its
 * grand total into a label. GoEvent runs the three in turn, reads the three labels back as
 * integers and draws them as a pie chart. CleanForm must run before GoEvent, because it fills the
 * year list the queries read and empties the grids that GoEvent only appends to. StatusChange puts
 * the mode text on the parent MainForm's status bar.
 */
using ManagementSystem.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ManagementSystem
{
    /// <summary>
    /// The form's own state comes from MainForm's static fields, copied in BalanceSheet_Load.
    /// Everything else is read back from its controls, so nothing is computed until the form has
    /// loaded.
    /// </summary>
    public class BalanceSheet : Form
    {
        private ToolStrip tsButtons;
        private ToolStripButton tsbSearch;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripButton tsbSave;
        private ToolStripButton tsbOK;
        private ToolStripButton tsbCancel;
        private ToolStripButton tsbClean;
        private ToolStripButton tsbExit;
        private Label label4;
        private TabControl tabControl1;
        private TabPage tbAssets;
        private TabPage tbLabilities;
        private DataGridView dgvAsset;
        private DataGridView dgvLiabilities;
        private Label label1;
        private Label label2;
        private Label label6;
        /// <summary>
        /// lbAssets, lbLiabilities and lbOwnerRight hold the formatted totals. They also pass those
        /// totals to the chart: GoEvent parses their text back into integers.
        /// </summary>
        private Label lbAssets;
        private Label lbLiabilities;
        private Label lbOwnerRight;
        private DataGridViewTextBoxColumn cExAccountingSubID;
        private DataGridViewTextBoxColumn cExAccountingSubject;
        private DataGridViewTextBoxColumn cExAccountingAmount;
        private DataGridViewTextBoxColumn cInAccountingSubID;
        private DataGridViewTextBoxColumn cInAccountingSubject;
        private DataGridViewTextBoxColumn cInAccountingAmount;
        private ToolStripButton tsbSetup;
        /// <summary>
        /// A pie chart whose only series, "Series1", is set up in InitializeComponent.
        /// ShowBalanceSheetChar fills it and CleanForm empties it.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart crBalanceSheet;
        private TabControl tbCharts;
        private TabPage tabBalanceSheet;
        private TabPage tbOwnerRight;
        private DataGridView dgvOwnerRight;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// The selected year is sent as the year filter in all three queries, so the combo box must
        /// hold at least one item before GoEvent runs.
        /// </summary>
        private ComboBox cbAccountingYear;
        /// <summary>
        /// StatusChange writes the current mode here ("", "SEARCH", "ADD", "MODIFY" or "DEL").
        /// </summary>
        string strFrmStatus = "";
        string strActiveUserID = "";
        /// <summary>
        /// Copied from MainForm on load and used to restrict both the journal and the subject table
        /// to one book.
        /// </summary>
        string strAccountingBookID = "";
        System.Data.SqlClient.SqlConnection sqlConn = ManagementSystem.Utility.UtilityClass.GetConn(MainForm.strAccountingBookID);
        private System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand();
        private DataSet sdInsurance = new DataSet();
        /// <summary>
        /// The key passed to UtilityClass.DecryptDES for every Debit and Credit value read from the
        /// journal.
        /// </summary>
        string strKey = "";
        string strTaxAccountingID = "";
        private IContainer components = null;


        public BalanceSheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ToUpper makes the mode name case-insensitive, and a name outside the five cases changes
        /// nothing. Every case casts ParentForm to MainForm, so if the form is not hosted by a
        /// MainForm the cast throws.
        /// </summary>
        public void StatusChange(string strStatus)
        {
            switch (strStatus.ToUpper())
            {
                // Resets the form completely: it reloads the years, empties the grids and the
                // chart, hides OK and Cancel, and clears the status text.
                case "NONE":
                    CleanForm();
                    CleanToolbar();
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
                    strFrmStatus = "";
                    tsbSearch.Enabled = true;
                    break;
                case "SEARCH":
                    // Processes pending window messages before the toolbar is switched to search
                    // mode.
                    Application.DoEvents();
                    tsbSearch.Enabled = false;
                    tsbOK.Visible = true;
                    tsbCancel.Visible = true;
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "搜尋";
                    strFrmStatus = "SEARCH";
                    break;
                case "ADD":
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "新增";
                    strFrmStatus = "ADD";
                    break;
                case "MODIFY":
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "修改";
                    strFrmStatus = "MODIFY";
                    break;
                case "DEL":
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "刪除";
                    strFrmStatus = "DEL";
                    break;
            }
        }

        /// <summary>
        /// Restores the empty state that GoEvent builds on. The three grids, the total labels and
        /// the chart are cleared, because the Count methods only add rows and never remove them.
        /// </summary>
        private void CleanForm()
        {
            // The year list is reloaded on every clean, so the selection always goes back to the
            // first item. Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if
            // GetAccountingYears returns no items.
            cbAccountingYear.DataSource = UtilityClass.GetAccountingYears(5);
            cbAccountingYear.SelectedIndex = 0;
            lbLiabilities.Text = "";
            lbAssets.Text = "";
            lbOwnerRight.Text = "";
            crBalanceSheet.Series["Series1"].Points.Clear();
            dgvLiabilities.Rows.Clear();
            dgvAsset.Rows.Clear();
            dgvOwnerRight.Rows.Clear();
            // Brings the chart tab to the front so the pie is visible after the next calculation.
            tbCharts.SelectedTab = tabBalanceSheet;
        }

        /// <summary>
        /// Puts the toolbar back in browse mode: Search, Clean and Exit are enabled, and OK and
        /// Cancel are hidden until a search starts.
        /// </summary>
        private void CleanToolbar()
        {
            tsbSearch.Enabled = true;
            tsbClean.Enabled = true;
            tsbExit.Enabled = true;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// A'B becomes A''B. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Sums asset subjects for the selected year and adds one grid row per subject whose net
        /// balance is not zero. The grand total goes into lbAssets.
        /// </summary>
        private void AssetsCount()
        {
            System.Text.StringBuilder strb = new System.Text.StringBuilder();
            string strAccountingSubID = "";
            string strAccountingSubName = "";
            string strSubTotal = "0";
            string strCredit = "";
            string strDebit = "";
            string strTotal = "0";

            try
            {
                strb.Append(" Select J.AccountingBookID, J.AccountingID, J.AccountingDate, J.AccountingSubID, J.AccountingSubName,");
                strb.Append(" J.Debit, J.Credit, A.DCClass ");
                strb.Append(" From OTB_FNC_AccountingJournal J, OTB_FNC_AccountingSubjects A ");
                strb.Append(" Where J.AccountingSubID = A.AccountingSubID And A.AccountingBookID = '" + SqlText(strAccountingBookID) + "'");
                // Rows with ClosedAccounting set to 'Y' are left out. ISNULL turns a NULL flag
                // into 'N', so rows that were never flagged are counted.
                strb.Append(" And ISNULL(J.ClosedAccounting,'N') != 'Y' ");
                strb.Append(" \tAnd J.AccountingBookID ='" + SqlText(strAccountingBookID) + "'  ");
                // SelectedValue is null when the combo box is empty; ToString then throws, and the
                // catch below handles it.
                strb.Append(" \tAnd Year(J.AccountingDate) = '" + SqlText(cbAccountingYear.SelectedValue.ToString()) + "'");
                // Only subjects whose AccountingClass is 'A' in this book are included. The other
                // two methods differ only in the class letter and the target grid.
                strb.Append(" And J.AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + SqlText(strAccountingBookID) + "' And  AccountingClass = 'A') ");
                // Sorting by subject ID keeps each subject's rows together. The grouping loop
                // depends on this, because it closes a group as soon as the ID changes.
                strb.Append(" Order by J.AccountingSubID ");

                // The query result is expected in a table named "Result" inside the returned
                // DataSet. The using block disposes that table when the method finishes.
                using (DataTable dt = UtilityClass.GetSQLResult(strb.ToString()).Tables["Result"])
                {
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // When the row has the same subject as the previous row, its amounts
                            // are added to the running subtotal.
                            if (strAccountingSubID == dr["AccountingSubID"].ToString())
                            {
                                // An empty cell counts as "0". Otherwise the decrypted text has
                                // its commas removed before Convert.ToInt32 parses it. Text that
                                // is not numeric, or out of Int32 range, throws and ends in the
                                // catch block.
                                strCredit = string.IsNullOrEmpty(dr["Credit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Credit"].ToString(), strKey).Replace(",", ""); ;
                                strDebit = string.IsNullOrEmpty(dr["Debit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Debit"].ToString(), strKey).Replace(",", ""); ;
                                // For a subject with DCClass "C", credits raise the balance; for
                                // any other value, debits raise it. Example for a "D" subject:
                                // debit 500, then credit 200, gives 0 + 500 = 500, then 500 − 200
                                // = 300.
                                if (dr["DCClass"].ToString() == "C")
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                            else
                            {
                                // Closes the previous subject before starting the new one. The
                                // check skips the very first row, where the ID is still empty, and
                                // any subject that nets to exactly zero. A zero subject gets no
                                // grid row but would add nothing to the total anyway.
                                if (strAccountingSubID != "" && strSubTotal != "0")
                                {

                                    DataGridViewRow row = new DataGridViewRow();
                                    row.CreateCells(dgvAsset);
                                    row.Cells[0].Value = strAccountingSubID;
                                    row.Cells[1].Value = strAccountingSubName;
                                    // The subtotal is stored as the display string from
                                    // MarkNumber, so the grid holds formatted text, not numbers.
                                    row.Cells[2].Value = UtilityClass.MarkNumber(strSubTotal);

                                    dgvAsset.Rows.Add(row);
                                    strTotal = (Convert.ToInt32(strTotal) + Convert.ToInt32(strSubTotal)).ToString();
                                    // Resets the subtotal so that the new subject's first amounts
                                    // start from zero.
                                    strSubTotal = "0";
                                }
                                // Starts a new group: the new ID and name are kept, and the
                                // current row's amounts are applied at once.
                                strAccountingSubID = dr["AccountingSubID"].ToString();
                                strAccountingSubName = dr["AccountingSubName"].ToString();
                                strCredit = string.IsNullOrEmpty(dr["Credit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Credit"].ToString(), strKey).Replace(",", "");
                                strDebit = string.IsNullOrEmpty(dr["Debit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Debit"].ToString(), strKey).Replace(",", "");
                                if (dr["DCClass"].ToString() == "C")
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                        }
                        // The loop closes a group only when the ID changes, so the last subject is
                        // written out here. Example: subjects 1101 (300) and 1102 (50) produce a
                        // row for 1101 inside the loop, a row for 1102 here, and a total of 350.
                        if (strAccountingSubID != "" && strSubTotal != "0")
                        {
                            DataGridViewRow rowLast = new DataGridViewRow();
                            rowLast.CreateCells(dgvAsset);
                            rowLast.Cells[0].Value = strAccountingSubID;
                            rowLast.Cells[1].Value = strAccountingSubName;
                            rowLast.Cells[2].Value = UtilityClass.MarkNumber(strSubTotal);

                            dgvAsset.Rows.Add(rowLast);
                            strTotal = (Convert.ToInt32(strTotal) + Convert.ToInt32(strSubTotal)).ToString();
                        }
                    }

                    // This runs even when the query returns no rows, and then shows the formatting
                    // of "0".
                    lbAssets.Text = UtilityClass.MarkNumber(strTotal);

                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported in a message box. Rows already added stay in
                // the grid, and lbAssets keeps its previous text, which is empty after CleanForm.
                ErrorHandler.WriteErrorLog("BalanceSheet.cs", ex);
                MessageBox.Show("資產資料計算失敗", "提示");
            }
        }

        /// <summary>
        /// Same grouping as AssetsCount, but over subjects of class 'L'. The output goes to
        /// dgvLiabilities and lbLiabilities.
        /// </summary>
        private void LiabilitiesCount()
        {
            System.Text.StringBuilder strb = new System.Text.StringBuilder();
            string strAccountingSubID = "";
            string strAccountingSubName = "";
            string strSubTotal = "0";
            string strCredit = "";
            string strDebit = "";
            string strTotal = "0";

            try
            {
                strb.Append(" Select J.AccountingBookID, J.AccountingID, J.AccountingDate, J.AccountingSubID, J.AccountingSubName,");
                strb.Append(" J.Debit, J.Credit, A.DCClass ");
                strb.Append(" From OTB_FNC_AccountingJournal J, OTB_FNC_AccountingSubjects A ");
                strb.Append(" Where J.AccountingSubID = A.AccountingSubID  And A.AccountingBookID = '" + SqlText(strAccountingBookID) + "'");
                strb.Append(" And ISNULL(J.ClosedAccounting,'N') != 'Y' ");
                strb.Append(" \tAnd J.AccountingBookID ='" + SqlText(strAccountingBookID) + "'  ");
                strb.Append(" \tAnd Year(J.AccountingDate) = '" + SqlText(cbAccountingYear.SelectedValue.ToString()) + "'");
                strb.Append(" And J.AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + SqlText(strAccountingBookID) + "' And  AccountingClass = 'L') ");
                strb.Append(" Order by J.AccountingSubID ");

                using (DataTable dtLiabilities = UtilityClass.GetSQLResult(strb.ToString()).Tables["Result"])
                {
                    if (dtLiabilities.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtLiabilities.Rows)
                        {
                            if (strAccountingSubID == dr["AccountingSubID"].ToString())
                            {
                                strCredit = string.IsNullOrEmpty(dr["Credit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Credit"].ToString(), strKey).Replace(",", ""); ;
                                strDebit = string.IsNullOrEmpty(dr["Debit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Debit"].ToString(), strKey).Replace(",", ""); ;
                                // This tests for "D" instead of "C", but the arithmetic is the
                                // same as in AssetsCount: a "D" subject adds debits, and any other
                                // subject adds credits.
                                if (dr["DCClass"].ToString() == "D")
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();

                                }
                                else
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                            else
                            {
                                if (strAccountingSubID != "" && strSubTotal != "0")
                                {

                                    DataGridViewRow row = new DataGridViewRow();
                                    row.CreateCells(dgvLiabilities);
                                    row.Cells[0].Value = strAccountingSubID;
                                    row.Cells[1].Value = strAccountingSubName;
                                    row.Cells[2].Value = UtilityClass.MarkNumber(strSubTotal);

                                    dgvLiabilities.Rows.Add(row);
                                    strTotal = (Convert.ToInt32(strTotal) + Convert.ToInt32(strSubTotal)).ToString();
                                    strSubTotal = "0";
                                }
                                strAccountingSubID = dr["AccountingSubID"].ToString();
                                strAccountingSubName = dr["AccountingSubName"].ToString();
                                strCredit = string.IsNullOrEmpty(dr["Credit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Credit"].ToString(), strKey).Replace(",", "");
                                strDebit = string.IsNullOrEmpty(dr["Debit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Debit"].ToString(), strKey).Replace(",", "");
                                if (dr["DCClass"].ToString() == "D")
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                        }
                        // Writes out the last liability subject, which the loop has not yet
                        // closed.
                        if (strAccountingSubID != "" && strSubTotal != "0")
                        {
                            DataGridViewRow rowLast = new DataGridViewRow();
                            rowLast.CreateCells(dgvLiabilities);
                            rowLast.Cells[0].Value = strAccountingSubID;
                            rowLast.Cells[1].Value = strAccountingSubName;
                            rowLast.Cells[2].Value = UtilityClass.MarkNumber(strSubTotal);

                            dgvLiabilities.Rows.Add(rowLast);
                            strTotal = (Convert.ToInt32(strTotal) + Convert.ToInt32(strSubTotal)).ToString();
                        }
                    }

                    // Also used by GoEvent as the liabilities value for the chart.
                    lbLiabilities.Text = UtilityClass.MarkNumber(strTotal);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("BalanceSheet.cs", ex);
                // Any failure is logged and reported; lbLiabilities then keeps its previous text.
                MessageBox.Show("負債資料計算失敗", "提示");
            }
        }

        /// <summary>
        /// Same grouping over subjects of class 'O'. The output goes to dgvOwnerRight and
        /// lbOwnerRight.
        /// </summary>
        private void OwnerRightCount()
        {
            System.Text.StringBuilder strb = new System.Text.StringBuilder();
            string strAccountingSubID = "";
            string strAccountingSubName = "";
            string strSubTotal = "0";
            string strCredit = "";
            string strDebit = "";
            string strTotal = "0";

            try
            {
                strb.Append(" Select J.AccountingBookID, J.AccountingID, J.AccountingDate, J.AccountingSubID, J.AccountingSubName,");
                strb.Append(" J.Debit, J.Credit, A.DCClass ");
                strb.Append(" From OTB_FNC_AccountingJournal J, OTB_FNC_AccountingSubjects A ");
                strb.Append(" Where J.AccountingSubID = A.AccountingSubID  And A.AccountingBookID = '" + SqlText(strAccountingBookID) + "'");
                strb.Append(" And ISNULL(J.ClosedAccounting,'N') != 'Y' ");
                strb.Append(" \tAnd J.AccountingBookID ='" + SqlText(strAccountingBookID) + "'  ");
                strb.Append(" \tAnd Year(J.AccountingDate) = '" + SqlText(cbAccountingYear.SelectedValue.ToString()) + "'");
                strb.Append(" And J.AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + SqlText(strAccountingBookID) + "' And  AccountingClass = 'O') ");
                // Adds AccountingID as a second sort key. Rows for one subject stay together, and
                // the extra order does not change any sum.
                strb.Append(" Order by J.AccountingSubID, J.AccountingID ");

                using (DataTable dtOwnerRight = UtilityClass.GetSQLResult(strb.ToString()).Tables["Result"])
                {
                    if (dtOwnerRight.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtOwnerRight.Rows)
                        {
                            if (strAccountingSubID == dr["AccountingSubID"].ToString())
                            {
                                strDebit = string.IsNullOrEmpty(dr["Debit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Debit"].ToString(), strKey).Replace(",", ""); ;
                                strCredit = string.IsNullOrEmpty(dr["Credit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Credit"].ToString(), strKey).Replace(",", ""); ;

                                // A single conditional expression with the same rule as the other
                                // methods: debits add for DCClass "D", and credits add for
                                // anything else.
                                strSubTotal = (dr["DCClass"].ToString() == "D" ? Convert.ToInt32(strSubTotal) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit) : Convert.ToInt32(strSubTotal) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                            }
                            else
                            {
                                if (strAccountingSubID != "" && strSubTotal != "0")
                                {

                                    DataGridViewRow row = new DataGridViewRow();
                                    row.CreateCells(dgvOwnerRight);
                                    row.Cells[0].Value = strAccountingSubID;
                                    row.Cells[1].Value = strAccountingSubName;
                                    row.Cells[2].Value = UtilityClass.MarkNumber(strSubTotal);

                                    dgvOwnerRight.Rows.Add(row);
                                    strTotal = (Convert.ToInt32(strTotal) + Convert.ToInt32(strSubTotal)).ToString();
                                    strSubTotal = "0";
                                }
                                strAccountingSubID = dr["AccountingSubID"].ToString();
                                strAccountingSubName = dr["AccountingSubName"].ToString();
                                strDebit = string.IsNullOrEmpty(dr["Debit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Debit"].ToString(), strKey).Replace(",", "");
                                strCredit = string.IsNullOrEmpty(dr["Credit"].ToString()) == true ? "0" : UtilityClass.DecryptDES(dr["Credit"].ToString(), strKey).Replace(",", "");
                                if (dr["DCClass"].ToString() == "D")
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strSubTotal = (Convert.ToInt32(strSubTotal) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                        }
                        // Writes out the last owner's-equity subject, which the loop has not yet
                        // closed.
                        if (strAccountingSubID != "" && strSubTotal != "0")
                        {
                            DataGridViewRow rowLast = new DataGridViewRow();
                            rowLast.CreateCells(dgvOwnerRight);
                            rowLast.Cells[0].Value = strAccountingSubID;
                            rowLast.Cells[1].Value = strAccountingSubName;
                            rowLast.Cells[2].Value = UtilityClass.MarkNumber(strSubTotal);

                            dgvOwnerRight.Rows.Add(rowLast);
                            strTotal = (Convert.ToInt32(strTotal) + Convert.ToInt32(strSubTotal)).ToString();
                        }
                    }

                    lbOwnerRight.Text = UtilityClass.MarkNumber(strTotal);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("BalanceSheet.cs", ex);
                // Any failure is logged and reported; lbOwnerRight then keeps its previous text.
                MessageBox.Show("業主權益資料計算失敗", "提示");
            }
        }

        /// <summary>
        /// This method does not clear anything, so it expects CleanForm to have run first.
        /// Otherwise a second run would append duplicate rows to every grid.
        /// </summary>
        private void GoEvent()
        {
            AssetsCount();

            LiabilitiesCount();

            OwnerRightCount();

            //納入表格格式
            UtilityClass.SetGridColor(dgvAsset);
            // The grid coloring is applied after all rows have been added, so it covers the rows
            // just created.
            UtilityClass.SetGridColor(dgvLiabilities);
            UtilityClass.SetGridColor(dgvOwnerRight);

            // The totals are read back from the labels instead of being returned by the Count
            // methods. That makes the label format part of the data path.
            string asset = lbAssets.Text.ToString();
            string liabilities = lbLiabilities.Text.ToString();
            string ownerright = lbOwnerRight.Text.ToString();

            // An empty label becomes "0", which is the state after a Count method failed. Commas
            // are removed so the value parses, for example "1,234,567" becomes "1234567". Any
            // other character that MarkNumber adds would make the parse fail.
            asset = string.IsNullOrEmpty(asset) ? "0" : asset.Replace(",", "");
            liabilities = string.IsNullOrEmpty(liabilities) ? "0" : liabilities.Replace(",", "");
            ownerright = string.IsNullOrEmpty(ownerright) ? "0" : ownerright.Replace(",", "");

            ShowBalanceSheetChar(asset, liabilities, ownerright);
        }

        /// <summary>
        /// Binds three fixed labels to the three totals as pie slices. A total that does not parse
        /// as an Int32 throws out of this method. BalanceSheet_Load catches such an exception, but
        /// tsbOK_Click has no catch of its own.
        /// </summary>
        private void ShowBalanceSheetChar(string asset, string liabilities, string ownerright)
        {
            string[] label = { "資產總計", "負債總計", "業主權益總計" };
            int[] quantity = { Convert.ToInt32(asset), Convert.ToInt32(liabilities), Convert.ToInt32(ownerright) };

            // This custom series property places each slice's label inside the slice.
            crBalanceSheet.Series["Series1"]["PieLabelStyle"] = "Inside";
            crBalanceSheet.Series["Series1"].Points.DataBindXY(label, quantity);
            crBalanceSheet.Series["Series1"].IsValueShownAsLabel = true;
        }

        /// <summary>
        /// The MainForm values are copied before anything else, because the queries, the decryption
        /// and the status bar all depend on them.
        /// </summary>
        private void BalanceSheet_Load(object sender, EventArgs e)
        {
            try
            {
                strActiveUserID = MainForm.strActiveUserID;
                strAccountingBookID = MainForm.strAccountingBookID;
                strKey = MainForm.strKey;

                if (MainForm.strKey == "")
                {
                    tsbSearch.Enabled = false;
                }

                // This must come before GoEvent: it fills the year combo box and empties the
                // grids, and the queries read the selected year from that combo box.
                StatusChange("NONE");

                // The totals for the first listed year are calculated as soon as the form opens.
                GoEvent();

            }
            catch (Exception ex)
            {
                // Errors during loading are only logged; the user sees no message.
                ErrorHandler.WriteErrorLog("BalanceSheet.cs", ex);
            }
        }

        /// <summary>
        /// Starts a search: CleanForm resets the year and empties the results, and the user then
        /// picks a year and confirms with OK.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            CleanForm();
            tsbSearch.Visible = false;
            tsbOK.Visible = true;
            tsbCancel.Visible = true;
        }

        /// <summary>
        /// Only the buttons are restored. Nothing is recalculated, so the grids stay empty after a
        /// cancelled search.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            tsbSearch.Visible = true;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;
        }

        /// <summary>
        /// A search has already cleared the grids before OK became visible, so GoEvent can append
        /// rows without creating duplicates.
        /// </summary>
        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
            tsbSearch.Visible = true;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the XMLSetting dialog, which is given this form's Name as its owner form and XML
        /// name.
        /// </summary>
        private void tsbSetup_Click(object sender, EventArgs e)
        {
            XMLSetting FormXML = new XMLSetting();
            FormXML.Owner = this;
            FormXML.strOwnerForm = this.Name.ToString();
            FormXML.strXMLName = this.Name.ToString();
            //避開視窗起始的位置在「(0, 0)」
            FormXML.StartPosition = FormStartPosition.CenterParent;
            FormXML.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            FormXML.Dispose();
        }

        private void tsbClean_Click(object sender, EventArgs e)
        {
            // Leaves the form empty with the first year selected; nothing is recalculated until a
            // search is confirmed.
            CleanForm();
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BalanceSheet));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tsButtons = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbOK = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbClean = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbSetup = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbAssets = new System.Windows.Forms.TabPage();
            this.dgvAsset = new System.Windows.Forms.DataGridView();
            this.cInAccountingSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cInAccountingSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cInAccountingAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbLabilities = new System.Windows.Forms.TabPage();
            this.dgvLiabilities = new System.Windows.Forms.DataGridView();
            this.cExAccountingSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cExAccountingSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cExAccountingAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbAssets = new System.Windows.Forms.Label();
            this.lbLiabilities = new System.Windows.Forms.Label();
            this.lbOwnerRight = new System.Windows.Forms.Label();
            this.crBalanceSheet = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbCharts = new System.Windows.Forms.TabControl();
            this.tabBalanceSheet = new System.Windows.Forms.TabPage();
            this.tbOwnerRight = new System.Windows.Forms.TabPage();
            this.dgvOwnerRight = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbAccountingYear = new System.Windows.Forms.ComboBox();
            this.tsButtons.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbAssets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAsset)).BeginInit();
            this.tbLabilities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiabilities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crBalanceSheet)).BeginInit();
            this.tbCharts.SuspendLayout();
            this.tabBalanceSheet.SuspendLayout();
            this.tbOwnerRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerRight)).BeginInit();
            this.SuspendLayout();
            // 
            // tsButtons
            // 
            this.tsButtons.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.tsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbAdd,
            this.tsbEdit,
            this.tsbDelete,
            this.tsbSave,
            this.tsbOK,
            this.tsbCancel,
            this.tsbClean,
            this.tsbExit,
            this.tsbSetup});
            this.tsButtons.Location = new System.Drawing.Point(0, 0);
            this.tsButtons.Name = "tsButtons";
            this.tsButtons.Size = new System.Drawing.Size(1230, 32);
            this.tsButtons.TabIndex = 6;
            this.tsButtons.Text = "功能按鈕表";
            // 
            // tsbSearch
            // 
            this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearch.Image")));
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(29, 29);
            this.tsbSearch.Text = "搜尋";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbAdd
            // 
            this.tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbAdd.Image")));
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(29, 29);
            this.tsbAdd.Text = "新增";
            this.tsbAdd.Visible = false;
            // 
            // tsbEdit
            // 
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbEdit.Image")));
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(29, 29);
            this.tsbEdit.Text = "修改";
            this.tsbEdit.Visible = false;
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(29, 29);
            this.tsbDelete.Text = "刪除";
            this.tsbDelete.Visible = false;
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(29, 29);
            this.tsbSave.Text = "儲存";
            this.tsbSave.Visible = false;
            // 
            // tsbOK
            // 
            this.tsbOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOK.Image = ((System.Drawing.Image)(resources.GetObject("tsbOK.Image")));
            this.tsbOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Size = new System.Drawing.Size(29, 29);
            this.tsbOK.Text = "確認";
            this.tsbOK.Visible = false;
            this.tsbOK.Click += new System.EventHandler(this.tsbOK_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(29, 29);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Visible = false;
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // tsbClean
            // 
            this.tsbClean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClean.Image = ((System.Drawing.Image)(resources.GetObject("tsbClean.Image")));
            this.tsbClean.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClean.Name = "tsbClean";
            this.tsbClean.Size = new System.Drawing.Size(29, 29);
            this.tsbClean.Text = "清除";
            this.tsbClean.Click += new System.EventHandler(this.tsbClean_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(29, 29);
            this.tsbExit.Text = "離開";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsbSetup
            // 
            this.tsbSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetup.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetup.Image")));
            this.tsbSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetup.Name = "tsbSetup";
            this.tsbSetup.Size = new System.Drawing.Size(29, 29);
            this.tsbSetup.Text = "設定分錄";
            this.tsbSetup.Click += new System.EventHandler(this.tsbSetup_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(19, 38);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "統計年度：";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl1.Controls.Add(this.tbAssets);
            this.tabControl1.Controls.Add(this.tbLabilities);
            this.tabControl1.Controls.Add(this.tbOwnerRight);
            this.tabControl1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabControl1.Location = new System.Drawing.Point(13, 73);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(480, 573);
            this.tabControl1.TabIndex = 15;
            // 
            // tbAssets
            // 
            this.tbAssets.Controls.Add(this.dgvAsset);
            this.tbAssets.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbAssets.Location = new System.Drawing.Point(4, 29);
            this.tbAssets.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbAssets.Name = "tbAssets";
            this.tbAssets.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbAssets.Size = new System.Drawing.Size(472, 540);
            this.tbAssets.TabIndex = 0;
            this.tbAssets.Text = "資產";
            this.tbAssets.UseVisualStyleBackColor = true;
            // 
            // dgvAsset
            // 
            this.dgvAsset.AllowUserToAddRows = false;
            this.dgvAsset.AllowUserToDeleteRows = false;
            this.dgvAsset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAsset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAsset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cInAccountingSubID,
            this.cInAccountingSubject,
            this.cInAccountingAmount});
            this.dgvAsset.Location = new System.Drawing.Point(6, 7);
            this.dgvAsset.Name = "dgvAsset";
            this.dgvAsset.ReadOnly = true;
            this.dgvAsset.RowTemplate.Height = 24;
            this.dgvAsset.Size = new System.Drawing.Size(460, 523);
            this.dgvAsset.TabIndex = 0;
            // 
            // cInAccountingSubID
            // 
            this.cInAccountingSubID.HeaderText = "科目代碼";
            this.cInAccountingSubID.Name = "cInAccountingSubID";
            this.cInAccountingSubID.ReadOnly = true;
            // 
            // cInAccountingSubject
            // 
            this.cInAccountingSubject.HeaderText = "科目名稱";
            this.cInAccountingSubject.Name = "cInAccountingSubject";
            this.cInAccountingSubject.ReadOnly = true;
            this.cInAccountingSubject.Width = 150;
            // 
            // cInAccountingAmount
            // 
            this.cInAccountingAmount.HeaderText = "金額";
            this.cInAccountingAmount.Name = "cInAccountingAmount";
            this.cInAccountingAmount.ReadOnly = true;
            this.cInAccountingAmount.Width = 150;
            // 
            // tbLabilities
            // 
            this.tbLabilities.Controls.Add(this.dgvLiabilities);
            this.tbLabilities.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tbLabilities.Location = new System.Drawing.Point(4, 29);
            this.tbLabilities.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbLabilities.Name = "tbLabilities";
            this.tbLabilities.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbLabilities.Size = new System.Drawing.Size(472, 540);
            this.tbLabilities.TabIndex = 1;
            this.tbLabilities.Text = "負債";
            this.tbLabilities.UseVisualStyleBackColor = true;
            // 
            // dgvLiabilities
            // 
            this.dgvLiabilities.AllowUserToAddRows = false;
            this.dgvLiabilities.AllowUserToDeleteRows = false;
            this.dgvLiabilities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLiabilities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLiabilities.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cExAccountingSubID,
            this.cExAccountingSubject,
            this.cExAccountingAmount});
            this.dgvLiabilities.Location = new System.Drawing.Point(6, 7);
            this.dgvLiabilities.Name = "dgvLiabilities";
            this.dgvLiabilities.ReadOnly = true;
            this.dgvLiabilities.RowTemplate.Height = 24;
            this.dgvLiabilities.Size = new System.Drawing.Size(460, 523);
            this.dgvLiabilities.TabIndex = 1;
            // 
            // cExAccountingSubID
            // 
            this.cExAccountingSubID.HeaderText = "科目代碼";
            this.cExAccountingSubID.Name = "cExAccountingSubID";
            this.cExAccountingSubID.ReadOnly = true;
            // 
            // cExAccountingSubject
            // 
            this.cExAccountingSubject.HeaderText = "科目名稱";
            this.cExAccountingSubject.Name = "cExAccountingSubject";
            this.cExAccountingSubject.ReadOnly = true;
            this.cExAccountingSubject.Width = 150;
            // 
            // cExAccountingAmount
            // 
            this.cExAccountingAmount.HeaderText = "金額";
            this.cExAccountingAmount.Name = "cExAccountingAmount";
            this.cExAccountingAmount.ReadOnly = true;
            this.cExAccountingAmount.Width = 150;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(511, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 16;
            this.label1.Text = "資產總計：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(511, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 20);
            this.label2.TabIndex = 16;
            this.label2.Text = "負債總計：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(511, 172);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 20);
            this.label6.TabIndex = 16;
            this.label6.Text = "業主權益總計：";
            // 
            // lbAssets
            // 
            this.lbAssets.AutoSize = true;
            this.lbAssets.Location = new System.Drawing.Point(606, 104);
            this.lbAssets.Name = "lbAssets";
            this.lbAssets.Size = new System.Drawing.Size(0, 20);
            this.lbAssets.TabIndex = 16;
            // 
            // lbLiabilities
            // 
            this.lbLiabilities.AutoSize = true;
            this.lbLiabilities.Location = new System.Drawing.Point(606, 138);
            this.lbLiabilities.Name = "lbLiabilities";
            this.lbLiabilities.Size = new System.Drawing.Size(0, 20);
            this.lbLiabilities.TabIndex = 17;
            // 
            // lbOwnerRight
            // 
            this.lbOwnerRight.AutoSize = true;
            this.lbOwnerRight.Location = new System.Drawing.Point(638, 172);
            this.lbOwnerRight.Name = "lbOwnerRight";
            this.lbOwnerRight.Size = new System.Drawing.Size(0, 20);
            this.lbOwnerRight.TabIndex = 19;
            // 
            // crBalanceSheet
            // 
            this.crBalanceSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea.Name = "ChartArea1";
            this.crBalanceSheet.ChartAreas.Add(chartArea);
            legend.Name = "Legend1";
            this.crBalanceSheet.Legends.Add(legend);
            this.crBalanceSheet.Location = new System.Drawing.Point(6, 6);
            this.crBalanceSheet.Name = "crBalanceSheet";
            series.ChartArea = "ChartArea1";
            series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series.IsValueShownAsLabel = true;
            series.LabelFormat = "{0:N0}";
            series.Legend = "Legend1";
            series.Name = "Series1";
            this.crBalanceSheet.Series.Add(series);
            this.crBalanceSheet.Size = new System.Drawing.Size(683, 386);
            this.crBalanceSheet.TabIndex = 20;
            this.crBalanceSheet.Text = "chart1";
            // 
            // tbCharts
            // 
            this.tbCharts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCharts.Controls.Add(this.tabBalanceSheet);
            this.tbCharts.Location = new System.Drawing.Point(515, 211);
            this.tbCharts.Name = "tbCharts";
            this.tbCharts.SelectedIndex = 0;
            this.tbCharts.Size = new System.Drawing.Size(703, 431);
            this.tbCharts.TabIndex = 21;
            // 
            // tabBalanceSheet
            // 
            this.tabBalanceSheet.Controls.Add(this.crBalanceSheet);
            this.tabBalanceSheet.Location = new System.Drawing.Point(4, 29);
            this.tabBalanceSheet.Name = "tabBalanceSheet";
            this.tabBalanceSheet.Padding = new System.Windows.Forms.Padding(3);
            this.tabBalanceSheet.Size = new System.Drawing.Size(695, 398);
            this.tabBalanceSheet.TabIndex = 0;
            this.tabBalanceSheet.Text = "資產負債表分佈圖";
            this.tabBalanceSheet.UseVisualStyleBackColor = true;
            // 
            // tbOwnerRight
            // 
            this.tbOwnerRight.Controls.Add(this.dgvOwnerRight);
            this.tbOwnerRight.Location = new System.Drawing.Point(4, 29);
            this.tbOwnerRight.Name = "tbOwnerRight";
            this.tbOwnerRight.Size = new System.Drawing.Size(472, 540);
            this.tbOwnerRight.TabIndex = 2;
            this.tbOwnerRight.Text = "業主權益";
            this.tbOwnerRight.UseVisualStyleBackColor = true;
            // 
            // dgvOwnerRight
            // 
            this.dgvOwnerRight.AllowUserToAddRows = false;
            this.dgvOwnerRight.AllowUserToDeleteRows = false;
            this.dgvOwnerRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOwnerRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOwnerRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvOwnerRight.Location = new System.Drawing.Point(6, 9);
            this.dgvOwnerRight.Name = "dgvOwnerRight";
            this.dgvOwnerRight.ReadOnly = true;
            this.dgvOwnerRight.RowTemplate.Height = 24;
            this.dgvOwnerRight.Size = new System.Drawing.Size(460, 523);
            this.dgvOwnerRight.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "科目代碼";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "科目名稱";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "金額";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // cbAccountingYear
            // 
            this.cbAccountingYear.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbAccountingYear.FormattingEnabled = true;
            this.cbAccountingYear.Location = new System.Drawing.Point(107, 35);
            this.cbAccountingYear.Margin = new System.Windows.Forms.Padding(5);
            this.cbAccountingYear.Name = "cbAccountingYear";
            this.cbAccountingYear.Size = new System.Drawing.Size(103, 28);
            this.cbAccountingYear.TabIndex = 22;
            // 
            // BalanceSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1230, 660);
            this.Controls.Add(this.cbAccountingYear);
            this.Controls.Add(this.tbCharts);
            this.Controls.Add(this.lbOwnerRight);
            this.Controls.Add(this.lbLiabilities);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbAssets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tsButtons);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "BalanceSheet";
            this.Text = "資產負債表";
            this.Load += new System.EventHandler(this.BalanceSheet_Load);
            this.tsButtons.ResumeLayout(false);
            this.tsButtons.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tbAssets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAsset)).EndInit();
            this.tbLabilities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLiabilities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crBalanceSheet)).EndInit();
            this.tbCharts.ResumeLayout(false);
            this.tabBalanceSheet.ResumeLayout(false);
            this.tbOwnerRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwnerRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
