/*
 * Exercises the program's SqlClient helpers directly. Each test first logs in through Ui.Start so
 * MainForm's static user, book and key fields are set. It then reads lookups through UtilityClass,
 * or writes through a form and reads the table back with Ui.Query, where the static book ID
 * decides which rows are seen.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>The program's own SqlClient code against the SQL Server stand-in.</summary>
    public class DatabaseTests
    {
        [Fact]
        public void SystemArgumentsListStartsWithPleaseChoose()
        {
            // Opening and closing the main window runs the login that fills the MainForm static
            // fields that the UtilityClass call below reads.
            Ui.Close(Ui.Start());
            var view = UtilityClass.GetSystemArgument("ACCClass", "zh-TW").Tables["Arguments"].DefaultView;
            // The view must keep this order, with the prompt entry first and then the classes.
            Assert.Equal(new[] { "請選擇", "資產", "負債", "業主權益", "收入", "費用" },
                view.Cast<DataRowView>().Select(r => (string)r["ArgumentValue"]).ToArray());
        }

        [Fact]
        public void OrganizationNamesCarryTheirParents()
        {
            Ui.Close(Ui.Start());
            var rows = UtilityClass.GetOrganization().Tables["Departments"].Rows.Cast<DataRow>();
            // D21's name joins each ancestor's name with hyphens, from the top level down to the
            // department itself.
            Assert.Equal("總經理室-研發部-軟體組", rows.Single(r => (string)r["DepartmentID"] == "D21")["DepartmentName"]);
        }

        [Fact]
        public void SubjectAddedInOneBookIsReadBackFromThatBookOnly()
        {
            var main = Ui.Start(book: "LansaliaEnergy");
            var form = Ui.Open<AccountingSubjectMaintain>(main, "tsmiAccountingItem");
            Ui.Click(form, "tsbAdd");
            Ui.Type(form, "txtAccountingSubID", "4190");
            Ui.Type(form, "txtAccountingSubName", "雜項收入");
            Ui.Get<ComboBox>(form, "cbAccountingClass").SelectedValue = "I";
            Ui.Get<ComboBox>(form, "cbDCClass").SelectedValue = "C";
            // Save runs inside Ui.Modal because it ends in a message box, and the expected list
            // holds only the success text.
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            Ui.Close(main);

            // The row is read back after the main window is closed, while the static book ID still
            // names the book used at login.
            var row = Ui.Query("Select * From OTB_FNC_AccountingSubjects Where AccountingSubID = @p0", "4190").Rows.Cast<DataRow>().Single();
            Assert.Equal("LansaliaEnergy", row["AccountingBookID"]);
            Assert.Equal("雜項收入", row["AccountingSubName"]);
            Assert.Equal("A001", row["CreateUser"]);
            // With only the static book ID switched, the same query finds nothing, so the subject
            // is seen only in the book it was added to.
            MainForm.strAccountingBookID = "Lansalia";
            Assert.Empty(Ui.Query("Select * From OTB_FNC_AccountingSubjects Where AccountingSubID = @p0", "4190").Rows);
        }
    }
}
