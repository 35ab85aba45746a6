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
        static int RowOf(DataGridView grid, string column, object value) =>
            grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value?.ToString(), value.ToString())).Index;

        /// <summary>Types a line into an order grid: a new row, its item, price and quantity.</summary>
        static void Line(DataGridView grid, string item, string price, string quantity, string prefix = "c")
        {
            int row = grid.Rows.Add(new object[grid.Columns.Count]);
            grid.CurrentCell = grid.Rows[row].Cells[prefix + "UnitPrice"];
            grid.Rows[row].Cells[prefix == "c" ? "cOrderContent" : "cOutOrderContent"].Value = item;
            Ui.Edit(grid, row, prefix + "UnitPrice", price);
            Ui.Edit(grid, row, prefix + "Quantity", quantity);
        }

        /// <summary>Opens 請款計劃維護 and starts an order for a project row, up to its lines.</summary>
        static PayPlanManagement StartOrder(MainForm main, string project, string customer)
        {
            var form = Ui.Open<PayPlanManagement>(main, "tsmiPayPlanManagement");
            var list = Ui.Get<DataGridView>(form, "dgvOrderList");
            Ui.ClickCell(list, RowOf(list, "cProjectNumber", project), "cCustomerName");
            Ui.Click(form, "tsbEdit");
            Ui.Modal(() => Ui.Click(form, "btnGetCustomer"), picker =>
            {
                Ui.Select(Ui.Get<DataGridView>(picker, "dgvDataMaintain"), "cCustomerID", customer);
                Ui.Click(picker, "btnPick");
            });
            Ui.Click(form, "btnGetSalesOrderNo");
            Ui.Get<RadioButton>(form, "rbPayType").Checked = true;
            Ui.Get<RadioButton>(form, "rbOrderStatusOpen").Checked = true;
            return form;
        }

        [Fact]
        public void OrderIsStartedForAProjectAndSaved()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026002", "C002");
            string order = Ui.Get<TextBox>(form, "txtSalesOrderNo").Text;
            Assert.Equal("OTK" + DateTime.Now.ToString("yyyyMM") + "001", order);
            Assert.Equal("C002", Ui.Get<TextBox>(form, "txtCustomerID").Text);

            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "01", "1000", "2");
            var content = Ui.Get<DataGridView>(form, "dgvOrderContent");
            Assert.Equal("100", content.Rows[0].Cells["cTax"].Value);
            Assert.Equal("2,100", content.Rows[0].Cells["cAmount"].Value);
            Line(Ui.Get<DataGridView>(form, "dgvOutSourcingContent"), "02", "300", "2", "cOut");

            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            var header = Ui.Query("Select * From OTB_SAL_OrderList Where SalesOrderNo = @p0", order).Rows[0];
            Assert.Equal("P", header["PayType"]);
            Assert.Equal("P2026002", header["ProjectNumber"]);
            var line = Ui.Query("Select * From OTB_SAL_OrderContent Where SalesOrderNo = @p0", order).Rows[0];
            Assert.Equal("1,000", UtilityClass.DecryptDES((string)line["UnitPrice"], Ui.Key));
            Assert.Single(Ui.Query("Select * From OTB_SAL_OutSourcingContent Where SalesOrderNo = @p0", order).Rows);
            Ui.Close(main);
        }
    }
}
