/*
 * Drives AccountingEntries in the two ways its callers do: filled in code and saved through
 * SaveEvent under the CLOSE status, and typed into its grid while it is shown as a dialog. Each
 * test then reads OTB_FNC_AccountingJournal back and checks the dates, the closed flag, the
 * subject IDs and the amounts. Stored amounts come back through UtilityClass.DecryptDES as bare
 * digits, without the thousands separator that was typed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>AccountingEntries (分錄), as its callers use it.</summary>
    public class AccountingEntriesTests
    {
        /// <summary>Adds a line as AccountingOpeningEntry and PayPlanManagement do.</summary>
        static void Line(AccountingEntries entries, string id, string name, string debit, string credit)
        {
            // CreateCells against the form's own grid gives the row that grid's columns, so the
            // indexes taken from the form's ACCOUNTINGSUBID, DEBIT and other members line up with
            // the cells.
            var row = new DataGridViewRow();
            row.CreateCells(entries.dgvDataMaintain);
            row.Cells[(int)entries.ACCOUNTINGSUBID].Value = id;
            row.Cells[(int)entries.ACCOUNTINGSUBNAME].Value = name;
            row.Cells[(int)entries.MEMO].Value = "結轉分錄";
            row.Cells[(int)entries.DEBIT].Value = debit;
            row.Cells[(int)entries.CREDIT].Value = credit;
            row.Cells[(int)entries.ISAUTOIMPORT].Value = "Y";
            entries.dgvDataMaintain.Rows.Add(row);
        }

        [Fact]
        public void ClosingVoucherIsSavedWithoutBeingShown()
        {
            Ui.Close(Ui.Start());
            // The key, book and user fields are read from MainForm's static members only after the
            // call above. strAccountingYear is the same year that the query below matches as the
            // AccountingID prefix.
            var entries = new AccountingEntries
            {
                strOwnerForm = "AccountingOpeningEntry",
                strFrmStatus = "CLOSE",
                strKey = MainForm.strKey,
                strAccountingBookID = MainForm.strAccountingBookID,
                strActiveUserID = MainForm.strActiveUserID,
                strAccountingYear = "2024",
            };
            // The time is the last second of the day, and every saved row must carry exactly this
            // value, time included.
            entries.dpAccountingDate.Text = "2024/12/31 23:59:59";
            // The two lines balance: a 12,345 debit on the first and a 12,345 credit on the
            // second, both typed with a thousands separator.
            Line(entries, "4101", "銷貨收入", "12,345", "");
            Line(entries, "3301", "本期損益", "", "12,345");
            entries.SaveEvent();

            var rows = Ui.Query("Select * From OTB_FNC_AccountingJournal Where AccountingID Like '2024%' Order By SeqNo").Rows.Cast<DataRow>().ToList();
            Assert.Equal(2, rows.Count);
            Assert.All(rows, r => Assert.Equal(new DateTime(2024, 12, 31, 23, 59, 59), r["AccountingDate"]));
            Assert.All(rows, r => Assert.Equal("Y", r["ClosedAccounting"]));
            // The comma is gone once the amount is decrypted, and an empty side is stored as an
            // empty string rather than as an encrypted value.
            Assert.Equal("12345", UtilityClass.DecryptDES((string)rows[0]["Debit"], Ui.Key));
            Assert.Equal("", rows[0]["Credit"]);
            Assert.Equal("12345", UtilityClass.DecryptDES((string)rows[1]["Credit"], Ui.Key));
            // Rows in SeqNo order follow the order in which the lines were added.
            Assert.Equal("4101", rows[0]["AccountingSubID"]);

            // A second form with no lines and no key or book is saved, and the count must still be
            // two, so saving nothing adds no rows.
            var empty = new AccountingEntries { strFrmStatus = "CLOSE", strAccountingYear = "2024" };
            empty.SaveEvent();
            Assert.Equal(2, Ui.Query("Select * From OTB_FNC_AccountingJournal Where AccountingID Like '2024%'").Rows.Count);
        }

        [Fact]
        public void VoucherTypedIntoTheDialogIsSavedWhenBalanced()
        {
            Ui.Close(Ui.Start());
            Ui.Subject("1101", "現金", "A", "D");
            Ui.Subject("6101", "文具用品", "E", "D");
            Ui.Subject("4101", "銷貨收入", "I", "C");
            // Under ADD status with AccountingJournalMaintain as owner, the form is shown and its
            // lines are typed through the grid.
            var entries = new AccountingEntries { strFrmStatus = "ADD", strOwnerForm = "AccountingJournalMaintain" };
            entries.dpAccountingDate.Value = new DateTime(2025, 3, 5);
            entries.txtProjectNumber.Text = "P2026001";

            DialogResult result = DialogResult.None;
            Ui.Modal(() => result = entries.ShowDialog(), dialog =>
            {
                var grid = entries.dgvDataMaintain;
                // Typed as decimals, the two debits would total exactly 201.
                foreach (var (id, debit, credit) in new[] { ("1101", "100.6", ""), ("6101", "100.4", ""), ("4101", "", "201") })
                {
                    // NewRowIndex is the grid's blank new row, so each pass types into a fresh
                    // line below the previous ones.
                    int row = grid.NewRowIndex;
                    Ui.Edit(grid, row, "cAccountingSubID", id);
                    Ui.Edit(grid, row, debit == "" ? "cCredit" : "cDebit", debit == "" ? credit : debit);
                }
                // Stored amounts are whole numbers: 100 + 100 against 201 does not balance.
                Ui.Click(dialog, "btnSave");
                // With the third credit changed to 200, the line balances against the 100 + 100
                // debits, so the second click saves.
                Ui.Edit(grid, 2, "cCredit", "200");
                Ui.Click(dialog, "btnSave");
            });
            Assert.Equal(new[] { "借貸金額不平衡", "儲存成功" }, Ui.Messages);
            // Only the successful save ends the dialog, and it ends with OK.
            Assert.Equal(DialogResult.OK, result);
            var rows = Ui.Query("Select * From OTB_FNC_AccountingJournal Where AccountingID Like '202503%' Order By SeqNo").Rows.Cast<DataRow>().ToList();
            Assert.Equal(3, rows.Count);
            Assert.Equal("200", UtilityClass.DecryptDES((string)rows[2]["Credit"], Ui.Key));
            // Only the ID was typed, but the subject name is filled in from the subjects
            // registered above.
            Assert.Equal("文具用品", rows[1]["AccountingSubName"]);
            Assert.All(rows, r => Assert.Equal("P2026001", r["ProjectNumber"]));
            Assert.All(rows, r => Assert.Equal("N", r["ClosedAccounting"]));
            // The first voucher of the month gets the year and month followed by the serial 001.
            Assert.Equal("202503001", rows[0]["AccountingID"]);
        }
    }
}
