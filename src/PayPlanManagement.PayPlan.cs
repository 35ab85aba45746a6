/*
 * Builds and maintains a payment-plan grid (dgvToPayPlan) from the rows of an outsourcing-content
 * grid (dgvOutSourcingContent). It also formats and validates the plan cells as they are edited,
 * reloads each row's pay item from the OTB_SAL_PayPlan table, and opens an accounting-entries
 * dialog for a row that has an invoice number. The handlers share both grids, txtSalesOrderNo and
 * the blIsAdded field. A row with an invoice number is locked in three ways: plan generation
 * refuses to run, RowsAdded makes the row read-only, and the button click then ignores it.
 * RowValidating sets the row's ErrorText and cancels on bad input, and RowValidated clears that
 * text again once the row passes.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using ManagementSystem.OtherForm;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    public partial class PayPlanManagement : System.Windows.Forms.Form
    {
        /// <summary>
        /// Generates the whole payment plan after a confirmation. The checked pay-type radio button
        /// picks one of four modes: "P" spreads the outsourcing rows one-to-one, "M" splits each
        /// row into monthly rows, and "D" and "H" build nothing. Any row that already has an
        /// invoice number blocks the run, so an invoiced plan is never replaced.
        /// </summary>
        private void btnArrangToPayProject_Click(object sender, EventArgs e)
        {
            string strType = "";
            int iIndex = 1;
            string strSalesAmount = "";
            string strQuantity = "0";
            string strUnitPrice = "0";
            string strAmount = "0";
            string strInvoiceNo = "";
            string strRemainQuantity = "0";
            string strRemainAmount = "0";
            string strRemainPayQuantity = "0";
            // Holds "P" for a percentage quantity or "D" for a plain number. The last outsourcing
            // row that has a quantity decides the value; it stays "0" if no row has one.
            string strQuantityUnit = "0";

            if (MessageBox.Show("請問您是否確認要產生付款計劃?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                // This check runs before the grid is cleared, so an existing invoiced plan is left
                // untouched.
                foreach (DataGridViewRow rowCheck in dgvToPayPlan.Rows)
                {
                    strInvoiceNo = (string)rowCheck.Cells["cInvoiceNo"].Value;

                    if (String.IsNullOrEmpty(strInvoiceNo) == false)
                    {
                        MessageBox.Show("目前已有付款計劃，無法重新產生付款計劃!", "提示");
                        return;
                    }
                }

                // The grid is cleared for every mode, so choosing "D" or "H" leaves it empty even
                // though no rows are generated.
                dgvToPayPlan.Rows.Clear();

                if (rbPayType.Checked)
                {
                    strType = "P";

                    // Adds up the total quantity and amount of all outsourcing rows; case "P"
                    // below later counts them down row by row.
                    foreach (DataGridViewRow rowPayPlan in dgvOutSourcingContent.Rows)
                    {
                        strQuantity = (string)rowPayPlan.Cells["cOutQuantity"].Value;

                        if (String.IsNullOrEmpty(strQuantity) == false)
                        {
                            if (strQuantity.IndexOf("%") != -1)
                            {
                                // strRemainQuantity starts as "0" and is only ever set to a number
                                // string, so the branch that adds is the one taken. The percent
                                // sign is removed before parsing, so 40% and 60% add up to 100.
                                strRemainQuantity = ((String.IsNullOrEmpty(strRemainQuantity) ? 0 : Convert.ToDouble(strRemainQuantity) + Convert.ToDouble(strQuantity.Replace("%", "")))).ToString();
                                strQuantityUnit = "P";
                            }
                            else
                            {
                                // Commas are removed before parsing because the grid's numbers may
                                // hold separators.
                                strRemainQuantity = ((String.IsNullOrEmpty(strRemainQuantity) ? 0 : Convert.ToDouble(strRemainQuantity) + Convert.ToDouble(strQuantity.Replace(",", "")))).ToString();
                                strQuantityUnit = "D";
                            }
                        }

                        strAmount = (string)rowPayPlan.Cells["cOutAmount"].Value;
                        // An empty amount counts as zero, so rows without an amount do not stop
                        // the sum.
                        strRemainAmount = (Convert.ToDouble(strRemainAmount) + (String.IsNullOrEmpty(strAmount) ? 0 : Convert.ToDouble(strAmount.Replace(",", "")))).ToString();

                    }

                    // The total is given the last row's unit: "P" turns 100 into "100%", and "D"
                    // formats the number with two decimals. If no row had a quantity, neither case
                    // matches and the total stays "0".
                    switch (strQuantityUnit)
                    {
                        case "P":
                            strRemainQuantity = strRemainQuantity + "%";
                            break;
                        case "D":
                            strRemainQuantity = UtilityClass.MarkNumber(strRemainQuantity, 2);
                            break;
                    }

                }

                // The monthly mode only needs the amount total; the quantities are read again for
                // each row in case "M".
                if (rbPayType1.Checked)
                {
                    strType = "M";

                    foreach (DataGridViewRow rowPayPlan in dgvOutSourcingContent.Rows)
                    {
                        strAmount = (string)rowPayPlan.Cells["cOutAmount"].Value;
                        strRemainAmount = (Convert.ToDouble(strRemainAmount) + (String.IsNullOrEmpty(strAmount) ? 0 : Convert.ToDouble(strAmount.Replace(",", "")))).ToString();
                    }

                }

                if (rbPayType2.Checked)
                {
                    strType = "D";
                }

                if (rbPayType3.Checked)
                {
                    strType = "H";
                }

                // A later checked button overwrites strType, so the last checked radio button
                // decides the mode.
                switch (strType)
                {
                    case "P":
                        // Both running totals start at the grand totals and shrink with each
                        // generated row, so cells 7 and 11 show what remains after that phase
                        // across the whole order.
                        strSalesAmount = strRemainAmount;
                        strRemainPayQuantity = strRemainQuantity;
                        foreach (DataGridViewRow rowOut in dgvOutSourcingContent.Rows)
                        {
                            DataGridViewComboBoxCell cellOutContent = (DataGridViewComboBoxCell)rowOut.Cells["cOutOrderContent"];
                            // Outsourcing rows whose content cell is empty get no plan row.
                            if (String.IsNullOrEmpty((string)cellOutContent.Value) == false)
                            {
                                DataGridViewRow newRow = new DataGridViewRow();
                                // CreateCells gives the new row the plan grid's column layout, so
                                // the cell indexes below follow the plan grid's column order.
                                newRow.CreateCells(dgvToPayPlan);

                                DataGridViewComboBoxCell cellComboBox = (DataGridViewComboBoxCell)newRow.Cells[1];
                                // Binds a fresh combo cell to the PayItem argument table. The
                                // copied content value is then matched against the table's
                                // ArgumentID values.
                                if (cellComboBox.Items.Count == 0)
                                {
                                    cellComboBox.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                                    cellComboBox.DisplayMember = "ArgumentValue";
                                    cellComboBox.ValueMember = "ArgumentID";
                                }

                                cellComboBox.Value = rowOut.Cells["cOutOrderContent"].Value;
                                newRow.Cells[2].Value = rowOut.Cells["cOutOrderItem"].Value;
                                // Phase numbers run 1, 2, 3 and so on in the order the rows are
                                // generated.
                                newRow.Cells[3].Value = (iIndex++).ToString();

                                strUnitPrice = (string)rowOut.Cells["cOutUnitPrice"].Value;
                                newRow.Cells[5].Value = String.IsNullOrEmpty(strUnitPrice) ? "" : strUnitPrice;

                                strQuantity = (string)rowOut.Cells["cOutQuantity"].Value;
                                newRow.Cells[6].Value = String.IsNullOrEmpty(strQuantity) ? "" : strQuantity;

                                // The remaining quantity keeps its percent form if the total had
                                // one. For example, 100% minus 40% gives "60%", and a second row
                                // of 60% gives "0%".
                                if (strRemainPayQuantity.IndexOf("%") != -1)
                                {
                                    strRemainPayQuantity = ((String.IsNullOrEmpty(strRemainPayQuantity) ? 0 : Convert.ToDouble(strRemainPayQuantity.Replace("%", ""))) - (String.IsNullOrEmpty(strQuantity) ? 0 : Convert.ToDouble(strQuantity.Replace("%", "")))).ToString() + "%";
                                    newRow.Cells[7].Value = strRemainPayQuantity;
                                }
                                else
                                {
                                    // In plain units, the formatted total is stripped of commas
                                    // before the subtraction, and the result is formatted again
                                    // with two decimals.
                                    strRemainPayQuantity = ((String.IsNullOrEmpty(strRemainPayQuantity) ? 0 : Convert.ToDouble(strRemainPayQuantity.Replace(",", ""))) - (String.IsNullOrEmpty(strQuantity) ? 0 : Convert.ToDouble(strQuantity.Replace(",", "")))).ToString();
                                    newRow.Cells[7].Value = UtilityClass.MarkNumber(strRemainPayQuantity, 2);
                                }

                                strAmount = (string)rowOut.Cells["cOutAmount"].Value;
                                newRow.Cells[10].Value = String.IsNullOrEmpty(strAmount) ? "" : strAmount;

                                // The amounts are subtracted the same way: with a total of 10000
                                // and rows of 4000 and 6000, the cells show 6000 and then 0.
                                strSalesAmount = ((String.IsNullOrEmpty(strSalesAmount) ? 0 : Convert.ToDouble(strSalesAmount.Replace(",", ""))) - (String.IsNullOrEmpty(strAmount) ? 0 : Convert.ToDouble(strAmount.Replace(",", "")))).ToString();
                                newRow.Cells[11].Value = UtilityClass.MarkNumber(strSalesAmount);

                                dgvToPayPlan.Rows.Add(newRow);

                            }
                        }

                        break;
                    // In monthly mode, each outsourcing row is cut into rows of at most the
                    // monthly manpower. Here the remaining quantity and amount restart for every
                    // source row instead of running across the whole order.
                    case "M":
                        dgvToPayPlan.Rows.Clear();

                        double dPayTimes = 0;
                        double dSalesAmount = 0;
                        double dMonthlyQuantity = 0;
                        double dEachAmount = 0;
                        double dRemainQuantity = 0;

                        // Asks for the monthly manpower, with 1 as the default.
                        var frmMonthQuantity = new InputDialog();
                        frmMonthQuantity.lbQuestionMessage.Text = "請輸入每月付款人力數!";
                        frmMonthQuantity.txtInput.Text = "1";
                        frmMonthQuantity.StartPosition = FormStartPosition.CenterParent;

                        // If the dialog is cancelled, dMonthlyQuantity stays 0. Every pass then
                        // yields a quantity of 0, and the check before Rows.Add drops it, so no
                        // plan rows are created.
                        if (frmMonthQuantity.ShowDialog() == DialogResult.OK)
                        {
                            // InputDialog returns OK only for a number, so Convert cannot throw.
                            dMonthlyQuantity = Convert.ToDouble(frmMonthQuantity.GetMsg());
                        }
                        frmMonthQuantity.Dispose();

                        // Each source row starts a fresh pass count, remaining quantity and
                        // remaining amount.
                        foreach (DataGridViewRow rowOut in dgvOutSourcingContent.Rows)
                        {
                            dPayTimes = 0;
                            strQuantity = (string)rowOut.Cells["cOutQuantity"].Value;
                            dRemainQuantity = String.IsNullOrEmpty(strQuantity) ? 0 : Convert.ToDouble(strQuantity.Replace(",", ""));
                            // This is the source row's full amount; each monthly row below takes
                            // its own amount off it.
                            dSalesAmount = Convert.ToDouble(rowOut.Cells["cOutAmount"].Value);
                            DataGridViewComboBoxCell cellOutContent = (DataGridViewComboBoxCell)rowOut.Cells["cOutOrderContent"];

                            // Skips the grid's placeholder row.
                            if (rowOut.IsNewRow == false)
                            {
                                // One pass per unit of quantity, as read above; an empty quantity
                                // gives none. With a monthly amount of at least 1, that is enough
                                // passes to use up the line.
                                dPayTimes = dRemainQuantity;
                                for (double j = 1; j <= dPayTimes; j++)
                                {
                                    DataGridViewRow newRow = new DataGridViewRow();
                                    newRow.CreateCells(dgvToPayPlan);

                                    DataGridViewComboBoxCell cellComboBox = (DataGridViewComboBoxCell)newRow.Cells[1];
                                    if (cellComboBox.Items.Count == 0)
                                    {
                                        cellComboBox.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                                        cellComboBox.DisplayMember = "ArgumentValue";
                                        cellComboBox.ValueMember = "ArgumentID";
                                    }

                                    cellComboBox.Value = cellOutContent.Value;
                                    newRow.Cells[2].Value = rowOut.Cells["cOutOrderItem"].Value;
                                    newRow.Cells[3].Value = (iIndex++).ToString();


                                    strUnitPrice = (string)rowOut.Cells["cOutUnitPrice"].Value;
                                    newRow.Cells[5].Value = String.IsNullOrEmpty(strUnitPrice) ? "" : UtilityClass.MarkNumber(strUnitPrice);

                                    // Example with a quantity of 3 and a monthly value of 2,
                                    // giving 3 passes. Pass 1 takes 2 and leaves 1. Pass 2 takes
                                    // the last 1, and the remainder becomes -1, shown as 0. Pass 3
                                    // computes a quantity of -1, and that row is not added.
                                    if (dRemainQuantity >= dMonthlyQuantity)
                                    {
                                        newRow.Cells[6].Value = UtilityClass.MarkNumber(dMonthlyQuantity, 2);
                                        dRemainQuantity = dRemainQuantity - dMonthlyQuantity;
                                        newRow.Cells[7].Value = UtilityClass.MarkNumber(dRemainQuantity, 2);
                                    }
                                    else
                                    {
                                        // When less than a full month is left, the row takes only
                                        // what remains; once the remainder is used up, later
                                        // passes compute zero or negative quantities.
                                        newRow.Cells[6].Value = UtilityClass.MarkNumber(dRemainQuantity, 2);
                                        dRemainQuantity = dRemainQuantity - dMonthlyQuantity;
                                        // A negative remainder is shown as 0. Otherwise the
                                        // remaining cell is left empty.
                                        if (dRemainQuantity < 0)
                                            newRow.Cells[7].Value = UtilityClass.MarkNumber(0, 2);
                                    }
                                    // Each row's amount is the unit price times the quantity just
                                    // written into cell 6, so a rounded quantity also rounds the
                                    // amount.
                                    dEachAmount = Convert.ToDouble(rowOut.Cells["cOutUnitPrice"].Value) * Convert.ToDouble(newRow.Cells[6].Value);
                                    newRow.Cells[10].Value = String.IsNullOrEmpty(dEachAmount.ToString()) ? "0" : UtilityClass.MarkNumber(dEachAmount);

                                    // The remaining amount counts down from the source row's
                                    // total. For a unit price of 5000 and monthly rows of 2 and 1
                                    // on a 15000 line, it shows 5000 and then 0.
                                    dSalesAmount = dSalesAmount - dEachAmount;
                                    newRow.Cells[11].Value = UtilityClass.MarkNumber(dSalesAmount);

                                    // Only rows with a positive quantity are kept. The extra
                                    // passes at the end of a line therefore produce no rows, even
                                    // though the phase counter has already moved on.
                                    if (Convert.ToDouble(newRow.Cells[6].Value) > 0)
                                    {
                                        dgvToPayPlan.Rows.Add(newRow);
                                    }
                                }
                            }
                        }

                        break;
                    // "D" and "H" only show a message. The grid was already cleared above.
                    case "D":
                        MessageBox.Show("人日無法產生付款計劃!", "提示");
                        break;
                    case "H":
                        MessageBox.Show("人時無法產生付款計劃!", "提示");
                        break;
                }
            }

        }

        /// <summary>
        /// Normalises a cell after editing: invoice numbers become upper case, the unit price goes
        /// through MarkNumber, and the quantity goes through MarkNumber with two decimals.
        /// </summary>
        private void dgvToPayPlan_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strQuantity = "";
            string strUnitPrice = "";
            string strInvoiceNo = "";
            // Each check compares the edited column's name, so only one branch applies per edit.
            // The early returns on empty values only skip formatting for that one column.
            if (dgvToPayPlan.Columns[e.ColumnIndex].Name == "cInvoiceNo")
            {
                strInvoiceNo = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cInvoiceNo"].Value;
                if (String.IsNullOrEmpty(strInvoiceNo) == false)
                {
                    dgvToPayPlan.Rows[e.RowIndex].Cells["cInvoiceNo"].Value = strInvoiceNo.ToUpper();
                }
            }

            // An empty unit price is left as it is, so clearing a cell does not fill it with a
            // formatted value.
            if (dgvToPayPlan.Columns[e.ColumnIndex].Name == "cPayUnitPrice")
            {
                strUnitPrice = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayUnitPrice"].Value;
                if (String.IsNullOrEmpty(strUnitPrice))
                {
                    return;
                }
                dgvToPayPlan.Rows[e.RowIndex].Cells["cPayUnitPrice"].Value = UtilityClass.MarkNumber(strUnitPrice);
            }

            // Quantities get two decimals, the same as the generated rows.
            if (dgvToPayPlan.Columns[e.ColumnIndex].Name == "cPayQuantity")
            {
                strQuantity = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayQuantity"].Value;
                if (String.IsNullOrEmpty(strQuantity))
                {
                    return;
                }
                dgvToPayPlan.Rows[e.RowIndex].Cells["cPayQuantity"].Value = UtilityClass.MarkNumber(strQuantity, 2);
            }
        }

        /// <summary>
        /// Runs ReArrangePay whenever a plan cell gains focus. Any exception is written to the
        /// error log instead of being shown to the user.
        /// </summary>
        private void dgvToPayPlan_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ReArrangePay(e);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);
            }
        }

        /// <summary>
        /// Runs only after RowValidating has let the row pass. It clears any message RowValidating
        /// left on the row.
        /// </summary>
        private void dgvToPayPlan_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            ReArrangePay(e);
            // Removes the message that RowValidating set on an earlier failed attempt.
            dgvToPayPlan.Rows[e.RowIndex].ErrorText = "";
        }

        /// <summary>
        /// Handles the row at e.RowIndex. It reloads its saved pay item from OTB_SAL_PayPlan, using
        /// the sales order number, item number and phase as the key, and locks the row if it has an
        /// invoice number.
        /// </summary>
        private void dgvToPayPlan_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            string strProjectName = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayItemNo"].Value;
            string strPayPhase = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayPhase"].Value;
            string strInvoice = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cInvoiceNo"].Value;

            // Rows without a phase number, such as freshly generated ones, are not looked up.
            if (String.IsNullOrEmpty(strPayPhase) == false)
            {
                // Single quotes in each value are doubled before they are placed in the string
                // literals of the query. A null item number is treated as empty.
                string strSQL = @"SELECT PayItem From OTB_SAL_PayPlan " +
                                "WHERE SalesOrderNo='" + txtSalesOrderNo.Text.Trim().Replace("'", "''") + "' And " +
                                      "ItemNo = '" + (strProjectName ?? "").Replace("'", "''") + "' And " +
                                      "PhaseNo = '" + strPayPhase.Replace("'", "''") + "'";
                // Only the first matching row's PayItem is used.
                using (DataTable dt = UtilityClass.GetSQLResult(strSQL).Tables["Result"])
                {
                    if (dt.Rows.Count > 0)
                    {
                        string strPayItem = dt.Rows[0]["PayItem"].ToString();
                        DataGridViewComboBoxCell cellComboBox =
                            (DataGridViewComboBoxCell)
                                dgvToPayPlan.Rows[e.RowIndex].Cells["cPayItem"];

                        // The cell is bound to the PayItem argument table before its value is set,
                        // so the stored ID can be matched to an ArgumentID.
                        cellComboBox.DataSource =
                            UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                        cellComboBox.DisplayMember = "ArgumentValue";
                        cellComboBox.ValueMember = "ArgumentID";
                        cellComboBox.Value = strPayItem;
                    }
                }
            }

            // An invoiced row becomes read-only. The accounting button handler then returns at
            // once for this row.
            if (String.IsNullOrEmpty(strInvoice) == false)
            {
                dgvToPayPlan.Rows[e.RowIndex].ReadOnly = true;
            }
        }

        /// <summary>
        /// The row's button opens the accounting-entries dialog in ADD mode. The dialog is
        /// pre-filled from an XML template whose Accounting elements each become one debit or
        /// credit line for this row's pay amount.
        /// </summary>
        private void dgvToPayPlan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string strDC = "";
            // Header clicks have a row index of -1.
            if (e.RowIndex < 0)
                return;
            // Both values are read as strings, so the cells must hold strings; a different type
            // makes the cast throw, and the catch below logs the error.
            string strInvoice = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cInvoiceNo"].Value;
            string strPayAmount = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayAmount"].Value;

            try
            {
                DataGridView senderGrid = (DataGridView)sender;
                // Clicks on any non-button column do nothing.
                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                {
                    if (string.IsNullOrEmpty(strInvoice))
                    {
                        MessageBox.Show("請輸入發票號碼!", "提示");
                        return;
                    }
                    // Read-only rows, meaning the invoiced rows locked in RowsAdded, open no
                    // dialog and show no message.
                    if (senderGrid.Rows[e.RowIndex].ReadOnly)
                    {
                        return;
                    }
                    // strOwnerForm and Owner tell the dialog which form opened it.
                    var frmAccountingEntries = new AccountingEntries();
                    frmAccountingEntries.strOwnerForm = "PayPlanManagement_Pay";
                    frmAccountingEntries.Owner = this;
                    frmAccountingEntries.StartPosition = FormStartPosition.CenterParent;
                    frmAccountingEntries.strFrmStatus = "ADD";

                    #region GET DATA FROM XML
                    frmAccountingEntries.txtProjectName.Text = txtProjectName.Text;

                    frmAccountingEntries.txtProjectNumber.Text = txtProjectNumber.Text;

                    // The template file name is the configured folder followed by this form's Name
                    // and "_Pay.xml". A missing XMLFilePath setting makes ToString throw, and the
                    // catch below logs it.
                    string strXMLPath = ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + "_Pay.xml";
                    // Without the template, the dialog still opens with only the project fields
                    // filled in. No entry lines are added, dgeArgs is not set, and no paid date is
                    // filled in.
                    if (File.Exists(strXMLPath))
                    {
                        XDocument xmlDoc = XDocument.Load(strXMLPath);
                        foreach (var itemAccounting in xmlDoc.Descendants("Accounting"))
                        {
                            DataGridViewRow dr = new DataGridViewRow();
                            dr.CreateCells(frmAccountingEntries.dgvDataMaintain);

                            // Each Accounting element must have a SubAccounting child with DC and
                            // SubName attributes. If one is missing, Element or Attribute returns
                            // null and the handler stops in the catch below.
                            strDC = itemAccounting.Element("SubAccounting").Attribute("DC").Value.ToString();

                            // "D" puts the pay amount in the debit column. "C" puts it in the
                            // credit column and adds a memo with the invoice number. Any other DC
                            // value still adds a row, but with empty cells.
                            switch (strDC)
                            {
                                case "D":
                                    dr.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBID].Value = itemAccounting.Element("SubAccounting").Value.ToString();
                                    dr.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBNAME].Value = itemAccounting.Element("SubAccounting").Attribute("SubName").Value.ToString();
                                    dr.Cells[(int)frmAccountingEntries.DEBIT].Value = strPayAmount;
                                    break;
                                case "C":
                                    dr.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBID].Value = itemAccounting.Element("SubAccounting").Value.ToString();
                                    dr.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBNAME].Value = itemAccounting.Element("SubAccounting").Attribute("SubName").Value.ToString();
                                    dr.Cells[(int)frmAccountingEntries.MEMO].Value = "發票號碼：" + strInvoice;
                                    dr.Cells[(int)frmAccountingEntries.CREDIT].Value = strPayAmount;
                                    break;
                            }

                            blIsAdded = false;

                            // Fills the actual paid date with today's date only if it is empty, so
                            // an entered date is kept. It runs once per template element, but only
                            // the first pass finds the cell empty.
                            if (string.IsNullOrEmpty((string)dgvToPayPlan.Rows[e.RowIndex].Cells["cActualPaiedDate"].Value))
                            {
                                dgvToPayPlan.Rows[e.RowIndex].Cells["cActualPaiedDate"].Value = System.DateTime.Now.ToString("yyyy/MM/dd");
                            }

                            frmAccountingEntries.dgvDataMaintain.Rows.Add(dr);
                        }

                        // Gives the dialog this click's row and column, so the dialog can refer
                        // back to this row.
                        frmAccountingEntries.dgeArgs = e;
                    }
                    #endregion
                    // ShowDialog blocks until the dialog closes, and the dialog is disposed right
                    // after.
                    frmAccountingEntries.ShowDialog();
                    frmAccountingEntries.Dispose();
                }

            }
            catch (Exception exThrow)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", exThrow);
            }
        }

        /// <summary>
        /// Checks a plan row before focus leaves it, and cancels so the row stays focused while
        /// there is a message. Each failing check overwrites strMessage, so only the last failing
        /// check's message is shown.
        /// </summary>
        private void dgvToPayPlan_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strMessage = "";
            string strInvoiceNo = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cInvoiceNo"].Value;
            string strPayAmount = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayAmount"].Value;
            string strExpectedPayDate = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cExpectedPayDate"].Value;
            string strActualPayDate = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cActualPaiedDate"].Value;
            string strPayQuantity = (string)dgvToPayPlan.Rows[e.RowIndex].Cells["cPayQuantity"].Value;

            try
            {
                // The date format checks skip the grid's blank entry row.
                if (dgvToPayPlan.Rows[e.RowIndex].IsNewRow == false)
                {
                    if (String.IsNullOrEmpty(strExpectedPayDate) == false)
                    {
                        if (UtilityClass.IsDate(strExpectedPayDate) == false)
                        {
                            strMessage = "預計付款日期格式錯誤(應為：yyyy/mm/dd)!";
                        }
                    }

                    if (String.IsNullOrEmpty(strActualPayDate) == false)
                    {

                        if (UtilityClass.IsDate(strActualPayDate) == false)
                        {
                            strMessage = "實計付款日期格式錯誤(應為：yyyy/mm/dd)!";
                        }
                    }
                }

                // Pay item, quantity and amount are required or checked only once the row has an
                // invoice number, since that is when the row becomes a payment.
                if (String.IsNullOrEmpty(strInvoiceNo) == false)
                {
                    DataGridViewComboBoxCell cellPay =
                        (DataGridViewComboBoxCell)
                            dgvToPayPlan.Rows[e.RowIndex].Cells["cPayItem"];

                    if (string.IsNullOrEmpty((string)cellPay.Value))
                    {
                        strMessage = "請選擇付款項目";
                    }

                    // An empty quantity is rejected. A quantity with a percent sign skips the
                    // number check, so "40%" passes.
                    if (String.IsNullOrEmpty(strPayQuantity))
                    {
                        strMessage = "請輸入付款數量";
                    }
                    else
                    {
                        strPayQuantity = strPayQuantity.Replace(",", "");
                        // Commas were removed just above, so a formatted value such as "1,234.00"
                        // is checked as a plain number.
                        if (strPayQuantity.IndexOf("%") == -1)
                        {
                            if (UtilityClass.IsNumber(strPayQuantity) == false)
                            {
                                strMessage = "請款數量，數字格式有誤!";
                            }
                        }
                    }

                    if (String.IsNullOrEmpty(strPayAmount) == false)
                    {
                        strPayAmount = strPayAmount.Replace(",", "");
                        if (UtilityClass.IsNumber(strPayAmount) == false)
                        {
                            strMessage = "請款金額，數字格式有誤!";
                        }
                    }
                }

                // Setting ErrorText shows the message on the row, and RowValidated clears it
                // later.
                if (strMessage != "")
                {
                    dgvToPayPlan.Rows[e.RowIndex].ErrorText = strMessage;
                    e.Cancel = true;
                }
            }
            catch (Exception exThrown)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", exThrown);
            }
        }
        /// <summary>
        /// The sales order number is upper-cased when focus leaves the box; RowsAdded uses this
        /// text in its database lookup.
        /// </summary>
        private void txtSalesOrderNo_Leave(object sender, EventArgs e)
        {
            txtSalesOrderNo.Text = txtSalesOrderNo.Text.ToUpper();
        }

        /// <summary>
        /// Disposes the form's components container when disposing is true, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
