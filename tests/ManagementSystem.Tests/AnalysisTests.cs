/*
 * Opens the income statement, cash flow forecast and customer revenue share forms from the main
 * form's menu items and checks their totals against seeded data. Journal vouchers, receipt and pay
 * plans and receivables are inserted with amounts from UtilityClass.EncryptDES. The expected
 * figures are traced from those seeds: net income leaves closing vouchers out, the forecast rolls
 * a running total month by month, and each customer's share is its part of the year's receipts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>財務分析系統: 損益表, 現金流預測表 (with CashFlowForecastEdit), 客戶營收貢獻度分析.</summary>
    public class AnalysisTests
    {
        [Fact]
        public void IncomeStatementNetsTheYearWithoutClosingVouchers()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            // The year combo is set to index 4 for this year, and index 1 is used for last year in
            // the share test, so the list counts back one year per index.
            int year = DateTime.Now.Year - 4;
            Ui.Subject("1101", "現金", "A", "D");
            Ui.Subject("4103", "租金收入", "I", "C");
            Ui.Subject("6103", "郵電費", "E", "D");
            Ui.Voucher(new DateTime(year, 5, 1), "", ("1101", "9,000", ""), ("4103", "", "9,000"));
            Ui.Voucher(new DateTime(year, 6, 1), "", ("6103", "2,500", ""), ("1101", "", "2,500"));
            // A closing line saved under CLOSE debits 4103 by 9,000. If it were counted, income
            // would net to zero.
            var closing = new AccountingEntries { strFrmStatus = "CLOSE", strAccountingYear = year.ToString() };
            Ui.Line(closing, "4103", "9,000", "");
            closing.SaveEvent();

            var form = Ui.Open<IncomeStatement>(main, "tsmIncomeStatement");
            Ui.Get<ComboBox>(form, "cbAccountingYear").SelectedIndex = 4;
            Ui.Click(form, "tsbOK");
            Assert.Equal(new object[] { "9,000" }, Ui.Column(Ui.Get<DataGridView>(form, "dgvIncome"), "cInAccountingAmount"));
            Assert.Equal(new object[] { "2,500" }, Ui.Column(Ui.Get<DataGridView>(form, "dgvExpense"), "cExAccountingAmount"));
            // Net income is the 9,000 income less the 2,500 expense, 6,500, so the closing line is
            // left out.
            Assert.Equal("6,500", Ui.Get<Label>(form, "lbNetIncome").Text);
            Ui.Close(main);
        }

        [Fact]
        public void CashFlowForecastAddsPlansAndHandEnteredItemsByMonth()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            var now = DateTime.Now;
            // The 10,500 receipt and the 4,000 payment both fall due on the 28th of this month,
            // which nets this month to 6,500.
            Ui.Exec("Insert Into OTB_SAL_ReceiptPlan (AccountingBookID, SalesOrderNo, Phase, ExpectedReceiptedDate, ReceiptAmount) Values ('LansaliaEnergy', 'IPS000000001', 1, @p0, @p1)",
                new DateTime(now.Year, now.Month, 28), UtilityClass.EncryptDES("10,500", Ui.Key));
            Ui.Exec("Insert Into OTB_SAL_PayPlan (AccountingBookID, SalesOrderNo, PhaseNo, ExpectedPayDate, PayAmount) Values ('LansaliaEnergy', 'IPS000000001', 1, @p0, @p1)",
                new DateTime(now.Year, now.Month, 28), UtilityClass.EncryptDES("4,000", Ui.Key));
            var form = Ui.Open<CashFlowForecast>(main, "tsmiCashFlow");
            var next = now.AddMonths(2);

            // Four saves in turn meet a missing date, a date in last month, a non-numeric amount,
            // and finally a valid outflow.
            Ui.Modal(() => Ui.Click(form, "tsbAdd"), edit =>
            {
                Ui.Click(edit, "btnSave");
                Ui.Type(edit, "txtExpectedDate", now.AddMonths(-1).ToString("yyyy/MM/28"));
                Ui.Click(edit, "btnSave");
                Ui.Type(edit, "txtExpectedDate", next.ToString("yyyy/MM/05"));
                Ui.Type(edit, "txtAmount", "abc");
                Ui.Click(edit, "btnSave");
                Ui.Type(edit, "txtAmount", "2,000");
                Ui.Get<RadioButton>(edit, "rbOutflow").Checked = true;
                ((CashFlowForecastEdit)edit).ReturnCustomer(new[] { "C002", "中華電信" });
                Ui.Click(edit, "btnSave");
            });
            Assert.Equal(new[] { "請輸入預計日期", "預計日期不可早於本月", "金額只接受數值資料", "儲存成功" }, Ui.Messages);

            var months = Ui.Get<DataGridView>(form, "dgvForecast");
            // The month between this one and the entered item is listed with a net of 0, so the
            // months run without gaps.
            Assert.Equal(new object[] { now.ToString("yyyy/MM"), now.AddMonths(1).ToString("yyyy/MM"), next.ToString("yyyy/MM") }, Ui.Column(months, "cMonth"));
            Assert.Equal(new object[] { "6,500", "0", "-2,000" }, Ui.Column(months, "cNet"));
            // The running total adds each month's net: 6,500, then 6,500 + 0 = 6,500, then 6,500 −
            // 2,000 = 4,500.
            Assert.Equal(new object[] { "6,500", "6,500", "4,500" }, Ui.Column(months, "cTotal"));
            var items = Ui.Get<DataGridView>(form, "dgvItems");
            Assert.Equal(new object[] { "中華電信" }, Ui.Column(items, "cCustomerName"));
            Assert.Equal("支出", items.Rows[0].Cells["cCashFlowType"].Value);

            // Only the hand-entered item is listed, and once it is deleted the list is empty.
            items.CurrentCell = items.Rows[0].Cells["cAmount"];
            Ui.Modal(() => Ui.Click(form, "tsbDelete"));
            Assert.Equal(new[] { "請問您確定要刪除本資料?" }, Ui.Messages);
            Assert.Empty(Ui.Column(items, "cAmount"));
            Ui.Close(main);
        }

        [Fact]
        public void CustomerShareOfTheYearsReceivables()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            int year = DateTime.Now.Year - 1;
            // The first customer receives 3,000 + 1,000 = 4,000 and the second 1,000. The total is
            // 5,000, so the shares are 80.00% and 20.00%, shown to two decimals.
            foreach (var (customer, name, amount) in new[] { ("C001", "台灣電力公司", "3,000"), ("C002", "中華電信", "1,000"), ("C001", "台灣電力公司", "1,000") })
                Ui.Exec("Insert Into OTB_FNC_AccountReceivable (AccountingBookID, SalesOrderNo, ReceiptNo, CustomerID, CustomerName, ActualReceiptDate, ReceiptAmount, ReceiveStatus) Values ('LansaliaEnergy', 'IPS000000002', 'YY00000001', @p0, @p1, @p2, @p3, 'Y')",
                    customer, name, new DateTime(year, 3, 3), UtilityClass.EncryptDES(amount, Ui.Key));
            var form = Ui.Open<CustomerProvide>(main, "tsmiCustomerProvide");
            Ui.Get<ComboBox>(form, "cbAccountingYear").SelectedIndex = 1;
            Ui.Click(form, "tsbOK");
            var grid = Ui.Get<DataGridView>(form, "dgvCustomer");
            Assert.Equal(new object[] { "C001", "C002" }, Ui.Column(grid, "cCustomerID"));
            Assert.Equal(new object[] { "80.00%", "20.00%" }, Ui.Column(grid, "cShare"));
            Assert.Equal("5,000", Ui.Get<Label>(form, "lbTotal").Text);
            Ui.Close(main);
        }
    }
}
