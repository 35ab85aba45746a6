/*
 * Checks DayOffEstimate's payroll grid. A member saved through HRTests.SaveDetail is listed with
 * salary, bonus, subsidy, employee shares, net pay and company amounts, and a last 合計 row sums the
 * columns. A member whose InsuranceLevel has no amounts gets zero for every insurance figure.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>人事管理模組 → 薪資結算 (DayOffEstimate).</summary>
    public class PayrollTests
    {
        [Fact]
        public void PayrollListsCountedMembersWithInsuranceNetPayAndTotals()
        {
            var main = Ui.Start();
            // Saves A001 as counted for salary, with 50000 plus the bonus, subsidy and bracket
            // that SaveDetail types.
            HRTests.SaveDetail(main, "A001", "50000");
            var form = Ui.Open<DayOffEstimate>(main, "tsmiSalary");
            var grid = Ui.Get<DataGridView>(form, "dgvSalary");
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["cMemberID"].Value == "A001");
            // 50,000 + 3,000 + 1,500 less the bracket-2 shares 700 and 560
            Assert.Equal(new object[] { "50,000", "3,000", "1,500", "700", "560", "53,240", "2,450", "2,100", "2,160" },
                Enumerable.Range(2, 9).Select(i => row.Cells[i].Value).ToArray());
            // The last row holds the totals and is named 合計.
            var total = grid.Rows[grid.Rows.Count - 1];
            Assert.Equal("合計", total.Cells["cMemberName"].Value);
            // Net pay and the company labor share in the totals equal the sum over every member
            // row, with separators removed.
            foreach (var column in new[] { "cNetPay", "cC_LaborProtection" })
                Assert.Equal(grid.Rows.Cast<DataGridViewRow>().Take(grid.Rows.Count - 1).Sum(r => double.Parse(((string)r.Cells[column].Value).Replace(",", ""))),
                    double.Parse(((string)total.Cells[column].Value).Replace(",", "")));

            // For level 99 the test expects every share to be 0 and net pay to be 50,000 + 3,000 +
            // 1,500 = 54,500.
            Ui.Exec("Update OTB_HR_HRDetail Set InsuranceLevel = 99 Where MemberID = 'A001'");
            // OK reloads the grid from the tables.
            Ui.Click(form, "tsbOK");
            row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["cMemberID"].Value == "A001");
            Assert.Equal(new object[] { "0", "0", "54,500", "0", "0", "0" }, Enumerable.Range(5, 6).Select(i => row.Cells[i].Value).ToArray());
            Ui.Close(main);
        }
    }
}
