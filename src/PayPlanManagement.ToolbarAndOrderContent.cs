/*
 * Manages the order and payment-plan screen: its toolbar buttons, the order list, and the editable
 * order-content grid. It also writes receivable and payable rows from the receipt-plan and
 * pay-plan grids. Toolbar clicks switch the form's mode through StatusChange, then call GoEvent,
 * which acts on the current mode. Deleting removes an order and all its plan rows in one
 * transaction. CreateAR and CreateAP run on the shared sqlConn and sqlTran, so whoever calls them
 * decides when the transaction begins and ends. Order-content cells drop their number formatting
 * while being edited, get it back afterwards, and trigger a recalculation of tax, line amount and
 * order total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using ManagementSystem.Utility;
using System.Xml.Linq;
using System.IO;
using System.Configuration;
using ManagementSystem;

namespace ManagementSystem  
{  
    public partial class PayPlanManagement : System.Windows.Forms.Form  
    {  
        /// <summary>
        /// Inserts one receivable row built from the header text boxes and the dgvReceiptPlan row
        /// at e.RowIndex. Nothing is inserted when the "_Receipt.xml" file for this form is
        /// missing. The insert joins whatever transaction is held in this.sqlTran and is never
        /// committed here. Commit or rollback therefore belongs to the caller, so several rows can
        /// succeed or fail together. ReceiveStatus is always written as 'N', and CreateDate and
        /// ModifyDate come from the database server's Getdate().
        /// </summary>
        public void CreateAR(DataGridViewCellEventArgs e)  
        {  
            // Any failure is passed up unchanged, so the caller's error handling can roll back the
            // shared transaction.
            try  
            {  
                //取得客戶代號  
                string strCustomerID = "";  
                //取得客戶名稱  
                string strCustomerName = "";  
                //取得訂單號碼  
                string strSalesOrderNo = "";  
                // Taken from the cReceiptNo cell of the chosen plan row, not from a header text
                // box.
                string strReceiptNo = "";  
                //取得工程編號  
                string strProjectNumber = "";  
                //取得工程名稱  
                string strProjectCName = "";  
                //取得實際收款日  
                string strActualReceiptDate = "";  
                //取得實際收款金額  
                string strReceiptAmount = "";  
                //取得請款備註  
                string strMemo = "";  
                //取得預設會計科目  
                string strAccountID = "";  
                //科目類別  
                string strValue = "";  
                //取得XML檔案路徑  
                string strFile = System.Configuration.ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + "_Receipt.xml";  
   
                //讀取XML格式檔案  
                if (System.IO.File.Exists(strFile))  
                {  
                    // The path is the XMLFilePath app setting with the form's Name and
                    // "_Receipt.xml" appended. If that setting is absent, reading it throws, and
                    // the exception goes to the caller.
                    XDocument xmlDoc = XDocument.Load(strFile);  
                    //從XML檔中取得預設科目  
                    foreach (XElement xel in xmlDoc.Descendants("Accounting"))  
                    {  
                        // Each Accounting element must contain a SubAccounting child carrying a DC
                        // attribute. If either is missing, this line throws a
                        // NullReferenceException.
                        strValue = xel.Element("SubAccounting").Attribute("DC").Value.ToString();  
                        // Only the SubAccounting value marked "D" is kept. When several Accounting
                        // elements are marked "D", the last one in document order wins.
                        switch (strValue)  
                        {  
                            case "D":  
                                strAccountID = xel.Element("SubAccounting").Value.ToString();  
                                break;  
                        }  
                    }  
                    // The adapter is only a holder for the InsertCommand. The command runs
                    // directly with ExecuteNonQuery, and no DataSet is filled or updated.
                    using (SqlDataAdapter sda = new SqlDataAdapter())  
                    {  
                        // Column and parameter lists must stay in the same order. The literal 'N'
                        // is the ReceiveStatus, and Getdate() fills both CreateDate and
                        // ModifyDate.
                        string strSql = "Insert Into OTB_FNC_AccountReceivable (AccountingBookID, SalesOrderNo, ProjectNumber, ProjectCName, ReceiptNo, CustomerID, CustomerName, ActualReceiptDate, ReceiptAmount, ReceiveStatus, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) Values ";  
                        strSql += "(@AccountingBookID, @SalesOrderNo, @ProjectNumber,@ProjectCName, @ReceiptNo, @CustomerID, @CustomerName, @ActualReceiptDate, @ReceiptAmount, 'N', @Memo, Getdate(), @CreateUser, Getdate(), @ModifyUser)";  
                        //客戶代號  
                        strCustomerID = txtCustomerID.Text.Trim();  
                        //客戶名稱  
                        strCustomerName = txtCustomerName.Text.Trim();  
                        //訂單號碼      
                        strSalesOrderNo = txtSalesOrderNo.Text.Trim();                  
                        //工程編號  
                        strProjectNumber = txtProjectNumber.Text.Trim();  
                        //工程名稱  
                        strProjectCName = txtProjectName.Text.Trim();  
                        //憑證號碼  
                        strReceiptNo = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptNo"].Value;  
                        //實際收款日  
                        strActualReceiptDate = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cActualReceiptDate"].Value;  
                        //實際收款金額      
                        strReceiptAmount = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptAmount"].Value;  
                        //收款備註  
                        strMemo = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cMemo"].Value;  
                        //設定新增指令  
                        sda.InsertCommand = new SqlCommand();  
                        //設定Connection  
                        sda.InsertCommand.Connection = this.sqlConn;  
                        //設定Transaction  
                        sda.InsertCommand.Transaction = this.sqlTran;  
                        //設定Sql指令文字  
                        sda.InsertCommand.CommandText = strSql;  
                        //設定參數  
                        sda.InsertCommand.Parameters.AddRange(new SqlParameter[] {  
                            new SqlParameter("@AccountingBookID",string.IsNullOrEmpty(this.strAccountingBookID) ? "" : this.strAccountingBookID),  
                            new SqlParameter("@SalesOrderNo",string.IsNullOrEmpty(strSalesOrderNo) ? "" : strSalesOrderNo),  
                            new SqlParameter("@ProjectNumber",string.IsNullOrEmpty(strProjectNumber) ? "" : strProjectNumber),  
                            new SqlParameter("@ProjectCName",string.IsNullOrEmpty(strProjectCName) ? "" : strProjectCName),  
                            new SqlParameter("@ReceiptNo",string.IsNullOrEmpty(strReceiptNo) ? "" : strReceiptNo),  
                            new SqlParameter("@CustomerID",string.IsNullOrEmpty(strCustomerID) ? "" : strCustomerID),  
                            new SqlParameter("@CustomerName",string.IsNullOrEmpty(strCustomerName) ? "" : strCustomerName),  
                            new SqlParameter("@ReceiptAmount",string.IsNullOrEmpty(strReceiptAmount) ? "" : UtilityClass.EncryptDES(strReceiptAmount,this.strKey)),  
                            new SqlParameter("@Memo",string.IsNullOrEmpty(strMemo) ? "" : strMemo),  
                            new SqlParameter("@CreateUser",this.strActiveUserID),  
                            new SqlParameter("@ModifyUser",this.strActiveUserID)});  
                        // The date gets its own DateTime-typed parameter so an invalid or blank
                        // date can be stored as SQL NULL instead of an empty string.
                        SqlParameter sp = new SqlParameter("@ActualReceiptDate", SqlDbType.DateTime);  
                        // A value that passes IsDate gets a midnight time appended, so
                        // "2020/01/05" becomes "2020/01/05 00:00:00". Anything else, including
                        // null or an empty cell, becomes DBNull.Value.
                        sp.Value = UtilityClass.IsDate(strActualReceiptDate) == false ? (object)DBNull.Value : strActualReceiptDate + " 00:00:00";  
                        sda.InsertCommand.Parameters.Add(sp);  
                        // The connection is opened only when closed. If sqlTran was begun on this
                        // connection, it is already open and this step is skipped.
                        if (this.sqlConn.State == ConnectionState.Closed)  
                        {  
                            this.sqlConn.Open();  
                        }  
                        //執行新增指令  
                        sda.InsertCommand.ExecuteNonQuery();  
                    }  
                }  
            }  
            catch (Exception ex)  
            {  
                // The exception is rethrown for the caller to log and to roll back the shared
                // transaction.
                throw ex;  
            }  
        }  
   
        /// <summary>
        /// The payable counterpart of CreateAR. It reads the dgvToPayPlan row at e.RowIndex and the
        /// form's "_Pay.xml" file, then inserts into OTB_FNC_AccountPayable with PayStatus 'N'.
        /// Like CreateAR, it relies on sqlConn and sqlTran set up by the caller and leaves the
        /// commit to that caller. Nothing is written when the XML file is missing.
        /// </summary>
        public void CreateAP(DataGridViewCellEventArgs e)  
        {  
            // Exceptions are rethrown so the caller can roll back every insert made under the same
            // transaction.
            try  
            {  
                //客戶代號  
                string strCustomerID = "";  
                //客戶名稱  
                string strCustomerName = "";  
                //訂單號碼  
                string strSalesOrderNo = "";  
                // Filled from the cInvoiceNo cell of the selected pay-plan row.
                string strInvoiceNo = "";  
                //工程編號  
                string strProjectNumber = "";  
                //工程名稱  
                string strProjectCName = "";  
                //實際收款日  
                string strActualPaiedDate = "";  
                //實際收款金額  
                string strPayAmount = "";  
                //請款備註  
                string strMemo = "";  
                //預設會計科目  
                string strAccountID = "";  
                //科目類別  
                string strValue = "";  
                //取得XML檔案路徑  
                string strFile = System.Configuration.ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + "_Pay.xml";

                //讀取XML格式檔案  
                if (System.IO.File.Exists(strFile))  
                {  
                    // The file name ends in "_Pay.xml", so receivables and payables keep separate
                    // default-account settings.
                    XDocument xmlDoc = XDocument.Load(strFile);  
                    //從XML檔中取得預設科目  
                    foreach (XElement xel in xmlDoc.Descendants("Accounting"))  
                    {  
                        // This needs an Accounting element with a SubAccounting child and a DC
                        // attribute, otherwise a NullReferenceException is thrown.
                        strValue = xel.Element("SubAccounting").Attribute("DC").Value.ToString();  
                        // Payables keep the SubAccounting value marked "C"; if several match, the
                        // last one in the file is used.
                        switch (strValue)  
                        {  
                            // Entries marked "D" are skipped here; they belong to the receivable
                            // side.
                            case "C":  
                                strAccountID = xel.Element("SubAccounting").Value.ToString();  
                                break;  
                        }  
                    }  
                    // Only the adapter's InsertCommand slot is used; the command runs by itself
                    // through ExecuteNonQuery.
                    using (SqlDataAdapter sda = new SqlDataAdapter())  
                    {  
                        // PayStatus is fixed at 'N'. The parameter order must match the listed
                        // columns.
                        string strSql = "Insert Into OTB_FNC_AccountPayable (AccountingBookID, SalesOrderNo, ProjectNumber, ProjectCName, InvoiceNo, CustomerID, CustomerName, ActualPaiedDate, PayAmount, PayStatus, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) Values ";  
                        strSql += "(@AccountingBookID, @SalesOrderNo, @ProjectNumber, @ProjectCName, @InvoiceNo, @CustomerID, @CustomerName, @ActualPaiedDate, @PayAmount, 'N', @Memo, Getdate(), @CreateUser, Getdate(), @ModifyUser)";  
                        //客戶代號  
                        strCustomerID = txtCustomerID.Text.Trim();  
                        //客戶名稱  
                        strCustomerName = txtCustomerName.Text.Trim();  
                        //訂單號碼  
                        strSalesOrderNo = txtSalesOrderNo.Text.Trim();  
                        //工程編號  
                        strProjectNumber = txtProjectNumber.Text.Trim();  
                        //工程名稱  
                        strProjectCName = txtProjectName.Text.Trim();  
                        //發票號碼  
                        strInvoiceNo = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cInvoiceNo"].Value;  
                        //實際付款日期  
                        strActualPaiedDate = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cActualPaiedDate"].Value;  
                        //實際付款金額  
                        strPayAmount = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayAmount"].Value;  
                        //付款備註  
                        strMemo = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayMemo"].Value;  
                        //設定新增指令  
                        sda.InsertCommand = new SqlCommand();  
                        //設定Connection  
                        sda.InsertCommand.Connection = this.sqlConn;  
                        //設定Transaction  
                        sda.InsertCommand.Transaction = this.sqlTran;  
                        //設定Sql指令文字  
                        sda.InsertCommand.CommandText = strSql;  
                        //設定參數  
                        sda.InsertCommand.Parameters.AddRange(new SqlParameter[] {  
                            new SqlParameter("@AccountingBookID",string.IsNullOrEmpty(this.strAccountingBookID) ? "" : this.strAccountingBookID),  
                            new SqlParameter("@SalesOrderNo",string.IsNullOrEmpty(strSalesOrderNo) ? "" : strSalesOrderNo),  
                            new SqlParameter("@ProjectNumber",string.IsNullOrEmpty(strProjectNumber) ? "" : strProjectNumber),  
                            new SqlParameter("@ProjectCName",string.IsNullOrEmpty(strProjectCName) ? "" : strProjectCName),  
                            new SqlParameter("@InvoiceNo",string.IsNullOrEmpty(strInvoiceNo) ? "" : strInvoiceNo),  
                            new SqlParameter("@CustomerID",string.IsNullOrEmpty(strCustomerID) ? "" : strCustomerID),  
                            new SqlParameter("@CustomerName",string.IsNullOrEmpty(strCustomerName) ? "" : strCustomerName),  
                            new SqlParameter("@PayAmount",string.IsNullOrEmpty(strPayAmount) ? "" : UtilityClass.EncryptDES(strPayAmount,this.strKey)),  
                            new SqlParameter("@Memo",string.IsNullOrEmpty(strMemo) ? "" : strMemo),  
                            new SqlParameter("@CreateUser",this.strActiveUserID),  
                            new SqlParameter("@ModifyUser",this.strActiveUserID)});  
                        // Typed as DateTime so an invalid payment date can be stored as NULL.
                        SqlParameter sp = new SqlParameter("@ActualPaiedDate", SqlDbType.DateTime);  
                        // A valid date such as "2020/03/01" is sent as "2020/03/01 00:00:00"; a
                        // blank or unparseable cell is sent as DBNull.Value.
                        sp.Value = UtilityClass.IsDate(strActualPaiedDate) == false ? (object)DBNull.Value : strActualPaiedDate + " 00:00:00";  
                        sda.InsertCommand.Parameters.Add(sp);  
                        // When a transaction is already active, the connection is open and this
                        // branch is skipped.
                        if (this.sqlConn.State == ConnectionState.Closed)  
                        {  
                            this.sqlConn.Open();  
                        }  
                        //執行新增指令  
                        sda.InsertCommand.ExecuteNonQuery();  
                    }  
                }  
            }  
            catch (Exception ex)  
            {  
                // The exception is rethrown unchanged to the caller.
                throw ex;  
            }  
        }  
   
        /// <summary>
        /// The order matters: the status bar is set up first, then the inputs are locked so nothing
        /// can be typed before a mode is chosen, and only then is the order list loaded.
        /// </summary>
        private void PayPlanManagement_Load(object sender, EventArgs e)  
        {  
            //設定系統狀態列--種類、使用者名稱、資料中心代號、角色代號  
            SetupStatus();  
            //資料輸入前將相關欄位Lock住使用者不可輸入任何資料  
            LockForm();  
            //取得訂單Master清單  
            GetOrderList();  
        }  
   
        /// <summary>
        /// Closes the form without saving any pending grid edits.
        /// </summary>
        private void tsbExit_Click(object sender, EventArgs e)  
        {  
            //關閉這個視窗  
            Close();  
        }  
   
        /// <summary>
        /// Opens the customer picker as a modal dialog, seeded with the name typed so far.
        /// strOwnerForm is set to this form's class name, and Owner is set to this form. The picker
        /// is disposed once the dialog returns, so any values it writes back must reach this form
        /// before it closes.
        /// </summary>
        private void btnGetCustomer_Click(object sender, EventArgs e)  
        {  
            //客戶查詢視窗  
            PickCustomer frmPickCustomer = new PickCustomer();  
            frmPickCustomer.txtCustomerName.Text = this.txtCustomerName.Text.Trim();  
            //將frmSalesAction的存取修飾詞設為public才可存取  
            frmPickCustomer.strOwnerForm = "PayPlanManagement";  
            //將輸出的類別frmSalesAction轉型為Form型別  
            frmPickCustomer.Owner = this;  
            //設定frmSalesAction視窗的啟始位置為主視窗的中央  
            frmPickCustomer.StartPosition = FormStartPosition.CenterParent;  
            //以Modal的方式秀出frmSalesAction視窗  
            frmPickCustomer.ShowDialog();  
            // ShowDialog does not dispose the form when it closes, so it is disposed explicitly
            // here.
            frmPickCustomer.Dispose();
        }  
   
        /// <summary>
        /// Clears the inputs but leaves the toolbar mode unchanged.
        /// </summary>
        private void tsbClean_Click(object sender, EventArgs e)  
        {  
            //清空所有span控制項的內容  
            this.CleanForm();  
        }  
   
        /// <summary>
        /// Resets the toolbar buttons first, then returns the form to the idle "NONE" mode.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)  
        {  
            // The toolbar is reset before the mode changes, so StatusChange starts from the
            // default button layout.
            this.CleanToolbar();  
            StatusChange("NONE");  
        }  
   
        /// <summary>
        /// Only switches the mode; the search itself runs when GoEvent is triggered by OK or Save.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)  
        {  
            StatusChange("SEARCH");  
        }  
   
        /// <summary>
        /// Deletes the selected order together with its content, outsourcing, receipt-plan and
        /// pay-plan rows. The delete runs only after the user confirms, and all five statements run
        /// in one transaction.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)  
        {  
            // A blank order number means no order is loaded, so nothing is deleted.
            if (this.txtSalesOrderNo.Text.Trim() == "")  
            {  
                MessageBox.Show("請選擇要刪除的訂單請款資料", "提示");  
                return;  
            }  
            // Only a Yes answer continues; No leaves the data unchanged.
            if (MessageBox.Show("請問您是否要刪除本訂單的相關請款資料?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)  
            {  
                // Errors are logged and not rethrown, so the user sees no message when the delete
                // fails.
                try  
                {  
                    // The connection must be open before BeginTransaction can be called on it.
                    if (this.sqlConn.State == ConnectionState.Closed)  
                    {  
                        this.sqlConn.Open();  
                    }  
                    // This transaction is stored in the shared field, so every statement in the
                    // batch runs under it.
                    this.sqlTran = this.sqlConn.BeginTransaction();  
                    // One command text holds several DELETE statements, which SQL Server runs as a
                    // single batch.
                    StringBuilder sbSql = new StringBuilder();  
                    //取得查詢條件  
                    string strSalesOrderNo = this.txtSalesOrderNo.Text.Trim();  
                    // The adapter only holds the DeleteCommand, which runs directly with
                    // ExecuteNonQuery.
                    using (SqlDataAdapter sda = new SqlDataAdapter())  
                    {  
                        // The builder was just created, so clearing it changes nothing.
                        sbSql.Clear();  
                        // Order list, receipt-plan and pay-plan rows are also filtered by
                        // AccountingBookID. The content and outsourcing rows are matched by
                        // SalesOrderNo alone.
                        sbSql.Append("Delete OTB_SAL_OrderList Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID ");  
                        sbSql.Append("Delete OTB_SAL_OrderContent Where SalesOrderNo = @SalesOrderNo ");  
                        sbSql.Append("Delete OTB_SAL_OutSourcingContent Where SalesOrderNo = @SalesOrderNo ");  
                        // The trailing space in each appended statement keeps it separate from the
                        // next one in the batch.
                        sbSql.Append("Delete OTB_SAL_ReceiptPlan Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID ");
                        // This is the last statement of the batch, so the command text now holds
                        // all five deletes.
                        sbSql.Append("Delete OTB_SAL_PayPlan Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID ");
                        //設定Sql指令文字  
                        sda.DeleteCommand = new SqlCommand();  
                        //設定Connection  
                        sda.DeleteCommand.Connection = this.sqlConn;  
                        //設定Transaction  
                        sda.DeleteCommand.Transaction = this.sqlTran;  
                        //設定Sql指令文字  
                        sda.DeleteCommand.CommandText = sbSql.ToString();  
                        //設定參數  
                        sda.DeleteCommand.Parameters.AddRange(new SqlParameter[] {  
            new SqlParameter("@SalesOrderNo",string.IsNullOrEmpty(strSalesOrderNo) ? "" : strSalesOrderNo),  
            new SqlParameter("@AccountingBookID",string.IsNullOrEmpty(this.strAccountingBookID) ? "" : this.strAccountingBookID)});  

                        //執行刪除動作  
                        sda.DeleteCommand.ExecuteNonQuery();  
                        //提交交易  
                        this.sqlTran.Commit();  
                        //變更系統目前狀況為查詢狀態  
                        StatusChange("SEARCH");  
                        //依照工具列Enum執行GoEvent事件  
                        GoEvent();  
                    }  
                }  
                catch (Exception ex)  
                {  
                    // After a failure the form stays in its current mode and the order stays on
                    // screen.
                    ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);  
                    //交易已提交或未開始時不回復  
                    if (this.sqlTran != null && this.sqlTran.Connection != null)  
                        this.sqlTran.Rollback();  
                }  
            }  
        }  
   
        /// <summary>
        /// Puts the loaded order into modify mode. Fields that identify the order are locked so
        /// only its plans, content and status can change.
        /// </summary>
        private void tsbEdit_Click(object sender, EventArgs e)  
        {  
            // A blank project name means no order has been loaded, so there is nothing to edit.
            if (this.txtProjectName.Text.Trim() == "")  
            {  
                System.Windows.Forms.MessageBox.Show("請選擇要修改的資料!", "提示");  
            }  
            else  
            {  
                // The mode changes first; the controls set below then override whatever
                // StatusChange enabled.
                StatusChange("MODIFY");  
                // The order list is locked so clicking another order cannot reload the form in the
                // middle of an edit.
                dgvOrderList.ReadOnly = true;  
                // This block applies only when an order number is loaded.
                if (this.txtSalesOrderNo.Text != "")  
                {  
                    // The order number, customer and project name are locked, and their lookup
                    // buttons are disabled, so the order's identity cannot change during an edit.
                    txtSalesOrderNo.ReadOnly = true;  
                    btnGetSalesOrderNo.Enabled = false;  
                    txtCustomerName.ReadOnly = true;  
                    btnGetCustomer.Enabled = false;  
                    txtProjectName.ReadOnly = true;  
                    // The order tab is brought forward so the user starts on the editable order
                    // fields.
                    tcOrderData.SelectedTab = this.OrderTab;  
                    // These buttons and the open/closed status radio buttons become usable only in
                    // modify mode.
                    btnArrangeProject.Enabled = true;  
                    btnArrangToPayProject.Enabled = true;  
                    rbOrderStatusClose.Enabled = true;  
                    rbOrderStatusOpen.Enabled = true;  
                }  
            }  
        }  
   
        /// <summary>
        /// Confirms the current mode by running GoEvent, then returns the form to idle. It
        /// re-enables Search, hides OK and locks the inputs again.
        /// </summary>
        private void tsbOK_Click(object sender, EventArgs e)  
        {  
            // If GoEvent throws, the error is only logged. The reset steps below are skipped, so
            // the form stays in its current mode.
            try  
            {  
                // GoEvent runs first, while the mode is still set; StatusChange("NONE") afterwards
                // would otherwise change what it does.
                this.GoEvent();  
                // These resets run only after GoEvent succeeds.
                this.tsbSearch.Enabled = true;  
                this.tsbOK.Visible = false;  
                this.LockForm();  
                StatusChange("NONE");  
            }  
            catch (Exception ex)  
            {  
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);  
            }  
        }  
   
        /// <summary>
        /// Each toggle of the history checkbox reloads the list through GetHistoryList.
        /// </summary>
        private void cbHistory_CheckedChanged(object sender, EventArgs e)  
        {  
            // This runs on both check and uncheck; GetHistoryList decides what to show.
            this.GetHistoryList();  
        }  
   
        /// <summary>
        /// Loads the clicked order into the form. It reads the values from CurrentRow rather than
        /// e.RowIndex, clears and locks the form first so no data from the previous order remains,
        /// and shows the row's modify user and date in the main window's status strip. The cast of
        /// ParentForm to MainForm requires this form to be hosted inside MainForm.
        /// </summary>
        private void dgvOrderList_CellClick(object sender, DataGridViewCellEventArgs e)  
        {  
            // Clearing comes first because GetOrderDetail fills the fields and grids again.
            this.CleanForm();  
            // Locking keeps the newly loaded order read-only until Edit is pressed.
            this.LockForm();  
            //取得客戶號碼  
            string strCustomerID = this.dgvOrderList.CurrentRow.Cells["cCustomerID"].Value.ToString();  
            //取得客戶名稱  
            string strCustomerName = this.dgvOrderList.CurrentRow.Cells["cCustomerName"].Value.ToString();  
            //訂單號碼  
            string strSalesOrderNo = this.dgvOrderList.CurrentRow.Cells["cOrderID"].Value.ToString();  
            //取得工程名稱  
            string strProjectName = this.dgvOrderList.CurrentRow.Cells["cProjectName"].Value.ToString();  
            //工程編號  
            string strProjectNo = this.dgvOrderList.CurrentRow.Cells["cProjectNumber"].Value.ToString();  
            //取得請款方式  
            string strPayType = this.dgvOrderList.CurrentRow.Cells["cPayType"].Value.ToString();  
            //取得訂單狀態  
            string strOrderStatus = this.dgvOrderList.CurrentRow.Cells["cOrderStatus"].Value.ToString();  
   
            ((MainForm)this.ParentForm).SsStatus.Items["tsslModifyUser"].Text = this.dgvOrderList.CurrentRow.Cells["cModifyUser"].Value.ToString();  
            ((MainForm)this.ParentForm).SsStatus.Items["tsslModifyDate"].Text = this.dgvOrderList.CurrentRow.Cells["cModifyDate"].Value.ToString();  
            // The seven values read from the clicked row are passed on so the detail can be loaded
            // for that order.
            this.GetOrderDetail(strCustomerID, strCustomerName, strSalesOrderNo, strProjectName, strProjectNo, strPayType, strOrderStatus);  
            // Grid colours are applied only after GetOrderDetail has filled the four grids, so the
            // new rows are included.
            UtilityClass.SetGridColor(dgvOrderContent);  
            UtilityClass.SetGridColor(dgvOutSourcingContent);  
            UtilityClass.SetGridColor(dgvReceiptPlan);  
            UtilityClass.SetGridColor(dgvToPayPlan);  
        }  
   
        /// <summary>
        /// Save and OK both call GoEvent, but only OK resets the toolbar and locks the form
        /// afterwards.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)  
        {  
            //依照工具列Enum執行GoEvent事件  
            this.GoEvent();  
        }  
   
        /// <summary>
        /// Puts a new order number from GetSalesOrderNo for the current accounting book into the
        /// text box; it is saved later with the order.
        /// </summary>
        private void btnGetSalesOrderNo_Click(object sender, EventArgs e)  
        {  
            //呼叫GetSalesOrderNo取得訂單號碼  
            this.txtSalesOrderNo.Text = GetSalesOrderNo(this.strAccountingBookID);  
        }  
   
        /// <summary>
        /// Fires as rows are added to the order-content grid. For a row with an item number in cell
        /// 0, it looks up that item's saved OrderContent and binds the row's combo box to the
        /// PayItem list. The saved value is then selected. Rows without an item number are left
        /// alone.
        /// </summary>
        private void dgvOrderContent_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)  
        {  
             //取得項次  
            string strItemNo = (string)dgvOrderContent.Rows[e.RowIndex].Cells[0].Value;  
            // New blank rows have no item number and are skipped.
            if (!string.IsNullOrEmpty(strItemNo))  
            {  
                //建立sql查詢訂單的採購項目  
                string strSql = "Select OrderContent From OTB_SAL_OrderContent Where SalesOrderNo='" + this.txtSalesOrderNo.Text.Trim().Replace("'", "''") + "' And ItemNo = '" + strItemNo.Replace("'", "''") + "'";  
                //傳進sql的條件判斷查詢結果放在strOrderContent變數上  
                DataTable dtOrderContent = UtilityClass.GetSQLResult(strSql).Tables["Result"];
                // Under Mono a line typed in this session is reported here too; it has no saved row yet.
                if (dtOrderContent.Rows.Count == 0)
                    return;
                // Only the first matching row is used; the order number and item number are
                // expected to identify one saved line.
                string strOrderContent = dtOrderContent.Rows[0]["OrderContent"].ToString();  
                //將結果放置在DataGridView的cell中  
                DataGridViewComboBoxCell cellOrderContent = (DataGridViewComboBoxCell)dgvOrderContent.Rows[e.RowIndex].Cells["cOrderContent"];  
                // The combo needs its list bound before Value is set, otherwise the saved
                // ArgumentID would have no matching item to display.
                cellOrderContent.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];  
                // Users see ArgumentValue, while ArgumentID is what the cell stores and what the
                // saved OrderContent must match.
                cellOrderContent.DisplayMember = "ArgumentValue";  
                //值的部分不要顯示  
                cellOrderContent.ValueMember = "ArgumentID";  
                //傳回來的項次找到相對於combo box中的內容  
                cellOrderContent.Value = strOrderContent;  
            }  
        }  
   
        /// <summary>
        /// After an edit, this reformats the changed price, quantity or tax cell and recalculates
        /// that row's tax and amount. It then updates the order total through CountOrderSum. If an
        /// edited price, quantity or tax cell was left empty, it returns early and the total is not
        /// recalculated.
        /// </summary>
        private void dgvOrderContent_CellEndEdit(object sender, DataGridViewCellEventArgs e)  
        {  
            //取得在採購內容項目中的單價  
            string strUnitPrice = "";  
            //取得數量  
            string strQuantity = "";  
            //取得稅金  
            string strTax = "";  
            //取得總計  
            string strAmount = "";  
            //判斷DataGridView的Name是否為"cUnitPrice"  
            if (dgvOrderContent.Columns[e.ColumnIndex].Name == "cUnitPrice")  
            {  
                //取得採購項目的單價  
                strUnitPrice = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cUnitPrice"].Value;  
                // An emptied price skips both the row recalculation and the order total.
                if (string.IsNullOrEmpty(strUnitPrice))  
                {  
                    return;  
                }  
                //去除逗點並將轉換為數值格式  
                dgvOrderContent.Rows[e.RowIndex].Cells["cUnitPrice"].Value = UtilityClass.MarkNumber(strUnitPrice);  
            }  
            //判斷DataGridView的Name是否為"cQuantity"  
            if (dgvOrderContent.Columns[e.ColumnIndex].Name == "cQuantity")  
            {  
                //取得採購項目的數量  
                strQuantity = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cQuantity"].Value;  
                // An emptied quantity also returns before CountOrderSum.
                if (string.IsNullOrEmpty(strQuantity))  
                {  
                    return;  
                }  
                //去除逗點並將轉換為數值格式  
                dgvOrderContent.Rows[e.RowIndex].Cells["cQuantity"].Value = UtilityClass.MarkNumber(strQuantity, 2);  
            }  
            //判斷DataGridView的Name是否為"cTax"  
            if (dgvOrderContent.Columns[e.ColumnIndex].Name == "cTax")  
            {  
                //取得採購項目的稅金  
                strTax = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cTax"].Value;  
                // An emptied tax cell keeps the previous total.
                if (string.IsNullOrEmpty(strTax))  
                {  
                    return;  
                }  
                //去除逗點並將轉換為數值格式  
                dgvOrderContent.Rows[e.RowIndex].Cells["cTax"].Value = UtilityClass.MarkNumber(strTax);  
            }  
            //判斷DataGridView"cQuantity"或"cUnitPrice"  
            if (dgvOrderContent.Columns[e.ColumnIndex].Name.ToString() == "cQuantity" | dgvOrderContent.Columns[e.ColumnIndex].Name.ToString() == "cUnitPrice")  
            {  
                //取得採購項目的單價  
                strUnitPrice = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cUnitPrice"].Value;  
                //取得採購項目數量  
                strQuantity = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cQuantity"].Value;  
                //取得採購項目的稅金  
                strTax = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cTax"].Value;  
                if (!string.IsNullOrEmpty(strUnitPrice) & !string.IsNullOrEmpty(strQuantity))  
                {  
                    //判斷數量欄位中是否有"%"符號  
                    if (strQuantity.IndexOf("%") == -1)  
                    {  
                        //沒有代表數量為批發無折扣算法，開始計算金額=數量*單價  
                        strAmount = (Convert.ToDouble(strUnitPrice.Replace(",", "")) * Convert.ToDouble(strQuantity.Replace(",", ""))).ToString();  
                        //開始計算金額內的5%稅  
                        double dTax = Convert.ToDouble(strAmount.Replace(",", "")) * 0.05;  
                        //5%稅寫入表格  
                        dgvOrderContent.Rows[e.RowIndex].Cells["cTax"].Value = UtilityClass.MarkNumber(dTax.ToString());  
                        //將批發價格寫入DataGridView的cAmount欄位中，金額含5%稅  
                        dgvOrderContent.Rows[e.RowIndex].Cells["cAmount"].Value = UtilityClass.MarkNumber(Convert.ToDouble(strAmount) + dTax);  
                    }  
                    else  
                    {  
                        //表示數量欄位中有"%"符號字樣代表數量為批發有折扣算法，開始計算金額=數量/100*單價  
                        strAmount = (Convert.ToDouble(strUnitPrice.Replace(",", "")) * Convert.ToDouble(strQuantity.Replace("%", "")) / 100).ToString();  
                        //開始計算金額內的5%稅  
                        double dTax = Convert.ToDouble(strAmount.Replace(",", "")) * 0.05;  
                        //5%稅寫入表格  
                        dgvOrderContent.Rows[e.RowIndex].Cells["cTax"].Value = UtilityClass.MarkNumber(dTax.ToString());  
                        //將批發價格寫入DataGridView的cAmount欄位中，金額含5%稅  
                        dgvOrderContent.Rows[e.RowIndex].Cells["cAmount"].Value = UtilityClass.MarkNumber(Convert.ToDouble(strAmount) + dTax);  
                    }  
                }  
            }  
            //加總總金額  
            CountOrderSum();  
        }  
   
        /// <summary>
        /// Removes the thousands separators from the price or quantity cell as editing starts, so
        /// the user edits plain digits. CellEndEdit adds the formatting back when editing ends.
        /// </summary>
        private void dgvOrderContent_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)  
        {  
            //取得在採購內容項目中的單價  
            string strUnitPrice = "";  
            //取得採購項目的數量  
            string strQuantity = "";  
            //判斷DataGridView的Name是否為"cUnitPrice"  
            if (dgvOrderContent.Columns[e.ColumnIndex].Name == "cUnitPrice")  
            {  
                //取得在採購內容項目中的單價  
                strUnitPrice = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cUnitPrice"].Value;  
                // An empty price is left as it is.
                if (string.IsNullOrEmpty(strUnitPrice))  
                {  
                    return;  
                }  
                //去除逗點並將轉換為數值格式  
                dgvOrderContent.Rows[e.RowIndex].Cells["cUnitPrice"].Value = strUnitPrice.Replace(",", "");  
            }  
            //判斷DataGridView的Name是否為"cQuantity"  
            if (dgvOrderContent.Columns[e.ColumnIndex].Name == "cQuantity")  
            {  
                //取得採購項目的數量  
                strQuantity = (string)dgvOrderContent.Rows[e.RowIndex].Cells["cQuantity"].Value;  
                // An empty quantity is left as it is.
                if (string.IsNullOrEmpty(strQuantity))  
                {  
                    return;  
                }  
                //去除逗點並將轉換為數值格式  
                dgvOrderContent.Rows[e.RowIndex].Cells["cQuantity"].Value = strQuantity.Replace(",", "");  
            }  
        }  
   
        /// <summary>
        /// Runs each time a row is entered. It renumbers cOrderItem from the row position and fills
        /// the row's item combo box the first time it is needed. For example, entering the third
        /// row (RowIndex 2) sets cOrderItem to "3".
        /// </summary>
        private void dgvOrderContent_RowEnter(object sender, DataGridViewCellEventArgs e)  
        {  
            //讓dgvOrderContent的cOrderItem欄位的值會與他的RowIndex對應  
            this.dgvOrderContent.Rows[e.RowIndex].Cells["cOrderItem"].Value = (e.RowIndex + 1).ToString();  
            //產生項次的combo box  
            DataGridViewComboBoxCell cellOrderContent = (DataGridViewComboBoxCell)dgvOrderContent.Rows[e.RowIndex].Cells["cOrderContent"];  
            //若cellOrderContent的內容沒有值  
            if (cellOrderContent.Items.Count == 0)  
            {  
                //產生採購項目combo box內容  
                cellOrderContent.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];  
                //column.datasource這兩個地方的內容一定是DataTable形態的  
                cellOrderContent.DisplayMember = "ArgumentValue";  
                //值的部分不要顯示  
                cellOrderContent.ValueMember = "ArgumentID";  
            }  
        }  
   
        /// <summary>
        /// Stops the user from leaving a partly filled order-content row. It checks the item, unit
        /// price and quantity. If one or two are missing, the row shows an error and focus stays on
        /// it. When only one message fits, the last missing field checked is shown.
        /// </summary>
        private void dgvOrderContent_RowValidating(object sender, DataGridViewCellCancelEventArgs e)  
        {  
            //錯誤訊息  
            string strErrorMsg = "";  
            //錯誤個數  
            int iErrorCount = 0;  
            // Errors are logged, and the row is then allowed to lose focus.
            try  
            {  
                //取得採購項目欄位  
                DataGridViewComboBoxCell cOrderContent = (DataGridViewComboBoxCell)this.dgvOrderContent.Rows[e.RowIndex].Cells["cOrderContent"];  
                //判斷欄位cOrderContent值是否為空值  
                if (string.IsNullOrEmpty((string)cOrderContent.Value))  
                {  
                    // Each missing field replaces the message, so with both item and price missing
                    // only "請輸入採購單價" is shown.
                    strErrorMsg = "請選擇採購項目";  
                    iErrorCount += 1;  
                }  
                //判斷欄位cUnitPrice值是否為空值  
                if (string.IsNullOrEmpty((string)this.dgvOrderContent.Rows[e.RowIndex].Cells["cUnitPrice"].Value))  
                {  
                    // If quantity is also missing, its message replaces this one.
                    strErrorMsg = "請輸入採購單價";  
                    iErrorCount += 1;  
                }  
                //判斷欄位cQuantity值是否為空值  
                if (string.IsNullOrEmpty((string)this.dgvOrderContent.Rows[e.RowIndex].Cells["cQuantity"].Value))  
                {  
                    // When all three checks fail, iErrorCount reaches 3.
                    strErrorMsg = "請輸入採購數量";  
                    iErrorCount += 1;  
                }  
                // A row with all three fields empty (count 3), such as the blank new row, passes,
                // so users can move through it freely. One or two empty fields cancel the move.
                if (strErrorMsg != "" && iErrorCount < 3)  
                {  
                    // The error text stays on the row until RowValidated clears it.
                    this.dgvOrderContent.Rows[e.RowIndex].ErrorText = strErrorMsg;  
                    e.Cancel = true;  
                }  
   
            }  
            catch (Exception ex)  
            {  
                // Failures such as an unexpected cell type are only logged, and the row is not
                // cancelled.
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);  
            }  
        }  
   
        /// <summary>
        /// Runs only after validation passes, and clears the error set in RowValidating.
        /// </summary>
        private void dgvOrderContent_RowValidated(object sender, DataGridViewCellEventArgs e)  
        {  
            // Without this, the warning icon would stay after the row has been fixed.
            this.dgvOrderContent.Rows[e.RowIndex].ErrorText = "";  
        }  
    }  
}  
