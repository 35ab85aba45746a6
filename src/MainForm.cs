/*
 * Acts as the main window and container for the other windows: Load forces a modal login first,
 * and each menu handler then builds a new form and opens it. Most handlers make that form a
 * maximized child window inside this one, while the closing-entry and currency-rate handlers open
 * modal dialogs and dispose of them afterwards. The three public static strings are shared state
 * any form can read or write, and this class only sets them to empty. Closing the main window or
 * choosing the exit menu item both end the program through Application.Exit.
 */
using System;
using System.Windows.Forms;

namespace ManagementSystem
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Being static, these values hold one copy for the whole process rather than one per
        /// MainForm, and they stay empty unless some other form assigns them.
        /// </summary>
        public static string strKey = "";
        public static string strActiveUserID = "";
        public static string strAccountingBookID = "";

        public MainForm()
        {
            // Must run first, because it builds the menu and status bar and wires the Load and
            // FormClosed handlers; without it the login dialog would never open.
            InitializeComponent();
        }


        /// <summary>
        /// The login dialog is modal and opens from Load, before the main window is first shown, so
        /// no menu can be used until it closes. Owner is set so that CenterParent has a window to
        /// center on. Without a login the main window closes once Load has returned, which ends
        /// the program.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            LoginForm login = new LoginForm();
            login.Owner = this;
            login.StartPosition = FormStartPosition.CenterParent;
            if (login.ShowDialog() != DialogResult.OK)
            {
                this.BeginInvoke(new Action(this.Close));
            }
            // A form opened with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here on both the OK and the failed path.
            login.Dispose();
        }

        #region 會計科目管理
        // MenuStrip ：會計科目          
        private void tsmiAccountingItem_Click(object sender, EventArgs e)
        {             
             // A new instance is made on every click, so choosing the same menu item twice opens
             // two separate windows; the same holds for every child-window handler below.
             AccountingSubjectMaintain accountingsubjectmaintain = new AccountingSubjectMaintain();
             // Setting MdiParent before Show keeps the window inside this form's client area, and
             // it closes when this form closes.
             accountingsubjectmaintain.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
             accountingsubjectmaintain.WindowState = FormWindowState.Maximized;//視窗大小為最大
             accountingsubjectmaintain.Show();//顯示視窗
        }
        #endregion

        #region 人事管理
        private void tsmiHRDataMaintain_Click(object sender, EventArgs e)
        {
            HRMembers frmMembers = new HRMembers();
            frmMembers.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmMembers.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmMembers.Show();//顯示視窗

        }

        private void tsmiInsuranceMaintain_Click(object sender, EventArgs e)
        {
            InsuranceMaintain frmInsuranceMaintain = new InsuranceMaintain();
            frmInsuranceMaintain.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmInsuranceMaintain.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmInsuranceMaintain.Show();//顯示視窗
        }
        #endregion

        /// <summary>
        /// Application.Exit closes every form still open, including dialogs and windows that are
        /// not children of this one, and then ends the message loop.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //close all form
            Application.Exit();
        }

        #region 會計管理
      
        private void tsmiAccountingBook_Click(object sender, EventArgs e)
        {
            AccountingJournalMaintain frmAccountingBook = new AccountingJournalMaintain();
            frmAccountingBook.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmAccountingBook.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmAccountingBook.Show();//顯示視窗
        }

        /// <summary>
        /// Takes the same path as closing the main window, with no confirmation and no check for
        /// unsaved work in open child windows.
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            //close all form
            Application.Exit();
        }


        /// <summary>
        /// The designer sets this menu item to Visible = false, so it can only be clicked if that
        /// is changed; unlike the other child windows it keeps its default size.
        /// </summary>
        private void tESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TestForm frmTest = new TestForm();
            frmTest.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmTest.Show();//顯示視窗
        }



        private void tsmiOpeningEntry_Click(object sender, EventArgs e)
        {
            // Opened as a modal dialog instead of a child window, so the main window and its
            // children are blocked until it closes. No Owner is set, so ShowDialog takes the
            // currently active window as owner, and CenterParent centers on that window.
            AccountingOpeningEntry frmOpen = new AccountingOpeningEntry();
            frmOpen.StartPosition = FormStartPosition.CenterParent;
            frmOpen.ShowDialog();
            // Needed because ShowDialog leaves the closed form undisposed.
            frmOpen.Dispose();
        }
        #endregion



        private void tsmiAccountingBookMaintain_Click(object sender, EventArgs e)
        {
            AccountingBookMaintain frmAccountBookMaintain = new AccountingBookMaintain();
            frmAccountBookMaintain.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmAccountBookMaintain.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmAccountBookMaintain.Show();//顯示視窗
        }

        private void tsmiLedger_Click(object sender, EventArgs e)
        {
            AccountingLedger frmLedger = new AccountingLedger();
            frmLedger.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmLedger.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmLedger.Show();//顯示視窗
        }

        private void tsmiPayPlanManagement_Click(object sender, EventArgs e)
        {
            PayPlanManagement frmPayPlanManagement = new PayPlanManagement();
            frmPayPlanManagement.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmPayPlanManagement.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmPayPlanManagement.Show();//顯示視窗
        }

        private void tsmiARManagement_Click(object sender, EventArgs e)
        {
            AccountsReceivable frmAccountsReceivable = new AccountsReceivable();
            frmAccountsReceivable.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmAccountsReceivable.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmAccountsReceivable.Show();//顯示視窗
        }

        private void tsmiAPManagement_Click(object sender, EventArgs e)
        {
            AccountsPayable frmAccountsPayable = new AccountsPayable();
            frmAccountsPayable.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmAccountsPayable.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmAccountsPayable.Show();//顯示視窗
        }

        private void tsmiSalary_Click(object sender, EventArgs e)
        {
            // The salary-settlement menu item opens DayOffEstimate; any change to that item's
            // behaviour belongs in that form.
            DayOffEstimate frmDayOff = new DayOffEstimate();
            frmDayOff.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmDayOff.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmDayOff.Show();//顯示視窗
        }

        #region 財務分析
        private void tsmIncomeStatement_Click(object sender, EventArgs e)
        {
            IncomeStatement frmIncomeStatement = new IncomeStatement();
            frmIncomeStatement.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmIncomeStatement.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmIncomeStatement.Show();//顯示視窗
        }

        private void tsmiCashFlow_Click(object sender, EventArgs e)
        {
            CashFlowForecast frmCashFlowForecast = new CashFlowForecast();
            frmCashFlowForecast.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmCashFlowForecast.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmCashFlowForecast.Show();//顯示視窗
        }
        
        private void tsmiCustomerProvide_Click(object sender, EventArgs e)
        {
            CustomerProvide frmCustomerProvide = new CustomerProvide();
            frmCustomerProvide.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmCustomerProvide.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmCustomerProvide.Show();//顯示視窗
        }

        private void tsmProjectIncomeStatement_Click(object sender, EventArgs e)
        {
            ProjectIncomeStatement frmProjectIncomeStatement = new ProjectIncomeStatement();
            frmProjectIncomeStatement.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmProjectIncomeStatement.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmProjectIncomeStatement.Show();//顯示視窗
        }
        #endregion

        private void tsmiCurrenyRateSetting_Click(object sender, EventArgs e)
        {
            CurrencySetting frmCurrencySetting = new CurrencySetting();
            // Follows the same modal pattern as the closing-entry handler: it blocks until closed,
            // takes the active window as owner and is disposed afterwards.
            frmCurrencySetting.StartPosition = FormStartPosition.CenterParent;
            frmCurrencySetting.ShowDialog();
            frmCurrencySetting.Dispose();
        }

        private void tsmiBalanceSheet_Click(object sender, EventArgs e)
        {
            BalanceSheet frmBalanceSheet = new BalanceSheet();
            frmBalanceSheet.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmBalanceSheet.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmBalanceSheet.Show();//顯示視窗
        }
       

        
        private void tsmiGoCorrect_Click(object sender, EventArgs e)
        {
            // The designer places this item last in the HR menu, after the salary item, although
            // the handler sits at the end of this class.
            HRDataCorrect frmHRDataCorrect = new HRDataCorrect();
            frmHRDataCorrect.MdiParent = this;//開啟視窗為MainForm視窗的子視窗
            frmHRDataCorrect.WindowState = FormWindowState.Maximized;//視窗大小為最大
            frmHRDataCorrect.Show();//顯示視窗
        }
    }
   
}
