using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ManagementSystem.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ManagementSystem.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would. Message boxes and dialogs block the thread
    /// that shows them, so a timer on that thread answers them while an action runs.
    /// </summary>
    static class Ui
    {
        public const string Key = "12345678";

        /// <summary>Texts of the message boxes shown during the last Modal call.</summary>
        public static List<string> Messages = new List<string>();

        /// <summary>How message boxes with a choice (Yes/No, OK/Cancel) are answered.</summary>
        public static DialogResult Answer = DialogResult.Yes;

        /// <summary>Runs action; each dialog it opens goes to the next handler, in order (a dialog
        /// left open by its handler, or without one, is closed). Returns the dialogs seen.</summary>
        public static List<Form> Modal(Action action, params Action<Form>[] handlers)
        {
            Messages = new List<string>();
            var queue = new Queue<Action<Form>>(handlers);
            var seen = new HashSet<Form>();
            var dialogs = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)Field(f, "msgbox_text"));
                        var buttons = (MessageBoxButtons)Field(f, "msgbox_buttons");
                        f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK
                            : Answer == DialogResult.Yes && buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : Answer;
                        continue;
                    }
                    dialogs.Add(f);
                    var handler = queue.Count > 0 ? queue.Dequeue() : null;
                    // Runs from the dialog's own message loop, so that the message boxes the
                    // handler causes are answered by later ticks.
                    f.BeginInvoke(new Action(() =>
                    {
                        handler?.Invoke(f);
                        if (f.Visible) f.Close();
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return dialogs;
        }

        static object Field(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>A control or field of a form, by its name.</summary>
        public static T Get<T>(object form, string name) => (T)Field(form, name);

        /// <summary>Clicks a button, toolbar button or menu item of a form.</summary>
        public static void Click(object form, string name)
        {
            var item = Field(form, name);
            // A button on another tab page cannot be clicked: its page is shown first.
            for (var c = item as Control; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            // A button takes the focus when clicked, so a grid left for it ends its edit.
            if (item is Button b) { b.Focus(); b.PerformClick(); }
            else ((ToolStripItem)item).PerformClick();
        }

        public static void Type(object form, string name, string text) => Get<Control>(form, name).Text = text;

        /// <summary>Runs a form's own event handler, such as a Leave that focus would raise.</summary>
        public static void Raise(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>Clicks a grid cell: it becomes current and CellClick is raised.</summary>
        public static void ClickCell(DataGridView grid, int row, string column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        /// <summary>Clicks the content of a grid cell, such as a "..." button.</summary>
        public static void ClickCellContent(DataGridView grid, int row, string column)
        {
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        /// <summary>Selects the grid row whose column holds value.</summary>
        public static void Select(DataGridView grid, string column, object value)
        {
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value?.ToString(), value.ToString()));
            grid.CurrentCell = row.Cells[column];
            grid.ClearSelection();
            row.Selected = true;
        }

        /// <summary>Types into a grid cell, picks a list cell's item by its text or ticks a box, as
        /// a user does; a read-only cell refuses.</summary>
        public static void Edit(DataGridView grid, int row, string column, string text)
        {
            var cell = grid.Rows[row].Cells[column];
            Assert.False(cell.ReadOnly, column + " is read-only");
            grid.CurrentCell = cell;
            if (cell is DataGridViewCheckBoxCell)
            {
                ClickCellContent(grid, row, column);
                return;
            }
            // EditOnEnter grids are already editing the cell that became current.
            Assert.True(grid.IsCurrentCellInEditMode || grid.BeginEdit(true), column + " cannot be edited");
            if (grid.EditingControl is ComboBox list)
                list.SelectedIndex = list.FindStringExact(text);
            else
                grid.EditingControl.Text = text;
            Assert.True(grid.EndEdit());
        }

        /// <summary>Starts the program as Program.Main does and logs in through LoginForm.</summary>
        public static MainForm Start(string member = "A001", string book = "Lansalia", string key = Key)
        {
            var main = new MainForm();
            Modal(() => main.Show(), login => Login(login, member, book, key));
            return main;
        }

        public static void Login(Form login, string member, string book, string key)
        {
            Type(login, "txtMemberID", member);
            Get<ComboBox>(login, "cbAccountingBook").SelectedValue = book;
            Type(login, "txtKey", key);
            Click(login, "btnOK");
        }

        /// <summary>Closes the program's windows, after letting go of MainForm's exit.</summary>
        public static void Close(MainForm main)
        {
            LetGoOfExit(main);
            main.Close();
        }

        /// <summary>MainForm's FormClosed ends the application, which would end the message loops
        /// of the tests after this one; it is let go.</summary>
        public static void LetGoOfExit(MainForm main) =>
            main.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), main, "MainForm_FormClosed");

        /// <summary>Clicks a menu item of MainForm and returns the MDI child it opened.</summary>
        public static T Open<T>(MainForm main, string menuItem) where T : Form
        {
            Click(main, menuItem);
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Writes setup rows into the current book's database.</summary>
        public static void Exec(string sql, params object[] values)
        {
            using (var conn = UtilityClass.GetConn(MainForm.strAccountingBookID))
            using (var cmd = new SqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A subject of the current book's chart of accounts (kept by AccountingSubjectMaintain).</summary>
        public static void Subject(string id, string name, string cls, string dc) =>
            Exec("Insert Into OTB_FNC_AccountingSubjects (AccountingBookID, AccountingSubID, AccountingClass, DCClass, AccountingSubName, ToCarry) " +
                 "Select @p0, @p1, @p2, @p3, @p4, 'N' Where Not Exists (Select * From OTB_FNC_AccountingSubjects Where AccountingBookID = @p0 And AccountingSubID = @p1)",
                 MainForm.strAccountingBookID, id, cls, dc, name);

        /// <summary>Adds a voucher line to AccountingEntries' grid, as its callers fill it.</summary>
        public static void Line(AccountingEntries entries, string id, string debit, string credit)
        {
            var row = new DataGridViewRow();
            row.CreateCells(entries.dgvDataMaintain);
            row.Cells[(int)entries.ACCOUNTINGSUBID].Value = id;
            row.Cells[(int)entries.DEBIT].Value = debit;
            row.Cells[(int)entries.CREDIT].Value = credit;
            entries.dgvDataMaintain.Rows.Add(row);
        }

        /// <summary>A voucher written by AccountingEntries, as the journal's callers write it.</summary>
        public static void Voucher(DateTime date, string project, params (string id, string debit, string credit)[] lines)
        {
            var entries = new AccountingEntries { strFrmStatus = "ADD" };
            entries.dpAccountingDate.Value = date;
            entries.txtProjectNumber.Text = project;
            foreach (var (id, debit, credit) in lines)
                Line(entries, id, debit, credit);
            entries.SaveEvent();
        }

        /// <summary>The values of one grid column, top to bottom.</summary>
        public static object[] Column(DataGridView grid, string column) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();

        /// <summary>The index of the first grid row whose column holds value.</summary>
        public static int RowOf(DataGridView grid, string column, object value) =>
            grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value?.ToString(), value.ToString())).Index;

        /// <summary>Reads the current book's database through the program's own connection.</summary>
        public static DataTable Query(string sql, params object[] values)
        {
            using (var conn = UtilityClass.GetConn(MainForm.strAccountingBookID))
            using (var adapter = new SqlDataAdapter(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    adapter.SelectCommand.Parameters.AddWithValue("@p" + i, values[i]);
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }
    }
}
