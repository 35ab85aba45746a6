/*
 * Posts subjects and vouchers through Ui helpers, then reads two report windows back. The balance
 * sheet totals the year's journal by subject class, shows each subject's amount in a per-class
 * grid, and charts the three class totals. The project income statement gets its project from a
 * modal picker, then shows income, net after tax and two charts; it is also rerun under a
 * different key. Points turns a chart's Series1 into plain numbers so it can be compared with the
 * labels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>財務分析系統 reports and the exchange-rate settings.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Takes the first Y value of each point, in the chart's point order.
        /// </summary>
        static double[] Points(Chart chart) => chart.Series["Series1"].Points.Select(p => p.YValues[0]).ToArray();

        [Fact]
        public void BalanceSheetTotalsTheYearsJournalEvenWithAnEmptyClass()
        {
            var main = Ui.Start();
            Ui.Subject("1101", "現金", "A", "D");
            Ui.Subject("3101", "股本", "O", "C");
            // One balanced voucher, 8,000 debit to cash and 8,000 credit to capital. No liability
            // subject exists, so that class is empty and must total 0.
            Ui.Voucher(new DateTime(DateTime.Now.Year, 1, 2), "", ("1101", "8,000", ""), ("3101", "", "8,000"));

            var form = Ui.Open<BalanceSheet>(main, "tsmiBalanceSheet");
            // Finds the grid row whose first cell is the subject code and returns its third cell
            // as text.
            string Amount(string grid, string subject) => (string)Ui.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
                .Single(r => (string)r.Cells[0].Value == subject).Cells[2].Value;
            Assert.Equal("8,000", Amount("dgvAsset", "1101"));
            Assert.Equal("8,000", Amount("dgvOwnerRight", "3101"));
            // Commas are stripped and "0" is prepended, so a label showing "8,000" parses as 8000
            // and an empty label parses as 0. The chart must hold these three totals in asset,
            // liability, owner order.
            var totals = new[] { "lbAssets", "lbLiabilities", "lbOwnerRight" }.Select(l => double.Parse("0" + Ui.Get<Label>(form, l).Text.Replace(",", ""))).ToArray();
            Assert.Equal(totals, Points(Ui.Get<Chart>(form, "crBalanceSheet")));
            Assert.Equal(0, totals[1]);

            Ui.Click(form, "tsbSearch");
            // The year at index 4 must hold none of the posted vouchers, so every chart point
            // drops to 0.
            Ui.Get<ComboBox>(form, "cbAccountingYear").SelectedIndex = 4;
            Ui.Click(form, "tsbOK");
            Assert.Equal(new double[] { 0, 0, 0 }, Points(Ui.Get<Chart>(form, "crBalanceSheet")));
            Ui.Close(main);
        }

        [Fact]
        public void ProjectIncomeStatementWithIncomeOnly()
        {
            var main = Ui.Start();
            Ui.Subject("1101", "現金", "A", "D");
            Ui.Subject("4102", "服務收入", "I", "C");
            Ui.Voucher(new DateTime(2023, 6, 1), "P2026003", ("1101", "6,000", ""), ("4102", "", "6,000"));

            // Each call opens the window fresh and chooses P2026003 in the picker. The picker must
            // be disposed once btnPick closes it. The OK click runs inside Ui.Modal because it can
            // raise a message.
            ProjectIncomeStatement Search()
            {
                var opened = Ui.Open<ProjectIncomeStatement>(main, "tsmProjectIncomeStatement");
                Ui.Click(opened, "tsbSearch");
                var pickers = Ui.Modal(() => Ui.Click(opened, "btnGetProject"), picker =>
                {
                    Ui.Select(Ui.Get<DataGridView>(picker, "dgvDataMaintain"), "cProjectID", "P2026003");
                    Ui.Click(picker, "btnPick");
                });
                Assert.Equal("P2026003", Ui.Get<TextBox>(opened, "txtProjectNumber").Text);
                Assert.True(pickers.Single().IsDisposed);
                Ui.Modal(() => Ui.Click(opened, "tsbOK"));
                return opened;
            }
            var form = Search();
            Assert.Equal("6,000", Ui.Get<Label>(form, "lbIncome").Text);
            Assert.Equal("6,000", Ui.Get<Label>(form, "lbNetAfterTax").Text);
            // crNet holds income and then a zero second point. crIncomeList holds the single
            // income subject's 6,000.
            Assert.Equal(new double[] { 6000, 0 }, Points(Ui.Get<Chart>(form, "crNet")));
            Assert.Equal(new double[] { 6000 }, Points(Ui.Get<Chart>(form, "crIncomeList")));

            // Logged in with another key, the amounts cannot be read: that is said, and no net shown.
            MainForm.strKey = "87654321";
            form = Search();
            // Exactly one message may appear.
            Assert.Equal(new[] { "收入資料計算失敗" }, Ui.Messages);
            Assert.Equal("", Ui.Get<Label>(form, "lbNetAfterTax").Text);
            Ui.Close(main);
        }
    }
}
