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
            var dialogs = Ui.Modal(() => main.Show(), login => Ui.Login(login, "A001", "Lansalia", Ui.Key));
            Assert.IsType<LoginForm>(Assert.Single(dialogs));

            var items = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Where(i => i.Name != "tsmiExit").ToList();
            Assert.Equal(19, items.Count);
            foreach (var item in items)
            {
                int children = main.MdiChildren.Length;
                var opened = Ui.Modal(() => item.PerformClick());
                Application.DoEvents();
                Assert.True(main.MdiChildren.Length == children + 1 || opened.Count == 1, item.Text + " opened no window");
            }
            Ui.Close(main);
        }
    }
}
