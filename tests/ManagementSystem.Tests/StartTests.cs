/*
 * Covers startup and the missing-key case. The first test shows MainForm, answers the login dialog
 * that showing it raises, then clicks every second-level menu item except exit. Each click must
 * add an MDI child or show one modal window. The second test clears MainForm.strKey after login
 * and checks, across several maintenance windows, that add, delete, search and update controls
 * stay disabled.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ManagementSystem.Tests
{
    public class StartTests
    {
        /// <summary>Program.Main's start: MainForm's Load opens the login dialog over it, and
        /// every menu item then opens its window.</summary>
        [Fact]
        public void MainFormLogsInAndEveryMenuItemOpensItsWindow()
        {
            var main = new MainForm();
            // Login is entered inside the modal callback; exactly one dialog, a LoginForm, may
            // appear.
            var dialogs = Ui.Modal(() => main.Show(), login => Ui.Login(login, "A001", "Lansalia", Ui.Key));
            Assert.IsType<LoginForm>(Assert.Single(dialogs));

            // Only items directly under the top-level menus are counted, so 19 must change
            // whenever such an item is added or removed.
            var items = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Where(i => i.Name != "tsmiExit").ToList();
            Assert.Equal(19, items.Count);
            foreach (var item in items)
            {
                // The child count is taken before the click. DoEvents lets pending messages run
                // before the count is compared.
                int children = main.MdiChildren.Length;
                var opened = Ui.Modal(() => item.PerformClick());
                Application.DoEvents();
                Assert.True(main.MdiChildren.Length == children + 1 || opened.Count == 1, item.Text + " opened no window");
            }
            Ui.Close(main);
        }

        /// <summary>Without a key (an empty MainForm.strKey) nothing can be added, deleted or
        /// searched for decryption, even after the toolbar is reset.</summary>
        [Fact]
        public void WithoutAKeyNothingIsChangedOrSearched()
        {
            var main = Ui.Start();
            // Cleared after Ui.Start has logged in, so only the windows opened afterwards see the
            // missing key.
            MainForm.strKey = "";
            bool On(Form form, string button) => Ui.Get<ToolStripButton>(form, button).Enabled;
            var subjects = Ui.Open<AccountingSubjectMaintain>(main, "tsmiAccountingItem");
            Ui.Click(subjects, "tsbSearch");
            // Search then Cancel resets the toolbar, and Add and Delete must still be disabled
            // after that reset.
            Ui.Click(subjects, "tsbCancel");
            Assert.False(On(subjects, "tsbAdd") || On(subjects, "tsbDelete"));
            Assert.False(On(Ui.Open<ProjectIncomeStatement>(main, "tsmProjectIncomeStatement"), "tsbSearch"));
            var brackets = Ui.Open<InsuranceMaintain>(main, "tsmiInsuranceMaintain");
            Ui.Click(brackets, "tsbEdit");
            Ui.Click(brackets, "tsbCancel");
            Assert.False(On(brackets, "tsbAdd") || On(brackets, "tsbDelete"));
            Assert.False(On(Ui.Open<HRMembers>(main, "tsmiHRDataMaintain"), "tsbDelete"));
            var correct = Ui.Open<HRDataCorrect>(main, "tsmiGoCorrect");
            // Both update buttons must be disabled.
            Assert.False(Ui.Get<Button>(correct, "btnUpdate").Enabled || Ui.Get<Button>(correct, "btnUpdate1").Enabled);
            Ui.Close(main);
        }
    }
}
