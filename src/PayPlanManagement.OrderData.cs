/*
 * Loads a sales order into the payment-plan form and recalculates its receipt and payment
 * schedules as phases are edited. GetOrderDetail fills the header fields, the pay-type and status
 * radio buttons, and four grids from database rows, decrypting each stored money and quantity
 * value with strKey. ReArrangeReceipt and ReArrangePay then take an edited phase row and recompute
 * its amounts. They also recompute the running remainders of the related phases from the order or
 * outsourcing content grid. GetSalesOrderNo issues order numbers from a per-month counter row,
 * CountOrderSum and CountOutSourcingSum total the content grids, and every method logs exceptions
 * instead of throwing them.
 */
namespace ManagementSystem
{
    #region 引用命名空間

    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using ManagementSystem.Utility;

    #endregion 引用命名空間

    public partial class PayPlanManagement : System.Windows.Forms.Form
    {
        /// <summary>
        /// Recomputes the edited receipt-plan row and the remaining quantity and amount of its
        /// related phases. When rbPayType is checked, the totals come from every non-empty row of
        /// dgvOrderContent. Otherwise they come only from the content row whose cOrderItem equals
        /// the edited row's item (cell 2). The type flag ends as P or D from the last quantity
        /// read, and stays empty when nothing matched, in which case no cell is touched.
        /// </summary>
        private void ReArrangeReceipt(DataGridViewCellEventArgs e)
        {
            try
            {
                // Cell 2 of a receipt-plan row holds the order item number, which links the phase
                // to an order content row.
                string strItem = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells[2].Value;
                string strQuantity = "", strQuantityType = "";
                double dolQuantity = 0;
                string strAmount =""; double dolAmount=0;
                string strPayPercent = "", strPayQuantity = "";
                double dolPayPercent = 0, dolTax = 0, dolPayAmount = 0;

                //訂單合約內容筆數
                if (rbPayType.Checked)
                {
                    // Whole-order mode: quantities and amounts of all content rows are summed, and
                    // a percent sign in a quantity switches the calculation to percentage mode.
                    // For example "60%" and "40%" sum to 100 with type P.
                    foreach (DataGridViewRow drv in dgvOrderContent.Rows)
                    {
                        if (!drv.IsNewRow)
                        {
                            strQuantity = (string)drv.Cells["cQuantity"].Value;
                            if (!string.IsNullOrEmpty(strQuantity))
                            {
                                // Only rows with a non-empty quantity add to the totals; their
                                // amounts are added too, after removing thousands separators.
                                if (strQuantity.IndexOf("%") != -1)
                                {
                                    dolQuantity += Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace("%", ""));
                                    strQuantityType = "P";
                                }
                                else
                                {
                                    dolQuantity += Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace(",", ""));
                                    strQuantityType = "D";
                                }
                                strAmount = (string)drv.Cells["cAmount"].Value;
                                dolAmount += Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", ""));
                            }
                        }
                    }
                }
                else
                {
                    // Per-item mode keeps the last matching content row, assigning rather than
                    // adding, and always treats its quantity as a plain number.
                    foreach (DataGridViewRow drv in dgvOrderContent.Rows)
                    {
                        if ((string)drv.Cells["cOrderItem"].Value == strItem)
                        {
                            strQuantity = (string)drv.Cells["cQuantity"].Value;
                            dolQuantity = string.IsNullOrEmpty(strQuantity) ? 0 : Convert.ToDouble(strQuantity.Replace(",", ""));
                            strAmount = (string)drv.Cells["cAmount"].Value;
                            dolAmount = Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", ""));
                            strQuantityType = "D";
                        }
                    }
                }
                // Cell 5 is the phase base value with separators stripped; it defaults to "0" so
                // the multiplications below never parse an empty string. Cell 6 is the phase
                // quantity or percentage.
                strPayQuantity = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells[5].Value;
                strPayQuantity = string.IsNullOrEmpty(strPayQuantity) ? "0" : strPayQuantity.Replace(",", "");
                strPayPercent = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells[6].Value;
            
