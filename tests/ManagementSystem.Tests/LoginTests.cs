/*
 * Tests the login dialog that MainForm shows on start. A good login fills MainForm's static user,
 * book and key fields and the status bar. Cancel ends the main window, and each wrong input is
 * refused with a message while the dialog stays open.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ManagementSystem.Tests
{
    public class LoginTests
    {
        [Fact]
        public void GoodLoginSetsUserBookKeyAndStatus()
        {
            // The arguments are member ID, book ID and key.
            var main = Ui.Start("A002", "LansaliaEnergy", "abcdefgh");
            Assert.Equal("A002", MainForm.strActiveUserID);
            Assert.Equal("LansaliaEnergy", MainForm.strAccountingBookID);
            Assert.Equal("abcdefgh", MainForm.strKey);
            // The status bar shows the book's name, not its ID.
            Assert.Equal("星岳能源", main.tsslAccountingBook.Text);
            Ui.Close(main);
        }

        [Fact]
        public void CancelClosesTheMainWindow()
        {
            var main = new MainForm();
            bool ended = false;
            main.FormClosed += (s, e) => ended = true;
            Ui.LetGoOfExit(main);
            var dialogs = Ui.Modal(() => main.Show(), login => Ui.Click(login, "btnCancel"));
            // Lets the pending close run, so FormClosed has fired before the check.
            Application.DoEvents();
            Assert.True(ended);
            Assert.True(dialogs.Single().IsDisposed);
        }

        [Fact]
        public void MistakesAreRefusedAndTheDialogStaysOpen()
        {
            // The static fields are cleared first, so any value set by a refused login would show
            // in the snapshot.
            MainForm.strActiveUserID = MainForm.strAccountingBookID = MainForm.strKey = "";
            var main = new MainForm();
            string[] setAfterRefusals = null;
            bool stillOpen = false;
            Ui.Modal(() => main.Show(), login =>
            {
                Ui.Login(login, "Z999", "Lansalia", Ui.Key);  // unknown member
                Ui.Login(login, "A009", "Lansalia", Ui.Key);  // no longer effective
                Ui.Login(login, "A001", "Lansalia", "1234");  // key not 8 characters
                Ui.Login(login, "A001", " ", Ui.Key);         // no book
                Ui.Login(login, "", "Lansalia", Ui.Key);      // no member ID
                // The snapshot is taken before the good login, so it records only what the
                // refusals left behind.
                setAfterRefusals = new[] { MainForm.strActiveUserID, MainForm.strAccountingBookID, MainForm.strKey, main.tsslAccountingBook.Text };
                stillOpen = login.Visible;
                // Only this valid login closes the dialog and lets Ui.Modal return.
                Ui.Login(login, "A001", "Lansalia", Ui.Key);
            });
            // Unknown members and members no longer effective get the same message.
            Assert.Equal(new[] { "查無此員工或已失效", "查無此員工或已失效", "金鑰須為8個字元", "請選擇帳本", "請輸入員工編號" }, Ui.Messages);
            Assert.Equal(new[] { "", "", "", "" }, setAfterRefusals);
            Assert.True(stillOpen);
            Assert.Equal("A001", MainForm.strActiveUserID);
            Ui.Close(main);
        }
    }
}
