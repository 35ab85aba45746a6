using System;
using System.Windows.Forms;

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
        /// 儲存分錄
        /// </summary>
        public void SaveEvent()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 接收選擇的會計科目 "列|科目代號|科目名稱"
        /// </summary>
        public void ReturnAccountList(string strAccountList)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 接收表頭的專案 {專案代號, 專案名稱}
        /// </summary>
        public void ReturnProjectInfo(string[] strProjectInfo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 接收明細列的專案 {專案代號, 專案名稱}
        /// </summary>
        public void ReturnProjectInfo(int intIndex, string[] strProjectInfo)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
