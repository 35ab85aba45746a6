/*
 * Runs a Windows Forms screen for the pay plans of project orders. It lists orders in dgvOrderList
 * and edits one order through four areas: head fields (order number, customer, pay type, project,
 * open or closed status), content grids for the order and its outsourcing, and receipt-plan and
 * to-pay-plan grids. StatusChange switches the screen between modes by combining the Clean, Lock
 * and UnLock helpers with toolbar changes, and records the mode in strFrmStatus. CheckForm checks
 * the head fields, then checks that each plan grid matches its content grid, item by item.
 * GetOrderList loads the order list for the current accounting book. Most methods catch exceptions
 * and log them through ErrorHandler instead of rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    public partial class PayPlanManagement : Form
    {
        /// <summary>
        /// Controls and grid columns of the form; CheckForm reads cells through these column names
        /// (for example cOrderContent, cAmount, cReceiptItem, cReceiptAmount), so renaming a column
        /// breaks the totals check at run time.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsButtons;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbOK;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.ToolStripButton tsbClean;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.DataGridView dgvOrderList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSalesOrderNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Button btnGetCustomer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbPayType;
        private System.Windows.Forms.RadioButton rbPayType1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbPayType3;
        private System.Windows.Forms.RadioButton rbPayType2;
        private System.Windows.Forms.DataGridView dgvReceiptPlan;
        private System.Windows.Forms.TextBox txtCustomerID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnGetSalesOrderNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOrderSum;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.TextBox txtProjectNumber;
        private System.Windows.Forms.Button btnArrangeProject;
        private System.Windows.Forms.TabControl tcOrderData;
        private System.Windows.Forms.TabPage OrderTab;
        private System.Windows.Forms.DataGridView dgvOrderContent;
        private System.Windows.Forms.TabPage OutSourcingTab;
        private System.Windows.Forms.DataGridView dgvOutSourcingContent;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOutSourcingSum;
        private System.Windows.Forms.DataGridView dgvToPayPlan;
        private System.Windows.Forms.Button btnArrangToPayProject;
        private System.Windows.Forms.ToolStripButton tsbSetup;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOrderItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn cOrderContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOrderMemo;
        private System.Windows.Forms.DataGridViewButtonColumn cReceiptClean;
        private System.Windows.Forms.DataGridViewComboBoxColumn cReceiptItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPhase;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRestReceipt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cExpectedReceiptDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cActualReceiptDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cExpectedReceiptedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cActualReceiptedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cReceiptAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRestReceiptAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMemo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOutOrderItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn cOutOrderContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOutUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOutQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOutAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOutOrderMemo;
        private System.Windows.Forms.RadioButton rbOrderStatusOpen;
        private System.Windows.Forms.RadioButton rbOrderStatusClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOrderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProjectNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOrderStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cModifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cModifyUser;
        private System.Windows.Forms.DataGridViewButtonColumn cCheckToPay;
        private System.Windows.Forms.DataGridViewComboBoxColumn cPayItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPayItemNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPayPhase;
        private System.Windows.Forms.DataGridViewTextBoxColumn cInvoiceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPayUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPayQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRestPayQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn cExpectedPayDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cActualPaiedDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPayAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRestPayAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPayMemo;

        /// <summary>
        /// Public so other forms can read it; CleanForm sets it back to true every time the form is
        /// cleared.
        /// </summary>
        public bool blIsAdded = true;
        /// <summary>
        /// Opened from MainForm's static book ID when the form is constructed, so the connection
        /// targets whatever book is current at that moment, before SetupStatus copies the same ID
        /// into strAccountingBookID.
        /// </summary>
        private SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        private SqlCommand sqlCmd = new SqlCommand();
        private SqlTransaction sqlTran;
        /// <summary>
        /// Holds the mode last applied by StatusChange: "", "SEARCH", "ADD", "MODIFY" or "DEL",
        /// with "" meaning the NONE mode.
        /// </summary>
        private string strFrmStatus = "";
        /// <summary>
        /// These three strings start empty and stay so until SetupStatus copies them from MainForm.
        /// </summary>
        private String strActiveUserID = "";
        private string strAccountingBookID = "";
        private System.Data.DataSet sdInsurance = new System.Data.DataSet();
        private string strKey = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; user, book, key and the initial NONE mode come from
        /// SetupStatus.
        /// </summary>
        public PayPlanManagement()
        {
            
            InitializeComponent();
            
        }

        /// <summary>
        /// Copies the active user, accounting book and key from MainForm's static fields, then puts
        /// the screen into NONE mode, which clears and locks it.
        /// </summary>
        private void SetupStatus()
        {
            try
            {
                // If any of these reads throws, the catch logs the error and the form is left
                // without a mode set.
                strActiveUserID = MainForm.strActiveUserID;
                strAccountingBookID = MainForm.strAccountingBookID;
                strKey = MainForm.strKey;

                StatusChange("NONE");
            }
            catch (Exception err)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", err);
            }
        }

        /// <summary>
        /// Applies a screen mode by name. The match ignores case through ToUpper, an unknown name
        /// changes nothing, and a null name throws inside the try and is only logged. ADD and DEL
        /// change just the status-bar text and strFrmStatus and leave every control as it was.
        /// </summary>
        public void StatusChange(string strStatus)
        {
            try
            {
                switch (strStatus.ToUpper())
                {
                    // Clears before locking so that cleared grids end up read-only. Any exception
                    // in this case, for example when ParentForm is not a MainForm, stops the
                    // remaining steps, so strFrmStatus and tsbSearch may keep their earlier
                    // values.
                    case "NONE":
                        CleanForm();
                        CleanToolbar();
                        LockForm();
                        dgvOrderContent.AllowUserToAddRows = false;
                        dgvOutSourcingContent.AllowUserToAddRows = false;
                        dgvReceiptPlan.AllowUserToAddRows = false;
                        // LockForm does not cover the order list, so it is made read-only here on
                        // its own.
                        dgvOrderList.ReadOnly = true;
                        ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
                        strFrmStatus = "";
                        tsbSearch.Enabled = true;

                        break;
                    // UnLockFormHead enables btnGetSalesOrderNo, so the disable that follows must
                    // stay after that call or searching would leave the button usable.
                    case "SEARCH":
                        UnLockFormHead();
                        CleanForm();
                        btnGetSalesOrderNo.Enabled = false;
                        tsbSearch.Visible = false;
                        tsbEdit.Enabled = false;
                        tsbDelete.Enabled = false;
                        tsbSave.Visible = false;
                        tsbOK.Visible = true;
                        tsbCancel.Visible = true;
                        dgvOrderContent.AllowUserToAddRows = false;
                        dgvOutSourcingContent.AllowUserToAddRows = false;
                        dgvReceiptPlan.AllowUserToAddRows = false;
                        ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "搜尋";
                        strFrmStatus = "SEARCH";

                        break;
                    case "ADD":
                        ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "新增";
                        strFrmStatus = "ADD";
                        break;
                    // Unlocks head and content grids before the plan grids. UnLockFormSubDetail
                    // enables a plan grid only when its content grid already has rows, so an order
                    // with no content keeps its plans locked.
                    case "MODIFY":
                        UnLockFormHead();
                        UnLockFormDetail();
                        UnLockFormSubDetail();
                        tsbSearch.Enabled = false;
                        tsbEdit.Visible = false;
                        tsbDelete.Enabled = false;
                        tsbSave.Visible = true;
                        tsbCancel.Visible = true;
                        // These flags are set after UnLockFormSubDetail has counted rows, so that
                        // count includes no new-row placeholder unless add-rows was already on.
                        // dgvToPayPlan's add-rows flag is not changed in any mode here.
                        dgvOrderContent.AllowUserToAddRows = true;
                        dgvOutSourcingContent.AllowUserToAddRows = true;
                        dgvReceiptPlan.AllowUserToAddRows = true;
                        ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "修改";
                        strFrmStatus = "MODIFY";
                        break;
                    case "DEL":
                        ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "刪除";
                        strFrmStatus = "DEL";
                        break;
                }
            }
            catch (Exception err)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", err);
            }
        }

        /// <summary>
        /// Resets blIsAdded to true, then empties the head fields, the content grids and the plan
        /// grids, in that order.
        /// </summary>
        private void CleanForm()
        {
            blIsAdded = true;
            CleanFormHead();
            CleanFormDetail();
            CleanFormSubDetail();
        }

        private void CleanFormHead()
        {
            txtSalesOrderNo.Text = "";         
            txtCustomerID.Text = "";
            txtCustomerName.Text = "";
            txtOrderSum.Text = "";
            txtOutSourcingSum.Text = "";

            rbPayType.Checked = false;
            rbPayType1.Checked = false;
            rbPayType2.Checked = false;
            rbPayType3.Checked = false;

            txtProjectName.Text = "";
            txtProjectNumber.Text = "";

            rbOrderStatusClose.Checked = false;
            rbOrderStatusOpen.Checked = false;
        }

        /// <summary>
        /// Empties the two content grids and logs any exception instead of raising it.
        /// </summary>
        private void CleanFormDetail()
        {
            try
            {
                // The order content rows are cleared only when the grid has a current cell that is
                // not being edited; when there is no current cell, the rows are left as they are.
                // The outsourcing grid is cleared in every case.
                if (dgvOrderContent.CurrentCell != null)
                {
                    if (!dgvOrderContent.CurrentCell.IsInEditMode)
                    {
                        dgvOrderContent.Rows.Clear();
                    }
                }

                dgvOutSourcingContent.Rows.Clear();

            }
            catch (Exception err)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", err);
            }
        }

        /// <summary>
        /// Clears the receipt and to-pay plan grids, each only when it has rows; an exception from
        /// either is logged.
        /// </summary>
        private void CleanFormSubDetail()
        {
            try
            {
                if (dgvReceiptPlan.Rows.Count > 0)
                    dgvReceiptPlan.Rows.Clear();
                if (dgvToPayPlan.Rows.Count > 0)
                    dgvToPayPlan.Rows.Clear();
            }
            catch (Exception err)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", err);
            }
        }

        /// <summary>
        /// Restores the default toolbar: search, edit and delete are shown and enabled; add, save,
        /// OK and cancel are hidden. tsbAdd is hidden by every path shown here.
        /// </summary>
        private void CleanToolbar()
        {
            tsbSearch.Visible = true;
            tsbSearch.Enabled = true;
            tsbAdd.Visible = false;
            tsbEdit.Visible = true;
            tsbEdit.Enabled = true;
            tsbDelete.Visible = true;
            tsbDelete.Enabled = true;
            tsbSave.Visible = false;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;
        }

        /// <summary>
        /// Opens the head for input: order number, customer name, project name, the pay-type and
        /// status radio buttons, and both lookup buttons. txtCustomerID and txtProjectNumber are
        /// not changed here or in LockForm.
        /// </summary>
        private void UnLockFormHead()
        {
            txtSalesOrderNo.ReadOnly = false;
            txtCustomerName.ReadOnly = false;
            rbPayType.Enabled = true;
            rbPayType1.Enabled = true;
            rbPayType2.Enabled = true;
            rbPayType3.Enabled = true;

            rbOrderStatusClose.Enabled = true;
            rbOrderStatusOpen.Enabled = true;

            txtProjectName.ReadOnly = false;
            btnGetSalesOrderNo.Enabled = true;
            btnGetCustomer.Enabled = true;

        }

        /// <summary>
        /// Makes only the two content grids editable; whether rows may be added is decided in
        /// StatusChange.
        /// </summary>
        private void UnLockFormDetail()
        {
            dgvOrderContent.ReadOnly = false;
            dgvOutSourcingContent.ReadOnly = false;
        }

        /// <summary>
        /// Enables each plan grid and its arrange button only when the matching content grid has
        /// rows, because a plan is built against that content.
        /// </summary>
        private void UnLockFormSubDetail()
        {
            try
            {
                // Rows.Count includes the new-row placeholder when add-rows is on, so the
                // placeholder alone can pass this test.
                if (dgvOrderContent.Rows.Count > 0)
                {

                    btnArrangeProject.Enabled = true;
                    dgvReceiptPlan.ReadOnly = false;
                    // The designer set these column flags while the grid was read-only, which
                    // Windows ignores and Mono keeps; the plan columns open with the grid.
                    foreach (DataGridViewColumn dgvcReceipt in dgvReceiptPlan.Columns)
                        dgvcReceipt.ReadOnly = false;
                }
                if (dgvOutSourcingContent.Rows.Count > 0)
                {
                    // Only the grid is opened here; its columns keep their own ReadOnly flags,
                    // unlike the receipt-plan columns above.
                    btnArrangToPayProject.Enabled = true;
                    dgvToPayPlan.ReadOnly = false;
                }

            }
            catch (Exception err)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", err);
            }
        }

        /// <summary>
        /// Makes the head, all four detail grids, the radio buttons and the four buttons read-only
        /// or disabled; the order list and the toolbar are handled elsewhere.
        /// </summary>
        private void LockForm()
        {
            txtSalesOrderNo.ReadOnly = true;
            txtCustomerName.ReadOnly = true;
            txtProjectName.ReadOnly = true;
            rbPayType.Enabled = false;
            rbPayType1.Enabled = false;
            rbPayType2.Enabled = false;
            rbPayType3.Enabled = false;
            dgvOrderContent.ReadOnly = true;
            dgvOutSourcingContent.ReadOnly = true;
            dgvReceiptPlan.ReadOnly = true;
            dgvToPayPlan.ReadOnly = true;

            rbOrderStatusOpen.Enabled = false;
            rbOrderStatusClose.Enabled = false;

            btnGetSalesOrderNo.Enabled = false;
            btnGetCustomer.Enabled = false;
            btnArrangeProject.Enabled = false;
            btnArrangToPayProject.Enabled = false;
            
        }

        /// <summary>
        /// Returns true only when the head is complete and every editable plan grid balances
        /// against its content grid. On the first failure it shows a message, focuses the related
        /// control when there is one, and returns false. Any exception during the check, such as an
        /// empty amount cell or a non-string combo value, is logged and also returns false.
        /// </summary>
        private bool CheckForm()
        {
            try
            {
                // Blank input and input of only spaces both fail, because the text is trimmed
                // before the comparison.
                if (txtSalesOrderNo.Text.Trim() == "")
                {
                    MessageBox.Show("請輸入訂單編號", "提示");
                    txtSalesOrderNo.Focus();
                    return false;
                }
                // The check uses the hidden ID box rather than the visible name, so a typed name
                // that no lookup has resolved still fails.
                if (txtCustomerID.Text.Trim() == "")
                {
                    MessageBox.Show("請輸入正確客戶名稱", "提示");
                    txtCustomerID.Focus();
                    return false;
                }
                if (!rbPayType.Checked && !rbPayType1.Checked && !rbPayType2.Checked && !rbPayType3.Checked)
                {
                    MessageBox.Show("請選擇請款方式", "提示");
                    rbPayType.Focus();
                    return false;
                }

                // The balance check runs only when the receipt plan is editable and its first row
                // is real, so a locked grid, or one holding just the new-row placeholder, is not
                // compared.
                if (dgvReceiptPlan.Rows.Count > 0 && !dgvReceiptPlan.ReadOnly)
                {
                    if (!dgvReceiptPlan.Rows[0].IsNewRow)
                    {
                        // The PayItem arguments in zh-TW set the item order used for comparing and
                        // the names shown in the error message.
                        DataTable tbArgument = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];

                        // Both totals are declared outside the item loop and never reset, so each
                        // item compares running totals. Example: item A has order rows "1,200" and
                        // 300 (1500) against plan rows 1000 and 500 (1500), which pass; item B has
                        // order 800 against plan 700, giving 2300 against 2200, which fails and
                        // names B.
                        double orderAmount = 0;
                        double receiptAmount = 0;
                        string strOrderContent = "";
                        string strReceiptContent = "";

                        DataGridViewComboBoxCell cmbDataGridView = new DataGridViewComboBoxCell();

                        foreach (DataRow drArgument in tbArgument.Rows)
                        {
                            foreach (DataGridViewRow dgvrOrder in dgvOrderContent.Rows)
                            {
                                cmbDataGridView = (DataGridViewComboBoxCell)dgvrOrder.Cells["cOrderContent"];
                                strOrderContent = (string)cmbDataGridView.Value;

                                // A null or empty combo value becomes "", so unselected rows, the
                                // new-row placeholder included, count only toward an argument
                                // whose ID matches "".
                                if (drArgument["ArgumentID"].ToString() == (string.IsNullOrEmpty(strOrderContent) ? "" : strOrderContent))
                                { orderAmount += Convert.ToDouble(dgvrOrder.Cells["cAmount"].Value.ToString().Replace(",", "")); }

                            }

                            foreach (DataGridViewRow dgvrPlan in dgvReceiptPlan.Rows)
                            {
                                cmbDataGridView = (DataGridViewComboBoxCell)dgvrPlan.Cells["cReceiptItem"];
                                strReceiptContent = (string)cmbDataGridView.Value;

                                if (drArgument["ArgumentID"].ToString() == (string.IsNullOrEmpty(strReceiptContent) ? "" : strReceiptContent))
                                { receiptAmount += Convert.ToDouble(dgvrPlan.Cells["cReceiptAmount"].Value.ToString().Replace(",", "")); }

                            }

                            // The totals are compared to the cent, so amounts that sum to the
                            // same value in a different order still match.
                            if (Math.Round(orderAmount, 2) != Math.Round(receiptAmount, 2))
                            {
                                MessageBox.Show("請款計劃" + drArgument["ArgumentValue"].ToString() + "累計金額有誤!", "提示");
                                return false;
                            }

                        }
                    }
                }

                // This is the same balance rule for the outsourcing side. The
                // dgvOutSourcingContent amounts must equal the planned payments in dgvToPayPlan
                // for each pay item, with the same cumulative totals and the same comparison to
                // the cent.
                if (dgvToPayPlan.Rows.Count > 0 && !dgvToPayPlan.ReadOnly)
                {
                    // As above, a plan whose only row is the new-row placeholder skips the
                    // comparison.
                    if (!dgvToPayPlan.Rows[0].IsNewRow)
                    {
                        DataTable tbArgument = UtilityClass.GetSystemArgument("PayItem", "zh-TW").Tables["Arguments"];

                        double orderAmount = 0;
                        double receiptAmount = 0;
                        string strOrderContent = "";
                        string strReceiptContent = "";

                        DataGridViewComboBoxCell cmbDataGridView = new DataGridViewComboBoxCell();

                        foreach (DataRow drArgument in tbArgument.Rows)
                        {
                            foreach (DataGridViewRow dgvrOrder in dgvOutSourcingContent.Rows)
                            {
                                cmbDataGridView = (DataGridViewComboBoxCell)dgvrOrder.Cells["cOutOrderContent"];
                                strOrderContent = (string)cmbDataGridView.Value;

                                if (drArgument["ArgumentID"].ToString() == (string.IsNullOrEmpty(strOrderContent) ? "" : strOrderContent))
                                { orderAmount += Convert.ToDouble(dgvrOrder.Cells["cOutAmount"].Value.ToString().Replace(",", "")); }

                            }

                            foreach (DataGridViewRow dgvrPlan in dgvToPayPlan.Rows)
                            {
                                cmbDataGridView = (DataGridViewComboBoxCell)dgvrPlan.Cells["cPayItem"];
                                strReceiptContent = (string)cmbDataGridView.Value;

                                if (drArgument["ArgumentID"].ToString() == (string.IsNullOrEmpty(strReceiptContent) ? "" : strReceiptContent))
                                { receiptAmount += Convert.ToDouble(dgvrPlan.Cells["cPayAmount"].Value.ToString().Replace(",", "")); }

                            }

                            if (Math.Round(orderAmount, 2) != Math.Round(receiptAmount, 2))
                            {
                                MessageBox.Show("付款計劃" + drArgument["ArgumentValue"].ToString() + "累計金額有誤!", "提示");
                                return false;
                            }

                        }
                    }
                }
                // Reached when every check passed or when no plan grid needed checking.
                return true;
            }
            catch (Exception err)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", err);
                return false;
            }
        }

        /// <summary>
        /// Loads the order list for the current accounting book into dgvOrderList. Open orders are
        /// always included; closed orders are added when the closed radio button is checked.
        /// </summary>
        private void GetOrderList()
        {
            try
            {
                StringBuilder sbSQL = new StringBuilder();
                // Single quotes are doubled so that the ID stays inside its SQL string literal,
                // and a null ID becomes an empty string.
                string strBookID = (strAccountingBookID ?? "").Replace("'", "''");


                // Rows whose customer name is null or empty are left out of both views.
                sbSQL.Append("Select * From OVW_SAL_ProjectOrderList Where ISNULL(CustomerName,'') <> '' And AccountingBookID = '" + strBookID + "' ");

                if (rbOrderStatusClose.Checked)
                {
                    // UNION removes rows that appear identically in both views, and both SELECT *
                    // queries must return matching columns for the union to run.
                    sbSQL.Append("Union ");
                    sbSQL.Append("Select * From OVW_SAL_ProjectOrderList_Closed Where ISNULL(CustomerName,'') <> '' And AccountingBookID = '" + strBookID + "' ");
                }

                // This ORDER BY applies to the combined result, so open and closed orders are
                // sorted together by customer name.
                sbSQL.Append("Order BY CustomerName");

                // The grid is bound to the result's "Result" table, replacing whatever list it
                // showed before; on failure the old list stays and the error is logged.
                dgvOrderList.DataSource = UtilityClass.GetSQLResult(sbSQL.ToString()).Tables["Result"];

            }
            catch (Exception err)
            {
                ErrorHandler.WriteErrorLog("PayPlanManagement.cs", err);
            }
        }

    }
}
