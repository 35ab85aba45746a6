/*
 * Drives the HR forms as a user would, through menu items, grids and toolbar buttons, and checks
 * both the screen and the rows in OTB_HR_HRDetail, OTB_HR_Insurance and OTB_MNG_DayWork.
 * SaveDetail is shared with PayrollTests. OpenCorrect prepares HRDataCorrect for a member and a
 * tab before each correction test. Every action that ends in a message box runs inside Ui.Modal,
 * and Ui.Messages is then compared with exactly the texts that action produced.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

namespace ManagementSystem.Tests
{
    /// <summary>人事管理模組: HRMembers, InsuranceMaintain, HRDataCorrect.</summary>
    public class HRTests
    {
        /// <summary>Opens 人事基本資料維護, picks a member and saves its HR detail as a user does.</summary>
        internal static HRMembers SaveDetail(MainForm main, string member, string salary)
        {
            // The form is returned still open with the member selected, so callers can go on
            // checking it.
            var form = Ui.Open<HRMembers>(main, "tsmiHRDataMaintain");
            var grid = Ui.Get<DataGridView>(form, "dgvHRItem");
            // Selecting the member's row loads its detail before edit mode is entered.
            Ui.ClickCell(grid, Ui.RowOf(grid, "cMemberID", member), "cMemberID");
            Ui.Click(form, "tsbEdit");
            Ui.Type(form, "txtSID", "A123456789");
            Ui.Get<ComboBox>(form, "cbHR_Class").SelectedValue = "F";
            Ui.Get<CheckBox>(form, "cbCountSalary").Checked = true;
            Ui.Type(form, "txtSalary", salary);
            Ui.Type(form, "txtBonus", "3000");
            Ui.Type(form, "txtSubsidy", "1500");
            Ui.Type(form, "txtInsuranceSalary", "30000");
            // Typing does not leave the box, so the leave handler is raised directly. The bracket
            // it picks for 30000 is read back later as InsuranceLevel 2.
            Ui.Raise(form, "txtInsuranceSalary_Leave");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            return form;
        }

        [Fact]
        public void MemberDetailIsSavedEncryptedAndShownWithItsBracket()
        {
            var main = Ui.Start();
            var form = SaveDetail(main, "A002", "42000");
            Assert.Equal("A002", Ui.Get<TextBox>(form, "txtMemberID").Text);

            var grid = Ui.Get<DataGridView>(form, "dgvHRItem");
            // Clicking the row again reloads the detail from the table, so the boxes checked below
            // show the saved values.
            Ui.ClickCell(grid, Ui.RowOf(grid, "cMemberID", "A002"), "cMemberID");
            var row = Ui.Query("Select * From OTB_HR_HRDetail Where MemberID = @p0", "A002").Rows[0];
            // Salary is stored as DES text under the login key. Decrypting with Ui.Key gives the
            // typed value, while the raw column differs from it.
            Assert.Equal("42000", UtilityClass.DecryptDES((string)row["Salary"], Ui.Key));
            Assert.NotEqual("42000", row["Salary"]);
            Assert.Equal(2, row["InsuranceLevel"]);
            // The checked cbCountSalary box is stored as Y.
            Assert.Equal("Y", row["CountSalary"]);

            // Saved amounts come back formatted with thousands separators, so 42000 shows as
            // 42,000.
            Assert.Equal("42,000", Ui.Get<TextBox>(form, "txtSalary").Text);
            // These are the amounts the form shows for bracket 2, and PayrollTests expects the
            // same figures.
            Assert.Equal("2,450", Ui.Get<TextBox>(form, "txtC_LaborProtection").Text);
            Assert.Equal("700", Ui.Get<TextBox>(form, "txtS_LaborProtection").Text);
            Assert.Equal("560", Ui.Get<TextBox>(form, "txtS_HealthInsuranceAmount").Text);
            Assert.Equal("2,160", Ui.Get<TextBox>(form, "txtRetirementAmount").Text);

            Ui.Click(form, "tsbEdit");
            // An empty ID number refuses the save with a prompt instead of storing the row.
            Ui.Type(form, "txtSID", "");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "請輸入身份證字號" }, Ui.Messages);
            Ui.Close(main);
        }

        [Fact]
        public void SearchKeepsItsResult()
        {
            var main = Ui.Start();
            var form = Ui.Open<HRMembers>(main, "tsmiHRDataMaintain");
            Ui.Click(form, "tsbSearch");
            Ui.Type(form, "txtMemberName", "陳小華");
            // After OK the grid must hold only the member matching the typed name, not the full
            // list.
            Ui.Click(form, "tsbOK");
            var grid = Ui.Get<DataGridView>(form, "dgvHRItem");
            Assert.Equal(new[] { "A002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cMemberID"].Value).ToArray());
            Ui.Close(main);
        }

        [Fact]
        public void MemberDetailIsDeletedAfterConfirmation()
        {
            var main = Ui.Start();
            var form = SaveDetail(main, "A003", "36000");
            var grid = Ui.Get<DataGridView>(form, "dgvHRItem");
            Ui.ClickCell(grid, Ui.RowOf(grid, "cMemberID", "A003"), "cMemberID");
            // Delete asks for confirmation first, and once it is answered the detail row is gone
            // from the table.
            Ui.Modal(() => Ui.Click(form, "tsbDelete"));
            Assert.Equal(new[] { "請問您確定要刪除本資料?" }, Ui.Messages);
            Assert.Empty(Ui.Query("Select * From OTB_HR_HRDetail Where MemberID = @p0", "A003").Rows);
            Ui.Close(main);
        }

        [Fact]
        public void InsuranceBracketsAreAddedModifiedAndDeleted()
        {
            var main = Ui.Start();
            var form = Ui.Open<InsuranceMaintain>(main, "tsmiInsuranceMaintain");
            var grid = Ui.Get<DataGridView>(form, "dgvDataMaintain");

            Ui.Click(form, "tsbAdd");
            // Typing into the blank row at the end gives the next blank row; the last value is
            // saved without leaving its cell.
            Ui.Edit(grid, grid.Rows.Count - 1, "cInsuranceLevel", "9");
            Ui.Edit(grid, grid.Rows.Count - 2, "cInsuranceAmountStart", "1000000");
            // The grid's last row is blank again, so level 10 starts another row.
            Ui.Edit(grid, grid.Rows.Count - 1, "cInsuranceLevel", "10");
            // Count - 2 is now the level-10 row, and its start amount is left in the open editor.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 2].Cells["cInsuranceAmountStart"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "2000001";
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "資料新增成功" }, Ui.Messages);
            // Amount columns come back as decimal, so the expected values carry the m suffix.
            Assert.Equal(1000000m, Ui.Query("Select * From OTB_HR_Insurance Where InsuranceLevel = 9").Rows[0]["InsuranceAmountStart"]);
            Assert.Equal(2000001m, Ui.Query("Select * From OTB_HR_Insurance Where InsuranceLevel = 10").Rows[0]["InsuranceAmountStart"]);

            Ui.Click(form, "tsbEdit");
            // In edit mode the row is found by its level, and only one company-share cell is
            // changed.
            Ui.Edit(grid, Ui.RowOf(grid, "cInsuranceLevel", 9), "cC_LaborProtection", "4100");
            Ui.Modal(() => Ui.Click(form, "tsbSave"));
            Assert.Equal(new[] { "資料修改成功" }, Ui.Messages);
            Assert.Equal(4100m, Ui.Query("Select * From OTB_HR_Insurance Where InsuranceLevel = 9").Rows[0]["C_LaborProtection"]);

            Ui.Click(form, "tsbDelete");
            // OK in delete mode with no row marked only prompts and deletes nothing.
            Ui.Modal(() => Ui.Click(form, "tsbOK"));
            Assert.Equal(new[] { "請先選取欲刪除的資料" }, Ui.Messages);
            Ui.Click(form, "tsbDelete");
            // A bracket deleted elsewhere is still listed; entering its row finds no modifier.
            Ui.Exec("Delete From OTB_HR_Insurance Where InsuranceLevel = 10");
            Ui.ClickCell(grid, Ui.RowOf(grid, "cInsuranceLevel", 10), "cInsuranceLevel");
            // Both rows are marked in the delete column, including the one no longer in the table.
            Ui.Edit(grid, Ui.RowOf(grid, "cInsuranceLevel", 9), "cDelColumn", null);
            Ui.Edit(grid, Ui.RowOf(grid, "cInsuranceLevel", 10), "cDelColumn", null);
            Ui.Modal(() => Ui.Click(form, "tsbOK"));
            // One confirmation is answered, then a single success message follows even though one
            // row was already gone.
            Assert.Equal(new[] { "請問您確定要刪除本資料?", "資料刪除成功" }, Ui.Messages);
            Assert.Empty(Ui.Query("Select * From OTB_HR_Insurance Where InsuranceLevel >= 9").Rows);
            // Only levels 9 and 10 were removed, leaving four brackets.
            Assert.Equal(4, Ui.Query("Select * From OTB_HR_Insurance").Rows.Count);
            Ui.Close(main);
        }

        /// <summary>
        /// Opens the correction form, sets a fixed two-day range, switches to the named tab and
        /// selects A002, so the detail grids on that tab load for this member and range. The range
        /// is set before the member is clicked because the lists load on that click.
        /// </summary>
        static HRDataCorrect OpenCorrect(MainForm main, string tab)
        {
            var form = Ui.Open<HRDataCorrect>(main, "tsmiGoCorrect");
            Ui.Get<DateTimePicker>(form, "dpStart").Value = new DateTime(2026, 12, 1);
            Ui.Get<DateTimePicker>(form, "dpEnd").Value = new DateTime(2026, 12, 2);
            var tabs = Ui.Get<TabControl>(form, "tbPage");
            tabs.SelectedTab = tabs.TabPages[tab];
            var members = Ui.Get<DataGridView>(form, "dgvHRItem");
            Ui.ClickCell(members, Ui.RowOf(members, "cMemberID", "A002"), "cMemberID");
            return form;
        }

        [Fact]
        public void WorkEntryIsCorrected()
        {
            var main = Ui.Start();
            var form = OpenCorrect(main, "tbPage1");
            // 修正 for a member with no entries, so no current row, only says it failed.
            var members = Ui.Get<DataGridView>(form, "dgvHRItem");
            Ui.ClickCell(members, Ui.RowOf(members, "cMemberID", "A001"), "cMemberID");
            Ui.Modal(() => Ui.Click(form, "btnUpdate"));
            Assert.Equal(new[] { "儲存失敗" }, Ui.Messages);
            Ui.ClickCell(members, Ui.RowOf(members, "cMemberID", "A002"), "cMemberID");
            var detail = Ui.Get<DataGridView>(form, "dgvDetail");
            // Assert.Subset takes the superset first, so all three listed event IDs must appear
            // among the detail rows.
            Assert.Subset(detail.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["cEventID"].Value).ToHashSet(),
                new[] { "6F1D2C3B-0A4E-4B5C-9D8E-1F2A3B4C5D01", "6F1D2C3B-0A4E-4B5C-9D8E-1F2A3B4C5D02", "6F1D2C3B-0A4E-4B5C-9D8E-1F2A3B4C5D03" }.ToHashSet());
            Ui.ClickCell(detail, Ui.RowOf(detail, "cEventID", "6F1D2C3B-0A4E-4B5C-9D8E-1F2A3B4C5D03"), "cSubject");
            // The checkboxes choose which fields 修正 writes: Worktype is read back as Prj and
            // Subject as the typed text.
            Ui.Get<CheckBox>(form, "cbWorkType").Checked = true;
            Ui.Get<CheckBox>(form, "cbSubject").Checked = true;
            Ui.Type(form, "txtSubject", "專案會議");
            Ui.Type(form, "txtDescription", "客服平台需求確認");
            Ui.Modal(() => Ui.Click(form, "btnUpdate"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            var row = Ui.Query("Select * From OTB_MNG_DayWork Where EventID = @p0", "6F1D2C3B-0A4E-4B5C-9D8E-1F2A3B4C5D03").Rows[0];
            Assert.Equal("Prj", row["Worktype"]);
            Assert.Equal("專案會議", row["Subject"]);
            Assert.Equal("客服平台需求確認", row["Description"]);
            Ui.Close(main);
        }

        [Fact]
        public void LateSignOutBecomesOvertimeEntry()
        {
            var main = Ui.Start();
            // A late sign-out on a day without a work entry gets no overtime entry.
            Ui.Exec("Insert Into OTB_HR_CheckAttendance (SignID, MemberID, SignTime, SignOutTime) Values ('20261203', 'A002', '2026-12-03 09:00:00', '2026-12-03 21:00:00')");
            var form = OpenCorrect(main, "tbPage2");
            // The range is widened after OpenCorrect, so the member is clicked again to reload the
            // lists with the added day.
            Ui.Get<DateTimePicker>(form, "dpEnd").Value = new DateTime(2026, 12, 3);
            var members = Ui.Get<DataGridView>(form, "dgvHRItem");
            Ui.ClickCell(members, Ui.RowOf(members, "cMemberID", "A002"), "cMemberID");
            var late = Ui.Get<DataGridView>(form, "dgvDetail1");
            Assert.Equal(new object[] { "2026-12-01 20:30:00", "2026-12-03 21:00:00" }, Ui.Column(late, "cSignOutTime"));
            // Both late rows are ticked, though only the day that has a work entry produces an
            // overtime row.
            Ui.Edit(late, 0, "cSelected", null);
            Ui.Edit(late, 1, "cSelected", null);
            Ui.Modal(() => Ui.Click(form, "btnUpdate1"));
            Assert.Equal(new[] { "儲存成功" }, Ui.Messages);
            // The corrected day is no longer listed; the other one still is.
            Assert.Equal(new object[] { "2026-12-03 21:00:00" }, Ui.Column(late, "cSignOutTime"));
            // Single confirms exactly one overtime row was written. It runs from 18:00 to the
            // sign-out time and takes that day's work description.
            var row = Ui.Query("Select * From OTB_MNG_DayWork Where Memo = '加班'").Rows.Cast<DataRow>().Single();
            Assert.Equal(new DateTime(2026, 12, 1, 18, 0, 0), row["StartDate"]);
            Assert.Equal(new DateTime(2026, 12, 1, 20, 30, 0), row["EndDate"]);
            Assert.Equal("電表資料介接分析", row["Description"]);
            // The new EventID has 36 characters, the same length as the event IDs used above.
            Assert.Equal(36, ((string)row["EventID"]).Length);
            Ui.Close(main);
        }
    }
}
