/*
 * Builds a read-only income statement for one project. The user picks a project through the
 * PickProject dialog, and the chosen number and name land in the text boxes through
 * ReturnProjectInfo. OK then runs GoEvent, which calls IncomeCount and ExpenseCount. Each of these
 * queries the journal rows of the project for one account class, decrypts the debit and credit
 * amounts with strKey, and nets them per account into a grid and a total label. GoEvent then reads
 * those labels back to compute the net and to fill the three charts. Load must run first, because
 * it copies the book id and the key from MainForm.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 專案損益表
    /// </summary>
    public partial class ProjectIncomeStatement : Form
    {
        /// <summary>
        /// Holds the mode last passed to StatusChange in upper case, and is empty after "NONE".
        /// </summary>
        string strFrmStatus = "";
        /// <summary>
        /// Copied from MainForm in Load, so it is empty until the form has loaded.
        /// </summary>
        string strActiveUserID = "";
        /// <summary>
        /// Set in Load; both count queries filter journal rows by this book id.
        /// </summary>
        string strAccountingBookID = "";
        SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        SqlCommand sqlCmd = new SqlCommand();
        DataSet sdInsurance = new DataSet();
        /// <summary>
        /// DES key from MainForm that DecryptDES uses on every Debit and Credit cell; Load also
        /// checks it to decide whether Search stays enabled.
        /// </summary>
        string strKey = "";
        /// <summary>
        /// Set in Load from the settings XML entry whose DC attribute is "D"; when several such
        /// entries exist, the last one read wins.
        /// </summary>
        string strTaxAccountingID = "";

        public ProjectIncomeStatement()
        {
            InitializeComponent();
        }

        #region 副程式

        /// <summary>
        /// 依工作狀態開啟表單功能按鈕
        /// </summary>
        /// <param name="strStatus"></param>
        public void StatusChange(String strStatus)
        {
            // ToUpper makes the mode names case-insensitive; a mode not listed here changes
            // nothing.
            switch (strStatus.ToUpper())
            {
                // Resets the form to idle: clears the results, restores the toolbar and locks the
                // inputs. Every branch casts ParentForm to MainForm, so the form must be hosted
                // inside MainForm.
                case "NONE":
                    CleanForm();
                    CleanToolbar();
                    LockForm();
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
                    strFrmStatus = "";
                    tsbSearch.Enabled = true;

                    break;
                case "SEARCH":
                    UnLockForm();
                    // Processes pending window messages so the unlocked inputs repaint before the
                    // toolbar changes.
                    Application.DoEvents();

                    // This path disables Search, while tsbSearch_Click hides it instead.
                    tsbSearch.Enabled = false;
                    tsbOK.Visible = true;
                    tsbCancel.Visible = true;
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "搜尋";
                    strFrmStatus = "SEARCH";

                    break;
                // ADD, MODIFY and DEL only set the status text and the mode; their toolbar buttons
                // stay hidden as the designer left them.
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
        #endregion
        #region "表單/Toolbar控制項"
        /// <summary>
        /// Also clears the hidden project number, so a later OK without a new pick queries an empty
        /// number. Leaves the net tab selected.
        /// </summary>
        private void CleanForm()
        {
            txtProjectName.Text = "";
            txtProjectNumber.Text = "";
            lbExpense.Text = "";
            lbIncome.Text = "";
            lbNetAfterTax.Text = "";
            crNet.Series["Series1"].Points.Clear();
            crIncomeList.Series["Series1"].Points.Clear();
            crExpendList.Series["Series1"].Points.Clear();
            dgvExpense.Rows.Clear();
            dgvIncome.Rows.Clear();
            tbCharts.SelectedTab = tabNet;

        }
        /// <summary>
        /// Restores only Search's Enabled state. A Search button hidden by tsbSearch_Click comes
        /// back only through OK or Cancel.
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
        /// Locks the name box and the picker button only; the hidden number box has no user input
        /// to lock.
        /// </summary>
        private void LockForm()
        {
            txtProjectName.Enabled = false;
            btnGetProject.Enabled = false;
        }

        private void UnLockForm()
        {
            txtProjectName.Enabled = true;
            btnGetProject.Enabled = true;
        }

        /// <summary>
        /// Index 0 must hold the project number and index 1 the name. An array with fewer than two
        /// items throws IndexOutOfRangeException. The number box is the field the count queries
        /// filter on.
        /// </summary>
        public void ReturnProjectInfo(string[] strProjectInfo)
        {
            txtProjectName.Text = strProjectInfo[1].ToString();
            txtProjectNumber.Text = strProjectInfo[0].ToString();

        }
        #endregion
        #region "明細 Income"
        /// <summary>
        /// Works as a control break over rows sorted by account id. Rows of one account are netted
        /// into strResult; when the id changes, the finished account is written to dgvIncome and
        /// added to strSumResult. Totals are kept as strings and parsed with Convert.ToInt32 at
        /// each step, so each decrypted amount must be a whole number once commas are removed. A
        /// value beyond the Int32 range throws, and the catch handles it.
        /// </summary>
        private void IncomeCount()
        {
            StringBuilder sbSql = new StringBuilder();
            string strAccountingSubID = "";
            string strAccountingSubName = "";
            // strResult is the running net of the current account; strSumResult is the grand total
            // over all written accounts.
            string strResult = "0";
            string strCredit = "";
            string strDebit = "";
            string strSumResult = "0";
            try
            {
                sbSql.Append(" Select J.AccountingBookID, J.AccountingID, J.AccountingDate, J.AccountingSubID, J.AccountingSubName,J.Debit, J.Credit, A.DCClass ");
                sbSql.Append(" From OTB_FNC_AccountingJournal J, OTB_FNC_AccountingSubjects A ");
                sbSql.Append(" Where J.AccountingSubID = A.AccountingSubID  ");
                // Single quotes are doubled so that a quote inside the value stays part of the SQL
                // string literal; a null book id becomes an empty string.
                sbSql.Append(" 	And J.AccountingBookID ='" + (strAccountingBookID ?? "").Replace("'", "''") + "'  ");
                sbSql.Append(" 	And J.ProjectNumber =  '" + txtProjectNumber.Text.Replace("'", "''") + "' ");
                // Class 'I' limits the rows to income accounts.
                sbSql.Append("  And J.AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingClass = 'I') ");
                // The sort keeps each account's rows together. Without it, one account would be
                // split into several grid rows, because the loop only compares each row with the
                // previous id.
                sbSql.Append("  Order by J.AccountingSubID ");

                // GetSQLResult is expected to return its rows in a table named "Result".
                using (DataTable dtJournal = UtilityClass.GetSQLResult(sbSql.ToString()).Tables["Result"])
                {
                    if (dtJournal.Rows.Count > 0)
                    {
                        foreach (DataRow drJournal in dtJournal.Rows)
                        {
                            // Same account as the previous row, so this row's amount is added into
                            // the running net.
                            if (strAccountingSubID == drJournal["AccountingSubID"].ToString())
                            {
                                // An empty cell counts as 0; otherwise the value is decrypted and
                                // its thousands separators are stripped before parsing.
                                strCredit = String.IsNullOrEmpty(drJournal["Credit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Credit"].ToString(), strKey).Replace(",", "");
                                strDebit = String.IsNullOrEmpty(drJournal["Debit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Debit"].ToString(), strKey).Replace(",", "");

                                // A "C" account nets credit minus debit; any other DCClass nets
                                // debit minus credit. Example: credit 5,000 and debit 1,200 on a
                                // "C" account add 3800.
                                if (drJournal["DCClass"].ToString() == "C")
                                {
                                    strResult = (Convert.ToInt32(strResult) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strResult = (Convert.ToInt32(strResult) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                            else
                            {
                                // When the account ID changes, the finished total of the previous
                                // account is written out. On the first row, strAccountingSubID is still
                                // empty, so nothing is written.
                                if (!String.IsNullOrEmpty(strAccountingSubID))
                                {
                                    // An account netting to exactly 0 gets no grid row and adds
                                    // nothing. strResult is reset only here, because a zero total
                                    // already equals its starting value.
                                    if (strResult != "0")
                                    {
                                        DataGridViewRow dgvRow = new DataGridViewRow();
                                        dgvRow.CreateCells(dgvIncome);

                                        dgvRow.Cells[0].Value = strAccountingSubID;
                                        dgvRow.Cells[1].Value = strAccountingSubName;
                                        dgvRow.Cells[2].Value = UtilityClass.MarkNumber(strResult);
                                        dgvIncome.Rows.Add(dgvRow);

                                        strSumResult = (Convert.ToInt32(strSumResult) + Convert.ToInt32(strResult)).ToString();
                                        strResult = "0";
                                    }

                                }

                                // Starts the new account. Its name is taken from the first row of
                                // that account.
                                strAccountingSubID = drJournal["AccountingSubID"].ToString();
                                strAccountingSubName = drJournal["AccountingSubName"].ToString();

                                strCredit = String.IsNullOrEmpty(drJournal["Credit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Credit"].ToString(), strKey).Replace(",", "");
                                strDebit = String.IsNullOrEmpty(drJournal["Debit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Debit"].ToString(), strKey).Replace(",", "");

                                if (drJournal["DCClass"].ToString() == "C")
                                {
                                    strResult = (Convert.ToInt32(strResult) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strResult = (Convert.ToInt32(strResult) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                        }

                        // The last account is never followed by an id change, so it is flushed
                        // here with the same zero rule.
                        if (!String.IsNullOrEmpty(strAccountingSubID))
                        {
                            if (strResult != "0")
                            {
                                DataGridViewRow dgvRow = new DataGridViewRow();
                                dgvRow.CreateCells(dgvIncome);

                                dgvRow.Cells[0].Value = strAccountingSubID;
                                dgvRow.Cells[1].Value = strAccountingSubName;
                                dgvRow.Cells[2].Value = UtilityClass.MarkNumber(strResult);
                                dgvIncome.Rows.Add(dgvRow);

                                strSumResult = (Convert.ToInt32(strSumResult) + Convert.ToInt32(strResult)).ToString();
                            }

                        }
                    }
                    // Written even when the query returns no rows, from a grand total of "0".
                    // GoEvent treats a non-empty label as a successful count.
                    lbIncome.Text = UtilityClass.MarkNumber(strSumResult);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and shown. Grid rows added before the exception stay
                // visible and the total label stays empty, so GoEvent shows no net.
                ErrorHandler.WriteErrorLog(this.Name.ToString() + ".cs", ex);
                MessageBox.Show("收入資料計算失敗", "提示");
            }
        }

        #endregion
        #region "明細 Expense"
        /// <summary>
        /// Mirrors IncomeCount with class 'E' and dgvExpense. The netting test checks for "D"
        /// first: "D" gives debit minus credit, and anything else gives credit minus debit. "C"
        /// accounts therefore net the same way in both methods, but a DCClass that is neither "C"
        /// nor "D" nets with opposite signs in the two. Example: debit 4,300 and credit 0 on a "D"
        /// account add 4300.
        /// </summary>
        private void ExpenseCount()
        {
            StringBuilder sbSql = new StringBuilder();
            string strAccountingSubID = "";
            string strAccountingSubName = "";
            string strResult = "0";
            string strCredit = "";
            string strDebit = "";
            string strSumResult = "0";

            try
            {
                sbSql.Append(" Select J.AccountingBookID, J.AccountingID, J.AccountingDate, J.AccountingSubID, J.AccountingSubName,J.Debit, J.Credit, A.DCClass ");
                sbSql.Append(" From OTB_FNC_AccountingJournal J, OTB_FNC_AccountingSubjects A ");
                sbSql.Append(" Where J.AccountingSubID = A.AccountingSubID  ");
                sbSql.Append(" 	And J.AccountingBookID ='" + (strAccountingBookID ?? "").Replace("'", "''") + "'  ");
                sbSql.Append(" 	And J.ProjectNumber =  '" + txtProjectNumber.Text.Replace("'", "''") + "' ");
                // Class 'E' limits the rows to expense accounts.
                sbSql.Append("  And J.AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingClass = 'E') ");
                sbSql.Append("  Order by J.AccountingSubID ");

                using (DataTable dtJournal = UtilityClass.GetSQLResult(sbSql.ToString()).Tables["Result"])
                {
                    if (dtJournal.Rows.Count > 0)
                    {
                        foreach (DataRow drJournal in dtJournal.Rows)
                        {
                            if (strAccountingSubID == drJournal["AccountingSubID"].ToString())
                            {
                                strCredit = String.IsNullOrEmpty(drJournal["Credit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Credit"].ToString(), strKey).Replace(",", "");
                                strDebit = String.IsNullOrEmpty(drJournal["Debit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Debit"].ToString(), strKey).Replace(",", "");

                                if (drJournal["DCClass"].ToString() == "D")
                                {
                                    strResult = (Convert.ToInt32(strResult) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strResult = (Convert.ToInt32(strResult) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                            else
                            {
                                // Writes out the previous account when the id changes, skipping a
                                // zero net as the income side does.
                                if (!String.IsNullOrEmpty(strAccountingSubID))
                                {
                                    if (strResult != "0")
                                    {
                                        DataGridViewRow dgvRow = new DataGridViewRow();
                                        dgvRow.CreateCells(dgvExpense);

                                        dgvRow.Cells[0].Value = strAccountingSubID;
                                        dgvRow.Cells[1].Value = strAccountingSubName;
                                        dgvRow.Cells[2].Value = UtilityClass.MarkNumber(strResult);
                                        dgvExpense.Rows.Add(dgvRow);

                                        strSumResult = (Convert.ToInt32(strSumResult) + Convert.ToInt32(strResult)).ToString();

                                        strResult = "0";
                                    }

                                }

                                strAccountingSubID = drJournal["AccountingSubID"].ToString();
                                strAccountingSubName = drJournal["AccountingSubName"].ToString();

                                strCredit = String.IsNullOrEmpty(drJournal["Credit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Credit"].ToString(), strKey).Replace(",", "");
                                strDebit = String.IsNullOrEmpty(drJournal["Debit"].ToString()) ? "0" : UtilityClass.DecryptDES(drJournal["Debit"].ToString(), strKey).Replace(",", "");

                                if (drJournal["DCClass"].ToString() == "D")
                                {
                                    strResult = (Convert.ToInt32(strResult) - Convert.ToInt32(strCredit) + Convert.ToInt32(strDebit)).ToString();
                                }
                                else
                                {
                                    strResult = (Convert.ToInt32(strResult) + Convert.ToInt32(strCredit) - Convert.ToInt32(strDebit)).ToString();
                                }
                            }
                        }

                        // Flushes the final account after the loop.
                        if (!String.IsNullOrEmpty(strAccountingSubID))
                        {
                            if (strResult != "0")
                            {
                                DataGridViewRow dgvRow = new DataGridViewRow();
                                dgvRow.CreateCells(dgvExpense);

                                dgvRow.Cells[0].Value = strAccountingSubID;
                                dgvRow.Cells[1].Value = strAccountingSubName;
                                dgvRow.Cells[2].Value = UtilityClass.MarkNumber(strResult);
                                dgvExpense.Rows.Add(dgvRow);

                                strSumResult = (Convert.ToInt32(strSumResult) + Convert.ToInt32(strResult)).ToString();
                            }
                        }
                    }
                    // lbExpense is later read back as a number by GoEvent.
                    lbExpense.Text = UtilityClass.MarkNumber(strSumResult);
                }

            }
            catch (Exception ex)
            {
                // The log entry uses the form's name as the file label.
                ErrorHandler.WriteErrorLog(this.Name.ToString() + ".cs", ex);
                MessageBox.Show("費用資料計算失敗", "提示");
            }

        }
        #endregion
        /// <summary>
        /// 開始執行
        /// </summary>
        private void GoEvent()
        {
            // Both counts only append rows. The grids are emptied by CleanForm, which
            // tsbSearch_Click calls before each search.
            IncomeCount();
            ExpenseCount();
            // A failed count leaves its total label empty; no net or chart is made without it.
            if (lbIncome.Text == "" || lbExpense.Text == "")
            {
                return;
            }

            // Colors the grids only after both counts have added their rows.
            UtilityClass.SetGridColor(dgvIncome);
            UtilityClass.SetGridColor(dgvExpense);
            string strIncome = lbIncome.Text.ToString();
            string strExpense = lbExpense.Text.ToString();

            // The labels hold comma-formatted text, so the commas are stripped. For example,
            // "12,500" minus "4,300" gives 8200.
            strIncome = String.IsNullOrEmpty(strIncome) ? "0" : strIncome.Replace(",", "");
            strExpense = String.IsNullOrEmpty(strExpense) ? "0" : strExpense.Replace(",", "");

            // The net is the plain difference of the two totals and is negative when expenses
            // exceed income; for example, 3,000 minus 4,500 shows -1500 in formatted form.
            lbNetAfterTax.Text = UtilityClass.MarkNumber(Convert.ToInt32(strIncome) - Convert.ToInt32(strExpense));

            // The three charts are independent; each reads either the two totals or one grid.
            ShowIncomeExpendChar(strIncome, strExpense);
            ShowIncomeListChar();
            ShowExpendListChar();
        }

        /// <summary>
        /// Binds two pie slices, income total and expense total. Wrapping the int array in an
        /// IEnumerable array gives each X label one Y value.
        /// </summary>
        private void ShowIncomeExpendChar(string strIncome, string strExpense)
        {
            string[] strLabel = { "收入總計", "費用總計" };
            // The totals come from GoEvent, with their commas stripped.
            int[] intValues = { Convert.ToInt32(strIncome), Convert.ToInt32(strExpense) };

            // The custom property "Inside" places the value labels inside the slices.
            crNet.Series["Series1"]["PieLabelStyle"] = "Inside";
            crNet.Series["Series1"].Points.DataBindXY(strLabel, (new System.Collections.IEnumerable[] 
            { intValues }));
            crNet.Series["Series1"].IsValueShownAsLabel = true;

        }

        /// <summary>
        /// Builds one point per dgvIncome row, using the subject name as X and the amount as Y. The
        /// displayed amount is parsed back after its commas are removed. Every cell is non-null
        /// because IncomeCount fills all three cells of each row. An empty grid binds empty arrays
        /// and leaves the chart blank.
        /// </summary>
        private void ShowIncomeListChar()
        {
            string[] strLabel = new string[dgvIncome.Rows.Count];
            int[] intValue = new int[dgvIncome.Rows.Count];

            for (int i = 0; i < dgvIncome.Rows.Count; i++)
            {
                strLabel[i] = dgvIncome.Rows[i].Cells["cInAccountingSubject"].Value.ToString();
                intValue[i] = Convert.ToInt32(dgvIncome.Rows[i].Cells["cInAccountingAmount"].Value.ToString().Replace(",", ""));
            }

            crIncomeList.Series["Series1"].Points.DataBindXY(strLabel, (new System.Collections.IEnumerable[] 
            { intValue }));

            crIncomeList.Series["Series1"].IsValueShownAsLabel = true;

        }

        /// <summary>
        /// Same as ShowIncomeListChar, but for dgvExpense. The designer sets the X axis interval of
        /// this chart to 1, so every expense subject gets its own label.
        /// </summary>
        private void ShowExpendListChar()
        {
            string[] strLabel = new string[dgvExpense.Rows.Count];
            int[] intValue = new int[dgvExpense.Rows.Count];

            for (int i = 0; i < dgvExpense.Rows.Count; i++)
            {
                strLabel[i] = dgvExpense.Rows[i].Cells["cExAccountingSubject"].Value.ToString();
                intValue[i] = Convert.ToInt32(dgvExpense.Rows[i].Cells["cExAccountingAmount"].Value.ToString().Replace(",", ""));
            }

            crExpendList.Series["Series1"].Points.DataBindXY(strLabel, (new System.Collections.IEnumerable[] 
            { intValue }));

            crExpendList.Series["Series1"].IsValueShownAsLabel = true;

        }

        /// <summary>
        /// Copies the session values from MainForm, reads the optional settings XML for
        /// strTaxAccountingID, and then puts the form into the idle state.
        /// </summary>
        private void ProjectIncomeStatement_Load(object sender, EventArgs e)
        {
            try
            {
                strActiveUserID = MainForm.strActiveUserID;
                strAccountingBookID = MainForm.strAccountingBookID;
                strKey = MainForm.strKey;

                // The configured folder text is joined directly to the form name and ".xml", so
                // the folder value must end with a path separator. If the key is absent, ToString
                // throws, the catch logs it, and StatusChange("NONE") is not reached.
                string strFileName =  ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + ".xml";
                string strDC = "";

                // Without the file, strTaxAccountingID stays empty.
                if (File.Exists(strFileName))
                {
                    XDocument doc = XDocument.Load(strFileName);
                    // Each Accounting element needs a SubAccounting child with a DC attribute. If
                    // one is missing, a NullReferenceException ends the rest of Load.
                    foreach (XElement itemAccounting in doc.Descendants("Accounting"))
                    {
                        strDC = itemAccounting.Element("SubAccounting").Attribute("DC").Value.ToString();

                        switch (strDC)
                        {
                            // Entries marked "C" are read but not stored.
                            case "D":
                                strTaxAccountingID = itemAccounting.Element("SubAccounting").Value.ToString();
                                break;
                            case "C":
                                break;

                        }


                    }
                }

                // Runs after the settings are read. It clears the form and locks the inputs until
                // Search is pressed.
                StatusChange("NONE");

                // Without a key no amount can be decrypted, so Search stays off.
                if (MainForm.strKey == "")
                {
                    tsbSearch.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog(this.Name.ToString() + ".cs", ex);
            }
        }

        #region Tooblar 事件
        /// <summary>
        /// Clears the old results before unlocking, so the next OK starts from empty grids and
        /// charts.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            CleanForm();
            UnLockForm();

            tsbSearch.Visible = false;
            tsbOK.Visible = true;
            tsbCancel.Visible = true;
        }

        /// <summary>
        /// Keeps the project text that was entered and only relocks the inputs and restores the
        /// toolbar.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            tsbSearch.Visible = true;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;

            LockForm();
        }

        /// <summary>
        /// Runs with whatever the hidden number box holds. If no project was picked, the queries
        /// compare against an empty project number.
        /// </summary>
        private void tsbOK_Click(object sender, EventArgs e)
        {
            GoEvent();
            tsbSearch.Visible = true;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;

            LockForm();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes this form's name as the XML name, which matches the file name Load builds. Load
        /// is the only place in this file that reads the file, so saved changes apply the next time
        /// the form loads.
        /// </summary>
        private void tsbSetup_Click(object sender, EventArgs e)
        {
            XMLSetting openForm = new XMLSetting();
            openForm.Owner = this;
            openForm.strOwnerForm = this.Name.ToString();
            openForm.strXMLName = this.Name.ToString(); ;
            openForm.StartPosition = FormStartPosition.CenterParent;
            openForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            openForm.Dispose();

        }

        /// <summary>
        /// Clears the results only; the lock state and the toolbar stay as they are.
        /// </summary>
        private void tsbClean_Click(object sender, EventArgs e)
        {
            CleanForm();
        }
        #endregion

        /// <summary>
        /// Opens the picker modally, prefilled with the trimmed name text, with this form as Owner
        /// and "ProjectIncomeStatement" as strOwnerForm. The public ReturnProjectInfo method is how
        /// a chosen number and name can be written back into this form.
        /// </summary>
        private void btnGetProject_Click(object sender, EventArgs e)
        {
            PickProject frmPickProject = new PickProject();
            frmPickProject.txtProjectName.Text = txtProjectName.Text.Trim();
            frmPickProject.strOwnerForm = "ProjectIncomeStatement";
            frmPickProject.Owner = this;
            frmPickProject.StartPosition = FormStartPosition.CenterParent;
            frmPickProject.ShowDialog();
            frmPickProject.Dispose();
        }


    }
}
