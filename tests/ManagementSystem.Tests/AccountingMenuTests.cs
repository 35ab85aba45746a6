/*
 * Opens the journal, ledger and book maintenance forms and the currency rate dialog from the main
 * form's menu items and works them as a user would. Each test then checks the grids, the messages,
 * the database or the saved XML. The journal test adds and deletes a voucher, and the ledger test
 * checks a running balance. The book test refuses a malformed year and a duplicate one. The rate
 * test checks that rates must be numbers and that they are kept by currency ID when the dialog is
 * reopened.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>會計管理系統: 日記帳功能, 分類帳查詢; 系統管理設定: 帳本管理.</summary>
    public class AccountingMenuTests
    {
        [Fact]
        public void JournalListsAddsAndDeletesVouchers()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            Ui.Subject("1102", "零用金", "A", "D");
            Ui.Subject("6101", "文具用品", "E", "D");
            var form = Ui.Open<AccountingJournalMaintain>(main, "tsmiAccountingBook");
            var grid = Ui.Get<DataGridView>(form, "dgvJournal");
            // This count is the baseline both for the two rows the add should create and for the
            // delete that should return to it.
            int before = grid.Rows.Count;

            var dialogs = Ui.Modal(() => Ui.Click(form, "tsbAdd"), dialog =>
            {
                // Both lines are typed with a thousands separator, and the grid is expected to
                // show the credit the same way.
                Ui.Line((AccountingEntries)dialog, "6101", "1,250", "");
                Ui.Line((AccountingEntries)dialog, "1102", "", "1,250");
                Ui.Click(dialog, "btnSave");
            });
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            // An undisposed dialog's finalizer crashes Mono when the program ends.
            Assert.True(dialogs.Single().IsDisposed);
            Assert.Equal(before + 2, grid.Rows.Count);
            var added = grid.Rows.Cast<DataGridViewRow>().Last();
            Assert.Equal("1,250", added.Cells["cCredit"].Value);
            // No date is set in the dialog, yet the new ID must start with the current year.
            Assert.StartsWith(DateTime.Now.Year.ToString(), (string)added.Cells["cAccountingID"].Value);

            // Making a cell of the added line current selects the voucher the delete acts on. Once
            // confirmed, both of its lines are gone and the count is back to the baseline.
            grid.CurrentCell = added.Cells["cAccountingID"];
            Ui.Modal(() => Ui.Click(form, "tsbDelete"));
            Assert.Equal(new[] { "請問您確定要刪除本資料?" }, Ui.Messages);
            Assert.Equal(before, grid.Rows.Count);
            Ui.Close(main);
        }

        [Fact]
        public void LedgerShowsASubjectsLinesWithTheRunningBalance()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            Ui.Subject("1109", "銀行存款", "A", "D");
            Ui.Subject("2109", "其他應付款", "L", "C");
            int year = DateTime.Now.Year;
            // Both vouchers fall in the current year and touch both subjects, so the ledger for
            // 2109 has two lines.
            Ui.Voucher(new DateTime(year, 2, 1), "", ("1109", "5,000", ""), ("2109", "", "5,000"));
            Ui.Voucher(new DateTime(year, 3, 1), "", ("2109", "1,200", ""), ("1109", "", "1,200"));
            var form = Ui.Open<AccountingLedger>(main, "tsmiLedger");

            // With no subject chosen, the query only raises the choose-subject message.
            Ui.Modal(() => Ui.Click(form, "tsbOK"));
            Assert.Equal(new[] { "請選擇會計科目" }, Ui.Messages);

            var pickers = Ui.Modal(() => Ui.Click(form, "btnPickSubject"), picker =>
            {
                Ui.Select(Ui.Get<DataGridView>(picker, "dgvDataMaintain"), "cAccountingSubID", "2109");
                Ui.Click(picker, "btnPick");
            });
            Assert.True(pickers.Single().IsDisposed);
            Ui.Click(form, "tsbOK");
            var grid = Ui.Get<DataGridView>(form, "dgvLedger");
            // 2109 is a credit-side subject. Its 5,000 credit gives a balance of 5,000, and the
            // 1,200 debit that follows lowers it to 3,800.
            Assert.Equal(new object[] { "5,000", "3,800" }, Ui.Column(grid, "cBalance"));
            Assert.Equal(new object[] { "", "1,200" }, Ui.Column(grid, "cDebit"));
            Ui.Close(main);
        }

        [Fact]
        public void BookYearsAreAddedOnceAndDeleted()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            var form = Ui.Open<AccountingBookMaintain>(main, "tsmiAccountingBookMaintain");
            var grid = Ui.Get<DataGridView>(form, "dgvBookStatus");

            // A year containing a non-digit is refused with the four-digit message.
            Ui.Type(form, "txtAccountingYear", "20x0");
            Ui.Modal(() => Ui.Click(form, "tsbAdd"));
            Assert.Equal(new[] { "會計年度須為四位數字" }, Ui.Messages);
            Ui.Type(form, "txtAccountingYear", "2030");
            Ui.Modal(() => Ui.Click(form, "tsbAdd"));
            // Adding the same year a second time raises only the duplicate message.
            Ui.Type(form, "txtAccountingYear", "2030");
            Ui.Modal(() => Ui.Click(form, "tsbAdd"));
            Assert.Equal(new[] { "該會計年度已存在" }, Ui.Messages);
            // The year column holds integers, so the row is found by comparing with an int. A
            // newly added year is open.
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cAccountingYear"].Value.Equals(2030));
            Assert.Equal("Y", row.Cells["cIsOpen"].Value);

            grid.CurrentCell = row.Cells["cAccountingYear"];
            Ui.Modal(() => Ui.Click(form, "tsbDelete"));
            // Deleting removes the year from the grid and from OTB_FNC_AccountingBookStatus alike.
            Assert.DoesNotContain(2030, Ui.Column(grid, "cAccountingYear"));
            Assert.Empty(Ui.Query("Select * From OTB_FNC_AccountingBookStatus Where AccountingYear = 2030").Rows);
            Ui.Close(main);
        }

        [Fact]
        public void ExchangeRatesAreCheckedSavedByCurrencyIDAndKeptOnReopening()
        {
            var main = Ui.Start();
            string file = System.IO.Path.Combine("XML", "CurrencySetting.xml");
            // Deleting the file first means every rate checked below comes from this test's own
            // saves.
            System.IO.File.Delete(file);
            Ui.Modal(() => Ui.Click(main, "tsmiCurrenyRateSetting"), dialog =>
            {
                var grid = Ui.Get<DataGridView>(dialog, "dgvDataMaintain");
                // The currency is picked by its display name, while the file stores its ID as the
                // element text and the rate as an attribute.
                Ui.Edit(grid, 0, "cCurrency", "美元");
                Ui.Edit(grid, 0, "cCurrencyRate", "abc");
                // The non-numeric rate is refused and the same grid stays open, so the corrected
                // rate and a second row are confirmed in the same dialog.
                Ui.Click(dialog, "btnConfirm");
                Ui.Edit(grid, 0, "cCurrencyRate", "31.5");
                Ui.Edit(grid, 1, "cCurrency", "日圓");
                Ui.Edit(grid, 1, "cCurrencyRate", "0.21");
                Ui.Click(dialog, "btnConfirm");
            });
            Assert.Equal(new[] { "匯率必須為數值", "設定完成" }, Ui.Messages);
            Assert.Contains("<CurrencyID CurrencyRate=\"31.5\">USD</CurrencyID>", System.IO.File.ReadAllText(file));

            Ui.Modal(() => Ui.Click(main, "tsmiCurrenyRateSetting"), dialog =>
            {
                var grid = Ui.Get<DataGridView>(dialog, "dgvDataMaintain");
                // On reopening, row 0 still holds the first currency. Only its rate is changed,
                // and the second row must come through with its earlier rate.
                Ui.ClickCell(grid, 0, "cCurrency");
                Ui.Edit(grid, 0, "cCurrencyRate", "32.1");
                Ui.Click(dialog, "btnConfirm");
            });
            string saved = System.IO.File.ReadAllText(file);
            Assert.Contains("<CurrencyID CurrencyRate=\"32.1\">USD</CurrencyID>", saved);
            Assert.Contains("<CurrencyID CurrencyRate=\"0.21\">JPY</CurrencyID>", saved);
            Ui.Close(main);
        }
    }
}
