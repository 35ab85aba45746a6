using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>財務分析系統 reports and the exchange-rate settings.</summary>
    public class ReportTests
    {
        static void Subject(string id, string name, string cls, string dc) =>
            Ui.Exec("Insert Into OTB_FNC_AccountingSubjects (AccountingBookID, AccountingSubID, AccountingClass, DCClass, AccountingSubName, ToCarry) " +
                    "Select @p0, @p1, @p2, @p3, @p4, 'N' Where Not Exists (Select * From OTB_FNC_AccountingSubjects Where AccountingBookID = @p0 And AccountingSubID = @p1)",
                    MainForm.strAccountingBookID, id, cls, dc, name);

        static void Voucher(DateTime date, string project, params (string id, string debit, string credit)[] lines)
        {
            var entries = new AccountingEntries { strFrmStatus = "ADD" };
            entries.dpAccountingDate.Value = date;
            entries.txtProjectNumber.Text = project;
            foreach (var (id, debit, credit) in lines)
            {
                var row = new DataGridViewRow();
                row.CreateCells(entries.dgvDataMaintain);
                row.Cells[(int)entries.ACCOUNTINGSUBID].Value = id;
                row.Cells[(int)entries.DEBIT].Value = debit;
                row.Cells[(int)entries.CREDIT].Value = credit;
                entries.dgvDataMaintain.Rows.Add(row);
            }
            entries.SaveEvent();
        }

        static double[] Points(Chart chart) => chart.Series["Series1"].Points.Select(p => p.YValues[0]).ToArray();

        [Fact]
        public void BalanceSheetTotalsTheYearsJournalEvenWithAnEmptyClass()
        {
            var main = Ui.Start();
            Subject("1101", "現金", "A", "D");
            Subject("3101", "股本", "O", "C");
            Voucher(new DateTime(DateTime.Now.Year, 1, 2), "", ("1101", "8,000", ""), ("3101", "", "8,000"));

            var form = Ui.Open<BalanceSheet>(main, "tsmiBalanceSheet");
            Assert.Equal("8,000", Ui.Get<Label>(form, "lbAssets").Text);
            Assert.Equal("8,000", Ui.Get<Label>(form, "lbOwnerRight").Text);
            Assert.Equal(new double[] { 8000, 0, 8000 }, Points(Ui.Get<Chart>(form, "crBalanceSheet")));

            Ui.Click(form, "tsbSearch");
            Ui.Get<ComboBox>(form, "cbAccountingYear").SelectedIndex = 4;
            Ui.Click(form, "tsbOK");
            Assert.Equal(new double[] { 0, 0, 0 }, Points(Ui.Get<Chart>(form, "crBalanceSheet")));
            Ui.Close(main);
        }

        [Fact]
        public void ProjectIncomeStatementWithIncomeOnly()
        {
            var main = Ui.Start();
            Subject("1101", "現金", "A", "D");
            Subject("4102", "服務收入", "I", "C");
            Voucher(new DateTime(2023, 6, 1), "P2026003", ("1101", "6,000", ""), ("4102", "", "6,000"));

            var form = Ui.Open<ProjectIncomeStatement>(main, "tsmProjectIncomeStatement");
            Ui.Click(form, "tsbSearch");
            Ui.Modal(() => Ui.Click(form, "btnGetProject"), picker =>
            {
                Ui.Select(Ui.Get<DataGridView>(picker, "dgvDataMaintain"), "cProjectID", "P2026003");
                Ui.Click(picker, "btnPick");
            });
            Assert.Equal("P2026003", Ui.Get<TextBox>(form, "txtProjectNumber").Text);
            Ui.Click(form, "tsbOK");
            Assert.Equal("6,000", Ui.Get<Label>(form, "lbIncome").Text);
            Assert.Equal("6,000", Ui.Get<Label>(form, "lbNetAfterTax").Text);
            Assert.Equal(new double[] { 6000, 0 }, Points(Ui.Get<Chart>(form, "crNet")));
            Assert.Equal(new double[] { 6000 }, Points(Ui.Get<Chart>(form, "crIncomeList")));
            Ui.Close(main);
        }

        [Fact]
        public void ExchangeRatesAreSavedAndShownAgain()
        {
            var main = Ui.Start();
            Ui.Modal(() => Ui.Click(main, "tsmiCurrenyRateSetting"), setting =>
            {
                var grid = Ui.Get<DataGridView>(setting, "dgvDataMaintain");
                grid.Rows.Clear();
                int row = grid.Rows.Add("USD", "abc");
                var args = new DataGridViewCellCancelEventArgs(0, row);
                typeof(DataGridView).GetMethod("OnRowValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
                Assert.Equal("匯率必須為數值", grid.Rows[row].ErrorText);
                Assert.True(args.Cancel);
                grid.Rows[row].Cells[1].Value = "31.5";
                Ui.Click(setting, "btnConfirm");
            });
            Assert.Equal(new[] { "設定完成" }, Ui.Messages);

            object[] shown = null;
            Ui.Modal(() => Ui.Click(main, "tsmiCurrenyRateSetting"), setting =>
                shown = Ui.Get<DataGridView>(setting, "dgvDataMaintain").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray());
            Assert.Equal(new object[] { "USD=31.5" }, shown);
            Ui.Close(main);
        }
    }
}
