/*
 * Runs the year-end close of one accounting book and then opens a status row for the current year,
 * all from one small form. Load and leaving the year box both call SetupStatus, which copies the
 * session values from MainForm and fills the year box from OTB_FNC_AccountingBookStatus. The
 * button asks for confirmation, validates the year and runs AccountingCloseEntryProcess. That
 * method decrypts and sums journal amounts per account through UtilityClass, fills the grids of
 * AccountingEntries forms in three phases, and calls SaveEvent on each. Only when every phase
 * succeeds does AccountingOpenEntryProcess insert the new status row. Account IDs for the closing
 * counter-entries come from XML files in the folder named by the XMLFilePath app setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Xml.Linq;
using System.Configuration;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// Dialog with one year box, one button and a progress bar; the toolstrip shows only the setup
    /// button.
    /// </summary>
    public class AccountingOpeningEntry : Form
    {
        #region 變數定義
        /// <summary>
        /// SetupStatus copies these three session values from MainForm, and every query and
        /// AccountingEntries form built here reads them, so they stay empty until the form has
        /// loaded.
        /// </summary>
        private string strKey = "";
        private string strActiveUserID = "";
        private string strAccountingBookID = "";
        /// <summary>
        /// Built once, at construction, from the book ID MainForm holds at that moment; the queries
        /// below go through UtilityClass helpers instead.
        /// </summary>
        private System.Data.SqlClient.SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        private System.Data.SqlClient.SqlDataAdapter sqlAdapter = new System.Data.SqlClient.SqlDataAdapter();
        private System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand();
        private System.Data.DataSet sdInsurance = new System.Data.DataSet(); //暫存資料用
        /// <summary>SqlTransaction 的宣告</summary>
        private System.Data.SqlClient.SqlTransaction sqlTran = null;
        #endregion

        #region 自動產生的程式碼
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; status and session values are loaded later by the Load
        /// handler.
        /// </summary>
        public AccountingOpeningEntry()
        {
            InitializeComponent();
        }


        /// <summary>清除任何使用中的資源。</summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: designer components are released only on an explicit
            // Dispose, never from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingOpeningEntry));
            this.label1 = new System.Windows.Forms.Label();
            this.txtAccountingYear = new System.Windows.Forms.TextBox();
            this.pbProcessedAccounting = new System.Windows.Forms.ProgressBar();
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
            this.btnOpen = new System.Windows.Forms.Button();
            this.tsButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "會計年度：";
            // 
            // txtAccountingYear
            // 
            this.txtAccountingYear.Location = new System.Drawing.Point(150, 41);
            this.txtAccountingYear.Name = "txtAccountingYear";
            this.txtAccountingYear.Size = new System.Drawing.Size(145, 29);
            this.txtAccountingYear.TabIndex = 1;
            this.txtAccountingYear.Leave += new System.EventHandler(this.txtAccountingYear_Leave);
            // 
            // pbProcessedAccounting
            // 
            this.pbProcessedAccounting.Location = new System.Drawing.Point(35, 120);
            this.pbProcessedAccounting.Name = "pbProcessedAccounting";
            this.pbProcessedAccounting.Size = new System.Drawing.Size(260, 23);
            this.pbProcessedAccounting.TabIndex = 3;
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
            this.tsButtons.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsButtons.Size = new System.Drawing.Size(351, 32);
            this.tsButtons.TabIndex = 10;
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
            this.tsbSearch.Visible = false;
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
            // 
            // tsbClean
            // 
            this.tsbClean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClean.Image = ((System.Drawing.Image)(resources.GetObject("tsbClean.Image")));
            this.tsbClean.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClean.Name = "tsbClean";
            this.tsbClean.Size = new System.Drawing.Size(29, 29);
            this.tsbClean.Text = "清除";
            this.tsbClean.Visible = false;
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(29, 29);
            this.tsbExit.Text = "離開";
            this.tsbExit.Visible = false;
            // 
            // tsbSetup
            // 
            this.tsbSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetup.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetup.Image")));
            this.tsbSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetup.Name = "tsbSetup";
            this.tsbSetup.Size = new System.Drawing.Size(29, 29);
            this.tsbSetup.Text = "分錄設定";
            this.tsbSetup.Click += new System.EventHandler(this.tsbSetup_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(35, 76);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(260, 36);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "執行關帳及開帳作業";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // AccountingOpeningEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 165);
            this.Controls.Add(this.tsButtons);
            this.Controls.Add(this.pbProcessedAccounting);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.txtAccountingYear);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountingOpeningEntry";
            this.Text = "自動開帳作業";
            this.Load += new System.EventHandler(this.AccountingOpeningEntry_Load);
            this.tsButtons.ResumeLayout(false);
            this.tsButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
        /// <summary>
        /// Decides which year the form offers and whether closing is allowed, based on whether the
        /// current year is already marked open for this book.
        /// </summary>
        private void SetupStatus()
        {
            // Errors here are only logged, with no message shown, so the year box and button keep
            // whatever state they had before.
            try
            {
                strActiveUserID = MainForm.strActiveUserID;
                strAccountingBookID = MainForm.strAccountingBookID;
                strKey = MainForm.strKey;

                // The year test uses the database server's GetDate, while the year written into
                // the box below comes from the client clock.
                string strSql = "Select * From OTB_FNC_AccountingBookStatus Where AccountingBookID = '" + strAccountingBookID + "' And AccountingYear = Year(GetDate()) And IsOpen = 'Y'";
                // If the current year is already open there is nothing left to close, so the box
                // shows the current year and the button is disabled.
                if (UtilityClass.IsExist(strSql))
                {
                    txtAccountingYear.Text = DateTime.Now.Year.ToString();
                    btnOpen.Enabled = false;
                }
                else
                { 
                    // Otherwise the previous calendar year is proposed as the one to close, for
                    // example N-1 when the clock reads year N, and the button is enabled.
                    txtAccountingYear.Text = (DateTime.Now.Year - 1).ToString();
                    btnOpen.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingOpeningEntry.cs", ex);
            }
        }

        /// <summary>關帳分錄過程</summary>
        private bool AccountingCloseEntryProcess()
        {
            // Closes the year typed in the box in three phases: income, expense, then the real
            // accounts. Each phase has its own try block, and a failure logs, shows a message and
            // returns false. Later phases and the status update are then skipped, while entries
            // from earlier phases stay saved. On success it marks the year closed, shows a
            // message, closes the form and returns true.
            string strSQL = "";
            string strCredit = "";
            string strDebit = "";
            // Amount is reset for each account; dAllIncome and dAllExpense add up across all
            // accounts of their phase.
            double Amount = 0;
            double dAllIncome = 0;
            double dAllExpense = 0;
            System.Text.StringBuilder sbQueryString = new System.Text.StringBuilder();

            string strSubAccountingItem = "";
            string strSubAccountingItemName = "";

            // Only the first Accounting element is read: its SubAccounting text and SubName
            // attribute name the current-period profit/loss account that the real-account phase
            // matches against. If the file is missing, both strings keep their initial values.
            if (File.Exists(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + "AccountingOpeningEntry.xml"))
            {
                XDocument XDoc = XDocument.Load(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + "AccountingOpeningEntry.xml");
                foreach (XElement itemAccounting in XDoc.Descendants("Accounting"))
                {
                    strSubAccountingItem = itemAccounting.Element("SubAccounting").Value.ToString();
                    strSubAccountingItemName = itemAccounting.Element("SubAccounting").Attribute("SubName").Value.ToString();
                    break;
                }
            }

            string strSubLossProfitItem = "";
            string strSubLossProfitItemName = "";

            // Same pattern for the cumulative file, which supplies the account that receives the
            // offsetting row of the profit/loss entry.
            if (File.Exists(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + "AccountingOpeningEntry_Cumulative.xml"))
            {
                XDocument XDoc = XDocument.Load(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + "AccountingOpeningEntry_Cumulative.xml");
                foreach (XElement itemAccounting in XDoc.Descendants("Accounting"))
                {
                    strSubLossProfitItem = itemAccounting.Element("SubAccounting").Value.ToString();
                    strSubLossProfitItemName = itemAccounting.Element("SubAccounting").Attribute("SubName").Value.ToString();
                    break;
                }
            }

            #region 收入結算
            try
            {
                strSQL = "Select * From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + strAccountingBookID + "' And AccountingClass = 'I' And DCClass = 'C' Order By AccountingSubID";
                // Each phase fills a fresh AccountingEntries form in CLOSE mode and never shows
                // it; its grid collects the rows and SaveEvent is called on it at the end.
                AccountingEntries ObjAccountingEntries = new AccountingEntries();
                ObjAccountingEntries.strOwnerForm = "AccountingOpeningEntry";
                ObjAccountingEntries.Owner = this;
                ObjAccountingEntries.StartPosition = FormStartPosition.CenterParent;
                ObjAccountingEntries.strFrmStatus = "CLOSE";
                ObjAccountingEntries.strKey = strKey;
                ObjAccountingEntries.strAccountingBookID = strAccountingBookID;
                ObjAccountingEntries.strActiveUserID = strActiveUserID;
                ObjAccountingEntries.strAccountingYear = txtAccountingYear.Text.Trim();
                // The entry is dated at the last second of the closing year: the trimmed year text
                // followed by /12/31 23:59:59.
                ObjAccountingEntries.dpAccountingDate.Text = (string.Concat(txtAccountingYear.Text.Trim(), "/12/31 23:59:59"));
                ObjAccountingEntries.Text = "收入結算分錄";

                using (DataTable dt = UtilityClass.GetSQLResult(strSQL).Tables["Result"])
                {
                    // The bar's maximum is the number of income accounts, and its value advances
                    // once per account whether or not the account had entries.
                    pbProcessedAccounting.Maximum = dt.Rows.Count;
                    foreach (DataRow item in dt.Rows)
                    {
                        Amount = 0;
                        sbQueryString.Clear();
                        // Journal lines are picked by book, by this one account, and by an
                        // AccountingID that starts with the year text, so the year is recognised
                        // only through that ID prefix.
                        sbQueryString.Append("Select * From OTB_FNC_AccountingJournal Where AccountingBookID = '" + strAccountingBookID + "' ");
                        sbQueryString.Append("And AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + strAccountingBookID + "' And AccountingClass = 'I' And DCClass = 'C') And AccountingSubID =" + item["AccountingSubID"].ToString() + " And AccountingID Like '" + txtAccountingYear.Text.Trim() + "%'");
                        using (DataTable dtAccDetail = UtilityClass.GetSQLResult(sbQueryString.ToString()).Tables["Result"])
                        {
                            if (dtAccDetail.Rows.Count > 0)
                            {
                                foreach (DataRow itemDetail in dtAccDetail.Rows)
                                {
                                    // Credit and Debit are stored DES-encrypted with strKey; after
                                    // decryption the thousands separators are removed and an empty
                                    // value counts as zero.
                                    strCredit = UtilityClass.DecryptDES(itemDetail["Credit"].ToString(), strKey).Replace(",", "");
                                    strDebit = UtilityClass.DecryptDES(itemDetail["Debit"].ToString(), strKey).Replace(",", "");
                                    // An income balance is credits minus debits. Example: credits
                                    // 1,500 and 200 with a debit of 300 give Amount 1,400.
                                    Amount +=  Convert.ToDouble(string.IsNullOrEmpty(strCredit) ? "0" : strCredit);
                                    Amount -=  Convert.ToDouble(string.IsNullOrEmpty(strDebit) ? "0" : strDebit);
                                }
                                // The running total takes every account's balance, negative ones
                                // included, while only positive balances below produce a grid row.
                                dAllIncome += Amount;//累計本期收入

                                // A positive income balance is cleared by a debit of the same
                                // size, so 1,400 becomes a debit row formatted by MarkNumber and
                                // flagged as auto-imported.
                                if (Amount > 0)
                                {
                                    DataGridViewRow objNewRow = new DataGridViewRow();
                                    objNewRow.CreateCells(ObjAccountingEntries.dgvDataMaintain);
                                    objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBID].Value = item["AccountingSubID"].ToString();
                                    objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBNAME].Value = item["AccountingSubName"].ToString();
                                    objNewRow.Cells[(int)ObjAccountingEntries.MEMO].Value = "結轉分錄";
                                    objNewRow.Cells[(int)ObjAccountingEntries.DEBIT].Value = UtilityClass.MarkNumber(Amount);
                                    objNewRow.Cells[(int)ObjAccountingEntries.ISAUTOIMPORT].Value = "Y";
                                    ObjAccountingEntries.dgvDataMaintain.Rows.Add(objNewRow);
                                }
                            }
                        }
                        pbProcessedAccounting.Value += 1;
                    }
                }
                // The counter row and the save happen only when total income is positive;
                // otherwise this phase stores nothing.
                if (dAllIncome > 0)
                {
                    // The form's Name is AccountingOpeningEntry, so this loads the same file read
                    // at the top, and its first Accounting element receives the whole income total
                    // as one credit row.
                    if (File.Exists(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + ".xml"))
                    {
                        XDocument XDoc = XDocument.Load(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + ".xml");
                        foreach (XElement itemAccounting in XDoc.Descendants("Accounting"))
                        {
                            DataGridViewRow objNewRow = new DataGridViewRow();
                            objNewRow.CreateCells(ObjAccountingEntries.dgvDataMaintain);
                            objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBID].Value = itemAccounting.Element("SubAccounting").Value.ToString();
                            objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBNAME].Value = itemAccounting.Element("SubAccounting").Attribute("SubName").Value.ToString();
                            objNewRow.Cells[(int)ObjAccountingEntries.MEMO].Value = "結轉分錄";
                            objNewRow.Cells[(int)ObjAccountingEntries.CREDIT].Value = UtilityClass.MarkNumber(dAllIncome);
                            objNewRow.Cells[(int)ObjAccountingEntries.ISAUTOIMPORT].Value = "Y";
                            ObjAccountingEntries.dgvDataMaintain.Rows.Add(objNewRow);
                            // Only the first Accounting element is used as the counter account.
                            break;
                        }
                    }
                    // SaveEvent runs on the filled form, which is then disposed because it is
                    // never shown.
                    ObjAccountingEntries.SaveEvent();
                    ObjAccountingEntries.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingOpeningEntry.cs", ex);
                MessageBox.Show("收入資料結算失敗", "提示");
                return false;
            }


            #endregion

            #region 費用結算
            try
            {
                // Expense phase, the mirror of the income phase: accounts of class E with a normal
                // debit side.
                Amount = 0;
                strSQL = "Select * From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + strAccountingBookID + "' And AccountingClass = 'E' And DCClass = 'D' Order By AccountingSubID";
                AccountingEntries ObjAccountingEntries = new AccountingEntries();
                ObjAccountingEntries.strOwnerForm = "AccountingOpeningEntry";
                ObjAccountingEntries.Owner = this;
                ObjAccountingEntries.StartPosition = FormStartPosition.CenterParent;
                ObjAccountingEntries.strFrmStatus = "CLOSE";
                ObjAccountingEntries.strKey = strKey;
                ObjAccountingEntries.strAccountingBookID = strAccountingBookID;
                ObjAccountingEntries.strActiveUserID = strActiveUserID;
                ObjAccountingEntries.strAccountingYear = txtAccountingYear.Text.Trim();
                ObjAccountingEntries.dpAccountingDate.Text = (string.Concat(txtAccountingYear.Text.Trim(), "/12/31 23:59:59"));
                ObjAccountingEntries.Text = "費用結算分錄";

                using (DataTable dt = UtilityClass.GetSQLResult(strSQL).Tables["Result"])
                {
                    // The progress bar is shared by all phases, so it is reset before its maximum
                    // is set for this phase's account count.
                    pbProcessedAccounting.Value = 0;
                    pbProcessedAccounting.Maximum = dt.Rows.Count;
                    foreach (DataRow item in dt.Rows)
                    {
                        Amount = 0;
                        sbQueryString.Clear();
                        sbQueryString.Append("Select * From OTB_FNC_AccountingJournal Where AccountingBookID = '" + strAccountingBookID + "' ");
                        sbQueryString.Append("And AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + strAccountingBookID + "' And AccountingClass = 'E' And DCClass = 'D') And AccountingSubID =" + item["AccountingSubID"].ToString() + " And AccountingID Like '" + txtAccountingYear.Text.Trim() + "%'");
                        using (DataTable dtAccDetail = UtilityClass.GetSQLResult(sbQueryString.ToString()).Tables["Result"])
                        {
                            if (dtAccDetail.Rows.Count > 0)
                            {
                                foreach (DataRow itemDetail in dtAccDetail.Rows)
                                {
                                    strCredit = UtilityClass.DecryptDES(itemDetail["Credit"].ToString(), strKey).Replace(",", "");
                                    strDebit = UtilityClass.DecryptDES(itemDetail["Debit"].ToString(), strKey).Replace(",", "");
                                    // An expense balance is debits minus credits. Example: debits
                                    // 900 and 100 with a credit of 250 give 750, which is cleared
                                    // by a credit row of 750.
                                    Amount += Convert.ToDouble(string.IsNullOrEmpty(strDebit) ? "0" : strDebit);
                                    Amount -= Convert.ToDouble(string.IsNullOrEmpty(strCredit) ? "0" : strCredit);
                                }
                                // dAllExpense collects every expense balance, and its total goes
                                // to the counter account as one debit row.
                                dAllExpense += Amount;//累計本期支出

                                if (Amount > 0)
                                {
                                    DataGridViewRow objNewRow = new DataGridViewRow();
                                    objNewRow.CreateCells(ObjAccountingEntries.dgvDataMaintain);
                                    objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBID].Value = item["AccountingSubID"].ToString();
                                    objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBNAME].Value = item["AccountingSubName"].ToString();
                                    objNewRow.Cells[(int)ObjAccountingEntries.MEMO].Value = "結轉分錄";
                                    objNewRow.Cells[(int)ObjAccountingEntries.CREDIT].Value = UtilityClass.MarkNumber(Amount);
                                    objNewRow.Cells[(int)ObjAccountingEntries.ISAUTOIMPORT].Value = "Y";
                                    ObjAccountingEntries.dgvDataMaintain.Rows.Add(objNewRow);
                                }
                            }
                        }
                        pbProcessedAccounting.Value += 1;
                    }
                }
                // As in the income phase, nothing is saved unless the total is positive.
                if (dAllExpense > 0)
                {
                    if (File.Exists(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + ".xml"))
                    {
                        XDocument XDoc = XDocument.Load(ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + ".xml");
                        foreach (XElement itemAccounting in XDoc.Descendants("Accounting"))
                        {
                            DataGridViewRow objNewRow = new DataGridViewRow();
                            objNewRow.CreateCells(ObjAccountingEntries.dgvDataMaintain);
                            objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBID].Value = itemAccounting.Element("SubAccounting").Value.ToString();
                            objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBNAME].Value = itemAccounting.Element("SubAccounting").Attribute("SubName").Value.ToString();
                            objNewRow.Cells[(int)ObjAccountingEntries.MEMO].Value = "結轉分錄";
                            objNewRow.Cells[(int)ObjAccountingEntries.DEBIT].Value = UtilityClass.MarkNumber(dAllExpense);
                            objNewRow.Cells[(int)ObjAccountingEntries.ISAUTOIMPORT].Value = "Y";
                            ObjAccountingEntries.dgvDataMaintain.Rows.Add(objNewRow);
                            break;
                        }
                    }
                    ObjAccountingEntries.SaveEvent();
                    ObjAccountingEntries.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingOpeningEntry.cs", ex);
                MessageBox.Show("費用資料結算失敗", "提示");
                return false;
            }

            #endregion


            #region 實帳戶結月
            try
            {
                // Real-account phase: asset, liability and class O accounts, ordered by class and
                // then ID, so each class's rows stay together in the grids.
                strSQL = "Select * From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + strAccountingBookID + "' And AccountingClass IN ('A','L','O')  Order By AccountingClass, AccountingSubID";
                // Closing entry for the real accounts; unlike the other phases, no date is set
                // here, so it keeps whatever date AccountingEntries starts with.
                AccountingEntries ObjAccountingEntries = new AccountingEntries();
                ObjAccountingEntries.strOwnerForm = "AccountingOpeningEntry";
                ObjAccountingEntries.Owner = this;
                ObjAccountingEntries.StartPosition = FormStartPosition.CenterParent;
                ObjAccountingEntries.strFrmStatus = "CLOSE";
                ObjAccountingEntries.strKey = strKey;
                ObjAccountingEntries.strAccountingBookID = strAccountingBookID;
                ObjAccountingEntries.strActiveUserID = strActiveUserID;
                ObjAccountingEntries.strAccountingYear = txtAccountingYear.Text.Trim();
                ObjAccountingEntries.Text = "資產結算分錄";

                // Second CLOSE-mode form, which receives only the profit/loss pair built for the
                // account named in AccountingOpeningEntry.xml.
                AccountingEntries ObjAccountingEntriesSubAccounting = new AccountingEntries();
                ObjAccountingEntriesSubAccounting.strOwnerForm = "AccountingOpeningEntry";
                ObjAccountingEntriesSubAccounting.Owner = this;
                ObjAccountingEntriesSubAccounting.StartPosition = FormStartPosition.CenterParent;
                ObjAccountingEntriesSubAccounting.strFrmStatus = "CLOSE";
                ObjAccountingEntriesSubAccounting.strKey = strKey;
                ObjAccountingEntriesSubAccounting.strAccountingBookID = strAccountingBookID;
                ObjAccountingEntriesSubAccounting.strActiveUserID = strActiveUserID;
                ObjAccountingEntriesSubAccounting.strAccountingYear = txtAccountingYear.Text.Trim();
                ObjAccountingEntriesSubAccounting.Text = "本期損益結算分錄";

                // Opening entry for the new period, in ADD mode and with no accounting year
                // assigned; it receives the same balances on the opposite sides.
                AccountingEntries ObjAccountingEntriesOpen = new AccountingEntries();
                ObjAccountingEntriesOpen.strOwnerForm = "AccountingOpeningEntry";
                ObjAccountingEntriesOpen.Owner = this;
                ObjAccountingEntriesOpen.StartPosition = FormStartPosition.CenterParent;
                ObjAccountingEntriesOpen.strFrmStatus = "ADD";
                ObjAccountingEntriesOpen.strKey = strKey;
                ObjAccountingEntriesOpen.strAccountingBookID = strAccountingBookID;
                ObjAccountingEntriesOpen.strActiveUserID = strActiveUserID;
                ObjAccountingEntriesOpen.Text = "期初轉入";

                using (DataTable dt = UtilityClass.GetSQLResult(strSQL).Tables["Result"])
                {
                    pbProcessedAccounting.Value = 0;
                    pbProcessedAccounting.Maximum = dt.Rows.Count;
                    foreach (DataRow item in dt.Rows)
                    {
                        Amount = 0;
                        sbQueryString.Clear();
                        sbQueryString.Append("Select * From OTB_FNC_AccountingJournal Where AccountingBookID = '" + strAccountingBookID + "' ");
                        sbQueryString.Append("And AccountingSubID IN (Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + strAccountingBookID + "' And AccountingClass IN ('A','L','O')) And AccountingSubID =" + item["AccountingSubID"].ToString() + " And AccountingID Like '" + txtAccountingYear.Text.Trim() + "%'");
                        using (DataTable dtAccDetail = UtilityClass.GetSQLResult(sbQueryString.ToString()).Tables["Result"])
                        {
                            if (dtAccDetail.Rows.Count > 0)
                            {
                                foreach (DataRow itemDetail in dtAccDetail.Rows)
                                {
                                    strCredit = UtilityClass.DecryptDES(itemDetail["Credit"].ToString(), strKey).Replace(",", "");
                                    strDebit = UtilityClass.DecryptDES(itemDetail["Debit"].ToString(), strKey).Replace(",", "");
                                    // Every class here is measured as debits minus credits, so an
                                    // account with a credit-side balance ends up with a negative
                                    // Amount.
                                    Amount += Convert.ToDouble(string.IsNullOrEmpty(strDebit) ? "0" : strDebit);
                                    Amount -= Convert.ToDouble(string.IsNullOrEmpty(strCredit) ? "0" : strCredit);
                                }

                                dAllExpense += Amount;


                                // A closing row is prepared for every account that has journal
                                // lines; its amount is filled in further down, and it is added
                                // only if one side is non-zero.
                                DataGridViewRow objNewRow = new DataGridViewRow();
                                objNewRow.CreateCells(ObjAccountingEntries.dgvDataMaintain);
                                objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBID].Value = item["AccountingSubID"].ToString();
                                objNewRow.Cells[(int)ObjAccountingEntries.ACCOUNTINGSUBNAME].Value = item["AccountingSubName"].ToString();
                                objNewRow.Cells[(int)ObjAccountingEntries.MEMO].Value = "結轉分錄";
                                objNewRow.Cells[(int)ObjAccountingEntries.ISAUTOIMPORT].Value = "Y";

                                #region 損益結算
                                // Only the account whose ID equals the one read from
                                // AccountingOpeningEntry.xml gets the profit/loss pair. This runs
                                // before Amount is made positive below, so the sign still picks
                                // the side.
                                if (item["AccountingSubID"].ToString() == strSubAccountingItem)//本期損益
                                {
                                    DataGridViewRow objNewRowProfitLoss = new DataGridViewRow();
                                    objNewRowProfitLoss.CreateCells(ObjAccountingEntriesSubAccounting.dgvDataMaintain);
                                    objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.ACCOUNTINGSUBID].Value = strSubAccountingItem;
                                    objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.ACCOUNTINGSUBNAME].Value = strSubAccountingItemName;
                                    objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.MEMO].Value = "結轉分錄";
                                    objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.ISAUTOIMPORT].Value = "Y";

                                    // In both DCClass branches a positive Amount is credited to
                                    // the profit/loss account and a negative one is debited by its
                                    // absolute value. Example: -800 gives a debit of 800.
                                    if (item["DCClass"].ToString() == "D")
                                    {
                                        if (Amount > 0)
                                            objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.CREDIT].Value = UtilityClass.MarkNumber(Amount);
                                        else
                                            objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.DEBIT].Value = UtilityClass.MarkNumber(Amount * -1);
                                    }
                                    else
                                    {
                                        if (Amount > 0)
                                            objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.CREDIT].Value = UtilityClass.MarkNumber(Amount);
                                        else
                                            objNewRowProfitLoss.Cells[(int)ObjAccountingEntriesSubAccounting.DEBIT].Value = UtilityClass.MarkNumber(Amount * -1);
                                    }
                                    // This row is added without a zero check, so a balance of
                                    // exactly zero still adds a row, through the debit branch.
                                    ObjAccountingEntriesSubAccounting.dgvDataMaintain.Rows.Add(objNewRowProfitLoss);

                                    //九、餘絀
                                    DataGridViewRow objNewRowSurplus = new DataGridViewRow();
                                    objNewRowSurplus.CreateCells(ObjAccountingEntriesSubAccounting.dgvDataMaintain);
                                    objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.ACCOUNTINGSUBID].Value = strSubLossProfitItem;
                                    objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.ACCOUNTINGSUBNAME].Value = strSubLossProfitItemName;
                                    objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.MEMO].Value = "結轉分錄";
                                    objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.ISAUTOIMPORT].Value = "Y";

                                    if (item["DCClass"].ToString() == "D")
                                    {
                                        if (Amount > 0)
                                            objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.DEBIT].Value = UtilityClass.MarkNumber(Amount);
                                        else
                                            objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.CREDIT].Value = UtilityClass.MarkNumber(Amount * -1);
                                    }
                                    else
                                    {
                                        if (Amount > 0)
                                            objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.DEBIT].Value = UtilityClass.MarkNumber(Amount);
                                        else
                                            objNewRowSurplus.Cells[(int)ObjAccountingEntriesSubAccounting.CREDIT].Value = UtilityClass.MarkNumber(Amount * -1);
                                    }
                                    ObjAccountingEntriesSubAccounting.dgvDataMaintain.Rows.Add(objNewRowSurplus);
                                }
                                #endregion

                                #region 期初轉入
                                // The opening row repeats the account and carries its balance into
                                // the new period on the side it held at year end.
                                DataGridViewRow objNewRowOpen = new DataGridViewRow();
                                objNewRowOpen.CreateCells(ObjAccountingEntriesOpen.dgvDataMaintain);
                                objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.ACCOUNTINGSUBID].Value = item["AccountingSubID"].ToString();
                                objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.ACCOUNTINGSUBNAME].Value = item["AccountingSubName"].ToString();
                                objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.MEMO].Value = "期初轉入";

                                // In both DCClass branches a positive balance is credited in the
                                // closing row and debited in the opening row. A negative balance
                                // is turned positive and placed the other way round. Example: a
                                // liability at -5,000 gives a closing debit and an opening credit
                                // of 5,000 each.
                                if (item["DCClass"].ToString() == "D")
                                {
                                    if (Amount > 0)
                                    {
                                        objNewRow.Cells[(int)ObjAccountingEntries.CREDIT].Value = UtilityClass.MarkNumber(Amount);
                                        //期初轉入
                                        objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.DEBIT].Value = UtilityClass.MarkNumber(Amount);
                                    }
                                    else
                                    {
                                        // Amount is overwritten with its absolute value here; the
                                        // running total has already taken the signed value.
                                        Amount = Amount * -1;
                                        objNewRow.Cells[(int)ObjAccountingEntries.DEBIT].Value = UtilityClass.MarkNumber(Amount);
                                        //期初轉入
                                        objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.CREDIT].Value = UtilityClass.MarkNumber(Amount);
                                    }
                                }
                                else
                                {
                                    if (Amount > 0)
                                    {
                                        objNewRow.Cells[(int)ObjAccountingEntries.CREDIT].Value = UtilityClass.MarkNumber(Amount);
                                        //期初轉入
                                        objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.DEBIT].Value = UtilityClass.MarkNumber(Amount);
                                    }
                                    else
                                    {
                                        Amount = Amount * -1;
                                        objNewRow.Cells[(int)ObjAccountingEntries.DEBIT].Value = UtilityClass.MarkNumber(Amount);
                                        //期初轉入
                                        objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.CREDIT].Value = UtilityClass.MarkNumber(Amount);
                                    }
                                }
                                #endregion

                                // Unset cells read as "0", and a row is kept only when one side
                                // differs from the literal "0". A zero balance therefore survives
                                // only if MarkNumber(0) returns something other than "0".
                                string strDebitAmount = string.IsNullOrEmpty((string)objNewRow.Cells[(int)ObjAccountingEntries.DEBIT].Value) ? "0" : objNewRow.Cells[(int)ObjAccountingEntries.DEBIT].Value.ToString();
                                string strCreditAmount = string.IsNullOrEmpty((string)objNewRow.Cells[(int)ObjAccountingEntries.CREDIT].Value) ? "0" : objNewRow.Cells[(int)ObjAccountingEntries.CREDIT].Value.ToString();
                                if (strDebitAmount != "0" || strCreditAmount != "0")
                                {
                                    ObjAccountingEntries.dgvDataMaintain.Rows.Add(objNewRow);
                                }
                                //期初轉入
                                strDebitAmount = string.IsNullOrEmpty((string)objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.DEBIT].Value) ? "0" : objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.DEBIT].Value.ToString();
                                strCreditAmount = string.IsNullOrEmpty((string)objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.CREDIT].Value) ? "0" : objNewRowOpen.Cells[(int)ObjAccountingEntriesOpen.CREDIT].Value.ToString();
                                // The opening row gets the same non-zero test separately, against
                                // its own cells.
                                if (strDebitAmount != "0" || strCreditAmount != "0")
                                {
                                    ObjAccountingEntriesOpen.dgvDataMaintain.Rows.Add(objNewRowOpen);
                                }
                            }
                        }
                        pbProcessedAccounting.Value += 1;
                    }
                }
                // Saved in the order closing entry, profit/loss entry, opening entry. If one
                // SaveEvent throws, the later ones do not run, and the catch below reports the
                // failure.
                ObjAccountingEntries.SaveEvent();
                ObjAccountingEntriesSubAccounting.SaveEvent();
                ObjAccountingEntriesOpen.SaveEvent();
                ObjAccountingEntries.Dispose();
                ObjAccountingEntriesSubAccounting.Dispose();
                ObjAccountingEntriesOpen.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingOpeningEntry.cs", ex);
                MessageBox.Show("實帳戶結算失敗", "提示");
                return false;
            }
            #endregion

            // Reached only after all three phases returned without error; it sets the closed
            // year's status row to IsOpen 'N', matching the year as text.
            string strSql = "Update OTB_FNC_AccountingBookStatus Set IsOpen = 'N' Where AccountingBookID ='" + strAccountingBookID + "' And AccountingYear = '" + txtAccountingYear.Text.Trim() + "'";
            UtilityClass.RunSQLNonReturn(strSql);

            // The form closes before true is returned; the open step that follows reads only
            // fields and the clock, not controls.
            MessageBox.Show("關帳成功!", "提示");
            Close();
            return true;


        }

        /// <summary>開帳過程</summary>
        private void AccountingOpenEntryProcess()
        {
            try
            {
                // Inserts a status row marked open for the current calendar year from the client
                // clock, stamped with the server time and the active user. Once this row exists,
                // SetupStatus disables the button.
                string strSQL = "Insert Into OTB_FNC_AccountingBookStatus(AccountingBookID, AccountingYear, IsOpen, CreateDate, CreateUser, ModifyDate, ModifyUser) " +
                                "Values ('" + strAccountingBookID + "', '" + DateTime.Now.Year.ToString() + "', 'Y', Getdate(), '" + strActiveUserID + "', Getdate(), '" + strActiveUserID + "')";
                // Runs only after a successful close; if it fails, the message below is shown, but
                // the close already saved stays in place.
                UtilityClass.RunSQLNonReturn(strSQL);
                Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingOpeningEntry.cs", ex);
                MessageBox.Show("開帳失敗", "提示");
            }
        }

        /// <summary>
        /// The year must be non-empty and readable by int.TryParse; on failure a message is shown
        /// and focus returns to the box.
        /// </summary>
        private bool CheckCloseForm()
        {
            if (txtAccountingYear.Text.Trim() == "")
            {
                MessageBox.Show("會計年度為必填欄位", "提示");
                txtAccountingYear.Focus();
                return false;
            }
            int iAccountingYear;
            if (!int.TryParse(txtAccountingYear.Text.Trim(), out iAccountingYear))
            {
                MessageBox.Show("會計年度格式錯誤", "提示");
                txtAccountingYear.Focus();
                return false;
            }
            return true;
        }
        private bool CheckOpenForm()
        {
            return true;
        }

        /// <summary>
        /// SetupStatus must run before any button is used, because it fills the session fields that
        /// both processes depend on.
        /// </summary>
        private void AccountingOpeningEntry_Load(object sender, EventArgs e)
        {
            SetupStatus();
        }

        /// <summary>
        /// Order: confirmation, year check, close, and then the open step only if the close
        /// returned true.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("請問是否要進行關帳及開帳作業?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (CheckCloseForm())
                {
                    // 關帳成功後才開新年度
                    if (AccountingCloseEntryProcess())
                    {
                        AccountingOpenEntryProcess();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the setup dialog modally, disposes it, then closes this form, so the status is
        /// read again the next time the form opens.
        /// </summary>
        private void tsbSetup_Click(object sender, EventArgs e)
        {
            SetOpenAccountingSubID objSetOpenAccountingSubID = new SetOpenAccountingSubID();
            objSetOpenAccountingSubID.StartPosition = FormStartPosition.CenterParent;
            objSetOpenAccountingSubID.ShowDialog();
            objSetOpenAccountingSubID.Dispose();
            Close();
        }

        /// <summary>
        /// Designer-created controls; every toolstrip button except tsbSetup is hidden, and only
        /// tsbSetup has a click handler.
        /// </summary>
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
        private ToolStripButton tsbSetup;
        private Button btnOpen;
        private Label label1;
        private TextBox txtAccountingYear;
        private ProgressBar pbProcessedAccounting;

        /// <summary>
        /// Re-running SetupStatus rewrites the year box from the status table, so a year typed by
        /// the user is replaced as soon as focus leaves the box.
        /// </summary>
        private void txtAccountingYear_Leave(object sender, EventArgs e)
        {
            SetupStatus();
        }


    }
}
