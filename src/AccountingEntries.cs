using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>
    /// 分錄 類別
    /// </summary>
    public partial class AccountingEntries : Form
    {
        public string strOwnerForm = "";
        public string strFrmStatus = "";
        public string strKey = MainForm.strKey;
        public string strAccountingBookID = MainForm.strAccountingBookID;
        public string strActiveUserID = MainForm.strActiveUserID;
        public string strAccountingYear = "";
        public DataGridViewCellEventArgs dgeArgs = null;

        /// <summary>
        /// dgvDataMaintain 欄位索引
        /// </summary>
        public enum EntryColumn
        {
            PickSubject = 0,
            AccountingSubID = 1,
            AccountingSubName = 2,
            Memo = 3,
            Debit = 4,
            Credit = 5,
            IsAutoImport = 6,
            ProjectNumber = 7,
            ProjectName = 8,
            PickProject = 9
        }
        public readonly EntryColumn ACCOUNTINGSUBID = EntryColumn.AccountingSubID;
        public readonly EntryColumn ACCOUNTINGSUBNAME = EntryColumn.AccountingSubName;
        public readonly EntryColumn MEMO = EntryColumn.Memo;
        public readonly EntryColumn DEBIT = EntryColumn.Debit;
        public readonly EntryColumn CREDIT = EntryColumn.Credit;
        public readonly EntryColumn ISAUTOIMPORT = EntryColumn.IsAutoImport;

        public AccountingEntries()
        {
            InitializeComponent();
        }

        #region 程式事件
        /// <summary>
        /// 金額:去除千分位後須為整數,空白為""
        /// </summary>
        private static string GetAmount(object objValue)
        {
            string strValue = (objValue ?? "").ToString().Replace(",", "").Trim();
            if (strValue == "")
            {
                return "";
            }
            decimal dAmount = Convert.ToDecimal(strValue);
            return dAmount == 0 ? "" : decimal.Truncate(dAmount).ToString();
        }

        /// <summary>
        /// 檢查輸入資料,回傳錯誤訊息
        /// </summary>
        private string CheckForm()
        {
            decimal dDebit = 0, dCredit = 0;
            foreach (DataGridViewRow row in dgvDataMaintain.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                string strDebit = (row.Cells[(int)DEBIT].Value ?? "").ToString().Replace(",", "").Trim();
                string strCredit = (row.Cells[(int)CREDIT].Value ?? "").ToString().Replace(",", "").Trim();
                if (strDebit == "" && strCredit == "")
                {
                    continue;
                }
                if (!UtilityClass.IsNumber(strDebit == "" ? "0" : strDebit) || !UtilityClass.IsNumber(strCredit == "" ? "0" : strCredit))
                {
                    return "金額只接受數值資料";
                }
                if (strDebit != "" && strCredit != "")
                {
                    return "借方與貸方只能擇一輸入";
                }
                string strSubID = (row.Cells[(int)ACCOUNTINGSUBID].Value ?? "").ToString().Trim();
                DataTable dtSubject = UtilityClass.GetAccountingSubjectByID(strSubID, strAccountingBookID);
                if (dtSubject.Rows.Count == 0)
                {
                    return "查無會計科目：" + strSubID;
                }
                // 新列輸入的科目代號在 Mono 於 CellEndEdit 之後才寫入,科目名稱在此帶出
                if (string.IsNullOrEmpty((row.Cells[(int)ACCOUNTINGSUBNAME].Value ?? "").ToString()))
                {
                    row.Cells[(int)ACCOUNTINGSUBNAME].Value = dtSubject.Rows[0]["AccountingSubName"].ToString();
                }
                // 以儲存時的金額(取整數)加總
                strDebit = GetAmount(strDebit);
                strCredit = GetAmount(strCredit);
                dDebit += strDebit == "" ? 0 : Convert.ToDecimal(strDebit);
                dCredit += strCredit == "" ? 0 : Convert.ToDecimal(strCredit);
            }
            if (dDebit == 0 && dCredit == 0)
            {
                return "請輸入分錄";
            }
            if (dDebit != dCredit)
            {
                return "借貸金額不平衡";
            }
            return "";
        }

        /// <summary>
        /// 取得傳票號碼:年月+流水號(OTB_SYS_MaxNumber,Type = 'ACC')
        /// </summary>
        private string GetAccountingID(SqlConnection objConn, SqlTransaction objTran, DateTime dtDate)
        {
            SqlCommand objCmd = new SqlCommand("Select CountMax From OTB_SYS_MaxNumber Where Type = 'ACC' And CountYear = @CountYear And CountMonth = @CountMonth", objConn, objTran);
            objCmd.Parameters.AddWithValue("@CountYear", dtDate.Year);
            objCmd.Parameters.AddWithValue("@CountMonth", dtDate.Month);
            object objMax = objCmd.ExecuteScalar();
            int intMax = objMax == null ? 1 : Convert.ToInt32(objMax) + 1;

            objCmd.CommandText = objMax == null
                ? "Insert Into OTB_SYS_MaxNumber (Type, CountYear, CountMonth, CountDay, CountMax, CreateUser, CreateDate, ModifyUser, ModifyDate) Values ('ACC', @CountYear, @CountMonth, ' ', @CountMax, @ActiveUserID, GetDate(), @ActiveUserID, GetDate())"
                : "Update OTB_SYS_MaxNumber Set CountMax = @CountMax, ModifyUser = @ActiveUserID, ModifyDate = GetDate() Where Type = 'ACC' And CountYear = @CountYear And CountMonth = @CountMonth";
            objCmd.Parameters.AddWithValue("@CountMax", intMax);
            objCmd.Parameters.AddWithValue("@ActiveUserID", strActiveUserID);
            objCmd.ExecuteNonQuery();
            return dtDate.ToString("yyyyMM") + intMax.ToString("000");
        }

        /// <summary>
        /// 儲存分錄:表格中有金額的每一列寫入同一張傳票,失敗時丟回呼叫端
        /// </summary>
        public void SaveEvent()
        {
            DateTime dtDate = strFrmStatus == "CLOSE"
                ? new DateTime(Convert.ToInt32(strAccountingYear), 12, 31, 23, 59, 59)
                : dpAccountingDate.Value;
            List<DataGridViewRow> lstRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgvDataMaintain.Rows)
            {
                if (!row.IsNewRow && (GetAmount(row.Cells[(int)DEBIT].Value) != "" || GetAmount(row.Cells[(int)CREDIT].Value) != ""))
                {
                    lstRows.Add(row);
                }
            }
            if (lstRows.Count == 0)
            {
                return;
            }

            using (SqlConnection objConn = UtilityClass.GetConn(strAccountingBookID))
            {
                objConn.Open();
                SqlTransaction objTran = objConn.BeginTransaction();
                try
                {
                    string strAccountingID = GetAccountingID(objConn, objTran, dtDate);
                    int intSeqNo = 0;
                    foreach (DataGridViewRow row in lstRows)
                    {
                        string strDebit = GetAmount(row.Cells[(int)DEBIT].Value);
                        string strCredit = GetAmount(row.Cells[(int)CREDIT].Value);
                        string strProjectNumber = (row.Cells[(int)EntryColumn.ProjectNumber].Value ?? "").ToString().Trim();
                        SqlCommand objCmd = new SqlCommand("Insert Into OTB_FNC_AccountingJournal (AccountingBookID, AccountingID, SeqNo, AccountingDate, AccountingSubID, AccountingSubName, Memo, Debit, Credit, ProjectNumber, IsAutoImport, ClosedAccounting, CreateDate, CreateUser, ModifyDate, ModifyUser) " +
                                                           "Values (@AccountingBookID, @AccountingID, @SeqNo, @AccountingDate, @AccountingSubID, @AccountingSubName, @Memo, @Debit, @Credit, @ProjectNumber, @IsAutoImport, @ClosedAccounting, GetDate(), @ActiveUserID, GetDate(), @ActiveUserID)", objConn, objTran);
                        objCmd.Parameters.AddWithValue("@AccountingBookID", strAccountingBookID);
                        objCmd.Parameters.AddWithValue("@AccountingID", strAccountingID);
                        objCmd.Parameters.AddWithValue("@SeqNo", ++intSeqNo);
                        objCmd.Parameters.Add("@AccountingDate", SqlDbType.DateTime).Value = dtDate;
                        objCmd.Parameters.AddWithValue("@AccountingSubID", (row.Cells[(int)ACCOUNTINGSUBID].Value ?? "").ToString().Trim());
                        objCmd.Parameters.AddWithValue("@AccountingSubName", (row.Cells[(int)ACCOUNTINGSUBNAME].Value ?? "").ToString().Trim());
                        objCmd.Parameters.AddWithValue("@Memo", (row.Cells[(int)MEMO].Value ?? "").ToString());
                        objCmd.Parameters.AddWithValue("@Debit", strDebit == "" ? "" : UtilityClass.EncryptDES(strDebit, strKey));
                        objCmd.Parameters.AddWithValue("@Credit", strCredit == "" ? "" : UtilityClass.EncryptDES(strCredit, strKey));
                        objCmd.Parameters.AddWithValue("@ProjectNumber", strProjectNumber == "" ? txtProjectNumber.Text.Trim() : strProjectNumber);
                        objCmd.Parameters.AddWithValue("@IsAutoImport", (row.Cells[(int)ISAUTOIMPORT].Value ?? "N").ToString());
                        objCmd.Parameters.AddWithValue("@ClosedAccounting", strFrmStatus == "CLOSE" ? "Y" : "N");
                        objCmd.Parameters.AddWithValue("@ActiveUserID", strActiveUserID);
                        objCmd.ExecuteNonQuery();
                    }
                    objTran.Commit();
                }
                catch
                {
                    objTran.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 接收選擇的會計科目 "列|科目代號|科目名稱"
        /// </summary>
        public void ReturnAccountList(string strAccountList)
        {
            string[] strItems = strAccountList.Split('|');
            if (strItems.Length < 3)
            {
                return;
            }
            DataGridViewRow row = dgvDataMaintain.Rows[Convert.ToInt32(strItems[0])];
            row.Cells[(int)ACCOUNTINGSUBID].Value = strItems[1];
            row.Cells[(int)ACCOUNTINGSUBNAME].Value = strItems[2];
        }

        /// <summary>
        /// 接收表頭的專案 {專案代號, 專案名稱}
        /// </summary>
        public void ReturnProjectInfo(string[] strProjectInfo)
        {
            txtProjectNumber.Text = strProjectInfo[0];
            txtProjectName.Text = strProjectInfo.Length > 1 ? strProjectInfo[1] : "";
        }

        /// <summary>
        /// 接收明細列的專案 {專案代號, 專案名稱}
        /// </summary>
        public void ReturnProjectInfo(int intIndex, string[] strProjectInfo)
        {
            dgvDataMaintain.Rows[intIndex].Cells[(int)EntryColumn.ProjectNumber].Value = strProjectInfo[0];
            dgvDataMaintain.Rows[intIndex].Cells[(int)EntryColumn.ProjectName].Value = strProjectInfo.Length > 1 ? strProjectInfo[1] : "";
        }

        /// <summary>
        /// 開啟會計科目選擇
        /// </summary>
        private void PickSubject(int intRow, string strSubID, string strSubName)
        {
            PickAccountingSubject frmPick = new PickAccountingSubject();
            frmPick.txtAccountingSubID.Text = strSubID;
            frmPick.txtAccountingSubName.Text = strSubName;
            frmPick.intIndex = intRow;
            frmPick.strOwnerForm = "AccountingEntries";
            frmPick.strAccountingBookID = strAccountingBookID;
            frmPick.Owner = this;
            frmPick.StartPosition = FormStartPosition.CenterParent;
            frmPick.ShowDialog();
            frmPick.Dispose();
        }

        /// <summary>
        /// 開啟專案選擇
        /// </summary>
        private void PickProjectInfo(string strOwner, int intRow)
        {
            PickProject frmPick = new PickProject();
            frmPick.strOwnerForm = strOwner;
            frmPick.intIndex = intRow;
            frmPick.Owner = this;
            frmPick.StartPosition = FormStartPosition.CenterParent;
            frmPick.ShowDialog();
            frmPick.Dispose();
        }
        #endregion

        #region 事件觸發
        private void AccountingEntries_Load(object sender, EventArgs e)
        {
            // 無金鑰即無權限
            btnSave.Enabled = strKey != "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string strMsg = CheckForm();
                if (strMsg != "")
                {
                    MessageBox.Show(strMsg, "提示");
                    return;
                }
                SaveEvent();
                MessageBox.Show("儲存成功", "提示");

                if (strOwnerForm == "PayPlanManagement_Receive" || strOwnerForm == "PayPlanManagement_Pay")
                {
                    PayPlanManagement frmOwner = (PayPlanManagement)this.Owner;
                    if (dgeArgs != null)
                    {
                        if (strOwnerForm == "PayPlanManagement_Receive")
                        {
                            frmOwner.CreateAR(dgeArgs);
                        }
                        else
                        {
                            frmOwner.CreateAP(dgeArgs);
                        }
                    }
                    frmOwner.blIsAdded = true;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingEntries.cs", ex);
                MessageBox.Show("儲存失敗", "提示");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPickProject_Click(object sender, EventArgs e)
        {
            PickProjectInfo("AccountingEntries_Header", 0);
        }

        private void dgvDataMaintain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == (int)EntryColumn.PickSubject)
            {
                PickSubject(e.RowIndex, "", "");
            }
            if (e.ColumnIndex == (int)EntryColumn.PickProject)
            {
                PickProjectInfo("AccountingEntries_Detail", e.RowIndex);
            }
        }

        /// <summary>
        /// 科目代號帶出科目名稱,科目名稱帶出科目代號;查無資料時開啟科目選擇
        /// </summary>
        private void dgvDataMaintain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow row = dgvDataMaintain.Rows[e.RowIndex];
                if (e.ColumnIndex == (int)ACCOUNTINGSUBID && !string.IsNullOrEmpty((string)row.Cells[e.ColumnIndex].Value))
                {
                    string strSubID = (string)row.Cells[e.ColumnIndex].Value;
                    DataTable dtSubject = UtilityClass.GetAccountingSubjectByID(strSubID, strAccountingBookID);
                    if (dtSubject.Rows.Count > 0)
                        row.Cells[(int)ACCOUNTINGSUBNAME].Value = dtSubject.Rows[0]["AccountingSubName"].ToString();
                    else
                        PickSubject(e.RowIndex, strSubID, "");
                }
                if (e.ColumnIndex == (int)ACCOUNTINGSUBNAME && !string.IsNullOrEmpty((string)row.Cells[e.ColumnIndex].Value))
                {
                    string strSubName = (string)row.Cells[e.ColumnIndex].Value;
                    DataTable dtSubject = UtilityClass.GetAccountingSubjectByName(strSubName);
                    if (dtSubject.Rows.Count > 0)
                        row.Cells[(int)ACCOUNTINGSUBID].Value = dtSubject.Rows[0]["AccountingSubID"].ToString();
                    else
                        PickSubject(e.RowIndex, "", strSubName);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("AccountingEntries.cs", ex);
            }
        }
        #endregion
    }
}
