/*
 * Works the subject maintenance form and the year closing through the main form's menu items.
 * Subjects are searched by their ToCarry flag, edited and deleted, and new ones take their debit
 * or credit side from their class. The closing test first sets the closing subjects through nested
 * settings dialogs. It then checks that a failing section leaves the year open. A full run must
 * write closing lines at the last second of the year, an opening cash line and the book status of
 * both years.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>會計管理系統 and the reports on its journal.</summary>
    public class AccountingTests
    {
        [Fact]
        public void SubjectsAreSearchedEditedAndDeleted()
        {
            var main = Ui.Start();
            Ui.Subject("1102", "零用金", "A", "D");
            Ui.Subject("2101", "應付帳款", "L", "C");
            // Only 1102 is flagged ToCarry, so the search with the box checked must return that
            // subject alone.
            Ui.Exec("Update OTB_FNC_AccountingSubjects Set ToCarry = 'Y' Where AccountingSubID = '1102'");
            var form = Ui.Open<AccountingSubjectMaintain>(main, "tsmiAccountingItem");
            var grid = Ui.Get<DataGridView>(form, "dgvAccountingSubjects");

            Ui.Click(form, "tsbSearch");
            Ui.Get<CheckBox>(form, "cbToCarry").Checked = true;
            Ui.Click(form, "tsbOK");
            Assert.Equal(new object[] { "1102" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cAccountingSubID"].Value).ToArray());

            Ui.Click(form, "tsbCancel");
            // The row holding 2101 is found by value before it is clicked, because the grid order
            // is not assumed.
            Ui.ClickCell(grid, grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cAccountingSubID"].Value == "2101").Index, "cAccountingSubID");
            Ui.Click(form, "tsbEdit");
            // An empty name is refused with the enter-subject message before anything is saved.
            Ui.Type(form, "txtAccountingSubName", "");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "請輸入會計科目" }, Ui.Messages);
            Ui.Type(form, "txtAccountingSubName", "應付票據");
            // Another row clicked while editing leaves the typed subject in the form.
            Ui.ClickCell(grid, Ui.RowOf(grid, "cAccountingSubID", "1102"), "cAccountingSubID");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            // The save goes to 2101, the subject being edited, and not to 1102, whose row was
            // clicked last.
            Assert.Equal("應付票據", Ui.Query("Select * From OTB_FNC_AccountingSubjects Where AccountingSubID = '2101'").Rows[0]["AccountingSubName"]);

            // 2101 is selected again before the delete, since the earlier click moved the
            // selection to 1102.
            Ui.ClickCell(grid, grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["cAccountingSubID"].Value == "2101").Index, "cAccountingSubID");
            Ui.Modal(() => Ui.Click(form, "tsbDelete"));
            Assert.Equal("請問您確定要刪除本資料?", Ui.Messages.First());
            Assert.Empty(Ui.Query("Select * From OTB_FNC_AccountingSubjects Where AccountingSubID = '2101'").Rows);
            Ui.Close(main);
        }

        [Fact]
        public void NewSubjectsTakeTheSideOfTheirClassAndNoEarlierMemo()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            Ui.Subject("2102", "應付票據", "L", "C");
            Ui.Exec("Update OTB_FNC_AccountingSubjects Set ToCarry = 'Y' Where AccountingSubID = '2102'");
            var form = Ui.Open<AccountingSubjectMaintain>(main, "tsmiAccountingItem");
            var cls = Ui.Get<ComboBox>(form, "cbAccountingClass");
            var side = Ui.Get<ComboBox>(form, "cbDCClass");
            Ui.Click(form, "tsbAdd");
            var sides = new[] { "A", "L", "O", "I", "E" }.Select(c => { cls.SelectedValue = c; return (string)side.SelectedValue; }).ToArray();
            Assert.Equal(new[] { "D", "C", "C", "C", "D" }, sides);

            Ui.Type(form, "txtAccountingSubID", "4105");
            Ui.Type(form, "txtAccountingSubName", "利息收入");
            cls.SelectedValue = "I";
            Ui.Type(form, "txtMemo", "銀行利息");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            // A second add straight after a save with a memo must start with the memo cleared, so
            // 4106 is stored with an empty Memo.
            Ui.Click(form, "tsbAdd");
            Ui.Type(form, "txtAccountingSubID", "4106");
            Ui.Type(form, "txtAccountingSubName", "其他收入");
            cls.SelectedValue = "I";
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            var saved = Ui.Query("Select * From OTB_FNC_AccountingSubjects Where AccountingSubID In ('4105', '4106') Order By AccountingSubID").Rows;
            Assert.Equal("C", saved[0]["DCClass"]);
            Assert.Equal("", saved[1]["Memo"]);

            Ui.Click(form, "tsbSearch");
            Ui.Get<CheckBox>(form, "cbToCarry").Checked = true;
            Ui.Click(form, "tsbOK");
            // New subjects are not flagged ToCarry, so the flag search still returns only 2102.
            Assert.Equal(new object[] { "2102" }, Ui.Column(Ui.Get<DataGridView>(form, "dgvAccountingSubjects"), "cAccountingSubID"));
            Ui.Close(main);
        }

        /// <summary>關帳作業 → 分錄設定 → a button of SetOpenAccountingSubID → XMLSetting, whose
        /// "..." opens the subject picker of the book.</summary>
        static void SetClosingSubject(MainForm main, string button, string subject, string side)
        {
            // The handlers run one per nested dialog, in order: the closing form, its setup
            // dialog, the settings dialog behind the given button, then the picker. Clicking cAdd
            // on the new row brings up the picker, and the side is then typed into cDC before
            // confirming.
            var dialogs = Ui.Modal(() => Ui.Click(main, "tsmiOpeningEntry"),
                closing => Ui.Click(closing, "tsbSetup"),
                setup => Ui.Click(setup, button),
                setting =>
                {
                    var grid = Ui.Get<DataGridView>(setting, "dgvDataMaintain");
                    grid.Rows.Add();
                    Ui.ClickCellContent(grid, 0, "cAdd");
                    Ui.Edit(grid, 0, "cDC", side);
                    Ui.Click(setting, "btnConfirm");
                },
                picker =>
                {
                    var grid = Ui.Get<DataGridView>(picker, "dgvDataMaintain");
                    Ui.Select(grid, "cAccountingSubID", subject);
                    Ui.Click(picker, "btnPick");
                });
            Assert.Equal(new[] { "設定完成" }, Ui.Messages);
            // The settings dialog and its picker are disposed once they return.
            Assert.True(dialogs[2].IsDisposed && dialogs[3].IsDisposed);
        }

        [Fact]
        public void YearIsClosedAndTheNextOneOpened()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            // The year closed is last year, so the year opened is the current one.
            int year = DateTime.Now.Year - 1;
            Ui.Subject("1101", "現金", "A", "D");
            // 本期損益 kept on the 借 side: 累積盈虧 then takes the other side of its line.
            Ui.Subject("3301", "本期損益", "O", "D");
            Ui.Subject("3351", "累積盈虧", "O", "C");
            Ui.Subject("4101", "銷貨收入", "I", "C");
            Ui.Subject("5101", "薪資支出", "E", "D");
            // The year is registered as open. The final assertions expect it to become N and a row
            // for the next year to be inserted as Y.
            Ui.Exec("Insert Into OTB_FNC_AccountingBookStatus (AccountingBookID, AccountingYear, IsOpen) Values (@p0, @p1, 'Y')", "LansaliaEnergy", year);
            // Over the year, income 4101 takes a 50,000 credit and expense 5101 a 20,000 debit,
            // which leaves cash 1101 at 50,000 − 20,000 = 30,000 and a net result of 30,000.
            Ui.Voucher(new DateTime(year, 3, 1), "", ("1101", "50,000", ""), ("4101", "", "50,000"));
            Ui.Voucher(new DateTime(year, 4, 1), "", ("5101", "20,000", ""), ("1101", "", "20,000"));
            // With both XML files gone, no closing subject is set until the settings dialogs write
            // them.
            foreach (var f in new[] { "AccountingOpeningEntry.xml", "AccountingOpeningEntry_Cumulative.xml" })
                File.Delete(Path.Combine("XML", f));

            // A subject typed in 分錄設定 that only another book holds opens the picker, and a row
            // without its side is refused with the dialog kept open.
            Ui.Exec("Insert Into OTB_FNC_AccountingSubjects (AccountingBookID, AccountingSubID, AccountingClass, DCClass, AccountingSubName, ToCarry) Values ('Lansalia', '3399', 'O', 'C', '其他權益', 'N')");
            // The flag is read inside the handler while the settings dialog is still shown.
            bool kept = false;
            var opened = Ui.Modal(() => Ui.Click(main, "tsmiOpeningEntry"),
                closing => Ui.Click(closing, "tsbSetup"),
                setup => Ui.Click(setup, "btnCurrentProfitAndLoss"),
                setting =>
                {
                    var grid = Ui.Get<DataGridView>(setting, "dgvDataMaintain");
                    grid.Rows.Add();
                    Ui.Edit(grid, 0, "cAccountingSubID", "3399");
                    Ui.Click(setting, "btnConfirm");
                    kept = setting.Visible && (string)grid.Rows[0].Cells["cAccountingSubID"].Value == "3399";
                });
            // The fourth dialog opened is the subject picker, raised for the typed ID.
            Assert.IsType<PickAccountingSubject>(opened[3]);
            Assert.Equal(new[] { "請選擇會計科目及借貸方" }, Ui.Messages);
            Assert.True(kept);
            // The refused row leaves the closing subject file unwritten.
            Assert.False(File.Exists(Path.Combine("XML", "AccountingOpeningEntry.xml")));

            // Both closing subjects are set on the credit side.
            SetClosingSubject(main, "btnCurrentProfitAndLoss", "3301", "貸");
            SetClosingSubject(main, "btnCumulativeProfitAndLoss", "3351", "貸");
            Assert.Contains("3301", File.ReadAllText(Path.Combine("XML", "AccountingOpeningEntry.xml")));

            // A section that fails leaves the year open and opens no new one.
            Ui.Subject("4A01", "其他收入", "I", "C");
            Ui.Modal(() => Ui.Click(main, "tsmiOpeningEntry"), closing => Ui.Click(closing, "btnOpen"));
            Assert.Equal(new[] { "請問是否要進行關帳及開帳作業?", "收入資料結算失敗" }, Ui.Messages);
            // After the failure, the year is still open and there is no row for the next year.
            Assert.Equal("Y", Ui.Query("Select IsOpen From OTB_FNC_AccountingBookStatus Where AccountingYear = @p0", year).Rows[0][0]);
            Assert.Empty(Ui.Query("Select IsOpen From OTB_FNC_AccountingBookStatus Where AccountingYear = @p0", year + 1).Rows);
            Ui.Exec("Delete From OTB_FNC_AccountingSubjects Where AccountingSubID = '4A01'");

            Ui.Modal(() => Ui.Click(main, "tsmiOpeningEntry"), closing =>
            {
                // The closing form proposes the open year, which is last year.
                Assert.Equal(year.ToString(), Ui.Get<TextBox>(closing, "txtAccountingYear").Text);
                Ui.Click(closing, "btnOpen");
            });
            Assert.Equal(new[] { "請問是否要進行關帳及開帳作業?", "關帳成功!" }, Ui.Messages);

            // Closing lines carry the last second of the year and an ID beginning with that year.
            var closed = Ui.Query("Select * From OTB_FNC_AccountingJournal Where ClosedAccounting = 'Y' And AccountingDate = @p0", new DateTime(year, 12, 31, 23, 59, 59)).Rows.Cast<DataRow>().ToList();
            Assert.All(closed, r => Assert.StartsWith(year.ToString(), (string)r["AccountingID"]));
            // The helper shows a line as its decrypted debit and credit joined by a slash, so a
            // credit-only line reads "/amount".
            string Amount(DataRow r) => UtilityClass.DecryptDES((string)r["Debit"], Ui.Key) + "/" + UtilityClass.DecryptDES((string)r["Credit"], Ui.Key);
            // Closing reverses each result subject: 4101's 50,000 credit is met with a 50,000
            // debit, and 5101's 20,000 debit with a 20,000 credit. The 30,000 difference goes to
            // 3351 as a credit.
            Assert.Equal("50000/", Amount(closed.Single(r => (string)r["AccountingSubID"] == "4101")));
            Assert.Equal("/20000", Amount(closed.Single(r => (string)r["AccountingSubID"] == "5101")));
            Assert.Equal("/30000", Amount(closed.Single(r => (string)r["AccountingSubID"] == "3351")));
            var opening = Ui.Query("Select * From OTB_FNC_AccountingJournal Where Memo = '期初轉入'").Rows.Cast<DataRow>().ToList();
            // The opening line carries cash forward as a 30,000 debit, the 50,000 received less
            // the 20,000 paid.
            Assert.Equal("30000/", Amount(opening.Single(r => (string)r["AccountingSubID"] == "1101")));
            Assert.Equal("N", Ui.Query("Select IsOpen From OTB_FNC_AccountingBookStatus Where AccountingYear = @p0", year).Rows[0][0]);
            Assert.Equal("Y", Ui.Query("Select IsOpen From OTB_FNC_AccountingBookStatus Where AccountingYear = @p0", year + 1).Rows[0][0]);
            Ui.Close(main);
        }
    }
}