                // An empty type means no content row supplied a quantity, so the edited row is
                // left unchanged.
                if (strQuantityType != "")
                {
                    if (strQuantityType == "P")
                    {
                        // In percentage mode the item column is locked and the grid stops offering
                        // a new row.
                        dgvReceiptPlan.Columns["cReceiptItem"].ReadOnly = true;
                        dgvReceiptPlan.AllowUserToAddRows = false;
                        // The percentage is turned into a fraction, e.g. "30%" gives 0.3. With a
                        // base of 100,000 the tax is 100000 × 0.3 × 0.05 = 1,500, and cell 13
                        // becomes 30,000 + 1,500 = 31,500.
                        dolPayPercent = string.IsNullOrEmpty(strPayPercent) ? 0 : Convert.ToDouble(strPayPercent.Replace("%", "")) / 100;
                        dolTax = Convert.ToDouble(strPayQuantity) * dolPayPercent * 0.05;
                        dolPayAmount = Convert.ToDouble(strPayQuantity) * dolPayPercent + dolTax;
                        dgvReceiptPlan.Rows[e.RowIndex].Cells[12].Value = UtilityClass.MarkNumber(dolTax);
                        dgvReceiptPlan.Rows[e.RowIndex].Cells[13].Value = UtilityClass.MarkNumber(dolPayAmount);
                        // Phase numbers in cell 3 are rewritten as row position plus one, so the
                        // grid order is the phase order. The trailing new row is skipped.
                        for (int i = 0; i < dgvReceiptPlan.Rows.Count; i++)
                        {
                            if (!dgvReceiptPlan.Rows[i].IsNewRow)
                            {
                                dgvReceiptPlan.Rows[i].Cells[3].Value = (i + 1).ToString();
                            }
                        }
                    }
                    else
                    {
                        // In quantity mode cell 6 is parsed directly as a count without removing
                        // separators. For example unit 1,000 × quantity 2 gives tax 100 and amount
                        // 2,100.
                        dolPayPercent = Convert.ToDouble(dgvReceiptPlan.Rows[e.RowIndex].Cells[6].Value);
                        dolTax = Convert.ToDouble(strPayQuantity) * dolPayPercent * 0.05;
                        dolPayAmount = Convert.ToDouble(strPayQuantity) * dolPayPercent + dolTax;
                        dgvReceiptPlan.Rows[e.RowIndex].Cells[12].Value = UtilityClass.MarkNumber(dolTax);
                        dgvReceiptPlan.Rows[e.RowIndex].Cells[13].Value = UtilityClass.MarkNumber(dolPayAmount);
                        // This one pass renumbers phases and carries the remainders forward in row
                        // order. Each counted row subtracts its own quantity and its cell 13
                        // amount from the running totals, so an earlier row's value affects every
                        // later row.
                        for (int i = 0; i < dgvReceiptPlan.Rows.Count; i++)
                        {
                            if (!dgvReceiptPlan.Rows[i].IsNewRow)
                            {
                                dgvReceiptPlan.Rows[i].Cells[3].Value = (i + 1).ToString();
                            }

                            // 專案分期 counts every phase against the whole order; otherwise only the phases of this item.
                            if ((rbPayType.Checked && !dgvReceiptPlan.Rows[i].IsNewRow) || strItem == (string)dgvReceiptPlan.Rows[i].Cells[2].Value)
                            {
                                if (strQuantityType != "")
                                {
                                    strPayPercent = (string)dgvReceiptPlan.Rows[i].Cells[6].Value;
                                    // Example: item quantity 5 with phases of 2 and 3 leaves 3
                                    // after the first row and 0 after the second, written to cell
                                    // 7.
                                    dolQuantity = dolQuantity - (string.IsNullOrEmpty(strPayPercent) ? 0 : Convert.ToDouble(strPayPercent));
                                    dgvReceiptPlan.Rows[i].Cells[7].Value = UtilityClass.MarkNumber(dolQuantity, 2);
                                    // Only the edited row's cell 13 was recomputed above; other
                                    // phases contribute the amounts they already hold. With an
                                    // item amount of 10,500 and phase amounts 4,200 and 6,300,
                                    // cell 14 reads 6,300 then 0.
                                    dolAmount = dolAmount - Convert.ToDouble(dgvReceiptPlan.Rows[i].Cells[13].Value.ToString().Replace(",", ""));
                                    dgvReceiptPlan.Rows[i].Cells[14].Value = UtilityClass.MarkNumber(dolAmount);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or cast failure stops the recalculation wherever it was, and cells
                // already written keep their new values.
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);     
           
            }
        }
        /// <summary>
        /// Does the same work as ReArrangeReceipt for the outsourcing payment plan. It reads
        /// dgvOutSourcingContent (cOutQuantity, cOutAmount, cOutOrderItem) and writes dgvToPayPlan.
        /// There is no tax: the phase amount goes to cell 10 and the remaining amount to cell 11.
        /// </summary>
        private void ReArrangePay(DataGridViewCellEventArgs e)
        {
            try
            {
                string strItem = (string)dgvToPayPlan.Rows[e.RowIndex].Cells[2].Value;
                string strQuantity = "", strQuantityType = "";
                double dolQuantity = 0;
                string strAmount = ""; double dolAmount = 0;
                string strPayPercent = "", strPayQuantity = "";
                double dolPayPercent = 0, dolPayAmount = 0;

                //訂單合約內容筆數
                if (rbPayType.Checked)
                {
                    // As in the receipt version, totals cover all outsourcing rows when rbPayType
                    // is checked, and a percent sign in any quantity selects type P.
                    foreach (DataGridViewRow drv in dgvOutSourcingContent.Rows)
                    {
                        if (!drv.IsNewRow)
                        {
                            strQuantity = (string)drv.Cells["cOutQuantity"].Value;
                            if (!string.IsNullOrEmpty(strQuantity))
                            {
                                if (strQuantity.IndexOf("%") != -1)
                                {
                                    dolQuantity += Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace("%", ""));
                                    strQuantityType = "P";
                                }
                                else
                                {
                                    dolQuantity += Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace(",", ""));
                                    strQuantityType = "D";
                                }
                                strAmount = (string)drv.Cells["cOutAmount"].Value;
                                dolAmount += Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", ""));
                            }
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewRow drv in dgvOutSourcingContent.Rows)
                    {
                        if ((string)drv.Cells["cOutOrderItem"].Value == strItem)
                        {
                            strQuantity = (string)drv.Cells["cOutQuantity"].Value;
                            dolQuantity = string.IsNullOrEmpty(strQuantity) ? 0 : Convert.ToDouble(strQuantity.Replace(",", ""));
                            strAmount = (string)drv.Cells["cOutAmount"].Value;
                            dolAmount = Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", ""));
                            strQuantityType = "D";
                        }
                    }
                }
                strPayQuantity = (string)dgvToPayPlan.Rows[e.RowIndex].Cells[5].Value;
                strPayQuantity = string.IsNullOrEmpty(strPayQuantity) ? "0" : strPayQuantity.Replace(",", "");
                strPayPercent = (string)dgvToPayPlan.Rows[e.RowIndex].Cells[6].Value;
            
                if (strQuantityType != "")
                {
                    if (strQuantityType == "P")
                    {
                        // In percentage mode, a base of 50,000 with "20%" gives a payment of 50000
                        // × 0.2 = 10,000 in cell 10.
                        dgvToPayPlan.Columns["cPayItem"].ReadOnly = true;
                        dgvToPayPlan.AllowUserToAddRows = false;
                        dolPayPercent = string.IsNullOrEmpty(strPayPercent) ? 0 : Convert.ToDouble(strPayPercent.Replace("%", "")) / 100;
                        dolPayAmount = Convert.ToDouble(strPayQuantity) * dolPayPercent;
                        dgvToPayPlan.Rows[e.RowIndex].Cells[10].Value = UtilityClass.MarkNumber(dolPayAmount);
                        for (int i = 0; i < dgvToPayPlan.Rows.Count; i++)
                        {
                            if (!dgvToPayPlan.Rows[i].IsNewRow)
                            {
                                dgvToPayPlan.Rows[i].Cells[3].Value = (i + 1).ToString();
                            }
                        }
                    }
                    else
                    {
                        // In quantity mode the payment is the base times the raw cell-6 value,
                        // e.g. 2,500 × 4 = 10,000.
                        dolPayPercent = Convert.ToDouble(dgvToPayPlan.Rows[e.RowIndex].Cells[6].Value);
                        dolPayAmount = Convert.ToDouble(strPayQuantity) * dolPayPercent;
                        dgvToPayPlan.Rows[e.RowIndex].Cells[10].Value = UtilityClass.MarkNumber(dolPayAmount);
                        for (int i = 0; i < dgvToPayPlan.Rows.Count; i++)
                        {
                            if (!dgvToPayPlan.Rows[i].IsNewRow)
                            {
                                dgvToPayPlan.Rows[i].Cells[3].Value = (i + 1).ToString();
                            }

                            // 專案分期 counts every phase against the whole order; otherwise only the phases of this item.
                            if ((rbPayType.Checked && !dgvToPayPlan.Rows[i].IsNewRow) || strItem == (string)dgvToPayPlan.Rows[i].Cells[2].Value)
                            {
                                if (strQuantityType != "")
                                {
                                    strPayPercent = (string)dgvToPayPlan.Rows[i].Cells[6].Value;
                                    // Unlike the receipt version, separators are removed from each
                                    // phase quantity before it is subtracted from the running
                                    // quantity.
                                    dolQuantity = dolQuantity - (string.IsNullOrEmpty(strPayPercent) ? 0 : Convert.ToDouble(strPayPercent.Replace(",", "")));
                                    dgvToPayPlan.Rows[i].Cells[7].Value = UtilityClass.MarkNumber(dolQuantity, 2);
                                    // The running amount subtracts each counted row's existing
                                    // cell 10, so those cells must hold parseable numbers or the
                                    // loop stops in the catch block.
                                    dolAmount = dolAmount - Convert.ToDouble(dgvToPayPlan.Rows[i].Cells[10].Value.ToString().Replace(",", ""));
                                    dgvToPayPlan.Rows[i].Cells[11].Value = UtilityClass.MarkNumber(dolAmount);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);

            }
        }
        /// <summary>
        /// Called back by the customer lookup; index 0 is the customer ID and index 1 the name, so
        /// the array needs at least two entries.
        /// </summary>
        public void ReturnCustomer(string[] strCustomerData)
        {
            //客戶名稱藉由查詢畫面寫回Text內
            txtCustomerID.Text = strCustomerData[0].ToString();
            txtCustomerName.Text = strCustomerData[1].ToString();
        }
        /// <summary>
        /// Returns at once when no customer ID is entered; the ID is trimmed and its single quotes
        /// are doubled before it is put into the query text.
        /// </summary>
        private void GetHistoryList()
        {
            try
            {
                string strCustomerID = txtCustomerID.Text.Trim();

                if (string.IsNullOrEmpty(strCustomerID))
                    return;

                StringBuilder strSQL = new StringBuilder();
                //訂單單號
                strSQL.Append("Select ProjectNumber,ProjectCName From OTB_PRJ_ProjectInfo Where CustomerID ='" + strCustomerID.Replace("'", "''") + "' ");
                // When the closed-status radio is checked, the closed-project table is added with
                // Union, which also drops duplicate number and name pairs.
                if (rbOrderStatusClose.Checked)
                {
                    strSQL.Append("Union ");
                    strSQL.Append("Select ProjectNumber,ProjectCName From OTB_PRJ_ProjectInfo_Closed Where CustomerID ='" + strCustomerID.Replace("'", "''") + "' ");
                }
                DataTable dtSalesOrder = UtilityClass.GetSQLResult(strSQL.ToString()).Tables["Result"];
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);            
           
            }
        }
        /// <summary>
        /// Builds a new order number as prefix + four-digit year + two-digit month + counter
        /// formatted "000". The seventh order of a month ends in "007", and a counter above 999
        /// simply grows longer. Only the two listed accounting book IDs get a prefix; any other ID
        /// yields a number with no prefix.
        /// </summary>
        private string GetSalesOrderNo(string strAccountingBookID)
        {
            try
            {
                string strOrderNo = "", strOTP="";
                switch (strAccountingBookID)
                { 
                    case "Lansalia":
                        strOTP="OTK";
                        break;
                    case "LansaliaEnergy":
                        strOTP = "IPS";
                        break;
                }
                //首先先去取得最大號碼
                string strSQL = string.Format("Select CountMax From OTB_SYS_MaxNumber Where Type='ORD' And CountYear ={0} And CountMonth={1}", DateTime.Now.Year, DateTime.Now.Month);
                // The counter row is keyed by type ORD plus the current year and month, so
                // numbering restarts each month.
                DataTable dtMaxNumber = UtilityClass.GetSQLResult(strSQL).Tables["Result"];
                // An existing row is read, increased by one and written back before the number is
                // formed, so each call uses up a counter value even if the number is never saved.
                if (dtMaxNumber.Rows.Count > 0)
                {
                    int intMax = Convert.ToInt32(dtMaxNumber.Rows[0]["CountMax"].ToString());
                    //最大數字加1
                    intMax = intMax + 1;
                    string strUpdate = string.Format("Update OTB_SYS_MaxNumber Set CountMax = {0}  Where Type='ORD' And CountYear ={1} And CountMonth={2}", intMax, DateTime.Now.Year, DateTime.Now.Month);
                    UtilityClass.RunSQLNonReturn(strUpdate);
                    // The date parts are read from DateTime.Now again here rather than reused from
                    // the query.
                    strOrderNo = strOTP + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + intMax.ToString("000");
                }
                else //如果當年度月份沒有找到最大號碼，表示未曾開立，從001號開始
                {
                    // With no row for this month a new one is inserted with counter 1, and the
                    // user ID falls back to empty when unset.
                    int intMax = 1;
                    string strSQLInsert = "Insert OTB_SYS_MaxNumber (Type, CountYear, CountMonth, CountDay, CountMax, CreateUser, CreateDate, ModifyUser, ModifyDate) ";
                    strSQLInsert = strSQLInsert + "Values ('ORD','" + DateTime.Now.Year.ToString() + "','" + DateTime.Now.Month.ToString() + "',' ','" + intMax.ToString() + "','" + (this.strActiveUserID ?? "").Replace("'", "''") + "',GetDate(),'" + (this.strActiveUserID ?? "").Replace("'", "''") + "', GetDate())";
                    UtilityClass.RunSQLNonReturn(strSQLInsert);
                    strOrderNo = strOTP + DateTime.Now.Year.ToString("0000") + DateTime.Now.Month.ToString("00") + intMax.ToString("000");
                }
                return strOrderNo;
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);     
                // On any failure the error is logged and an empty string is returned, so callers
                // must check for "" before using the number.
                return "";
            }
        }
        /// <summary>
        /// Totals the cAmount column, skipping empty cells and removing thousands separators, and
        /// writes the formatted sum to txtOrderSum. The text box is left as it was when the grid
        /// has no rows at all.
        /// </summary>
        public void CountOrderSum()
        {
            try
            {
                if (dgvOrderContent.Rows.Count > 0)
                {
                    double dolSum = 0;
                    foreach (DataGridViewRow drv in dgvOrderContent.Rows)
                    {
                        string strSum = (string)drv.Cells["cAmount"].Value;
                        if (!string.IsNullOrEmpty(strSum))
                            dolSum = dolSum + Convert.ToDouble(strSum.Replace(",", ""));
                    }
                    txtOrderSum.Text = UtilityClass.MarkNumber(dolSum);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);     
           
            }
        }
        /// <summary>
        /// Mirrors CountOrderSum for the outsourcing grid, summing cOutAmount into
        /// txtOutSourcingSum.
        /// </summary>
        public void CountOutSourcingSum()
        {
            try
            {
                if (dgvOutSourcingContent.Rows.Count > 0)
                {
                    double dolSum = 0;
                    foreach (DataGridViewRow drv in dgvOutSourcingContent.Rows)
                    {
                        string strSum = (string)drv.Cells["cOutAmount"].Value;
                        if (!string.IsNullOrEmpty(strSum))
                            dolSum = dolSum + Convert.ToDouble(strSum.Replace(",", ""));
                    }
                    txtOutSourcingSum.Text = UtilityClass.MarkNumber(dolSum);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);     
           
            }
        }
        /// <summary>
        /// Loads one order into the form. It sets the text fields and radio buttons, then fills the
        /// order content, outsourcing content, receipt plan and payment plan grids in that order.
        /// Rows are appended and the grids are not cleared here. Each content grid's total is
        /// recalculated right after it is filled.
        /// </summary>
        private void GetOrderDetail(string strCustomerID, string strCustomerName, string strOrderID, string strProjectName, string strProjectNumber, string strPayType,string strOrderStatus)
        {
            try
            {
                StringBuilder strSQL = new StringBuilder();
                string strSalesOrderNo = "", strItemNo = "", strOrderContent = "", strUnitPrice = "", strQuantity = "", strTax = "", strMemo = "";
                string strOrderItem = "", strOrderItemContent = "", strOrderUnitPrice = "", strOrderQuantity = "", strOrderMemo = "";
                string strReceiptItem = "", strReceiptItemUnitPrice = "", strReceiptItemQuantity = "", strRestReceipt = "",strPhase="",strReceiptNo="";
                string strExpectedReceiptDate = "", strActualReceiptDate = "", strExpectedReceiptedDate = "", strActualReceiptedDate = "";
                string strReceiptAmount = "", strPayTax = "", strRestReceiptAmount = "";
                string strPayItem = "", strPayUnitPrice = "", strPayQuantity = "", strRestPay = "",strPayPhase="",strInvoiceNo="";
                string strExpectedPayDate = "", strActualPayDate = "";
                string strPayAmount = "", strRestPayAmount = "";

                //基本資料
                txtCustomerID.Text = strCustomerID;
                txtCustomerName.Text = strCustomerName;
                txtSalesOrderNo.Text = strOrderID;
                txtProjectName.Text = strProjectName;
                txtProjectNumber.Text = strProjectNumber;

                //付款方式
                switch (strPayType)
                { 
                    // Pay-type codes map to the four radio buttons; rbPayType, chosen by P, is the
                    // mode the ReArrange methods treat as whole-order. An unknown code leaves the
                    // current selection.
                    case "P":
                        rbPayType.Checked = true;
                        break;
                    case "M":
                        rbPayType1.Checked = true;
                        break;
                    case "D":
                        rbPayType2.Checked = true;
                        break;
                    case "H":
                        rbPayType3.Checked = true;
                        break;
                }
                //訂單狀態
                switch (strOrderStatus)
                { 
                    case "O":
                        rbOrderStatusOpen.Checked = true;
                        rbOrderStatusClose.Checked = false;
                        break;
                    case "C":
                        rbOrderStatusClose.Checked = true;
                        rbOrderStatusOpen.Checked = false;
                        break;
                    // A blank status is shown as open; any other unlisted value leaves both status
                    // radios unchanged.
                    case " ":
                        rbOrderStatusOpen.Checked = true;
                        rbOrderStatusClose.Checked = false;
                        break;
                }
                //整個訂單合約內容
                strSQL.Clear();
                // Content rows are read in ItemNo order, and single quotes in the order ID are
                // doubled inside the query text.
                strSQL.Append("Select SalesOrderNo, ItemNo, OrderContent, UnitPrice, Quantity, Tax, Memo From OTB_SAL_OrderContent Where SalesOrderNo = '" + (strOrderID ?? "").Replace("'", "''") + "' Order By ItemNo");
                using (DataTable dtOrderContent = UtilityClass.GetSQLResult(strSQL.ToString()).Tables["Result"])
                {
                    foreach (DataRow dr in dtOrderContent.Rows)
                    {
                        strItemNo = (string)dr["ItemNo"];
                        strSalesOrderNo = (string)dr["SalesOrderNo"];
                        strOrderContent = (string)dr["OrderContent"];
                        strUnitPrice = (string)dr["UnitPrice"];
                        strQuantity = (string)dr["Quantity"];
                        strTax = (string)dr["Tax"];
                        strMemo = (string)dr["Memo"];
                        DataGridViewRow drvOrderContent = new DataGridViewRow();
                        drvOrderContent.CreateCells(dgvOrderContent);
                        drvOrderContent.Cells[0].Value = strItemNo;
                        // Price, quantity and tax are stored encrypted; empty values stay empty
                        // instead of being decrypted.
                        strUnitPrice = string.IsNullOrEmpty(strUnitPrice) ? "" : UtilityClass.DecryptDES(strUnitPrice, strKey);
                        strQuantity = string.IsNullOrEmpty(strQuantity) ? "" : UtilityClass.DecryptDES(strQuantity, strKey);
                        strTax = string.IsNullOrEmpty(strTax) ? "" : UtilityClass.DecryptDES(strTax, strKey);
                        
                        drvOrderContent.Cells[2].Value = UtilityClass.MarkNumber(strUnitPrice);
                        drvOrderContent.Cells[3].Value = UtilityClass.MarkNumber(strQuantity,2);
                        drvOrderContent.Cells[4].Value = UtilityClass.MarkNumber(strTax);
                        // A percentage quantity makes the line amount unit price × percent / 100 +
                        // tax. For example 200,000 × 30 / 100 + 3,000 = 63,000.
                        if (strQuantity.IndexOf("%") != -1)
                        {
                            drvOrderContent.Cells[5].Value = UtilityClass.MarkNumber(Convert.ToDouble(string.IsNullOrEmpty(strUnitPrice) ? "0" : strUnitPrice.Replace(",", "")) * Convert.ToDouble(strQuantity.Replace("%", "")) / 100 + Convert.ToDouble(string.IsNullOrEmpty(strTax) ? "0" : strTax.Replace(",", "")));
                        }
                        else
                        {
                            // A plain quantity gives unit price × quantity + tax, e.g. 1,000 × 3 +
                            // 150 = 3,150; empty parts count as 0.
                            drvOrderContent.Cells[5].Value = UtilityClass.MarkNumber(Convert.ToDouble(string.IsNullOrEmpty(strUnitPrice) ? "0" : strUnitPrice.Replace(",", "")) * Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace(",", "")) + Convert.ToDouble(string.IsNullOrEmpty(strTax) ? "0" : strTax.Replace(",", "")));
                        }
                        
                        drvOrderContent.Cells[6].Value = strMemo;
                        dgvOrderContent.Rows.Add(drvOrderContent);
                    }
                    // The total is refreshed only after all content rows are added, so it covers
                    // the whole loaded order.
                    CountOrderSum();
                }

                //訂單外包費用合約內容
                strSQL.Clear();
                // Outsourcing lines follow the same decrypt-and-multiply steps with no tax column,
                // so the line amount goes to cell 4 and the memo to cell 5.
                strSQL.Append("Select SalesOrderNo, ItemNo, OrderContent, UnitPrice, Quantity, Memo From OTB_SAL_OutSourcingContent Where SalesOrderNo = '" + (strOrderID ?? "").Replace("'", "''") + "' Order By ItemNo");
                using (DataTable dtOrderContent = UtilityClass.GetSQLResult(strSQL.ToString()).Tables["Result"])
                {
                    foreach (DataRow dr in dtOrderContent.Rows)
                    {
                        strSalesOrderNo = (string)dr["SalesOrderNo"];
                        strOrderItem = (string)dr["ItemNo"];
                        strOrderItemContent = (string)dr["OrderContent"];
                        strOrderUnitPrice = (string)dr["UnitPrice"];
                        strOrderQuantity = (string)dr["Quantity"];
                        strOrderMemo = (string)dr["Memo"];
                        DataGridViewRow drvOutSourcing = new DataGridViewRow();
                        drvOutSourcing.CreateCells(dgvOutSourcingContent);
                        drvOutSourcing.Cells[0].Value = strOrderItem;
                        strOrderUnitPrice = string.IsNullOrEmpty(strOrderUnitPrice) ? "" : UtilityClass.DecryptDES(strOrderUnitPrice, strKey);
                        strOrderQuantity = string.IsNullOrEmpty(strOrderQuantity) ? "" : UtilityClass.DecryptDES(strOrderQuantity, strKey);
                        drvOutSourcing.Cells[2].Value = UtilityClass.MarkNumber(strOrderUnitPrice);
                        drvOutSourcing.Cells[3].Value = UtilityClass.MarkNumber(strOrderQuantity,2);
                        // Example: unit price 80,000 with quantity "25%" gives 80000 × 25 / 100 =
                        // 20,000.
                        if (strOrderQuantity.IndexOf("%") != -1)
                        {
                            drvOutSourcing.Cells[4].Value = UtilityClass.MarkNumber(Convert.ToDouble(string.IsNullOrEmpty(strOrderUnitPrice) ? "0" : strOrderUnitPrice.Replace(",", "")) * Convert.ToDouble(strOrderQuantity.Replace("%", "")) / 100);
                        }
                        else
                        {
                            drvOutSourcing.Cells[4].Value = UtilityClass.MarkNumber(Convert.ToDouble(string.IsNullOrEmpty(strOrderUnitPrice) ? "0" : strOrderUnitPrice.Replace(",", "")) * Convert.ToDouble(string.IsNullOrEmpty(strOrderQuantity) ? "0" : strOrderQuantity.Replace(",", "")));
                        }

                        drvOutSourcing.Cells[5].Value = strOrderMemo;
                        dgvOutSourcingContent.Rows.Add(drvOutSourcing);
                    }
                    // Recalculates txtOutSourcingSum from the rows just added.
                    CountOutSourcingSum();
                }

                //訂單收款計畫
                strSQL.Clear();
                // Receipt phases are loaded in Phase order, which matters because ReArrangeReceipt
                // carries remainders forward in grid row order.
                strSQL.Append("Select * From OTB_SAL_ReceiptPlan Where SalesOrderNo = '" + (strOrderID ?? "").Replace("'", "''") + "' Order By Phase");
                using (DataTable dtReceiptPlan = UtilityClass.GetSQLResult(strSQL.ToString()).Tables["Result"])
                {
                    foreach (DataRow dr in dtReceiptPlan.Rows)
                    {
                        strSalesOrderNo = dr["SalesOrderNo"].ToString();
                        strItemNo = dr["ItemNo"].ToString();
                        strPhase = dr["Phase"].ToString();
                        strReceiptNo = dr["ReceiptNo"].ToString();
                        strReceiptItem = dr["ReceiptItem"].ToString();
                        strReceiptItemUnitPrice = dr["ReceiptUnitPrice"].ToString();
                        strReceiptItemQuantity = dr["ReceiptQuantity"].ToString();
                        strRestReceipt = dr["RestReceipt"].ToString();
                        strExpectedReceiptDate = dr["ExpectedReceiptDate"].ToString();
                        strActualReceiptDate = dr["ActualReceiptDate"].ToString();
                        strExpectedReceiptedDate = dr["ExpectedReceiptedDate"].ToString();
                        strActualReceiptedDate = dr["ActualReceiptedDate"].ToString();
                        strReceiptAmount = dr["ReceiptAmount"].ToString();
                        strPayTax = dr["Tax"].ToString();
                        strRestReceiptAmount = dr["RestReceiptAmount"].ToString();
                        strMemo = dr["Memo"].ToString();
                        DataGridViewRow drv = new DataGridViewRow();
                        drv.CreateCells(dgvReceiptPlan);
                        drv.Cells[1].Value = strReceiptItem;
                        drv.Cells[2].Value = strItemNo;
                        drv.Cells[3].Value = strPhase;
                        drv.Cells[4].Value = strReceiptNo;
                        // Each encrypted money or quantity column is decrypted into the grid
                        // column that ReArrangeReceipt later reads. Cell 5 is the base, 6 the
                        // quantity, 7 the remaining quantity, 12 tax, 13 amount and 14 remaining
                        // amount.
                        strReceiptItemUnitPrice = string.IsNullOrEmpty(strReceiptItemUnitPrice)?"":UtilityClass.DecryptDES(strReceiptItemUnitPrice, strKey);
                        drv.Cells[5].Value = UtilityClass.MarkNumber(strReceiptItemUnitPrice);
                        strReceiptItemQuantity = string.IsNullOrEmpty(strReceiptItemQuantity)?"":UtilityClass.DecryptDES(strReceiptItemQuantity, strKey);
                        drv.Cells[6].Value = UtilityClass.MarkNumber(strReceiptItemQuantity,2);
                        strRestReceipt = string.IsNullOrEmpty(strRestReceipt)?"":UtilityClass.DecryptDES(strRestReceipt, strKey);
                        drv.Cells[7].Value = UtilityClass.MarkNumber(strRestReceipt,2);
                        // Date columns are reparsed and shown as yyyy/MM/dd; an empty database
                        // value gives an empty cell.
                        drv.Cells[8].Value = string.IsNullOrEmpty(strExpectedReceiptDate)?"":Convert.ToDateTime(strExpectedReceiptDate).ToString("yyyy/MM/dd");
                        drv.Cells[9].Value = string.IsNullOrEmpty(strActualReceiptDate)?"":Convert.ToDateTime(strActualReceiptDate).ToString("yyyy/MM/dd");
                        drv.Cells[10].Value = string.IsNullOrEmpty(strExpectedReceiptedDate)?"":Convert.ToDateTime(strExpectedReceiptedDate).ToString("yyyy/MM/dd");
                        drv.Cells[11].Value = string.IsNullOrEmpty(strActualReceiptedDate)?"":Convert.ToDateTime(strActualReceiptedDate).ToString("yyyy/MM/dd");
                        strPayTax = string.IsNullOrEmpty(strPayTax)?"":UtilityClass.DecryptDES(strPayTax, strKey);
                        drv.Cells[12].Value = UtilityClass.MarkNumber(strPayTax);
                        strReceiptAmount = string.IsNullOrEmpty(strReceiptAmount)?"":UtilityClass.DecryptDES(strReceiptAmount, strKey);
                        drv.Cells[13].Value = UtilityClass.MarkNumber(strReceiptAmount);
                        strRestReceiptAmount = string.IsNullOrEmpty(strRestReceiptAmount)?"":UtilityClass.DecryptDES(strRestReceiptAmount, strKey);
                        drv.Cells[14].Value = UtilityClass.MarkNumber(strRestReceiptAmount);
                        drv.Cells[15].Value = strMemo;
                        //如果有請款號碼，項目無法修改與刪除
                        if (!string.IsNullOrEmpty(strReceiptNo))
                        {
                            // A row that already has a receipt number becomes read-only, so that
                            // phase cannot be edited in the grid.
                            drv.ReadOnly = true;
                        }

                        dgvReceiptPlan.Rows.Add(drv);
                    }
                }

                //訂單付款計畫
                strSQL.Clear();
                // Payment phases are loaded in PhaseNo order, the row order ReArrangePay relies on
                // for its running remainders.
                strSQL.Append("Select * From OTB_SAL_PayPlan Where SalesOrderNo = '" + (strOrderID ?? "").Replace("'", "''") + "' Order By PhaseNo");
                using (DataTable dtPayPlan = UtilityClass.GetSQLResult(strSQL.ToString()).Tables["Result"])
                {
                    foreach (DataRow dr in dtPayPlan.Rows)
                    {
                        strSalesOrderNo = dr["SalesOrderNo"].ToString();
                        strItemNo = dr["ItemNo"].ToString();
                        strPayPhase = dr["PhaseNo"].ToString();
                        strInvoiceNo = dr["InvoiceNo"].ToString();
                        strPayItem = dr["PayItem"].ToString();
                        strPayUnitPrice = dr["PayUnitPrice"].ToString();
                        strPayQuantity = dr["PayQuantity"].ToString();
                        strRestPay = dr["RestPay"].ToString();
                        strExpectedPayDate = dr["ExpectedPayDate"].ToString();
                        strActualPayDate = dr["ActualPayDate"].ToString();
                        strPayAmount = dr["PayAmount"].ToString();
                        strRestPayAmount = dr["RestPayAmount"].ToString();
                        strMemo = dr["Memo"].ToString();
                        DataGridViewRow drv = new DataGridViewRow();
                        drv.CreateCells(dgvToPayPlan);
                        drv.Cells[1].Value = strPayItem;
                        drv.Cells[2].Value = strItemNo;
                        drv.Cells[3].Value = strPayPhase;
                        drv.Cells[4].Value = strInvoiceNo;
                        // Decrypted values go to the cells ReArrangePay reads and writes: 5 base,
                        // 6 quantity, 7 remaining quantity, 10 amount and 11 remaining amount.
                        strPayUnitPrice = string.IsNullOrEmpty(strPayUnitPrice)?"":UtilityClass.DecryptDES(strPayUnitPrice, strKey);
                        drv.Cells[5].Value = UtilityClass.MarkNumber(strPayUnitPrice);
                        strPayQuantity = string.IsNullOrEmpty(strPayQuantity)?"":UtilityClass.DecryptDES(strPayQuantity, strKey);
                        drv.Cells[6].Value = UtilityClass.MarkNumber(strPayQuantity,2);
                        strRestPay = string.IsNullOrEmpty(strRestPay)?"":UtilityClass.DecryptDES(strRestPay, strKey);
                        drv.Cells[7].Value = UtilityClass.MarkNumber(strRestPay,2);
                        drv.Cells[8].Value = string.IsNullOrEmpty(strExpectedPayDate)?"":Convert.ToDateTime(strExpectedPayDate).ToString("yyyy/MM/dd");
                        drv.Cells[9].Value = string.IsNullOrEmpty(strActualPayDate)?"":Convert.ToDateTime(strActualPayDate).ToString("yyyy/MM/dd");
                        strPayAmount = string.IsNullOrEmpty(strPayAmount)?"":UtilityClass.DecryptDES(strPayAmount, strKey);
                        drv.Cells[10].Value = UtilityClass.MarkNumber(strPayAmount);
                        strRestPayAmount = string.IsNullOrEmpty(strRestPayAmount)?"":UtilityClass.DecryptDES(strRestPayAmount, strKey);
                        drv.Cells[11].Value = UtilityClass.MarkNumber(strRestPayAmount);
                        drv.Cells[12].Value = strMemo;
                        //如果有請款號碼，項目無法修改與刪除
                        if (!string.IsNullOrEmpty(strInvoiceNo))
                        {
                            drv.ReadOnly = true;
                        }
                        // Rows with an invoice number were already made read-only above before
                        // being added.
                        dgvToPayPlan.Rows.Add(drv);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);  
                // Any failure stops loading at that point, so grids already filled stay filled
                // while later ones stay empty.
                MessageBox.Show("讀取訂單資料錯誤", "提示");
            }
        }

    }
 
}
