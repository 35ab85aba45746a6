/*
 * Seeds the receivable and payable tables with two rows each, one open and one already settled,
 * then runs each management window through one shared helper. The helper checks that the list
 * shows only the open row and that the show-all box brings the settled row back. It then saves the
 * selected row, checks that the row leaves the list and that its status column becomes "Y", and
 * saves once more with nothing selected. Amounts are written encrypted with Ui.Key, so the windows
 * can only show them as numbers if they decrypt with that same key.
 */
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>帳務管理: 應收帳款管理 and 應付帳款管理, on rows written as CreateAR and CreateAP write them.</summary>
    public class ReceivablePayableTests
    {
        static void Row(string table, string no, string noColumn, string dateColumn, string amountColumn, string statusColumn, string amount, string status) =>
            Ui.Exec($"Insert Into {table} (AccountingBookID, SalesOrderNo, ProjectNumber, ProjectCName, {noColumn}, CustomerID, CustomerName, {dateColumn}, {amountColumn}, {statusColumn}, Memo, CreateDate, CreateUser, ModifyDate, ModifyUser) " +
                    "Values ('LansaliaEnergy', 'IPS202601001', 'P2026001', '智慧電表系統', @p0, 'C001', '台灣電力公司', '2026-01-15', @p1, @p2, '', GetDate(), 'A001', GetDate(), 'A001')",
                    no, UtilityClass.EncryptDES(amount, Ui.Key), status);

        /// <summary>
        /// The helper needs the table to hold XX00000001 as open and XX00000002 as settled.
        /// `question` is the exact confirmation the first save must raise.
        /// </summary>
        static void ListAndSettle<T>(string menu, string grid, string noColumn, string statusColumn, string table, string question) where T : Form
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            var form = Ui.Open<T>(main, menu);
            var list = Ui.Get<DataGridView>(form, grid);
            // By default only unsettled rows are listed, so exactly one number appears.
            Assert.Equal(new object[] { "XX00000001" }, Ui.Column(list, "c" + noColumn));
            // The amount column is found by its header beginning with "應", and its cell must hold
            // the decrypted amount formatted as "12,600".
            Assert.Equal("12,600", list.Rows[0].Cells[list.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText.StartsWith("應")).Name].Value);

            Ui.Get<CheckBox>(form, "cbShowAll").Checked = true;
            Assert.Contains("XX00000002", Ui.Column(list, "c" + noColumn));
            // Unchecking the box restores the open-only list that the settle step below expects.
            Ui.Get<CheckBox>(form, "cbShowAll").Checked = false;

            list.CurrentCell = list.Rows[0].Cells["c" + noColumn];
            // Ui.Messages must hold only the confirmation. Once it is accepted, the list is empty
            // and the stored status is "Y".
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { question }, Ui.Messages);
            Assert.Empty(Ui.Column(list, "c" + noColumn));
            var row = Ui.Query($"Select * From {table} Where {noColumn} = 'XX00000001'").Rows[0];
            Assert.Equal("Y", row[statusColumn]);

            // With the list now empty, a second save only asks for a selection and changes
            // nothing.
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "請先選擇資料" }, Ui.Messages);
            Ui.Close(main);
        }

        [Fact]
        public void ReceivablesAreListedAndMarkedReceived()
        {
            Ui.Close(Ui.Start(book: "LansaliaEnergy"));
            // First row is open ("N") and must be listed; second is settled ("Y") and is shown
            // only with show-all.
            Row("OTB_FNC_AccountReceivable", "XX00000001", "ReceiptNo", "ActualReceiptDate", "ReceiptAmount", "ReceiveStatus", "12,600", "N");
            Row("OTB_FNC_AccountReceivable", "XX00000002", "ReceiptNo", "ActualReceiptDate", "ReceiptAmount", "ReceiveStatus", "500", "Y");
            ListAndSettle<AccountsReceivable>("tsmiARManagement", "dgvReceivable", "ReceiptNo", "ReceiveStatus", "OTB_FNC_AccountReceivable", "請問您確定本筆資料已收款?");
        }

        [Fact]
        public void PayablesAreListedAndMarkedPaid()
        {
            Ui.Close(Ui.Start(book: "LansaliaEnergy"));
            Row("OTB_FNC_AccountPayable", "XX00000001", "InvoiceNo", "ActualPaiedDate", "PayAmount", "PayStatus", "12,600", "N");
            Row("OTB_FNC_AccountPayable", "XX00000002", "InvoiceNo", "ActualPaiedDate", "PayAmount", "PayStatus", "500", "Y");
            ListAndSettle<AccountsPayable>("tsmiAPManagement", "dgvPayable", "InvoiceNo", "PayStatus", "OTB_FNC_AccountPayable", "請問您確定本筆資料已付款?");
        }
    }
}
