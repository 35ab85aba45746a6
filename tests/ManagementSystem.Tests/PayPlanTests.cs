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

        /// <summary>Saves the order, opens it again from the list and starts editing it: the plan
        /// buttons are enabled for an order that has a number.</summary>
        static void SaveAndEdit(PayPlanManagement form, string order)
        {
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            var list = Ui.Get<DataGridView>(form, "dgvOrderList");
            Ui.ClickCell(list, RowOf(list, "cOrderID", order), "cCustomerName");
            Ui.Click(form, "tsbEdit");
        }

        [Fact]
        public void OrderIsStartedForAProjectAndSaved()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026002", "C002");
            string order = Ui.Get<TextBox>(form, "txtSalesOrderNo").Text;
            Assert.Matches("^OTK" + DateTime.Now.ToString("yyyyMM") + @"\d{3}$", order);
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
    
        [Fact]
        public void PlansAreGeneratedAndTheSavedOrderReopensAndKeepsItsHeader()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026001", "C001");
            string order = Ui.Get<TextBox>(form, "txtSalesOrderNo").Text;
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "01", "800", "1");
            Line(Ui.Get<DataGridView>(form, "dgvOutSourcingContent"), "02", "300", "1", "cOut");
            SaveAndEdit(form, order);

            Ui.Modal(() => Ui.Click(form, "btnArrangeProject"));
            Ui.Modal(() => Ui.Click(form, "btnArrangToPayProject"));
            var receipt = Ui.Get<DataGridView>(form, "dgvReceiptPlan");
            var pay = Ui.Get<DataGridView>(form, "dgvToPayPlan");
            Assert.Equal("840", receipt.Rows[0].Cells["cReceiptAmount"].Value);
            Assert.Equal("0.00", receipt.Rows[0].Cells["cRestReceipt"].Value);
            Assert.Equal("0.00", pay.Rows[0].Cells["cRestPayQuantity"].Value);
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);

            var list = Ui.Get<DataGridView>(form, "dgvOrderList");
            Ui.ClickCell(list, RowOf(list, "cOrderID", order), "cCustomerName");
            Assert.Equal("800", Ui.Get<DataGridView>(form, "dgvOrderContent").Rows[0].Cells["cUnitPrice"].Value);
            Assert.Equal("840", receipt.Rows[0].Cells["cReceiptAmount"].Value);
            Assert.Equal("300", pay.Rows[0].Cells["cPayAmount"].Value);
            Assert.True(Ui.Get<RadioButton>(form, "rbPayType").Checked);

            Ui.Click(form, "tsbEdit");
            Ui.Get<RadioButton>(form, "rbOrderStatusClose").Checked = true;
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            Assert.Equal("C", Ui.Query("Select OrderStatus From OTB_SAL_OrderList Where SalesOrderNo = @p0", order).Rows[0][0]);
            Ui.Close(main);
        }

        [Fact]
        public void ManMonthPlansAskForTheHeadcountAndManDaysAreRefused()
        {
            var main = Ui.Start();
            var form = StartOrder(main, "P2026003", "C003");
            Line(Ui.Get<DataGridView>(form, "dgvOrderContent"), "01", "50000", "3");
            Line(Ui.Get<DataGridView>(form, "dgvOutSourcingContent"), "02", "300", "1", "cOut");
            SaveAndEdit(form, Ui.Get<TextBox>(form, "txtSalesOrderNo").Text);
            Ui.Get<RadioButton>(form, "rbPayType1").Checked = true;
            var dialogs = Ui.Modal(() => Ui.Click(form, "btnArrangeProject"), input =>
            {
                Ui.Type(input, "txtInput", "1");
                Ui.Click(input, "btnOK");
            });
            Assert.IsType<OtherForm.InputDialog>(Assert.Single(dialogs));
            Assert.Equal("請輸入每月請款人力數!", Ui.Get<Label>(dialogs[0], "lbQuestionMessage").Text);
            Assert.Equal(3, Ui.Get<DataGridView>(form, "dgvReceiptPlan").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

            Ui.Get<RadioButton>(form, "rbPayType2").Checked = true;
            Ui.Modal(() => Ui.Click(form, "btnArrangToPayProject"));
            Assert.Equal("人日無法產生付款計劃!", Ui.Messages.Last());
            Ui.Close(main);
        }
}
}
