/*
 * Searches sales orders and saves one order's header, content lines, outsourcing lines, receipt
 * plan and pay plan from the form's grids into SQL Server. GoEvent branches on the form-level
 * strFrmStatus. In SEARCH it builds a filtered query over the order list views and binds the
 * result to dgvOrderList. In MODIFY it writes the order inside one SqlTransaction on the shared
 * sqlConn, then re-enters itself to refresh the list. Detail rows are saved by deleting every
 * existing row for the order number and re-inserting the current grid rows, with price, quantity,
 * tax and amount text passed through UtilityClass.EncryptDES with strKey first. The transaction is
 * kept in the sqlTran field so the catch block can roll it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ManagementSystem.OtherForm;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    public partial class PayPlanManagement : Form
    {
        /// <summary>
        /// Runs the action chosen by strFrmStatus and returns nothing. Results reach the user only
        /// through the bound grid, the grid selection and message boxes. Any exception from either
        /// case is caught below, logged and not rethrown, so the caller cannot tell a failed save
        /// from a successful one by the call alone.
        /// </summary>
        public void GoEvent()
        {
            // The try block covers both cases, so a database error during a search is logged the
            // same way as a failed save.
            try
            {
                // One StringBuilder is reused for every SQL text in the method. Each later use
                // starts with Clear, so text from an earlier statement never carries into the next
                // one.
                StringBuilder sbSql = new StringBuilder();
                // Row buffers are declared once and overwritten for each grid row. Every buffer a
                // loop uses is reassigned before each insert, so a row never inherits the previous
                // row's value; a null or empty value becomes an empty string (or DBNull for dates)
                // in the parameter code below.
                string strOrderID = "";
                string strOrderItem = "";
                string strOrderContent = "";
                string strUnitPrice = "";
                string strQuantity = "";
                string strTax = "";
                string strOrderMemo = "";

                // Buffers for the outsourcing grid. That grid has no tax column, so only content,
                // item, unit price, quantity and memo are carried per row.
                string strOutOrderItem = "";
                string strOutOrderContent = "";
                string strOutUnitPrice = "";
                string strOutQuantity = "";
                string strOrderOutMemo = "";

                // Buffers for one receipt plan row. The four date strings become DateTime
                // parameters or NULL, the numeric strings are encrypted, and the identifying
                // fields stay plain text.
                string strReceiptNo = "";
                string strItemNo = "";
                string strPhase = "";
                string strReceiptItem = "";
                string strReceiptUnitPrice = "";
                string strReceiptQuantity = "";
                string strReceiptRestQty = "";
                string strExpectedReceiptDate = "";
                string strActualReceiptDate = "";
                string strExpectedReceiptedDate = "";
                string strActualReceiptedDate = "";
                string strReceiptAmount = "";
                string strReceiptTax = "";
                string strReceiptRestAmount = "";
                string strReceiptMemo = "";

                // Buffers for one pay plan row. The pay grid has two date columns, against four in
                // the receipt grid.
                string strInvoiceNo = "";
                string strPayItemNo = "";
                string strPayPhase = "";
                string strPayItem = "";
                string strPayUnitPrice = "";
                string strPayQuantity = "";
                string strRestPayQty = "";
                string strExpectedPayDate = "";
                string strActualPayDate = "";
                string strPayAmount = "";
                string strRestPayAmount = "";
                string strPayMemo = "";
                // Only the SEARCH and MODIFY states do any work. Any other value of strFrmStatus
                // matches no case, and the method returns without touching the database.
                switch (strFrmStatus)
                {
                    case "SEARCH":
                        // Lists orders from the open-order view. Every appended fragment begins or
                        // ends with a space so the concatenated text stays valid SQL, for example
                        // a clause ending in "= @AccountingBookID " followed by "AND SalesOrderNo
                        // like ...".
                        sbSql.Append("Select * From OVW_SAL_ProjectOrderList ");
                        // Rows with a null or empty CustomerName are always excluded, because
                        // ISNULL maps null to '' before the comparison. The book filter is a real
                        // parameter, bound once and used by both halves of the optional UNION.
                        sbSql.Append(" Where ISNULL(CustomerName,'') <> '' And AccountingBookID = @AccountingBookID ");
                        // A filter is added only when the trimmed box is non-empty. The text is
                        // used as a LIKE pattern with no wildcards added, so typing ABC matches
                        // only ABC while ABC% matches every order number starting with ABC. Single
                        // quotes are doubled, so O'Neil becomes 'O''Neil' inside the literal.
                        if (txtSalesOrderNo.Text.Trim() != "")
                        {
                            sbSql.Append("AND SalesOrderNo like '" + txtSalesOrderNo.Text.Trim().Replace("'", "''") + "' ");
                        }
                        // The customer name follows the same rule: trimmed, quotes doubled, and
                        // matched as typed, with % or _ acting as LIKE wildcards.
                        if (txtCustomerName.Text.Trim() != "")
                        {
                            sbSql.Append("AND CustomerName like '" + txtCustomerName.Text.Trim().Replace("'", "''") + "' ");
                        }
                        // The project text is compared against ProjectCName, with the same
                        // trimming, quote doubling and pattern behaviour.
                        if (txtProjectName.Text.Trim() != "")
                        {
                            sbSql.Append("AND ProjectCName like '" + txtProjectName.Text.Trim().Replace("'", "''") + "' ");
                        }
                        // When the closed-status radio button is checked, the closed-order view is
                        // appended with UNION, so the grid shows open and closed orders together.
                        // UNION also drops rows that are identical in both views. Both SELECT *
                        // halves must return the same number of compatible columns for the query
                        // to run.
                        if (rbOrderStatusClose.Checked == true)
                        {
                            sbSql.Append("Union ");
                            sbSql.Append("Select * From OVW_SAL_ProjectOrderList_Closed ");
                            sbSql.Append(" Where ISNULL(CustomerName,'') <> '' And AccountingBookID = @AccountingBookID ");
                            // These three filters repeat the ones above so both halves of the
                            // UNION are narrowed the same way. Changing one set without the other
                            // makes the open and closed parts of the result disagree.
                            if (txtSalesOrderNo.Text.Trim() != "")
                            {
                                sbSql.Append("AND SalesOrderNo like '" + txtSalesOrderNo.Text.Trim().Replace("'", "''") + "' ");
                            }
                            if (txtCustomerName.Text.Trim() != "")
                            {
                                sbSql.Append("AND CustomerName like '" + txtCustomerName.Text.Trim().Replace("'", "''") + "' ");
                            }
                            if (txtProjectName.Text.Trim() != "")
                            {
                                sbSql.Append("AND ProjectCName like '" + txtProjectName.Text.Trim().Replace("'", "''") + "' ");
                            }
                        }
                        // The ORDER BY comes after the optional UNION, so it sorts the combined
                        // result by customer name rather than only the second half.
                        sbSql.Append("Order BY CustomerName");
                        // Runs the text through UtilityClass.GetSQLResult and takes the table
                        // named Result from the returned DataSet. A null strAccountingBookID is
                        // sent as an empty string, so it matches only rows whose book ID is empty.
                        DataTable dt = UtilityClass.GetSQLResult(sbSql.ToString(), new SqlParameter("@AccountingBookID", strAccountingBookID ?? "")).Tables["Result"];
                        // Binding replaces the grid's previous data source, so the reselection
                        // loop after a save reads rows from this fresh result.
                        dgvOrderList.DataSource = dt;
                        // The form moves to the NONE state after every search, including one
                        // reached by the re-entry from the save path below.
                        StatusChange("NONE");
                        break;
                    // Saves the order shown in the form. Every write shares sqlTran, so the header
                    // change, the four deletes and all inserts either commit together or, when an
                    // exception reaches the catch block, are rolled back together.
                    case "MODIFY":
                        {
                            // Nothing is written unless CheckForm returns true. A false result
                            // leaves this case without any message from this method.
                            if (CheckForm())
                            {
                                // blIsAdded must be true before saving. Otherwise the user is told
                                // to finish creating the entries first, and the method returns
                                // before the connection is opened or a transaction begun, so
                                // nothing is partly written.
                                if (blIsAdded == false)
                                {
                                    // The notice asks the user to complete the entries and then
                                    // save again. It uses the same caption as the other notices in
                                    // this method.
                                    MessageBox.Show("您未完成分錄建立，請先完成分錄建立，再行儲存", "提示");
                                    return;
                                }
                                else
                                {
                                    // The trimmed order number is the key for every statement
                                    // below; the header, content, outsourcing and plan rows are
                                    // all tied to it.
                                    strOrderID = txtSalesOrderNo.Text.Trim();
                                    // Maps the four pay-type radio buttons to a one-letter code:
                                    // P, M, D or H. Each check overwrites the previous one, so if
                                    // more than one were checked the last in this order would win,
                                    // and if none is checked the empty string is saved.
                                    string strPayType = "";
                                    if (rbPayType.Checked == true) strPayType = "P";
                                    if (rbPayType1.Checked == true) strPayType = "M";
                                    if (rbPayType2.Checked == true) strPayType = "D";
                                    if (rbPayType3.Checked == true) strPayType = "H";
                                    // Order status becomes C or O from the two status radio
                                    // buttons, or the empty string when neither is checked. The
                                    // same rbOrderStatusClose button also decides whether a search
                                    // includes closed orders.
                                    string strOrderStatus = "";
                                    if (rbOrderStatusClose.Checked == true) strOrderStatus = "C";
                                    if (rbOrderStatusOpen.Checked == true) strOrderStatus = "O";
                                    // BeginTransaction needs an open connection, so sqlConn is
                                    // opened here if it was closed. This method never closes it;
                                    // the later State checks only reopen it if something closed it
                                    // in between.
                                    if (sqlConn.State == ConnectionState.Closed)
                                    {
                                        sqlConn.Open();
                                    }
                                    // Builds the existence check for the header row. Both values
                                    // are embedded as literals with single quotes doubled, so an
                                    // order number O'1 becomes 'O''1'. A null book ID becomes an
                                    // empty string first, so Replace is never called on null.
                                    string strExists = string.Format("Select * From OTB_SAL_OrderList Where SalesOrderNo = '{0}' And AccountingBookID = '{1}'", strOrderID.Replace("'", "''"), (strAccountingBookID ?? "").Replace("'", "''"));
                                    // The transaction is stored in the form field sqlTran rather
                                    // than a local so the catch block can reach it. Every command
                                    // below sets its Transaction to it, because SqlClient refuses
                                    // to run a command on a connection with a pending local
                                    // transaction unless the command is enlisted in it.
                                    sqlTran = sqlConn.BeginTransaction();
                                    // The result decides whether the header is updated or
                                    // inserted. The detail handling that follows is the same
                                    // delete-then-insert sequence in both branches. The check runs
                                    // through UtilityClass.IsExist with the literal query above,
                                    // after the transaction has started.
                                    if (UtilityClass.IsExist(strExists) == true)
                                    {
                                        // 更新訂單表頭(請款方式、結案狀態等)
                                        using (SqlCommand sqlUpdate = new SqlCommand("Update OTB_SAL_OrderList Set CustomerID = @CustomerID, ProjectNumber = @ProjectNumber, PayType = @PayType, OrderStatus = @OrderStatus, ModifyDate = GetDate(), ModifyUser = @ModifyUser Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID", sqlConn, sqlTran))
                                        {
                                            // Header values come straight from the text boxes and
                                            // the codes built above. ModifyDate takes the server
                                            // clock through GetDate(), while CreateDate and
                                            // CreateUser keep their stored values.
                                            sqlUpdate.Parameters.AddWithValue("@CustomerID", txtCustomerID.Text.Trim());
                                            sqlUpdate.Parameters.AddWithValue("@ProjectNumber", txtProjectNumber.Text.Trim());
                                            sqlUpdate.Parameters.AddWithValue("@PayType", strPayType);
                                            sqlUpdate.Parameters.AddWithValue("@OrderStatus", strOrderStatus);
                                            sqlUpdate.Parameters.AddWithValue("@ModifyUser", strActiveUserID);
                                            sqlUpdate.Parameters.AddWithValue("@SalesOrderNo", strOrderID);
                                            sqlUpdate.Parameters.AddWithValue("@AccountingBookID", strAccountingBookID);
                                            // The update targets the header row matching both the
                                            // order number and the book. Its affected-row count is
                                            // not checked.
                                            sqlUpdate.ExecuteNonQuery();
                                        }
                                        // Clears all existing detail rows for the order before
                                        // re-inserting the grid contents. Rows removed from a grid
                                        // therefore disappear from the database, and edited rows
                                        // are replaced rather than matched.
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            sbSql.Clear();
                                            // Four DELETE statements go to the server as one batch
                                            // in a single command. Content and outsourcing rows
                                            // are matched by SalesOrderNo alone; receipt and pay
                                            // plan rows are matched by SalesOrderNo and
                                            // AccountingBookID together.
                                            sbSql.Append("Delete OTB_SAL_OrderContent Where SalesOrderNo = @SalesOrderNo ");
                                            sbSql.Append("Delete OTB_SAL_OutSourcingContent Where SalesOrderNo = @SalesOrderNo ");
                                            sbSql.Append("Delete OTB_SAL_ReceiptPlan Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID ");
                                            sbSql.Append("Delete OTB_SAL_PayPlan Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID ");
                                            // The SqlDataAdapter only holds the command. No Fill
                                            // or Update is called; the command is executed
                                            // directly.
                                            sda.DeleteCommand = new SqlCommand();
                                            sda.DeleteCommand.Connection = sqlConn;
                                            sda.DeleteCommand.Transaction = sqlTran;
                                            sda.DeleteCommand.CommandText = sbSql.ToString();
                                            // These two parameters are shared by all four
                                            // statements in the batch. A null or empty value is
                                            // sent as an empty string.
                                            sda.DeleteCommand.Parameters.AddRange(new SqlParameter[]
                                            {
                                                new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID)) ?"":strOrderID),
                                                new SqlParameter("@AccountingBookID", (string.IsNullOrEmpty(strAccountingBookID)) ?"":strAccountingBookID)
                                            });
                                            if (sqlConn.State == ConnectionState.Closed)
                                            {
                                                sqlConn.Open();
                                            }
                                            // One ExecuteNonQuery runs the whole batch. If the
                                            // order has no detail rows yet, the deletes affect
                                            // nothing and the save continues.
                                            sda.DeleteCommand.ExecuteNonQuery();
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            sbSql.Clear();
                                            // The insert text for order content is built once,
                                            // outside the loop; only the parameter values change
                                            // per row.
                                            sbSql.Append("Insert Into OTB_SAL_OrderContent (SalesOrderNo, ItemNo, OrderContent, UnitPrice, Quantity, Tax, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) Values");
                                            sbSql.Append("(@SalesOrderNo, @ItemNo, @OrderContent, @UnitPrice, @Quantity, @Tax, @Memo, GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                            // Every row of dgvOrderContent is visited, including
                                            // the trailing new-row placeholder. Its cells are read
                                            // into the buffers, but the IsNewRow check skips the
                                            // insert for it.
                                            foreach (DataGridViewRow row in dgvOrderContent.Rows)
                                            {
                                                // The (string) casts take each cell's Value as text.
                                                // A null cell gives a null buffer, which the
                                                // parameter code turns into an empty string.
                                                strOrderContent = (string)row.Cells["cOrderContent"].Value;
                                                strOrderItem = (string)row.Cells["cOrderItem"].Value;
                                                strUnitPrice = (string)row.Cells["cUnitPrice"].Value;
                                                strQuantity = (string)row.Cells["cQuantity"].Value;
                                                strTax = (string)row.Cells["cTax"].Value;
                                                strOrderMemo = (string)row.Cells["cOrderMemo"].Value;
                                                if (row.IsNewRow == false)
                                                {
                                                    // A new SqlCommand is created for each row. Calling
                                                    // AddRange again on a reused command would add a
                                                    // second @SalesOrderNo and so on, and duplicate
                                                    // parameter names make the statement fail.
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    // Unit price, quantity and tax are passed through
                                                    // UtilityClass.EncryptDES with strKey only when
                                                    // non-empty, so an empty cell is stored as an empty
                                                    // string that needs no decryption. Item, content and
                                                    // memo stay plain text. For example, a quantity cell
                                                    // holding 3 is stored as the EncryptDES output for
                                                    // "3", while a blank tax cell is stored as ''.
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strOrderItem))?"":strOrderItem),
                                                        new SqlParameter("@OrderContent", (string.IsNullOrEmpty(strOrderContent))?"":strOrderContent),
                                                        new SqlParameter("@UnitPrice", (string.IsNullOrEmpty(strUnitPrice))?"":UtilityClass.EncryptDES(strUnitPrice, strKey)),
                                                        new SqlParameter("@Quantity", (string.IsNullOrEmpty(strQuantity))?"":UtilityClass.EncryptDES(strQuantity, strKey)),
                                                        new SqlParameter("@Tax", (string.IsNullOrEmpty(strTax))?"":UtilityClass.EncryptDES(strTax, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strOrderMemo))?"":strOrderMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    // Each row is inserted as soon as it is read, so
                                                    // grid order is insert order. CreateDate and
                                                    // ModifyDate both take the server time, so re-saving
                                                    // an order resets the creation date of every line.
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            sbSql.Clear();
                                            // Outsourcing lines use the same per-row insert
                                            // pattern as the content grid but have no Tax column,
                                            // so only unit price and quantity are encrypted.
                                            sbSql.Append("Insert Into OTB_SAL_OutSourcingContent (SalesOrderNo, ItemNo, OrderContent, UnitPrice, Quantity, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) Values");
                                            sbSql.Append("(@SalesOrderNo, @ItemNo, @OrderContent, @UnitPrice, @Quantity, @Memo, GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                            // As with the content grid, the placeholder new row is
                                            // read but never inserted.
                                            foreach (DataGridViewRow row in dgvOutSourcingContent.Rows)
                                            {
                                                strOutOrderContent = (string)row.Cells["cOutOrderContent"].Value;
                                                strOutOrderItem = (string)row.Cells["cOutOrderItem"].Value;
                                                strOutUnitPrice = (string)row.Cells["cOutUnitPrice"].Value;
                                                strOutQuantity = (string)row.Cells["cOutQuantity"].Value;
                                                strOrderOutMemo = (string)row.Cells["cOutOrderMemo"].Value;
                                                if (row.IsNewRow == false)
                                                {
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strOutOrderItem))?"":strOutOrderItem),
                                                        new SqlParameter("@OrderContent", (string.IsNullOrEmpty(strOutOrderContent))?"":strOutOrderContent),
                                                        new SqlParameter("@UnitPrice", (string.IsNullOrEmpty(strOutUnitPrice))?"":UtilityClass.EncryptDES(strOutUnitPrice, strKey)),
                                                        new SqlParameter("@Quantity", (string.IsNullOrEmpty(strOutQuantity))?"":UtilityClass.EncryptDES(strOutQuantity, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strOrderOutMemo))?"":strOrderOutMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            // Receipt plan rows are inserted one by one. Here the
                                            // IsNewRow check comes before the cells are read, and
                                            // the insert text is rebuilt for every row inside the
                                            // loop.
                                            foreach (DataGridViewRow row in dgvReceiptPlan.Rows)
                                            {
                                                if (row.IsNewRow == false)
                                                {
                                                    strReceiptNo = (string)row.Cells["cReceiptNo"].Value;
                                                    strItemNo = (string)row.Cells["cItemNo"].Value;
                                                    // Phase goes through Convert.ToString instead of a
                                                    // cast, so a numeric cell works. A Phase value of 2
                                                    // becomes "2", and a null cell becomes the empty
                                                    // string rather than null.
                                                    strPhase = Convert.ToString(row.Cells["cPhase"].Value);
                                                    strReceiptItem = (string)row.Cells["cReceiptItem"].Value;
                                                    strReceiptUnitPrice = (string)row.Cells["cReceiptUnitPrice"].Value;
                                                    strReceiptQuantity = (string)row.Cells["cReceiptQuantity"].Value;
                                                    // The remaining-quantity value comes from the
                                                    // cRestReceipt column and is written to the
                                                    // RestReceipt database column.
                                                    strReceiptRestQty = (string)row.Cells["cRestReceipt"].Value;
                                                    // The four date columns are read as text. They are
                                                    // converted only when the parameters are built, and
                                                    // only after UtilityClass.IsDate accepts them.
                                                    strExpectedReceiptDate = (string)row.Cells["cExpectedReceiptDate"].Value;
                                                    strActualReceiptDate = (string)row.Cells["cActualReceiptDate"].Value;
                                                    strExpectedReceiptedDate = (string)row.Cells["cExpectedReceiptedDate"].Value;
                                                    strActualReceiptedDate = (string)row.Cells["cActualReceiptedDate"].Value;
                                                    strReceiptAmount = (string)row.Cells["cReceiptAmount"].Value;
                                                    strReceiptTax = (string)row.Cells["cReceiptTax"].Value;
                                                    strReceiptRestAmount = (string)row.Cells["cRestReceiptAmount"].Value;
                                                    strReceiptMemo = (string)row.Cells["cMemo"].Value;

                                                    sbSql.Clear();
                                                    // The column list has 21 entries: 19 parameters plus
                                                    // two GetDate() values. The receipt tax goes into
                                                    // the column named Tax. The VALUES order must stay
                                                    // aligned with this list whenever a column is added
                                                    // or removed.
                                                    sbSql.Append("Insert Into OTB_SAL_ReceiptPlan (AccountingBookID, SalesOrderNo, ReceiptNo, ItemNo, Phase,  ReceiptItem, ReceiptUnitPrice, ReceiptQuantity, RestReceipt, ExpectedReceiptDate, ActualReceiptDate, ExpectedReceiptedDate, ActualReceiptedDate, ReceiptAmount, Tax, RestReceiptAmount, Memo , CreateDate, CreateUser, ModifyDate, ModifyUser) Values(");
                                                    sbSql.Append("@AccountingBookID, @SalesOrderNo, @ReceiptNo, @ItemNo, @Phase, @ReceiptItem, @ReceiptUnitPrice, @ReceiptQuantity, @RestReceipt, ");
                                                    sbSql.Append("@ExpectedReceiptDate, @ActualReceiptDate, @ExpectedReceiptedDate, @ActualReceiptedDate, @ReceiptAmount, @Tax, @RestReceiptAmount, @Memo, ");
                                                    sbSql.Append("GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    // A date that UtilityClass.IsDate rejects, including
                                                    // an empty one, is stored as NULL through
                                                    // DBNull.Value. An accepted date has " 00:00:00"
                                                    // appended before Convert.ToDateTime, so a day-only
                                                    // value becomes midnight of that day. The (object)
                                                    // cast lets both arms of the conditional share one
                                                    // type. Unit price, quantity, remaining quantity,
                                                    // amount, tax and remaining amount are encrypted
                                                    // when non-empty.
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@AccountingBookID", (string.IsNullOrEmpty(strAccountingBookID))?"":strAccountingBookID),
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ReceiptNo", (string.IsNullOrEmpty(strReceiptNo))?"":strReceiptNo),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strItemNo))?"":strItemNo),
                                                        new SqlParameter("@Phase", (string.IsNullOrEmpty(strPhase))?"":strPhase),
                                                        new SqlParameter("@ReceiptItem", (string.IsNullOrEmpty(strReceiptItem))?"":strReceiptItem),
                                                        new SqlParameter("@ReceiptUnitPrice", (string.IsNullOrEmpty(strReceiptUnitPrice))?"":UtilityClass.EncryptDES(strReceiptUnitPrice, strKey)),
                                                        new SqlParameter("@ReceiptQuantity", (string.IsNullOrEmpty(strReceiptQuantity))?"":UtilityClass.EncryptDES(strReceiptQuantity, strKey)),
                                                        new SqlParameter("@RestReceipt", (string.IsNullOrEmpty(strReceiptRestQty))?"":UtilityClass.EncryptDES(strReceiptRestQty, strKey)),
                                                        new SqlParameter("@ExpectedReceiptDate", (UtilityClass.IsDate(strExpectedReceiptDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strExpectedReceiptDate + " 00:00:00")),
                                                        new SqlParameter("@ActualReceiptDate", (UtilityClass.IsDate(strActualReceiptDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strActualReceiptDate + " 00:00:00")),
                                                        new SqlParameter("@ExpectedReceiptedDate", (UtilityClass.IsDate(strExpectedReceiptedDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strExpectedReceiptedDate + " 00:00:00")),
                                                        new SqlParameter("@ActualReceiptedDate", (UtilityClass.IsDate(strActualReceiptedDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strActualReceiptedDate + " 00:00:00")),
                                                        new SqlParameter("@ReceiptAmount", (string.IsNullOrEmpty(strReceiptAmount))?"":UtilityClass.EncryptDES(strReceiptAmount, strKey)),
                                                        new SqlParameter("@Tax", (string.IsNullOrEmpty(strReceiptTax))?"":UtilityClass.EncryptDES(strReceiptTax, strKey)),
                                                        new SqlParameter("@RestReceiptAmount", (string.IsNullOrEmpty(strReceiptRestAmount))?"":UtilityClass.EncryptDES(strReceiptRestAmount, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strReceiptMemo))?"":strReceiptMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    // Inserts this receipt row inside sqlTran. A failure
                                                    // here jumps to the catch block, which also rolls
                                                    // back the header write and the earlier deletes.
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            // Pay plan rows follow the receipt plan pattern:
                                            // IsNewRow is checked first, then the cells are read
                                            // and the insert text is rebuilt for each row.
                                            foreach (DataGridViewRow row in dgvToPayPlan.Rows)
                                            {
                                                if (row.IsNewRow == false)
                                                {
                                                    strInvoiceNo = (string)row.Cells["cInvoiceNo"].Value;
                                                    strPayItemNo = (string)row.Cells["cPayItemNo"].Value;
                                                    // As with the receipt phase, Convert.ToString
                                                    // accepts a numeric phase cell. The value goes into
                                                    // the PhaseNo column.
                                                    strPayPhase = Convert.ToString(row.Cells["cPayPhase"].Value);
                                                    strPayItem = (string)row.Cells["cPayItem"].Value;
                                                    strPayUnitPrice = (string)row.Cells["cPayUnitPrice"].Value;
                                                    strPayQuantity = (string)row.Cells["cPayQuantity"].Value;
                                                    strRestPayQty = (string)row.Cells["cRestPayQuantity"].Value;
                                                    strExpectedPayDate = (string)row.Cells["cExpectedPayDate"].Value;
                                                    // Cells are looked up by column name strings, so
                                                    // every name here must match the grid's column names
                                                    // exactly. An unknown name makes the indexer throw,
                                                    // and the whole save is rolled back.
                                                    strActualPayDate = (string)row.Cells["cActualPaiedDate"].Value;
                                                    strPayAmount = (string)row.Cells["cPayAmount"].Value;
                                                    strRestPayAmount = (string)row.Cells["cRestPayAmount"].Value;
                                                    strPayMemo = (string)row.Cells["cPayMemo"].Value;

                                                    sbSql.Clear();
                                                    // The pay plan text lists 18 columns: 16 parameters
                                                    // plus two GetDate() values. ItemNo receives the pay
                                                    // item number and PhaseNo the pay phase.
                                                    sbSql.Append("Insert Into OTB_SAL_PayPlan (AccountingBookID, SalesOrderNo, ItemNo, PhaseNo, InvoiceNo,  PayItem, PayUnitPrice, PayQuantity, RestPay, ExpectedPayDate, ActualPayDate, PayAmount,RestPayAmount ,Memo ,CreateDate, CreateUser, ModifyDate, ModifyUser) Values(");
                                                    sbSql.Append("@AccountingBookID, @SalesOrderNo, @ItemNo, @PhaseNo, @InvoiceNo, @PayItem, @PayUnitPrice, @PayQuantity, @RestPay, ");
                                                    sbSql.Append("@ExpectedPayDate, @ActualPayDate, @PayAmount, @RestPayAmount, @Memo, ");
                                                    sbSql.Append("GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    // Unit price, quantity, remaining quantity, amount
                                                    // and remaining amount are encrypted. Invoice
                                                    // number, item, phase and memo stay plain. The two
                                                    // dates follow the same IsDate-or-NULL rule as the
                                                    // receipt plan.
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@AccountingBookID", (string.IsNullOrEmpty(strAccountingBookID))?"":strAccountingBookID),
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strPayItemNo))?"":strPayItemNo),
                                                        new SqlParameter("@PhaseNo", (string.IsNullOrEmpty(strPayPhase))?"":strPayPhase),
                                                        new SqlParameter("@InvoiceNo", (string.IsNullOrEmpty(strInvoiceNo))?"":strInvoiceNo),
                                                        new SqlParameter("@PayItem", (string.IsNullOrEmpty(strPayItem))?"":strPayItem),
                                                        new SqlParameter("@PayUnitPrice", (string.IsNullOrEmpty(strPayUnitPrice))?"":UtilityClass.EncryptDES(strPayUnitPrice, strKey)),
                                                        new SqlParameter("@PayQuantity", (string.IsNullOrEmpty(strPayQuantity))?"":UtilityClass.EncryptDES(strPayQuantity, strKey)),
                                                        new SqlParameter("@RestPay", (string.IsNullOrEmpty(strRestPayQty))?"":UtilityClass.EncryptDES(strRestPayQty, strKey)),
                                                        new SqlParameter("@ExpectedPayDate", (UtilityClass.IsDate(strExpectedPayDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strExpectedPayDate + " 00:00:00")),
                                                        new SqlParameter("@ActualPayDate", (UtilityClass.IsDate(strActualPayDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strActualPayDate + " 00:00:00")),
                                                        new SqlParameter("@PayAmount", (string.IsNullOrEmpty(strPayAmount))?"":UtilityClass.EncryptDES(strPayAmount, strKey)),
                                                        new SqlParameter("@RestPayAmount", (string.IsNullOrEmpty(strRestPayAmount))?"":UtilityClass.EncryptDES(strRestPayAmount, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strPayMemo))?"":strPayMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    // Each pay row is written inside the same
                                                    // transaction as everything before it.
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }

                                        // Commit happens only after every grid has been written.
                                        // After it, sqlTran.Connection is null, which keeps the
                                        // catch block from trying to roll back a committed
                                        // transaction if the refresh below throws.
                                        sqlTran.Commit();
                                        // The order list is set back to read-only once the save
                                        // has committed.
                                        dgvOrderList.ReadOnly = true;
                                        // The state is changed and GoEvent re-enters itself,
                                        // running the switch again with whatever strFrmStatus
                                        // StatusChange leaves. The reselection loop below expects
                                        // dgvOrderList to hold the reloaded list built from the
                                        // current filter boxes.
                                        StatusChange("SEARCH");
                                        GoEvent();
                                        // Finds the saved order in the reloaded list by comparing
                                        // each cOrderID cell with strOrderID, then moves the
                                        // current cell to that row's customer-name cell. Rows with
                                        // a null or empty ID are skipped. If the order appears
                                        // more than once, for example in both the open and closed
                                        // parts of a search, the last match wins. If it is absent,
                                        // the selection stays where the binding left it.
                                        string strFindOrderID = "";
                                        foreach (DataGridViewRow row in dgvOrderList.Rows)
                                        {
                                            strFindOrderID = (string)row.Cells["cOrderID"].Value;
                                            if (string.IsNullOrEmpty(strFindOrderID) == false)
                                            {
                                                if (strFindOrderID == strOrderID)
                                                {
                                                    // Rows[row.Index] is the row being visited,
                                                    // addressed by its index.
                                                    dgvOrderList.CurrentCell = dgvOrderList.Rows[row.Index].Cells["cCustomerName"];
                                                }
                                            }
                                        }
                                        // The success notice appears after the refresh and
                                        // reselection, so the user sees it with the saved order
                                        // already selected.
                                        MessageBox.Show("儲存成功", "提示");
                                    }
                                    else
                                    {
                                        // No header exists for this order in this book, so a new
                                        // header row is inserted first, inside the same
                                        // transaction.
                                        using (SqlDataAdapter dat = new SqlDataAdapter())
                                        {
                                            sbSql.Clear();
                                            sbSql.Append("Insert Into OTB_SAL_OrderList (AccountingBookID, SalesOrderNo, CustomerID, ProjectNumber, PayType, OrderStatus, CreateDate, CreateUser, ModifyDate, ModifyUser) Values");
                                            // The status placeholder is named @OrderSatus, and the
                                            // parameter added below uses the same name. The two
                                            // must be renamed together, or the insert fails with a
                                            // missing parameter.
                                            sbSql.Append("(@AccountingBookID, @SalesOrderNo, @CustomerID, @ProjectNumber, @PayType, @OrderSatus, GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                            dat.InsertCommand = new SqlCommand();
                                            dat.InsertCommand.Connection = sqlConn;
                                            dat.InsertCommand.Transaction = sqlTran;
                                            dat.InsertCommand.CommandText = sbSql.ToString();
                                            // The order number here comes from txtSalesOrderNo
                                            // directly rather than strOrderID; both hold the same
                                            // trimmed text. CreateDate and ModifyDate both take
                                            // the server time.
                                            dat.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                            {
                                        new SqlParameter("@AccountingBookID", strAccountingBookID),
                                        new SqlParameter("@SalesOrderNo", txtSalesOrderNo.Text.Trim()),
                                        new SqlParameter("@CustomerID", txtCustomerID.Text.Trim()),
                                        new SqlParameter("@ProjectNumber", txtProjectNumber.Text.Trim()),
                                        new SqlParameter("@PayType", strPayType),
                                        new SqlParameter("@OrderSatus", strOrderStatus),
                                        new SqlParameter("@CreateUser", strActiveUserID),
                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                            });
                                            if (sqlConn.State == ConnectionState.Closed)
                                            {
                                                sqlConn.Open();
                                            }
                                            dat.InsertCommand.ExecuteNonQuery();
                                        }
                                        // The deletes run even for a brand-new header. They clear
                                        // any content or plan rows that already carry this order
                                        // number, so the inserts that follow start from an empty
                                        // set.
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            sbSql.Clear();
                                            sbSql.Append("Delete OTB_SAL_OrderContent Where SalesOrderNo = @SalesOrderNo ");
                                            sbSql.Append("Delete OTB_SAL_OutSourcingContent Where SalesOrderNo = @SalesOrderNo ");
                                            sbSql.Append("Delete OTB_SAL_ReceiptPlan Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID ");
                                            sbSql.Append("Delete OTB_SAL_PayPlan Where SalesOrderNo = @SalesOrderNo And AccountingBookID = @AccountingBookID ");
                                            sda.DeleteCommand = new SqlCommand();
                                            sda.DeleteCommand.Connection = sqlConn;
                                            sda.DeleteCommand.Transaction = sqlTran;
                                            sda.DeleteCommand.CommandText = sbSql.ToString();
                                            sda.DeleteCommand.Parameters.AddRange(new SqlParameter[]
                                            {
                                                new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID)) ?"":strOrderID),
                                                new SqlParameter("@AccountingBookID", (string.IsNullOrEmpty(strAccountingBookID)) ?"":strAccountingBookID)
                                            });
                                            if (sqlConn.State == ConnectionState.Closed)
                                            {
                                                sqlConn.Open();
                                            }
                                            sda.DeleteCommand.ExecuteNonQuery();
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            sbSql.Clear();
                                            sbSql.Append("Insert Into OTB_SAL_OrderContent (SalesOrderNo, ItemNo, OrderContent, UnitPrice, Quantity, Tax, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) Values");
                                            sbSql.Append("(@SalesOrderNo, @ItemNo, @OrderContent, @UnitPrice, @Quantity, @Tax, @Memo, GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                            // From here the content, outsourcing, receipt and pay
                                            // plan inserts repeat the steps of the update branch.
                                            // A change to one branch's column list or encryption
                                            // must be made in the other as well, or new and
                                            // existing orders will be stored differently.
                                            foreach (DataGridViewRow row in dgvOrderContent.Rows)
                                            {
                                                strOrderContent = (string)row.Cells["cOrderContent"].Value;
                                                strOrderItem = (string)row.Cells["cOrderItem"].Value;
                                                strUnitPrice = (string)row.Cells["cUnitPrice"].Value;
                                                strQuantity = (string)row.Cells["cQuantity"].Value;
                                                strTax = (string)row.Cells["cTax"].Value;
                                                strOrderMemo = (string)row.Cells["cOrderMemo"].Value;
                                                if (row.IsNewRow == false)
                                                {
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strOrderItem))?"":strOrderItem),
                                                        new SqlParameter("@OrderContent", (string.IsNullOrEmpty(strOrderContent))?"":strOrderContent),
                                                        new SqlParameter("@UnitPrice", (string.IsNullOrEmpty(strUnitPrice))?"":UtilityClass.EncryptDES(strUnitPrice, strKey)),
                                                        new SqlParameter("@Quantity", (string.IsNullOrEmpty(strQuantity))?"":UtilityClass.EncryptDES(strQuantity, strKey)),
                                                        new SqlParameter("@Tax", (string.IsNullOrEmpty(strTax))?"":UtilityClass.EncryptDES(strTax, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strOrderMemo))?"":strOrderMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            sbSql.Clear();
                                            sbSql.Append("Insert Into OTB_SAL_OutSourcingContent (SalesOrderNo, ItemNo, OrderContent, UnitPrice, Quantity, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) Values");
                                            sbSql.Append("(@SalesOrderNo, @ItemNo, @OrderContent, @UnitPrice, @Quantity, @Memo, GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                            // Outsourcing lines for the new order, with unit price
                                            // and quantity encrypted as in the update branch.
                                            foreach (DataGridViewRow row in dgvOutSourcingContent.Rows)
                                            {
                                                strOutOrderContent = (string)row.Cells["cOutOrderContent"].Value;
                                                strOutOrderItem = (string)row.Cells["cOutOrderItem"].Value;
                                                strOutUnitPrice = (string)row.Cells["cOutUnitPrice"].Value;
                                                strOutQuantity = (string)row.Cells["cOutQuantity"].Value;
                                                strOrderOutMemo = (string)row.Cells["cOutOrderMemo"].Value;
                                                if (row.IsNewRow == false)
                                                {
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strOutOrderItem))?"":strOutOrderItem),
                                                        new SqlParameter("@OrderContent", (string.IsNullOrEmpty(strOutOrderContent))?"":strOutOrderContent),
                                                        new SqlParameter("@UnitPrice", (string.IsNullOrEmpty(strOutUnitPrice))?"":UtilityClass.EncryptDES(strOutUnitPrice, strKey)),
                                                        new SqlParameter("@Quantity", (string.IsNullOrEmpty(strOutQuantity))?"":UtilityClass.EncryptDES(strOutQuantity, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strOrderOutMemo))?"":strOrderOutMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            // Receipt plan rows for the new order. Dates and
                                            // encrypted fields follow the same rules as the update
                                            // branch.
                                            foreach (DataGridViewRow row in dgvReceiptPlan.Rows)
                                            {
                                                if (row.IsNewRow == false)
                                                {
                                                    strReceiptNo = (string)row.Cells["cReceiptNo"].Value;
                                                    strItemNo = (string)row.Cells["cItemNo"].Value;
                                                    strPhase = Convert.ToString(row.Cells["cPhase"].Value);
                                                    strReceiptItem = (string)row.Cells["cReceiptItem"].Value;
                                                    strReceiptUnitPrice = (string)row.Cells["cReceiptUnitPrice"].Value;
                                                    strReceiptQuantity = (string)row.Cells["cReceiptQuantity"].Value;
                                                    strReceiptRestQty = (string)row.Cells["cRestReceipt"].Value;
                                                    strExpectedReceiptDate = (string)row.Cells["cExpectedReceiptDate"].Value;
                                                    strActualReceiptDate = (string)row.Cells["cActualReceiptDate"].Value;
                                                    strExpectedReceiptedDate = (string)row.Cells["cExpectedReceiptedDate"].Value;
                                                    strActualReceiptedDate = (string)row.Cells["cActualReceiptedDate"].Value;
                                                    strReceiptAmount = (string)row.Cells["cReceiptAmount"].Value;
                                                    strReceiptTax = (string)row.Cells["cReceiptTax"].Value;
                                                    strReceiptRestAmount = (string)row.Cells["cRestReceiptAmount"].Value;
                                                    strReceiptMemo = (string)row.Cells["cMemo"].Value;
                                                    sbSql.Clear();
                                                    sbSql.Append("Insert Into OTB_SAL_ReceiptPlan (AccountingBookID, SalesOrderNo, ReceiptNo, ItemNo, Phase, ReceiptItem, ReceiptUnitPrice, ReceiptQuantity, RestReceipt, ExpectedReceiptDate, ActualReceiptDate, ExpectedReceiptedDate, ActualReceiptedDate, ReceiptAmount, Tax, RestReceiptAmount, Memo , CreateDate, CreateUser, ModifyDate, ModifyUser) Values(");
                                                    sbSql.Append("@AccountingBookID, @SalesOrderNo, @ReceiptNo, @ItemNo, @Phase, @ReceiptItem, @ReceiptUnitPrice, @ReceiptQuantity, @RestReceipt, ");
                                                    sbSql.Append("@ExpectedReceiptDate, @ActualReceiptDate, @ExpectedReceiptedDate, @ActualReceiptedDate, @ReceiptAmount, @Tax, @RestReceiptAmount, @Memo, ");
                                                    sbSql.Append("GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@AccountingBookID", (string.IsNullOrEmpty(strAccountingBookID))?"":strAccountingBookID),
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ReceiptNo", (string.IsNullOrEmpty(strReceiptNo))?"":strReceiptNo),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strItemNo))?"":strItemNo),
                                                        new SqlParameter("@Phase", (string.IsNullOrEmpty(strPhase))?"":strPhase),
                                                        new SqlParameter("@ReceiptItem", (string.IsNullOrEmpty(strReceiptItem))?"":strReceiptItem),
                                                        new SqlParameter("@ReceiptUnitPrice", (string.IsNullOrEmpty(strReceiptUnitPrice))?"":UtilityClass.EncryptDES(strReceiptUnitPrice, strKey)),
                                                        new SqlParameter("@ReceiptQuantity", (string.IsNullOrEmpty(strReceiptQuantity))?"":UtilityClass.EncryptDES(strReceiptQuantity, strKey)),
                                                        new SqlParameter("@RestReceipt", (string.IsNullOrEmpty(strReceiptRestQty))?"":UtilityClass.EncryptDES(strReceiptRestQty, strKey)),
                                                        new SqlParameter("@ExpectedReceiptDate", (UtilityClass.IsDate(strExpectedReceiptDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strExpectedReceiptDate + " 00:00:00")),
                                                        new SqlParameter("@ActualReceiptDate", (UtilityClass.IsDate(strActualReceiptDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strActualReceiptDate + " 00:00:00")),
                                                        new SqlParameter("@ExpectedReceiptedDate", (UtilityClass.IsDate(strExpectedReceiptedDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strExpectedReceiptedDate + " 00:00:00")),
                                                        new SqlParameter("@ActualReceiptedDate", (UtilityClass.IsDate(strActualReceiptedDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strActualReceiptedDate + " 00:00:00")),
                                                        new SqlParameter("@ReceiptAmount", (string.IsNullOrEmpty(strReceiptAmount))?"":UtilityClass.EncryptDES(strReceiptAmount, strKey)),
                                                        new SqlParameter("@Tax", (string.IsNullOrEmpty(strReceiptTax))?"":UtilityClass.EncryptDES(strReceiptTax, strKey)),
                                                        new SqlParameter("@RestReceiptAmount", (string.IsNullOrEmpty(strReceiptRestAmount))?"":UtilityClass.EncryptDES(strReceiptRestAmount, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strReceiptMemo))?"":strReceiptMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        using (SqlDataAdapter sda = new SqlDataAdapter())
                                        {
                                            // Pay plan rows for the new order. Dates and encrypted
                                            // fields follow the same rules as the update branch.
                                            foreach (DataGridViewRow row in dgvToPayPlan.Rows)
                                            {
                                                if (row.IsNewRow == false)
                                                {
                                                    strInvoiceNo = (string)row.Cells["cInvoiceNo"].Value;
                                                    strPayItemNo = (string)row.Cells["cPayItemNo"].Value;
                                                    strPayPhase = Convert.ToString(row.Cells["cPayPhase"].Value);
                                                    strPayItem = (string)row.Cells["cPayItem"].Value;
                                                    strPayUnitPrice = (string)row.Cells["cPayUnitPrice"].Value;
                                                    strPayQuantity = (string)row.Cells["cPayQuantity"].Value;
                                                    strRestPayQty = (string)row.Cells["cRestPayQuantity"].Value;
                                                    strExpectedPayDate = (string)row.Cells["cExpectedPayDate"].Value;
                                                    strActualPayDate = (string)row.Cells["cActualPaiedDate"].Value;
                                                    strPayAmount = (string)row.Cells["cPayAmount"].Value;
                                                    strRestPayAmount = (string)row.Cells["cRestPayAmount"].Value;
                                                    strPayMemo = (string)row.Cells["cPayMemo"].Value;

                                                    sbSql.Clear();
                                                    sbSql.Append("Insert Into OTB_SAL_PayPlan (AccountingBookID, SalesOrderNo, ItemNo, PhaseNo, InvoiceNo,  PayItem, PayUnitPrice, PayQuantity, RestPay, ExpectedPayDate, ActualPayDate, PayAmount,RestPayAmount ,Memo ,CreateDate, CreateUser, ModifyDate, ModifyUser) Values(");
                                                    sbSql.Append("@AccountingBookID, @SalesOrderNo, @ItemNo, @PhaseNo, @InvoiceNo, @PayItem, @PayUnitPrice, @PayQuantity, @RestPay, ");
                                                    sbSql.Append("@ExpectedPayDate, @ActualPayDate, @PayAmount, @RestPayAmount, @Memo, ");
                                                    sbSql.Append("GetDate(), @CreateUser, GetDate(), @ModifyUser)");
                                                    sda.InsertCommand = new SqlCommand();
                                                    sda.InsertCommand.Connection = sqlConn;
                                                    sda.InsertCommand.Transaction = sqlTran;
                                                    sda.InsertCommand.CommandText = sbSql.ToString();
                                                    sda.InsertCommand.Parameters.AddRange(new SqlParameter[]
                                                    {
                                                        new SqlParameter("@AccountingBookID", (string.IsNullOrEmpty(strAccountingBookID))?"":strAccountingBookID),
                                                        new SqlParameter("@SalesOrderNo", (string.IsNullOrEmpty(strOrderID))?"":strOrderID),
                                                        new SqlParameter("@ItemNo", (string.IsNullOrEmpty(strPayItemNo))?"":strPayItemNo),
                                                        new SqlParameter("@PhaseNo", (string.IsNullOrEmpty(strPayPhase))?"":strPayPhase),
                                                        new SqlParameter("@InvoiceNo", (string.IsNullOrEmpty(strInvoiceNo))?"":strInvoiceNo),
                                                        new SqlParameter("@PayItem", (string.IsNullOrEmpty(strPayItem))?"":strPayItem),
                                                        new SqlParameter("@PayUnitPrice", (string.IsNullOrEmpty(strPayUnitPrice))?"":UtilityClass.EncryptDES(strPayUnitPrice, strKey)),
                                                        new SqlParameter("@PayQuantity", (string.IsNullOrEmpty(strPayQuantity))?"":UtilityClass.EncryptDES(strPayQuantity, strKey)),
                                                        new SqlParameter("@RestPay", (string.IsNullOrEmpty(strRestPayQty))?"":UtilityClass.EncryptDES(strRestPayQty, strKey)),
                                                        new SqlParameter("@ExpectedPayDate", (UtilityClass.IsDate(strExpectedPayDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strExpectedPayDate + " 00:00:00")),
                                                        new SqlParameter("@ActualPayDate", (UtilityClass.IsDate(strActualPayDate) == false)?(object)DBNull.Value:Convert.ToDateTime(strActualPayDate + " 00:00:00")),
                                                        new SqlParameter("@PayAmount", (string.IsNullOrEmpty(strPayAmount))?"":UtilityClass.EncryptDES(strPayAmount, strKey)),
                                                        new SqlParameter("@RestPayAmount", (string.IsNullOrEmpty(strRestPayAmount))?"":UtilityClass.EncryptDES(strRestPayAmount, strKey)),
                                                        new SqlParameter("@Memo", (string.IsNullOrEmpty(strPayMemo))?"":strPayMemo),
                                                        new SqlParameter("@CreateUser", strActiveUserID),
                                                        new SqlParameter("@ModifyUser", strActiveUserID)
                                                    });
                                                    if (sqlConn.State == ConnectionState.Closed)
                                                    {
                                                        sqlConn.Open();
                                                    }
                                                    sda.InsertCommand.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        // Commits the new header with all its rows. As in the
                                        // update branch, sqlTran.Connection becomes null
                                        // afterwards, so a later exception does not trigger a
                                        // rollback.
                                        sqlTran.Commit();
                                        dgvOrderList.ReadOnly = true;
                                        // In this branch the success notice is shown before the
                                        // list is refreshed, and no row is reselected afterwards,
                                        // unlike the update branch.
                                        MessageBox.Show("儲存成功", "提示");
                                        StatusChange("SEARCH");
                                        // Re-entering GoEvent runs the switch again with the state
                                        // StatusChange left, as in the update branch.
                                        GoEvent();
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Every exception from either case ends here. It is written to the error log under
                // the name PayPlanManagement.cs and then swallowed.
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);
                // Rollback is attempted only while sqlTran still has a connection. A null sqlTran
                // means no save has started a transaction; a null Connection means the last
                // transaction was already committed or rolled back. This also covers a search that
                // fails after an earlier save, when sqlTran still points to that finished
                // transaction.
                if (sqlTran != null && sqlTran.Connection != null)
                {
                    // Rollback undoes the header write, the deletes and any inserts made so far,
                    // so the database keeps the order as it was before this save. The connection
                    // itself is left open.
                    sqlTran.Rollback();
                }
            }
        }

    }
}
