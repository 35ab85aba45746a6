/*
 * Builds and maintains two grids on the pay plan form: the receipt (invoicing) plan and the
 * outsourcing content. The arrange button turns the order content lines into receipt plan rows.
 * Pay type "P" gives one row per line, "M" splits each line's quantity into portions of a monthly
 * figure the user enters, and "D" and "H" only show a message. Cell edit handlers strip thousands
 * separators when editing starts, reformat the text when it ends, and recompute outsourcing
 * amounts and sums. Row handlers number rows by position, fill the item combos from the "PayItem"
 * system arguments, validate each row and lock rows that have an invoice number; ReArrangeReceipt
 * runs on cell enter and after a receipt row validates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ManagementSystem.OtherForm;
using ManagementSystem.Utility;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Configuration;
using System.Windows.Forms.DataVisualization.Charting;
namespace ManagementSystem
{
    public partial class PayPlanManagement : Form
    {

        /// <summary>
        /// Asks for confirmation, then refuses if any receipt plan row already carries an invoice
        /// number. Otherwise it clears the plan and rebuilds it from dgvOrderContent. The radio
        /// buttons are tested in order, so if more than one were checked the last one tested would
        /// set strPayType.
        /// </summary>
        private void btnArrangeProject_Click(object sender, EventArgs e)
        {

            string strPayType = "";
            // Phase numbers start at 1 and keep counting across all order lines, so under "M" the
            // second line's rows carry on from the first line's last phase.
            int intPhase = 1;
            string strReceiptNo = "";
            string strTotalAmount = "0";
            string strReceiptAmount = "0";
            string strTotalQuantity = "0";
            string strQuantityUnit = "";
            string strRemainReceiptQuantity = "0";
            string strUnitPrice = "0";
            string strQuantity = "0";
            string strAmount = "0";
            string strReceiptUnitPrice = "0";

            bool blIsOK = true;
            if (MessageBox.Show("請問您是否確認要產生請款計劃?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                //Check 是否已有請款計劃資料如果已有請款資料則無法重新產生請款計劃
                foreach (DataGridViewRow oDGVRow in dgvReceiptPlan.Rows)
                {
                    // A null cell value casts to a null string and counts as empty, so only rows
                    // with real invoice text block regeneration.
                    strReceiptNo = (string)oDGVRow.Cells["cReceiptNo"].Value;
                    if (!string.IsNullOrEmpty(strReceiptNo))
                    {
                        MessageBox.Show("目前已有請款計劃，無法重新產生請款計劃!", "提示");
                        return;
                    }
                }
                // Reached only when no row holds an invoice number, so rows without one are
                // discarded and rebuilt from scratch.
                dgvReceiptPlan.Rows.Clear();
                #region AddRows
                if (rbPayType.Checked)
                {
                    strPayType = "P";
                    foreach (DataGridViewRow oDGVRow in dgvOrderContent.Rows)
                    {
                        strQuantity = (string)oDGVRow.Cells["cQuantity"].Value;
                        if (!string.IsNullOrEmpty(strQuantity))
                        {
                            // Each non-empty quantity decides its own unit: a figure with "%" is a
                            // percentage, otherwise it is a plain number. The last non-empty row
                            // sets strQuantityUnit, and that picks how the total is formatted.
                            if (strQuantity.IndexOf("%") == -1)
                            {
                                // Example: quantities "1,200" and "300" give 1200 + 300 = 1500,
                                // which the "D" case later formats with 2 decimals.
                                strTotalQuantity = (Convert.ToDouble(string.IsNullOrEmpty(strTotalQuantity) ? "0" : strTotalQuantity) + Convert.ToDouble(strQuantity.Replace(",", ""))).ToString();
                                strQuantityUnit = "D";
                            }
                            else
                            {
                                // Example: "30%" and "70%" give 30 + 70 = 100, shown as "100%"
                                // after the switch. Plain and percentage rows feed the same
                                // running total.
                                strTotalQuantity = (Convert.ToDouble(string.IsNullOrEmpty(strTotalQuantity) ? "0" : strTotalQuantity) + Convert.ToDouble(strQuantity.Replace("%", ""))).ToString();
                                strQuantityUnit = "P";
                            }
                        }
                        strAmount = (string)oDGVRow.Cells["cAmount"].Value;
                        // The amount is added for every row, including rows with an empty
                        // quantity; an empty or null amount adds 0.
                        strTotalAmount = (Convert.ToDouble(strTotalAmount) + Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", ""))).ToString();
                    }
                    // For "P" the total gets its "%" back. For "D" it is formatted to 2 decimals.
                    // If every quantity is empty, strQuantityUnit stays empty and the total is
                    // left unformatted.
                    switch (strQuantityUnit)
                    {
                        case "P":
                            strTotalQuantity = (strTotalQuantity + "%");
                            break;

                        case "D":
                            strTotalQuantity = UtilityClass.MarkNumber(strTotalQuantity, 2);
                            break;
                    }
                }
                // Pay type "M" sums only the amounts; the quantity total stays "0" because "M"
                // splits each line's own quantity later.
                if (rbPayType1.Checked)
                {
                    strPayType = "M";
                    foreach (DataGridViewRow oDGVRow in dgvOrderContent.Rows)
                    {
                        strAmount = (string)oDGVRow.Cells["cAmount"].Value;
                        strTotalAmount = (Convert.ToDouble(strTotalAmount) + Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", ""))).ToString();
                    }
                }
                // "D" and "H" only set the type; their cases below show a message and build no
                // rows.
                if (rbPayType2.Checked)
                {
                    strPayType = "D";
                }
                if (rbPayType3.Checked)
                {
                    strPayType = "H";
                }

                DataGridViewComboBoxCell oComboBoxCell;
                DataGridViewRow oDataGridViewRow;
                DataGridViewComboBoxCell dgvComboBoxCell;
                double dblQuantity = 0;
                double dblTotalQuantity = 0;
                double dblTotalAmount = 0;
                double dblBalanceAmount = 0;
                double dblMonthQuantity = 0;
                // "P" treats the row amount as tax-inclusive and takes out the contained tax
                // (amount / 1.05 × 0.05). "M" treats its computed amount as net and adds 5% on
                // top.
                double dblInvoiceTaxRate = 0.05;//指定请款发票摘要金额除以1.05*0.05
                switch (strPayType)
                {
                    // One receipt row is made for each order line whose content combo has a value.
                    // Remaining quantity and remaining amount count down from the totals worked
                    // out above.
                    case "P":
                        strReceiptAmount = strTotalAmount;
                        strRemainReceiptQuantity = strTotalQuantity;
                        foreach (DataGridViewRow oDGVRow in dgvOrderContent.Rows)
                        {
                            oComboBoxCell = (DataGridViewComboBoxCell)oDGVRow.Cells["cOrderContent"];
                            if (!string.IsNullOrEmpty((string)oComboBoxCell.Value))
                            {
                                oDataGridViewRow = new DataGridViewRow();
                                oDataGridViewRow.CreateCells(dgvReceiptPlan);
                                // Cells are addressed by position: 1 item combo, 2 order item, 3
                                // phase, 5 unit price, 6 quantity, 7 remaining quantity, 12 tax,
                                // 13 amount, 14 balance. Reordering the dgvReceiptPlan columns
                                // would break these indexes.
                                dgvComboBoxCell = (DataGridViewComboBoxCell)oDataGridViewRow.Cells[1];
                                // A freshly created cell has no items, so the "PayItem" list is
                                // bound before the value is set. The copied value must be an
                                // ArgumentID in that list.
                                if (dgvComboBoxCell.Items.Count == 0)
                                {

                                    dgvComboBoxCell.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                                    dgvComboBoxCell.DisplayMember = "ArgumentValue";
                                    dgvComboBoxCell.ValueMember = "ArgumentID";
                                }
                                dgvComboBoxCell.Value = oDGVRow.Cells["cOrderContent"].Value;
                                oDataGridViewRow.Cells[2].Value = oDGVRow.Cells["cOrderItem"].Value;
                                // Post-increment gives the first generated row phase "1" and the
                                // next "2".
                                oDataGridViewRow.Cells[3].Value = (intPhase++).ToString();
                                strUnitPrice = (string)oDGVRow.Cells["cUnitPrice"].Value;
                                oDataGridViewRow.Cells[5].Value = string.IsNullOrEmpty(strUnitPrice) ? "" : strUnitPrice;
                                strQuantity = (string)oDGVRow.Cells["cQuantity"].Value;
                                oDataGridViewRow.Cells[6].Value = string.IsNullOrEmpty(strQuantity) ? "" : strQuantity;
                                // The unit is chosen from the total, that is, by the last
                                // non-empty quantity. Example with a total of "100%": rows "30%"
                                // then "70%" leave "70%" then "0%".
                                if (!strTotalQuantity.IndexOf("%").Equals(-1))
                                {
                                    strRemainReceiptQuantity = (Convert.ToDouble(string.IsNullOrEmpty(strRemainReceiptQuantity) ? "0" : strRemainReceiptQuantity.Replace("%", "")) - Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace("%", ""))).ToString() + "%";
                                    oDataGridViewRow.Cells[7].Value = strRemainReceiptQuantity;
                                }
                                else
                                {
                                    // Commas are removed before parsing because the total was
                                    // formatted with MarkNumber. Example: a total of 1500 and rows
                                    // of 1200 and 300 leave 300, then 0.
                                    strRemainReceiptQuantity = (Convert.ToDouble(string.IsNullOrEmpty(strRemainReceiptQuantity) ? "0" : strRemainReceiptQuantity.Replace(",", "")) - Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace(",", ""))).ToString();
                                    oDataGridViewRow.Cells[7].Value = UtilityClass.MarkNumber(strRemainReceiptQuantity, 2);
                                }
                                strAmount = (string)oDGVRow.Cells["cAmount"].Value;
                                // This is the tax contained in the row amount, not a unit price.
                                // An empty amount counts as 0.
                                strReceiptUnitPrice = (Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", "")) / (1 + dblInvoiceTaxRate) * dblInvoiceTaxRate).ToString();
                                // Example: an amount of "10,500" gives 10500 / 1.05 × 0.05 = 500
                                // in the tax column.
                                oDataGridViewRow.Cells[12].Value = string.IsNullOrEmpty(strAmount) ? "0" : UtilityClass.MarkNumber(strReceiptUnitPrice);
                                oDataGridViewRow.Cells[13].Value = string.IsNullOrEmpty(strAmount) ? "" : strAmount;
                                // The balance starts at the summed amount and drops by each row's
                                // amount. Example: a total of 21000 and a first row of 10500 leave
                                // 10500.
                                strReceiptAmount = (Convert.ToDouble(string.IsNullOrEmpty(strReceiptAmount) ? "0" : strReceiptAmount.Replace(",", "")) - Convert.ToDouble(string.IsNullOrEmpty(strAmount) ? "0" : strAmount.Replace(",", ""))).ToString();
                                oDataGridViewRow.Cells[14].Value = UtilityClass.MarkNumber(strReceiptAmount);
                                dgvReceiptPlan.Rows.Add(oDataGridViewRow);
                            }
                        }
                        break;

                    // Asks for a monthly quantity, then for each order line emits rows of that
                    // size until the line's quantity runs out, pricing each row from the line's
                    // unit price.
                    case "M":
                        dgvReceiptPlan.Rows.Clear();
                        dblTotalQuantity = 0;
                        dblQuantity = 0;
                        dblTotalAmount = 0;
                        dblBalanceAmount = 0;
                        dblMonthQuantity = 0;
                        InputDialog frmMonthQuantity = new InputDialog();
                        frmMonthQuantity.lbQuestionMessage.Text = "請輸入每月請款人力數!";
                        frmMonthQuantity.txtInput.Text = "1";
                        frmMonthQuantity.StartPosition = FormStartPosition.CenterParent;
                        if (frmMonthQuantity.ShowDialog() == DialogResult.OK)
                        {
                            dblMonthQuantity = Convert.ToDouble(frmMonthQuantity.GetMsg());
                        }
                        frmMonthQuantity.Dispose();
                        foreach (DataGridViewRow oDGVRow in dgvOrderContent.Rows)
                        {
                            dblTotalQuantity = 0;
                            strQuantity = (string)oDGVRow.Cells["cQuantity"].Value;
                            dblQuantity = Convert.ToDouble(string.IsNullOrEmpty(strQuantity) ? "0" : strQuantity.Replace(",", ""));
                            // The amount cell is parsed straight from the object, so a null value
                            // gives 0.
                            dblTotalAmount = Convert.ToDouble(oDGVRow.Cells["cAmount"].Value);
                            // A double's text is never empty, so the balance always starts at the
                            // line's amount.
                            dblBalanceAmount = string.IsNullOrEmpty(dblTotalAmount.ToString()) ? 0 : dblTotalAmount;
                            oComboBoxCell = (DataGridViewComboBoxCell)oDGVRow.Cells["cOrderContent"];
                            blIsOK = false;
                            // The grid's trailing new row is skipped, so it makes no receipt rows.
                            if (!oDGVRow.IsNewRow)
                            {
                                // The line's quantity as read above; an empty one gives no passes.
                                dblTotalQuantity = dblQuantity;
                                // The number of passes follows the line quantity, not the number
                                // of months. Example: quantity 5 and monthly 2 give passes of 2, 2
                                // and 1, then two passes with negative quantity whose rows are
                                // dropped. A fractional tail such as the 0.5 left from 3.5 by
                                // monthly 1 gets no pass, because i stops at 3.
                                for (double i = 1; i <= dblTotalQuantity; i++)
                                {
                                    oDataGridViewRow = new DataGridViewRow();
                                    oDataGridViewRow.CreateCells(dgvReceiptPlan);
                                    dgvComboBoxCell = (DataGridViewComboBoxCell)oDataGridViewRow.Cells[1];
                                    if (dgvComboBoxCell.Items.Count == 0)
                                    {
                                        dgvComboBoxCell.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                                        dgvComboBoxCell.DisplayMember = "ArgumentValue";
                                        dgvComboBoxCell.ValueMember = "ArgumentID";
                                    }
                                    dgvComboBoxCell.Value = oComboBoxCell.Value;
                                    oDataGridViewRow.Cells[2].Value = oDGVRow.Cells["cOrderItem"].Value;
                                    oDataGridViewRow.Cells[3].Value = (intPhase++).ToString();
                                    strUnitPrice = (string)oDGVRow.Cells["cUnitPrice"].Value;
                                    oDataGridViewRow.Cells[5].Value = string.IsNullOrEmpty(strUnitPrice) ? "" : strUnitPrice;
                                    // A full month is billed while at least a monthly quantity
                                    // remains. An exact match (2 left, monthly 2) takes this
                                    // branch and leaves 0.
                                    if (dblQuantity >= dblMonthQuantity)
                                    {
                                        oDataGridViewRow.Cells[6].Value = UtilityClass.MarkNumber(dblMonthQuantity, 2);
                                        dblQuantity = dblQuantity - dblMonthQuantity;
                                        oDataGridViewRow.Cells[7].Value = UtilityClass.MarkNumber(dblQuantity, 2);
                                    }
                                    else
                                    {
                                        oDataGridViewRow.Cells[6].Value = UtilityClass.MarkNumber(dblQuantity, 2);
                                        // Whatever is left is billed here, and subtracting the
                                        // monthly figure always makes the remainder negative when
                                        // that figure is positive.
                                        dblQuantity = dblQuantity - dblMonthQuantity;
                                        //剩余数量为负数时，下一期请款数量为零
                                        if (dblQuantity < 0) oDataGridViewRow.Cells[7].Value = UtilityClass.MarkNumber(0, 2);
                                    }

                                    // The period quantity is read back from the formatted text in
                                    // cell 6. An empty unit price counts as 0.
                                    dblTotalAmount = Convert.ToDouble(oDGVRow.Cells["cUnitPrice"].Value) * Convert.ToDouble(oDataGridViewRow.Cells[6].Value);
                                    // Example: unit price 50000 and period quantity 1 give tax
                                    // 2500, amount 52500, and a balance lowered by 52500.
                                    strReceiptUnitPrice = (dblTotalAmount * dblInvoiceTaxRate).ToString();
                                    oDataGridViewRow.Cells[12].Value = (string.IsNullOrEmpty(dblTotalAmount.ToString()) ? "0" : UtilityClass.MarkNumber(strReceiptUnitPrice));
                                    oDataGridViewRow.Cells[13].Value = (string.IsNullOrEmpty(dblTotalAmount.ToString()) ? "0" : UtilityClass.MarkNumber(dblTotalAmount * (1 + dblInvoiceTaxRate)));
                                    //可用余额
                                    dblBalanceAmount = dblBalanceAmount - dblTotalAmount * (1 + dblInvoiceTaxRate);
                                    oDataGridViewRow.Cells[14].Value = UtilityClass.MarkNumber(dblBalanceAmount);
                                    // Rows with zero or negative quantity are not added, but
                                    // intPhase has already moved on for them.
                                    if ((Convert.ToDouble(oDataGridViewRow.Cells[6].Value) > 0))
                                    {
                                        dgvReceiptPlan.Rows.Add(oDataGridViewRow);
                                    }
                                }
                            }
                        }
                        break;

                    // The grid was cleared at the start, so these pay types leave the receipt plan
                    // empty.
                    case "D":
                        MessageBox.Show("人日無法產生請款計劃!", "提示");
                        break;

                    case "H":
                        MessageBox.Show("人時無法產生請款計劃!", "提示");
                        break;
                }

                #endregion
            }
        }


        
        /// <summary>
        /// Removes thousands separators from the price or quantity as editing starts, so the user
        /// edits the bare number. CellEndEdit puts the formatting back.
        /// </summary>
        private void dgvOutSourcingContent_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strUnitPrice = "";
            string strQuantity = "";

            if (this.dgvOutSourcingContent.Columns[e.ColumnIndex].Name == "cOutUnitPrice")
            {
                strUnitPrice = (string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutUnitPrice"].Value;
                if (string.IsNullOrEmpty(strUnitPrice))
                {
                    // An empty cell is left as it is; there is nothing to strip.
                    return;
                }
                else
                {
                    dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutUnitPrice"].Value = strUnitPrice.Replace(",", "");
                }
            }
            if (this.dgvOutSourcingContent.Columns[e.ColumnIndex].Name == "cOutQuantity")
            {
                strQuantity = (string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutQuantity"].Value;
                if (string.IsNullOrEmpty(strQuantity))
                {
                    return;
                }
                else
                {
                    dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutQuantity"].Value = strQuantity.Replace(",", "");
                }
            }
        }

        /// <summary>
        /// Reformats the edited price or quantity, recomputes cOutAmount when both are present, and
        /// refreshes the totals through CountOutSourcingSum. Emptying a price or quantity returns
        /// early, before the amount and sum steps run.
        /// </summary>
        private void dgvOutSourcingContent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strUnitPrice = "";
            string strQuantity = "";
            //======金额格式
            if (this.dgvOutSourcingContent.Columns[e.ColumnIndex].Name == "cOutUnitPrice")
            {
                strUnitPrice = (string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutUnitPrice"].Value;
                if (string.IsNullOrEmpty(strUnitPrice))
                {
                    return;
                }
                else
                {
                    // The price is formatted with MarkNumber's single-argument form, and the
                    // quantity below with 2 decimals.
                    dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutUnitPrice"].Value = UtilityClass.MarkNumber(strUnitPrice);
                }
            }
            if (this.dgvOutSourcingContent.Columns[e.ColumnIndex].Name == "cOutQuantity")
            {
                strQuantity = (string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutQuantity"].Value;
                if (string.IsNullOrEmpty(strQuantity))
                {
                    return;
                }
                else
                {
                    dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutQuantity"].Value = UtilityClass.MarkNumber(strQuantity,2);
                }
            }
            // The non-short-circuit "|" evaluates both name checks, which have no side effects, so
            // the result is the same as "||".
            if (dgvOutSourcingContent.Columns[e.ColumnIndex].Name.ToString() == "cOutQuantity" | dgvOutSourcingContent.Columns[e.ColumnIndex].Name.ToString() == "cOutUnitPrice")
            {
                strUnitPrice = (string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutUnitPrice"].Value;
                strQuantity = (string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutQuantity"].Value;
                if (!string.IsNullOrEmpty(strUnitPrice) & !string.IsNullOrEmpty(strQuantity))
                {
                    // A percentage applies to the price. Example: price 100000 and quantity "30%"
                    // give 100000 × 30 / 100 = 30000. A plain quantity multiplies, so 1000 × 2.5 =
                    // 2500.
                    if (strQuantity.IndexOf("%") == -1)
                    {
                        dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutAmount"].Value = UtilityClass.MarkNumber(Convert.ToDouble(strUnitPrice.Replace(",", "")) * Convert.ToDouble(strQuantity.Replace(",", "")));
                    }
                    else
                    {
                        dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutAmount"].Value = UtilityClass.MarkNumber(Convert.ToDouble(strUnitPrice.Replace(",", "")) * Convert.ToDouble(strQuantity.Replace("%", "")) / 100);
                    }
                }
            }

            // This runs after edits to any column, not only price or quantity.
            this.CountOutSourcingSum();
        }

        /// <summary>
        /// Each time a row gets focus its item number is reset to position + 1, so numbering
        /// follows the grid order after deletions. The combo is bound only when it has no items
        /// yet.
        /// </summary>
        private void dgvOutSourcingContent_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutOrderItem"].Value = (e.RowIndex + 1).ToString();
            DataGridViewComboBoxCell oComboBoxCell = (DataGridViewComboBoxCell)this.dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutOrderContent"];
            if (oComboBoxCell.Items.Count == 0)
            {
                oComboBoxCell.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                oComboBoxCell.DisplayMember = "ArgumentValue";
                oComboBoxCell.ValueMember = "ArgumentID";
            }
        }

        /// <summary>
        /// Restores the saved content choice for a row loaded with an item number by querying
        /// OTB_SAL_OutSourcingContent by sales order and item. Only e.RowIndex, the first row of
        /// the added batch, is handled.
        /// </summary>
        private void dgvOutSourcingContent_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridViewComboBoxCell oComboBoxCell;
            string strItemNo = (string)dgvOutSourcingContent.Rows[e.RowIndex].Cells[0].Value;

            if (!string.IsNullOrEmpty(strItemNo))
            {
                // Apostrophes are doubled so each value stays inside its SQL string literal.
                string strSQL = "Select OrderContent From OTB_SAL_OutSourcingContent Where SalesOrderNo='" + txtSalesOrderNo.Text.Trim().Replace("'", "''") + "' And ItemNo = '" + strItemNo.Replace("'", "''") + "'";
                DataTable oDataTable = UtilityClass.GetSQLResult(strSQL).Tables["Result"];
                // Under Mono a line typed in this session is reported here too; it has no saved row yet.
                if (oDataTable.Rows.Count == 0)
                    return;
                string strValue = oDataTable.Rows[0]["OrderContent"].ToString();
                oComboBoxCell = (DataGridViewComboBoxCell)this.dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutOrderContent"];
                // The data source is bound before Value is set, so the saved OrderContent matches
                // an ArgumentID in the list.
                oComboBoxCell.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                oComboBoxCell.DisplayMember = "ArgumentValue";
                oComboBoxCell.ValueMember = "ArgumentID";
                oComboBoxCell.Value = strValue;
            }
        }

        /// <summary>
        /// The row is rejected only when exactly one of price or quantity is missing. When both are
        /// missing, intMissing reaches 2 and the row passes. Errors are logged and the row is not
        /// blocked.
        /// </summary>
        private void dgvOutSourcingContent_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strMessage = "";
            int intMissing = 0;
            try
            {
                DataGridViewComboBoxCell dgvComboBoxCell = (DataGridViewComboBoxCell)this.dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutOrderContent"];
                // Only rows with a chosen content are checked. When just one field is missing,
                // strMessage names that field.
                if (!string.IsNullOrEmpty((string)dgvComboBoxCell.Value))
                {
                    if (string.IsNullOrEmpty((string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutUnitPrice"].Value))
                    {
                        strMessage = "請輸入委外單價";
                        intMissing++;
                    }
                    if (string.IsNullOrEmpty((string)dgvOutSourcingContent.Rows[e.RowIndex].Cells["cOutQuantity"].Value))
                    {
                        strMessage = "請輸入委外數量";
                        intMissing++;
                    }
                    if (strMessage != "" && intMissing < 2)
                    {
                        dgvOutSourcingContent.Rows[e.RowIndex].ErrorText = strMessage;
                        // Cancelling keeps focus on the row until it is fixed; RowValidated clears
                        // the error text once it passes.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);
            }
        }

        /// <summary>
        /// Runs only after validation succeeds, so it clears any error left from a cancelled
        /// attempt.
        /// </summary>
        private void dgvOutSourcingContent_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            dgvOutSourcingContent.Rows[e.RowIndex].ErrorText = "";
        }

        /// <summary>
        /// The phase is reset to position + 1 whenever a row gets focus, which overwrites phases
        /// written during generation. The item combo is bound lazily.
        /// </summary>
        private void dgvReceiptPlan_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.dgvReceiptPlan.Rows[e.RowIndex].Cells["cPhase"].Value = (e.RowIndex + 1).ToString();
            DataGridViewComboBoxCell oComboBoxCell = (DataGridViewComboBoxCell)this.dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptItem"];
            if (oComboBoxCell.Items.Count == 0)
            {
                oComboBoxCell.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                oComboBoxCell.DisplayMember = "ArgumentValue";
                oComboBoxCell.ValueMember = "ArgumentID";
            }
        }

        /// <summary>
        /// Each failing check overwrites strMessage, so only the last failure is shown. The item
        /// and expected-date checks skip the new row. The quantity, amount and actual-date checks
        /// run whenever an invoice number exists.
        /// </summary>
        private void dgvReceiptPlan_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strMessage = "";
            string strExpectedReceiptDate = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cExpectedReceiptDate"].Value;
            string strExpectedReceiptedDate = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cExpectedReceiptedDate"].Value;
            string strReceiptNo = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptNo"].Value;
            string strPhase = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cItemNo"].Value;
            string strReceiptAmount = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptAmount"].Value;
            string strActualReceiptDate = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cActualReceiptDate"].Value;
            string strActualReceiptedDate = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cActualReceiptedDate"].Value;
            string strQuantity = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptQuantity"].Value;
            try
            {
                if (!dgvReceiptPlan.Rows[e.RowIndex].IsNewRow)
                {
                    DataGridViewComboBoxCell dgvComboBoxCell = (DataGridViewComboBoxCell)this.dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptItem"];
                    if (string.IsNullOrEmpty((string)dgvComboBoxCell.Value))
                    {
                        strMessage = "請選擇請款項目";
                    }
                    if (!string.IsNullOrEmpty(strExpectedReceiptDate))
                    {
                        if (!UtilityClass.IsDate(strExpectedReceiptDate))
                        {
                            // IsDate decides validity; the message tells the user to type dates as
                            // yyyy/mm/dd.
                            strMessage = "預計請款日期格式錯誤(應為：yyyy/mm/dd)!";
                        }
                    }
                    if (!string.IsNullOrEmpty(strExpectedReceiptedDate))
                    {
                        if (!UtilityClass.IsDate(strExpectedReceiptedDate))
                        {
                            strMessage = "預計收款日期格式錯誤(應為：yyyy/mm/dd)!";
                        }
                        // The order check runs only when both expected dates are valid dates. The
                        // expected invoice date may not come after the expected receipt date.
                        if (UtilityClass.IsDate(strExpectedReceiptDate) && UtilityClass.IsDate(strExpectedReceiptedDate) && DateTime.Compare(Convert.ToDateTime(strExpectedReceiptDate + " 00:00:00"), Convert.ToDateTime(strExpectedReceiptedDate + " 00:00:00")) > 0)
                        {
                            strMessage = "預計收款日期應大於等於預計請款日期!";
                        }
                    }
                }
                // With an invoice number the row must have a quantity. A quantity containing "%"
                // is accepted without the number check.
                if (!string.IsNullOrEmpty(strReceiptNo))
                {
                    if (string.IsNullOrEmpty(strQuantity))
                    {
                        strMessage = "請輸入請款數量";
                    }
                    else
                    {
                        // Commas are removed only in the local copy for the check; the cell keeps
                        // its formatted text.
                        strQuantity = strQuantity.Replace(",", "");
                        if (strQuantity.IndexOf("%") == -1)
                        {
                            if (!UtilityClass.IsNumber(strQuantity))
                            {
                                strMessage = "請款數量，數字格式有誤!";
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(strReceiptAmount))
                    {
                        strReceiptAmount = strReceiptAmount.Replace(",", "");
                        if (!UtilityClass.IsNumber(strReceiptAmount))
                        {
                            strMessage = "請款金額，數字格式有誤!";
                        }
                    }
                    if (!string.IsNullOrEmpty(strActualReceiptDate))
                    {
                        if (!UtilityClass.IsDate(strActualReceiptDate))
                        {
                            strMessage = "實際請款日期格式錯誤(應為：yyyy/mm/dd)!";
                        }
                    }
                    if (!string.IsNullOrEmpty(strActualReceiptedDate))
                    {
                        if (!UtilityClass.IsDate(strActualReceiptedDate))
                        {
                            strMessage = "實際收款日期格式錯誤(應為：yyyy/mm/dd)!";
                        }
                        // The actual receipt date may not come before the actual invoice date,
                        // when both are valid dates.
                        if (UtilityClass.IsDate(strActualReceiptDate) && UtilityClass.IsDate(strActualReceiptedDate) && DateTime.Compare(Convert.ToDateTime(strActualReceiptDate + " 00:00:00"), Convert.ToDateTime(strActualReceiptedDate + " 00:00:00")) > 0)
                        {
                            strMessage = "實際收款日期應大於等於實際請款日期!";
                        }
                    }
                }
                // Any message cancels leaving the row and shows the text on the row header;
                // exceptions are logged and the row is let through.
                if (strMessage != "")
                {
                    dgvReceiptPlan.Rows[e.RowIndex].ErrorText = strMessage;
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);
            }
        }

        /// <summary>
        /// ReArrangeReceipt runs first, then the error text from any earlier failed attempt is
        /// cleared.
        /// </summary>
        private void dgvReceiptPlan_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            ReArrangeReceipt(e);
            dgvReceiptPlan.Rows[e.RowIndex].ErrorText = "";
        }

        /// <summary>
        /// Restores the saved receipt item for a loaded row from OTB_SAL_ReceiptPlan by sales
        /// order, item number and phase. Any row that already has an invoice number becomes
        /// read-only.
        /// </summary>
        private void dgvReceiptPlan_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            string strSalesOrderNo = txtSalesOrderNo.Text.Trim();
            string strItemNo = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cItemNo"].Value;
            string strPhase = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cPhase"].Value;
            string strReceiptNo = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptNo"].Value;

            if (!string.IsNullOrEmpty(strPhase))
            {
                // A missing item number is queried as an empty string instead of throwing on null.
                string strSQL = "Select ReceiptItem From OTB_SAL_ReceiptPlan Where SalesOrderNo='" + strSalesOrderNo.Replace("'", "''") + "' And ItemNo = '" + (strItemNo ?? "").Replace("'", "''") + "' And Phase = '" + strPhase.Replace("'", "''") + "'";
                using (DataTable oDataTable = UtilityClass.GetSQLResult(strSQL).Tables["Result"])
                {
                    if (oDataTable.Rows.Count > 0)
                    {
                        string strReceiptItem = oDataTable.Rows[0]["ReceiptItem"].ToString();
                        DataGridViewComboBoxCell oComboBoxCell = (DataGridViewComboBoxCell)this.dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptItem"];
                        oComboBoxCell.DataSource = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];
                        oComboBoxCell.DisplayMember = "ArgumentValue";
                        oComboBoxCell.ValueMember = "ArgumentID";
                        oComboBoxCell.Value = strReceiptItem;
                    }
                }
            }
            if (!string.IsNullOrEmpty(strReceiptNo))
            {
                // Locked rows also stop CellContentClick, which returns for read-only rows, so no
                // accounting entry can be opened for them again.
                dgvReceiptPlan.Rows[e.RowIndex].ReadOnly = true;
                
            }

        }

        /// <summary>
        /// Opens the setup dialog modally and passes this form's name as both the owner name and
        /// the XML name. The form is disposed afterwards because ShowDialog does not dispose it on
        /// close.
        /// </summary>
        private void tsbSetup_Click(object sender, EventArgs e)
        {
            PayPlanManagementSetup frmSetup = new PayPlanManagementSetup();
            frmSetup.Owner = this;
            frmSetup.strOwnerForm = this.Name.ToString();
            frmSetup.strXMLName = this.Name.ToString();
            frmSetup.StartPosition = FormStartPosition.CenterParent;
            frmSetup.ShowDialog();
            frmSetup.Dispose();
        }

        /// <summary>
        /// The button column opens the accounting entries dialog, prefilled from an XML template
        /// with the invoice number and the receipt amount. Each Accounting element becomes one
        /// voucher line.
        /// </summary>
        private void dgvReceiptPlan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row index -1 and carry no row data.
            if (e.RowIndex < 0)
            {
                return;
            }
            string strDC = "";
            string strReceiptNo = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptNo"].Value;
            string strAmount = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptAmount"].Value;
            try
            {
                DataGridView senderGrid = (DataGridView)sender;
                // Only button columns react; other content clicks do nothing.
                if (senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    if (string.IsNullOrEmpty(strReceiptNo))
                    {
                        MessageBox.Show("請輸入發票號碼!", "提示");
                        return;
                    }
                    if (senderGrid.Rows[e.RowIndex].ReadOnly)
                    {
                        return;
                    }
                    AccountingEntries frmAccountingEntries = new AccountingEntries();
                    frmAccountingEntries.strOwnerForm = "PayPlanManagement_Receive";
                    frmAccountingEntries.Owner = this;
                    frmAccountingEntries.StartPosition = FormStartPosition.CenterParent;
                    frmAccountingEntries.strFrmStatus = "ADD";
                    frmAccountingEntries.txtProjectName.Text = txtProjectName.Text;
                    frmAccountingEntries.txtProjectNumber.Text = txtProjectNumber.Text;
                    // The setting is joined directly to the file name, so it must end with a path
                    // separator. A missing key returns null, and ToString then throws into the
                    // catch below.
                    string strXmlFilePath = ConfigurationManager.AppSettings["XMLFilePath"].ToString() + this.Name.ToString() + "_Receipt.xml";
                    if (System.IO.File.Exists(strXmlFilePath))
                    {
                        XDocument xmlDoc = XDocument.Load(strXmlFilePath);
                        foreach (XElement oXe in xmlDoc.Descendants("Accounting"))
                        {
                            DataGridViewRow oDGVRow = new DataGridViewRow();
                            oDGVRow.CreateCells(frmAccountingEntries.dgvDataMaintain);
                            // A missing SubAccounting element or DC attribute throws, and the
                            // catch below logs it.
                            strDC = oXe.Element("SubAccounting").Attribute("DC").Value.ToString();
                            // A DC value other than "D" or "C" still adds a line, but with no
                            // cells filled.
                            switch (strDC)
                            {
                                // Debit lines put the amount in the debit column and credit lines in
                                // the credit column. Both copy the invoice number into the
                                // description.
                                case "D":
                                    oDGVRow.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBID].Value = oXe.Element("SubAccounting").Value.ToString();
                                    oDGVRow.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBNAME].Value = oXe.Element("SubAccounting").Attribute("SubName").Value.ToString();
                                    oDGVRow.Cells[(int)frmAccountingEntries.MEMO].Value = "發票號碼：" + strReceiptNo;
                                    oDGVRow.Cells[(int)frmAccountingEntries.DEBIT].Value = strAmount;
                                    break;
                                case "C":
                                    oDGVRow.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBID].Value = oXe.Element("SubAccounting").Value.ToString();
                                    oDGVRow.Cells[(int)frmAccountingEntries.ACCOUNTINGSUBNAME].Value = oXe.Element("SubAccounting").Attribute("SubName").Value.ToString();
                                    oDGVRow.Cells[(int)frmAccountingEntries.MEMO].Value = "發票號碼：" + strReceiptNo;
                                    oDGVRow.Cells[(int)frmAccountingEntries.CREDIT].Value = strAmount;
                                    break;
                            }
                            blIsAdded = false;
                            //自动写入日期
                            if (string.IsNullOrEmpty((string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cActualReceiptDate"].Value))
                            {
                                // The date is written only while the cell is empty, so later
                                // elements leave it alone. "/" in a custom format is the current
                                // culture's date separator.
                                dgvReceiptPlan.Rows[e.RowIndex].Cells["cActualReceiptDate"].Value = DateTime.Now.ToString("yyyy/MM/dd");
                            }
                            frmAccountingEntries.dgvDataMaintain.Rows.Add(oDGVRow);
                        }
                        // dgeArgs is set only when the template exists; without it the dialog
                        // opens empty.
                        frmAccountingEntries.dgeArgs = e;
                    }
                    // Shown modally, then disposed, because ShowDialog does not dispose the form.
                    frmAccountingEntries.ShowDialog();
                    frmAccountingEntries.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);
            }
        }

        /// <summary>
        /// ReArrangeReceipt runs on every cell entry, and any exception is logged rather than
        /// shown.
        /// </summary>
        private void dgvReceiptPlan_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                ReArrangeReceipt(e);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", ex);
            }
        }

        /// <summary>
        /// Uppercases the invoice number and reformats the unit price and quantity after an edit.
        /// </summary>
        private void dgvReceiptPlan_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strUnitPrice = "";
            string strQuantity = "";
            string strText = "";
            //=====发票号转为大写
            if (this.dgvReceiptPlan.Columns[e.ColumnIndex].Name == "cReceiptNo")
            {
                strText = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptNo"].Value;
                // A null or empty entry is stored as "", so it is never left null.
                dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptNo"].Value = string.IsNullOrEmpty(strText) ? "" : strText.ToUpper();
            }
            //=====验证金额格式
            if (this.dgvReceiptPlan.Columns[e.ColumnIndex].Name == "cReceiptUnitPrice")
            {
                strUnitPrice = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptUnitPrice"].Value;
                if (string.IsNullOrEmpty(strUnitPrice))
                {
                    return;
                }
                else
                {
                    // The price uses MarkNumber's single-argument form; the quantity below uses 2
                    // decimals.
                    dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptUnitPrice"].Value = UtilityClass.MarkNumber(strUnitPrice);
                }
            }
            if (this.dgvReceiptPlan.Columns[e.ColumnIndex].Name == "cReceiptQuantity")
            {
                strQuantity = (string)dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptQuantity"].Value;
                if (string.IsNullOrEmpty(strQuantity))
                {
                    return;
                }
                else
                {
                    dgvReceiptPlan.Rows[e.RowIndex].Cells["cReceiptQuantity"].Value = UtilityClass.MarkNumber(strQuantity, 2);
                }
            }
        }
    }
}
