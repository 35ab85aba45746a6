/*
 * Drives 請款計劃維護 through whole orders. StartOrder picks a project row, enters edit mode, picks a
 * customer and draws an order number; Line types order lines; SaveAndEdit saves and reopens the
 * order so the plan buttons work. The tests then generate receipt and pay plans, check the amounts
 * the grids compute, write off an invoice into a voucher and receivable, and list, search and
 * delete orders. The asserted amounts add 5% to each line, as in 1,000 × 2 = 2,000 plus 100.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>帳務管理 → 請款計劃維護 (PayPlanManagement).</summary>
    public class PayPlanTests
    {
        /// <summary>Types a line into an order grid: a new row, its item, price and quantity.</summary>
        static void Line(DataGridView grid, string item, string price, string quantity, string prefix = "c")
        {
            // Rows.Add with an array sized to the grid's columns appends an empty row and returns
            // its index.
            int row = grid.Rows.Add(new object[grid.Columns.Count]);
            grid.CurrentCell = grid.Rows[row].Cells[prefix + "UnitPrice"];
            // The item column is cOrderContent or cOutOrderContent, while price and quantity take
            // the prefix, as in cOutUnitPrice.
            Ui.Edit(grid, row, prefix == "c" ? "cOrderContent" : "cOutOrderContent", item);
            Ui.Edit(grid, row, prefix + "UnitPrice", price);
            Ui.Edit(grid, row, prefix + "Quantity", quantity);
        }

        /// <summary>Opens 請款計劃維護 and starts an order for a project row, up to its lines.</summary>
        static PayPlanManagement StartOrder(MainForm main, string project, string customer)
        {
            var form = Ui.Open<PayPlanManagement>(main, "tsmiPayPlanManagement");
            var list = Ui.Get<DataGridView>(form, "dgvOrderList");
            // The row is found by project number and clicked in its customer column.
            Ui.ClickCell(list, Ui.RowOf(list, "cProjectNumber", project), "cCustomerName");
            Ui.Click(form, "tsbEdit");
            // The customer picker opens modally; its handler selects the customer's row and
            // confirms with btnPick.
            Ui.Modal(() => Ui.Click(form, "btnGetCustomer"), picker =>
            {
                Ui.Select(Ui.Get<DataGridView>(picker, "dgvDataMaintain"), "cCustomerID", customer);
                Ui.Click(picker, "btnPick");
            });
            // Draws the order number into txtSalesOrderNo, where the tests read it.
            Ui.Click(form, "btnGetSalesOrderNo");
            Ui.Get<RadioButton>(form, "rbPayType").Checked = true;
            Ui.Get<RadioButton>(form, "rbOrderStatusOpen").Checked = true;
            return form;
        }

        /// <summary>Saves the order, opens it again from the list and starts editing it: the plan
        /// buttons are enabled for an order that has a number.</summary>
        static void SaveAndEdit(PayPlanManagement form, string order)
        {
            // Saving gives the order its stored number, and clicking it in the list loads it back
            // before edit mode is entered.
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            var list = Ui.Get<DataGridView>(form, "dgvOrderList");
            Ui.ClickCell(list, Ui.RowOf(list, "cOrderID", order), "cCustomerName");
            Ui.Click(form, "tsbEdit");
        }

        [Fact]
        public void OrderIsStartedForAProjectAndSaved()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026002", "C002");
            string order = Ui.Get<TextBox>(form, "txtSalesOrderNo").Text;
            // The number is OTK, the current year and month, then three digits.
            Assert.Matches("^OTK" + DateTime.Now.ToString("yyyyMM") + @"\d{3}$", order);
            Assert.Equal("C002", Ui.Get<TextBox>(form, "txtCustomerID").Text);

            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "人力", "1000", "2");
            var content = Ui.Get<DataGridView>(form, "dgvOrderContent");
            // 1000 × 2 = 2,000, so the tax cell shows 100 and the amount shows 2,100.
            Assert.Equal("100", content.Rows[0].Cells["cTax"].Value);
            Assert.Equal("2,100", content.Rows[0].Cells["cAmount"].Value);
            Line(Ui.Get<DataGridView>(form, "dgvOutSourcingContent"), "軟體", "300", "2", "cOut");

            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            var header = Ui.Query("Select * From OTB_SAL_OrderList Where SalesOrderNo = @p0", order).Rows[0];
            Assert.Equal("P", header["PayType"]);
            Assert.Equal("P2026002", header["ProjectNumber"]);
            var line = Ui.Query("Select * From OTB_SAL_OrderContent Where SalesOrderNo = @p0", order).Rows[0];
            // The stored price decrypts to the formatted text 1,000, not the typed 1000.
            Assert.Equal("1,000", UtilityClass.DecryptDES((string)line["UnitPrice"], Ui.Key));
            // The item is stored as code 01 rather than as the text 人力.
            Assert.Equal("01", line["OrderContent"]);
            Assert.Single(Ui.Query("Select * From OTB_SAL_OutSourcingContent Where SalesOrderNo = @p0", order).Rows);
            Ui.Close(main);
        }
    
        [Fact]
        public void PlansAreGeneratedAndTheSavedOrderReopensAndKeepsItsHeader()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026001", "C001");
            string order = Ui.Get<TextBox>(form, "txtSalesOrderNo").Text;
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "人力", "800", "1");
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "軟體", "2500", "2");
            Line(Ui.Get<DataGridView>(form, "dgvOutSourcingContent"), "軟體", "300", "1", "cOut");
            SaveAndEdit(form, order);

            // Both plan buttons ask for confirmation, which is why they run inside Ui.Modal.
            Ui.Modal(() => Ui.Click(form, "btnArrangeProject"));
            Ui.Modal(() => Ui.Click(form, "btnArrangToPayProject"));
            var receipt = Ui.Get<DataGridView>(form, "dgvReceiptPlan");
            var pay = Ui.Get<DataGridView>(form, "dgvToPayPlan");
            // 專案分期: what is left counts the whole order (840 + 5,250), whichever phase is entered.
            Ui.ClickCell(receipt, 0, "cReceiptQuantity");
            // 840 is 800 × 1 plus 40 tax, and 5,250 is 2,500 × 2 plus 250, the same 5% as above.
            Assert.Equal("840", receipt.Rows[0].Cells["cReceiptAmount"].Value);
            Assert.Equal("5,250", receipt.Rows[0].Cells["cRestReceiptAmount"].Value);
            Assert.Equal("0.00", receipt.Rows[1].Cells["cRestReceipt"].Value);
            Assert.Equal("0.00", pay.Rows[0].Cells["cRestPayQuantity"].Value);
            // A phase total of 800 against the 840 line is refused on save with the
            // cumulative-amount message.
            Ui.Edit(receipt, 0, "cReceiptAmount", "800");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "請款計劃人力累計金額有誤!" }, Ui.Messages);
            Ui.Edit(receipt, 0, "cReceiptAmount", "840");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);

            var list = Ui.Get<DataGridView>(form, "dgvOrderList");
            // Selecting the order in the list reloads the header, the lines and both plans from
            // the tables.
            Ui.ClickCell(list, Ui.RowOf(list, "cOrderID", order), "cCustomerName");
            Assert.Equal("800", Ui.Get<DataGridView>(form, "dgvOrderContent").Rows[0].Cells["cUnitPrice"].Value);
            Assert.Equal("840", receipt.Rows[0].Cells["cReceiptAmount"].Value);
            // The pay plan holds the outsourcing line's 300 with no tax added.
            Assert.Equal("300", pay.Rows[0].Cells["cPayAmount"].Value);
            // rbPayType is still checked after the reload, so the header's PayType P is loaded
            // back.
            Assert.True(Ui.Get<RadioButton>(form, "rbPayType").Checked);

            Ui.Click(form, "tsbEdit");
            Ui.Get<RadioButton>(form, "rbOrderStatusClose").Checked = true;
            // 人力 split into three phases with cents that add up to its 840.
            Ui.Edit(receipt, 0, "cReceiptAmount", "256.1");
            foreach (var amount in new[] { "256.3", "327.6" })
            {
                // Each extra phase is a new row holding the 人力 item and its amount.
                int row = receipt.Rows.Add(new object[receipt.Columns.Count]);
                Ui.Edit(receipt, row, "cReceiptItem", "人力");
                Ui.Edit(receipt, row, "cReceiptAmount", amount);
            }
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            // rbOrderStatusClose is stored as OrderStatus C.
            Assert.Equal("C", Ui.Query("Select OrderStatus From OTB_SAL_OrderList Where SalesOrderNo = @p0", order).Rows[0][0]);
            Ui.Close(main);
        }

        [Fact]
        public void ManMonthPlansAskForTheHeadcountAndManDaysAreRefused()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026004", "C002");
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "人力", "50000", "3");
            // A line without its quantity yet is saved, reopened and gives no plan rows.
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "軟體", "100", "");
            // The outsourcing grid also gets a priced line and a line without a quantity.
            Line(Ui.Get<DataGridView>(form, "dgvOutSourcingContent"), "軟體", "300", "1", "cOut");
            Line(Ui.Get<DataGridView>(form, "dgvOutSourcingContent"), "硬體", "100", "", "cOut");
            SaveAndEdit(form, Ui.Get<TextBox>(form, "txtSalesOrderNo").Text);
            // After the reload both outsourcing lines are present; IsNewRow leaves out the grid's
            // blank last row.
            Assert.Equal(2, Ui.Get<DataGridView>(form, "dgvOutSourcingContent").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // A line with only its item, so no amount yet, gets a phase too.
            var content = Ui.Get<DataGridView>(form, "dgvOrderContent");
            // Rows.Add returns the new row's index, which Edit uses to set only its item.
            Ui.Edit(content, content.Rows.Add(new object[content.Columns.Count]), "cOrderContent", "維護");
            Ui.Modal(() => Ui.Click(form, "btnArrangeProject"));
            Assert.Equal(3, Ui.Get<DataGridView>(form, "dgvReceiptPlan").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // Generating the receipt plan asks for confirmation, and no other message appears.
            Assert.Equal(new[] { "請問您是否確認要產生請款計劃?" }, Ui.Messages);
            Ui.Get<RadioButton>(form, "rbPayType1").Checked = true;
            // With rbPayType1 checked, the pay plan opens an input dialog, which is closed here
            // with btnOK and no typed value.
            Ui.Modal(() => Ui.Click(form, "btnArrangToPayProject"), input => Ui.Click(input, "btnOK"));
            Assert.Equal(1, Ui.Get<DataGridView>(form, "dgvToPayPlan").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // Generating the receipt plan again under rbPayType1 opens one InputDialog, answered
            // with a headcount of 1.
            var dialogs = Ui.Modal(() => Ui.Click(form, "btnArrangeProject"), input =>
            {
                Ui.Type(input, "txtInput", "1");
                Ui.Click(input, "btnOK");
            });
            Assert.IsType<OtherForm.InputDialog>(Assert.Single(dialogs));
            Assert.Equal("請輸入每月請款人力數!", Ui.Get<Label>(dialogs[0], "lbQuestionMessage").Text);
            // The regenerated receipt plan still has three rows.
            Assert.Equal(3, Ui.Get<DataGridView>(form, "dgvReceiptPlan").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

            Ui.Get<RadioButton>(form, "rbPayType2").Checked = true;
            Ui.Modal(() => Ui.Click(form, "btnArrangToPayProject"));
            // Under rbPayType2 the pay plan is refused; Last is used because other messages may
            // come first.
            Assert.Equal("人日無法產生付款計劃!", Ui.Messages.Last());
            Ui.Close(main);
        }

        /// <summary>分錄設定 → PayPlanManagementSetup → XMLSetting: one template line a subject,
        /// each picked through PickAccountingSubject.</summary>
        static void SetTemplate(PayPlanManagement form, string button, params (string subject, string side)[] lines)
        {
            // Ui.Modal gets one handler per dialog in the order they open: the setup dialog clicks
            // the given button, then the setting dialog, then one picker for each template line.
            var handlers = new System.Collections.Generic.List<Action<Form>>
            {
                setup => Ui.Click(setup, button),
                setting =>
                {
                    var grid = Ui.Get<DataGridView>(setting, "dgvDataMaintain");
                    // Each row's cAdd click opens a picker, handled by the later entries, and cDC
                    // gets the line's side.
                    foreach (var line in lines)
                    {
                        int row = grid.Rows.Add();
                        Ui.ClickCellContent(grid, row, "cAdd");
                        Ui.Edit(grid, row, "cDC", line.side);
                    }
                    // btnConfirm saves the template after every line has its subject and side.
                    Ui.Click(setting, "btnConfirm");
                },
            };
            // A foreach variable is new in each pass, so every picker handler selects its own
            // line's subject.
            foreach (var line in lines)
                handlers.Add(picker =>
                {
                    Ui.Select(Ui.Get<DataGridView>(picker, "dgvDataMaintain"), "cAccountingSubID", line.subject);
                    Ui.Click(picker, "btnPick");
                });
            // tsbSetup opens the whole chain of dialogs, and the call returns them all for the
            // check below.
            var dialogs = Ui.Modal(() => Ui.Click(form, "tsbSetup"), handlers.ToArray());
            Assert.Equal(new[] { "設定完成" }, Ui.Messages);
            // Setup, settings and pickers: each owned dialog is disposed once it returns.
            Assert.All(dialogs, d => Assert.True(d.IsDisposed));
        }

        [Fact]
        public void WriteOffWritesTheVoucherAndTheReceivable()
        {
            var main = Ui.Start();
            // Ui.Subject adds the two subjects the template needs: 1131 on the debit side and 4111
            // on the credit side.
            Ui.Subject("1131", "應收帳款", "A", "D");
            Ui.Subject("4111", "勞務收入", "I", "C");
            // Removing the saved receipt template makes SetTemplate start from an empty setting.
            System.IO.File.Delete(System.IO.Path.Combine("XML", "PayPlanManagement_Receipt.xml"));
            var form = Ui.Open<PayPlanManagement>(main, "tsmiPayPlanManagement");
            SetTemplate(form, "btnReceiptPlanSetup", ("1131", "借"), ("4111", "貸"));
            // A fresh form is opened for the order, and the template set above applies to it.
            form = StartOrder(main, "P2026005", "C001");
            string order = Ui.Get<TextBox>(form, "txtSalesOrderNo").Text;
            // 2,000 plus 5% gives the 2,100 that the voucher and the receivable carry.
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "維護", "2000", "1");
            SaveAndEdit(form, order);
            Ui.Modal(() => Ui.Click(form, "btnArrangeProject"));
            var receipt = Ui.Get<DataGridView>(form, "dgvReceiptPlan");

            // A write-off without an invoice number only prompts.
            Ui.Modal(() => Ui.ClickCellContent(receipt, 0, "cReceiptClean"));
            Assert.Equal(new[] { "請輸入發票號碼!" }, Ui.Messages);

            Ui.Edit(receipt, 0, "cReceiptNo", "AB12345678");
            object debit = null;
            // The write-off opens the AccountingEntries voucher; its first row's debit is read
            // before btnSave posts it.
            var entries = Ui.Modal(() => Ui.ClickCellContent(receipt, 0, "cReceiptClean"), dialog =>
            {
                var voucher = (AccountingEntries)dialog;
                debit = voucher.dgvDataMaintain.Rows[0].Cells[(int)voucher.DEBIT].Value;
                Ui.Click(dialog, "btnSave");
            });
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            Assert.Equal("2,100", debit);
            Assert.True(entries.Single().IsDisposed);
            // blIsAdded is set after the write-off.
            Assert.True(form.blIsAdded);

            var ar = Ui.Query("Select * From OTB_FNC_AccountReceivable Where SalesOrderNo = @p0", order).Rows[0];
            Assert.Equal("AB12345678", ar["ReceiptNo"]);
            // The receivable is written as not yet received, N, with its amount encrypted like the
            // order lines.
            Assert.Equal("N", ar["ReceiveStatus"]);
            Assert.Equal("2,100", UtilityClass.DecryptDES((string)ar["ReceiptAmount"], Ui.Key));
            // The voucher posts two journal lines, one per template subject, each carrying the
            // invoice number in Memo.
            var journal = Ui.Query("Select * From OTB_FNC_AccountingJournal Where Memo = @p0", "發票號碼：AB12345678").Rows;
            Assert.Equal(2, journal.Count);

            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            // Saving the order afterwards keeps the invoice number on the receipt plan row.
            Assert.Equal("AB12345678", Ui.Query("Select ReceiptNo From OTB_SAL_ReceiptPlan Where SalesOrderNo = @p0", order).Rows[0][0]);

            // A click on the pay plan's header row reaches its handler with row -1.
            typeof(PayPlanManagement).GetMethod("dgvToPayPlan_CellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { Ui.Get<DataGridView>(form, "dgvToPayPlan"), new DataGridViewCellEventArgs(0, -1) });
            Ui.Close(main);
        }

        [Fact]
        public void OrdersAreListedSearchedAndDeleted()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026006", "C003");
            string order = Ui.Get<TextBox>(form, "txtSalesOrderNo").Text;
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "硬體", "500", "1");
            SaveAndEdit(form, order);
            // The same order number under another book keeps its plan when this one is saved and deleted.
            Ui.Exec("Insert Into OTB_SAL_ReceiptPlan (AccountingBookID, SalesOrderNo, Phase) Values ('LansaliaEnergy', @p0, 1)", order);
            // Books lists the book IDs of this order's receipt-plan rows, sorted, so the state can
            // be compared before and after the delete.
            object[] Books() => Ui.Query("Select AccountingBookID From OTB_SAL_ReceiptPlan Where SalesOrderNo = @p0 Order By AccountingBookID", order).Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
            // Generating the plan under the login book and saving writes its own rows beside the
            // row inserted for the other book.
            Ui.Modal(() => Ui.Click(form, "btnArrangeProject"));
            Ui.Get<RadioButton>(form, "rbOrderStatusClose").Checked = true;
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            // After the save, both books hold plan rows for this order number.
            Assert.Equal(new object[] { "Lansalia", "LansaliaEnergy" }, Books());
            Ui.Close(main);

            // A new session lists the orders again from the tables.
            main = Ui.Start();
            form = Ui.Open<PayPlanManagement>(main, "tsmiPayPlanManagement");
            var list = Ui.Get<DataGridView>(form, "dgvOrderList");
            Assert.Contains(list.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["cProjectNumber"].Value == "P2026002");
            // Every listed order belongs to the login book.
            Assert.All(list.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Lansalia", r.Cells["AccountingBookID"].Value));

            Ui.Click(form, "tsbSearch");
            // A search with no criteria keeps the same book filter.
            Ui.Click(form, "tsbOK");
            Assert.All(list.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Lansalia", r.Cells["AccountingBookID"].Value));

            Ui.Click(form, "tsbSearch");
            Ui.Type(form, "txtSalesOrderNo", order);
            Ui.Get<RadioButton>(form, "rbOrderStatusClose").Checked = true;
            // Order number plus closed status narrow the list to exactly this order.
            Ui.Click(form, "tsbOK");
            Assert.Equal(new object[] { order }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cOrderID"].Value).ToArray());

            Ui.ClickCell(list, 0, "cCustomerName");
            // Delete asks to remove the order's billing data, and then the header and lines are
            // gone.
            Ui.Modal(() => Ui.Click(form, "tsbDelete"));
            Assert.Equal("請問您是否要刪除本訂單的相關請款資料?", Ui.Messages.First());
            Assert.Empty(Ui.Query("Select * From OTB_SAL_OrderList Where SalesOrderNo = @p0", order).Rows);
            Assert.Empty(Ui.Query("Select * From OTB_SAL_OrderContent Where SalesOrderNo = @p0", order).Rows);
            // Only the other book's plan row is left.
            Assert.Equal(new object[] { "LansaliaEnergy" }, Books());
            Ui.Close(main);
        }
}
}
