/*
 * Maintains the insurance bracket rows of OTB_HR_Insurance in one grid. The grid loads every row
 * ordered by level, and the user can append rows, edit rows or tick rows for deletion; each batch
 * goes back to the database as one parameterized SQL command. StatusChange drives the form: "NONE"
 * reloads the grid, resets the toolbar and locks the columns, while "ADD", "MODIFY" and "DEL"
 * unlock what each needs and record the state in strFrmStatus. tsbSave_Click and tsbOK_Click read
 * strFrmStatus to choose AddEven, EditEven or DelEven. Adding depends on the row count saved in
 * the "NONE" state, and editing depends on the row flags that CellValueChanged sets. The status
 * bar is reached by casting ParentForm to MainForm, so the form has to be hosted by a MainForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    public partial class InsuranceMaintain : System.Windows.Forms.Form
    {

        // 勞、健保級距資料維護

        #region 宣告變數

        private System.Data.SqlClient.SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        private System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand();

        //選項(新增、刪除)
        private string strFrmStatus = "";
        private string strActiveUserID = "";

        //搜尋條件
        System.Data.DataSet sdInsurance = new System.Data.DataSet();
        /// <summary>
        /// The key last passed to ShowUpdateDate, which is the only place that sets it.
        /// </summary>
        private string strPKey = "";
        /// <summary>
        /// Copied in SetupStatus, but the toolbar checks read MainForm.strKey directly and not this
        /// copy.
        /// </summary>
        private string strKey = "";
        /// <summary>
        /// Row count saved right after each "NONE" reload. AddEven treats rows from this index on
        /// as new: with 12 stored brackets it is 12, so the blank row that ADD appends sits at
        /// index 12.
        /// </summary>
        private int intStartCount = 0;

        #endregion

        public InsuranceMaintain()
        {
            // Only the controls are built here; StatusChange casts ParentForm, which has no parent
            // while the constructor runs, so the first data load waits for the Load event.
            InitializeComponent();
        }

        #region 按鈕相關作業方法
        /// <summary>
        /// Reads the current user and key from MainForm and enters the idle state. An empty
        /// MainForm.strKey leaves add, save and delete disabled; CleanToolbar keeps add and
        /// delete disabled for it.
        /// </summary>
        private void SetupStatus()
        {
            try
            {
                strActiveUserID = MainForm.strActiveUserID;
                strKey = MainForm.strKey;

                if (MainForm.strKey == "")
                {
                    tsbAdd.Enabled = false;
                    tsbSave.Enabled = false;
                    tsbDelete.Enabled = false;
                }

                // The "NONE" state runs the first query of the table and fills the grid.
                StatusChange("NONE");
            }
            catch (Exception ex)
            {
                // Failures are only logged, with no message, so the grid may simply stay empty.
                ErrorHandler.WriteErrorLog("InsuranceMaintain.cs", ex);
            }
        }

        /// <summary>
        /// Replaces sdInsurance with a fresh copy of every bracket, which throws away unsaved typed
        /// rows, edits and ticks.
        /// </summary>
        private void CleanForm()
        {

            string strSQL = "";

            strSQL += "Select GUIDCode,InsuranceLevel,InsuranceAmountStart,InsuranceAmountEnd,C_LaborProtection," +
                    "S_LaborProtection,C_HealthInsuranceAmount,S_HealthInsuranceAmount,RetirementAmount " +
                    "From OTB_HR_Insurance Order By InsuranceLevel";

            // ADD and CellValueChanged append their blank rows to this same "Result" table, so
            // they show up in the bound grid.
            sdInsurance = UtilityClass.GetSQLResult(strSQL);
            dgvDataMaintain.DataSource = sdInsurance.Tables["Result"];
            // Handles pending window messages so the grid repaints with the new rows before the
            // caller goes on.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Puts the toolbar back in its idle layout: add, edit and delete shown, and save, OK and
        /// cancel hidden.
        /// </summary>
        private void CleanToolbar()
        {
            tsbAdd.Visible = true;
            // Same rule as in SetupStatus: an empty key keeps add disabled even after another
            // state turned it on.
            tsbAdd.Enabled = MainForm.strKey != "";

            tsbEdit.Visible = true;
            tsbEdit.Enabled = true;

            tsbDelete.Visible = true;
            tsbDelete.Enabled = MainForm.strKey != "";

            //按鈕
            tsbSave.Visible = false;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;
        }

        /// <summary>
        /// The delete tick column and the hidden update flag column are left as they are, so ticks
        /// can't be changed while adding or modifying.
        /// </summary>
        private void UnLockForm()
        {
            // A column's ReadOnly = false has no effect while the grid itself is read-only.
            dgvDataMaintain.ReadOnly = false;
            dgvDataMaintain.Columns["cGUIDCODE"].ReadOnly = false;
            dgvDataMaintain.Columns["cInsuranceLevel"].ReadOnly = false;
            dgvDataMaintain.Columns["cInsuranceAmountStart"].ReadOnly = false;
            dgvDataMaintain.Columns["cInsuranceAmountEnd"].ReadOnly = false;
            dgvDataMaintain.Columns["cC_LaborProtection"].ReadOnly = false;
            dgvDataMaintain.Columns["cS_LaborProtection"].ReadOnly = false;
            dgvDataMaintain.Columns["cC_HealthInsuranceAmount"].ReadOnly = false;
            dgvDataMaintain.Columns["cS_HealthInsuranceAmount"].ReadOnly = false;
            dgvDataMaintain.Columns["cRetirementAmount"].ReadOnly = false;
        }

        /// <summary>
        /// Locks each data column and the delete column one by one. The grid-level ReadOnly cleared
        /// by UnLockForm or DEL is not set back, so from then on these column flags are what stop
        /// editing.
        /// </summary>
        private void LockForm()
        {
            // With this off, blank rows come only from the bound table and never from the grid's
            // own new row.
            dgvDataMaintain.AllowUserToAddRows = false;
            dgvDataMaintain.Columns["cDelColumn"].ReadOnly = true;
            dgvDataMaintain.Columns["cGUIDCODE"].ReadOnly = true;
            dgvDataMaintain.Columns["cInsuranceLevel"].ReadOnly = true;
            dgvDataMaintain.Columns["cInsuranceAmountStart"].ReadOnly = true;
            dgvDataMaintain.Columns["cInsuranceAmountEnd"].ReadOnly = true;
            dgvDataMaintain.Columns["cC_LaborProtection"].ReadOnly = true;
            dgvDataMaintain.Columns["cS_LaborProtection"].ReadOnly = true;
            dgvDataMaintain.Columns["cC_HealthInsuranceAmount"].ReadOnly = true;
            dgvDataMaintain.Columns["cS_HealthInsuranceAmount"].ReadOnly = true;
            dgvDataMaintain.Columns["cRetirementAmount"].ReadOnly = true;
        }

        /// <summary>
        /// State names are upper-cased before matching; a name with no case changes nothing except
        /// the grid colours applied at the end.
        /// </summary>
        private void StatusChange(String strStatus)
        {
            switch (strStatus.ToUpper())
            {
                case "NONE":
                    // 刷新
                    CleanForm();
                    // CleanForm runs first, so the toolbar and lock settings apply to the freshly
                    // bound rows.
                    CleanToolbar();
                    LockForm();
                    dgvDataMaintain.AllowUserToAddRows = false;

                    //狀態列表示
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
                    // While strFrmStatus is empty, the save and OK switches match no case. The row
                    // count saved next is taken after the reload with AllowUserToAddRows off, so
                    // it equals the number of stored brackets.
                    strFrmStatus = "";

                    //新增時起始筆數
                    intStartCount = dgvDataMaintain.Rows.Count;
                    break;

                case "SEARCH": //搜尋
                    UnLockForm();

                    // Unbinding empties the grid; the rows come back only when "NONE" reloads
                    // them.
                    dgvDataMaintain.DataSource = null;
                    System.Windows.Forms.Application.DoEvents();

                    //按鈕
                    tsbSearch.Visible = false;
                    tsbOK.Visible = true;
                    tsbCancel.Visible = true;

                    //狀態列表示
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "搜尋";
                    strFrmStatus = "SEARCH";
                    break;

                case "ADD":
                    UnLockForm();
                    // A blank row of the bound table stands for the grid's new row, so the user
                    // can append brackets below the loaded ones: Mono's grid ends the program when
                    // a user types into a bound grid's own new row.
                    sdInsurance.Tables["Result"].Rows.Add(sdInsurance.Tables["Result"].NewRow());

                    //按鈕
                    tsbAdd.Visible = false;
                    // Edit and delete are turned off, so only save or cancel leave this state;
                    // cancel goes through "NONE", whose reload drops the blank rows.
                    tsbEdit.Enabled = false;
                    tsbDelete.Enabled = false;
                    tsbSave.Visible = true;
                    tsbCancel.Visible = true;

                    //狀態列表示
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "新增";
                    strFrmStatus = "ADD";
                    break;

                case "MODIFY":
                    UnLockForm();

                    //按鈕
                    tsbEdit.Visible = false;
                    // Edits made now are marked for saving by dgvDataMaintain_CellValueChanged,
                    // which sets cUPDColumn on the current row.
                    tsbAdd.Enabled = false;
                    tsbDelete.Enabled = false;
                    tsbSave.Visible = true;
                    tsbCancel.Visible = true;

                    //狀態列表示
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "修改";
                    strFrmStatus = "MODIFY";
                    break;

                case "DEL":
                    // Only the delete tick column is opened; the data columns keep the read-only
                    // flags that LockForm set.
                    dgvDataMaintain.ReadOnly = false;
                    dgvDataMaintain.Columns["cDelColumn"].ReadOnly = false;

                    //按鈕
                    tsbAdd.Enabled = false;
                    tsbEdit.Enabled = false;
                    tsbOK.Visible = true;
                    tsbCancel.Visible = true;
                    tsbDelete.Visible = false;

                    //狀態列表示
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "刪除";
                    strFrmStatus = "DEL";
                    break;
            }
            //變色
            UtilityClass.SetGridColor(dgvDataMaintain);
        }

        /// <summary>
        /// Returns true as soon as one row has its delete cell set to the column's TrueValue ("Y"),
        /// or to true, which Mono stores for a ticked box. Unticked rows hold null, false or "N"
        /// and are skipped.
        /// </summary>
        private Boolean CheckDel()
        {
            foreach (DataGridViewRow row in dgvDataMaintain.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)(row.Cells["cDelColumn"]);

                if (chk.Value != null)
                {
                    if (chk.Value == chk.TrueValue || true.Equals(chk.Value))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Registers the value as a parameter and returns its name, so a caller can place the
        /// placeholder in its SQL text inside the same expression and keep the value out of the
        /// text.
        /// </summary>
        private string AddParameter(List<SqlParameter> lstParams, string strName, object objValue)
        {
            lstParams.Add(new SqlParameter(strName, objValue));
            return strName;
        }

        #endregion

        #region 主要執行項目
        #region 刪除資料

        private void DelEven()
        {
            try
            {
                String strGUIDParams = "";
                StringBuilder sbdr = new StringBuilder();
                List<SqlParameter> lstParams = new List<SqlParameter>();

                if (CheckDel())
                {
                    if (System.Windows.Forms.MessageBox.Show("請問您確定要刪除本資料?", "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {

                        foreach (DataGridViewRow row in dgvDataMaintain.Rows)
                        {
                            DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)(row.Cells["cDelColumn"]);
                            DataGridViewTextBoxCell cellGUIDCode = (DataGridViewTextBoxCell)(row.Cells["cGUIDCode"]);

                            if (chk.Value != null)
                            {
                                if (chk.Value == chk.TrueValue || true.Equals(chk.Value))
                                {
                                    string strParam = AddParameter(lstParams, "@GUIDCode" + lstParams.Count.ToString(), cellGUIDCode.Value.ToString());

                                    if (strGUIDParams == "")
                                    {
                                        strGUIDParams = strParam;
                                    }
                                    else
                                    {
                                        strGUIDParams = strGUIDParams + "," + strParam;
                                    }
                                }
                            }
                        }

                        // Only runs after CheckDel found at least one ticked row, which keeps the
                        // IN list from being empty.
                        sbdr.Append(string.Format("Delete OTB_HR_Insurance Where GUIDCode in ({0})", strGUIDParams));

                        using (System.Data.SqlClient.SqlDataAdapter sqldr = new System.Data.SqlClient.SqlDataAdapter())
                        {
                            sqldr.DeleteCommand = new System.Data.SqlClient.SqlCommand();
                            sqldr.DeleteCommand.Connection = sqlConn;
                            sqldr.DeleteCommand.CommandText = sbdr.ToString();
                            sqldr.DeleteCommand.Parameters.AddRange(lstParams.ToArray());

                            // The connection opens only if it is closed and stays open afterwards;
                            // AddEven, EditEven and ShowUpdateDate follow the same pattern with
                            // the shared sqlConn.
                            if (sqlConn.State == System.Data.ConnectionState.Closed)
                            {
                                sqlConn.Open();
                            }

                            sqldr.DeleteCommand.ExecuteNonQuery();
                            // Shown after any run of the statement that does not throw, whatever
                            // number of rows it removed.
                            System.Windows.Forms.MessageBox.Show("資料刪除成功", "提示");
                        }
                    }
                }

                else
                {
                    System.Windows.Forms.MessageBox.Show("請先選取欲刪除的資料", "提示");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("InsuranceMaintain.cs", ex);
                // tsbOK_Click still reloads the grid through "NONE" after this message.
                System.Windows.Forms.MessageBox.Show("刪除錯誤", "提示");
            }
        }

        #endregion

        #region 新增資料
        private void AddEven()
        {
            try
            {
                // The last row is always the trailing blank row. Example: 12 stored rows, plus the
                // blank row from ADD, plus one more added by CellValueChanged once row 12 is typed
                // into, gives 14 rows. The end is then 13, so only row 12 is inserted.
                int intEndCount = dgvDataMaintain.Rows.Count - 1;
                StringBuilder sbdr = new StringBuilder();
                List<SqlParameter> lstParams = new List<SqlParameter>();

                for (int i = intStartCount; i < intEndCount; ++i)
                {
                    // AllowUserToAddRows stays off from the reload, so this check only matters if
                    // the grid's own new row is ever turned back on.
                    if (!dgvDataMaintain.Rows[i].IsNewRow)
                    {
                        sbdr.Append("Insert Into OTB_HR_Insurance(GUIDCode,InsuranceLevel,InsuranceAmountStart,InsuranceAmountEnd,C_LaborProtection,S_LaborProtection,C_HealthInsuranceAmount,S_HealthInsuranceAmount,RetirementAmount,CreateDate,CreateUser,ModifyDate,ModifyUser)");
                        sbdr.Append("Values (NEWID(),");
                        // Parameter names carry the row index, such as @InsuranceLevel12, so the
                        // names stay distinct across the batched statements.
                        sbdr.Append(AddParameter(lstParams, "@InsuranceLevel" + i, dgvDataMaintain.Rows[i].Cells["cInsuranceLevel"].Value) + ",");
                        sbdr.Append(AddParameter(lstParams, "@InsuranceAmountStart" + i, dgvDataMaintain.Rows[i].Cells["cInsuranceAmountStart"].Value) + ",");
                        sbdr.Append(AddParameter(lstParams, "@InsuranceAmountEnd" + i, dgvDataMaintain.Rows[i].Cells["cInsuranceAmountEnd"].Value) + ",");
                        sbdr.Append(AddParameter(lstParams, "@C_LaborProtection" + i, dgvDataMaintain.Rows[i].Cells["cC_LaborProtection"].Value) + ",");
                        sbdr.Append(AddParameter(lstParams, "@S_LaborProtection" + i, dgvDataMaintain.Rows[i].Cells["cS_LaborProtection"].Value) + ",");
                        sbdr.Append(AddParameter(lstParams, "@C_HealthInsuranceAmount" + i, dgvDataMaintain.Rows[i].Cells["cC_HealthInsuranceAmount"].Value) + ",");
                        sbdr.Append(AddParameter(lstParams, "@S_HealthInsuranceAmount" + i, dgvDataMaintain.Rows[i].Cells["cS_HealthInsuranceAmount"].Value) + ",");
                        sbdr.Append(AddParameter(lstParams, "@RetirementAmount" + i, dgvDataMaintain.Rows[i].Cells["cRetirementAmount"].Value) + ",");
                        sbdr.Append("Getdate(),@ActiveUserID,Getdate(),@ActiveUserID) ");

                    }
                }
                // Added once after the loop because every statement in the batch refers to the
                // same name.
                AddParameter(lstParams, "@ActiveUserID", strActiveUserID ?? "");

                using (System.Data.SqlClient.SqlDataAdapter sqldr = new System.Data.SqlClient.SqlDataAdapter())
                {
                    sqldr.InsertCommand = new System.Data.SqlClient.SqlCommand();
                    sqldr.InsertCommand.Connection = sqlConn;
                    // If no rows were typed, the text is empty. SqlCommand rejects empty text, so
                    // the catch shows 資料新增失敗.
                    sqldr.InsertCommand.CommandText = sbdr.ToString();
                    sqldr.InsertCommand.Parameters.AddRange(lstParams.ToArray());

                    if (sqlConn.State == System.Data.ConnectionState.Closed)
                    {
                        sqlConn.Open();
                    }
                    sqldr.InsertCommand.ExecuteNonQuery();

                    System.Windows.Forms.MessageBox.Show("資料新增成功", "提示");

                    // The reload happens only after a successful insert; on failure the typed rows
                    // stay in the grid and strFrmStatus stays "ADD".
                    StatusChange("NONE");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("資料新增失敗", "提示");
                ErrorHandler.WriteErrorLog("InsuranceMaintain.cs", ex);
            }
        }
        #endregion

        #region 修改資料
        /// <summary>
        /// Writes back every row whose hidden cUPDColumn flag is set, as one UPDATE per row keyed
        /// by GUIDCode, all batched in one command. Rows never changed in the grid are left alone.
        /// </summary>
        private void EditEven()
        {
            try
            {
                StringBuilder sbdr = new StringBuilder();
                List<SqlParameter> lstParams = new List<SqlParameter>();

                foreach (DataGridViewRow row in dgvDataMaintain.Rows)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)(row.Cells["cUPDColumn"]);
                    DataGridViewTextBoxCell cellGUIDCode = (DataGridViewTextBoxCell)(row.Cells["cGUIDCode"]);

                    if (chk.Value != null)
                    {
                        // A reference comparison; it matches because CellValueChanged assigns the
                        // column's TrueValue object itself to the flag.
                        if (chk.Value == chk.TrueValue)
                        {
                            // The row index suffixes each parameter, so row 3 uses
                            // @InsuranceLevel3 through @GUIDCode3 and rows can't collide.
                            int i = row.Index;
                            sbdr.Append(" Update OTB_HR_Insurance Set ");
                            sbdr.Append(" InsuranceLevel = " + AddParameter(lstParams, "@InsuranceLevel" + i, row.Cells["cInsuranceLevel"].Value));
                            sbdr.Append(" ,InsuranceAmountStart = " + AddParameter(lstParams, "@InsuranceAmountStart" + i, row.Cells["cInsuranceAmountStart"].Value));
                            sbdr.Append(" ,InsuranceAmountEnd = " + AddParameter(lstParams, "@InsuranceAmountEnd" + i, row.Cells["cInsuranceAmountEnd"].Value));
                            sbdr.Append(" ,C_LaborProtection = " + AddParameter(lstParams, "@C_LaborProtection" + i, row.Cells["cC_LaborProtection"].Value));
                            sbdr.Append(" ,S_LaborProtection = " + AddParameter(lstParams, "@S_LaborProtection" + i, row.Cells["cS_LaborProtection"].Value));
                            sbdr.Append(" ,C_HealthInsuranceAmount = " + AddParameter(lstParams, "@C_HealthInsuranceAmount" + i, row.Cells["cC_HealthInsuranceAmount"].Value));
                            sbdr.Append(" ,S_HealthInsuranceAmount = " + AddParameter(lstParams, "@S_HealthInsuranceAmount" + i, row.Cells["cS_HealthInsuranceAmount"].Value));
                            sbdr.Append(" ,RetirementAmount = " + AddParameter(lstParams, "@RetirementAmount" + i, row.Cells["cRetirementAmount"].Value));

                            sbdr.Append(" ,ModifyDate = Getdate(), ModifyUser = @ActiveUserID");
                            sbdr.Append(" Where GUIDCode = " + AddParameter(lstParams, "@GUIDCode" + i, cellGUIDCode.Value.ToString()));

                        }
                    }
                }

                // With no flagged rows nothing is sent and no message is shown, and strFrmStatus
                // stays "MODIFY".
                if (sbdr.ToString().Trim() != "")
                {
                    AddParameter(lstParams, "@ActiveUserID", strActiveUserID ?? "");

                    using (System.Data.SqlClient.SqlDataAdapter sqldr = new System.Data.SqlClient.SqlDataAdapter())
                    {
                        sqldr.UpdateCommand = new System.Data.SqlClient.SqlCommand();
                        sqldr.UpdateCommand.Connection = sqlConn;
                        sqldr.UpdateCommand.CommandText = sbdr.ToString();
                        sqldr.UpdateCommand.Parameters.AddRange(lstParams.ToArray());

                        if (sqlConn.State == System.Data.ConnectionState.Closed)
                        {
                            sqlConn.Open();
                        }
                        sqldr.UpdateCommand.ExecuteNonQuery();
                        // The reload rebinds the grid, which drops the flags of the rows just
                        // saved, before the success message appears.
                        StatusChange("NONE");
                    }
                    System.Windows.Forms.MessageBox.Show("資料修改成功", "提示");
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("資料修改失敗", "提示");
                ErrorHandler.WriteErrorLog("InsuranceMaintain.cs", ex);
            }
        }
        #endregion

        /// <summary>
        /// Looks up who last changed the row with this key and when, and puts both in MainForm's
        /// status bar.
        /// </summary>
        private void ShowUpdateDate(string strGUID)
        {
            // Blank rows added in ADD hold no key, so Convert.ToString in the callers gives "" and
            // the status bar keeps the previous row's details.
            if (strGUID.Trim() == "")
            {
                return;
            }

            if (strGUID == null)
            {
                return;
            }

            //用strPKey紀錄該筆GUIDCode
            strPKey = strGUID;

            // Single quotes in the key are doubled so that the key stays inside the SQL string
            // literal.
            string strSQL = "Select ModifyDate, ModifyUser From OTB_HR_Insurance Where GUIDCode = '" + strPKey.Replace("'", "''") + "'";

            using (System.Data.SqlClient.SqlDataAdapter sqldr = new System.Data.SqlClient.SqlDataAdapter())
            {
                sqldr.SelectCommand = new System.Data.SqlClient.SqlCommand();
                sqldr.SelectCommand.Connection = sqlConn;
                sqldr.SelectCommand.CommandText = strSQL;

                if (sqlConn.State == System.Data.ConnectionState.Closed)
                {
                    sqlConn.Open();
                }

                // The result is read from GetSQLResult. A key typed over or deleted elsewhere
                // finds no row, and the status bar is left as it was.
                System.Data.DataSet dsResult = UtilityClass.GetSQLResult(strSQL);
                System.Data.DataTable dtResult = dsResult.Tables["Result"];

                // Both values are trimmed before display; with no matching row the status bar
                // keeps its old text.
                if (dtResult.Rows.Count > 0)
                {
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslModifyUser"].Text = dtResult.Rows[0]["ModifyUser"].ToString().Trim();
                    ((MainForm)this.ParentForm).SsStatus.Items["tsslModifyDate"].Text = dtResult.Rows[0]["ModifyDate"].ToString().Trim();
                }
            }

            //變色
            UtilityClass.SetGridColor(dgvDataMaintain);
        }

        #endregion

        #region 表單與物件事件
        /// <summary>
        /// Everything that needs MainForm, the first grid load included, starts here and not in the
        /// constructor.
        /// </summary>
        private void InsuranceMaintain_Load(object sender, System.EventArgs e)
        {
            SetupStatus();
        }

        #region 工具按鈕
        private void tsbEdit_Click(object sender, System.EventArgs e)
        {
            //先刷新, 再進行修改
            StatusChange("NONE");
            // Reloading first means editing starts from the stored values with no old update flags
            // left on any row.
            StatusChange("MODIFY");
        }

        /// <summary>
        /// Reloading from the database throws away unsaved rows, edits and delete ticks, and
        /// restores the idle toolbar.
        /// </summary>
        private void tsbCancel_Click(object sender, System.EventArgs e)
        {
            //刷新
            StatusChange("NONE");
        }

        private void tsbAdd_Click(object sender, System.EventArgs e)
        {
            //先刷新, 再進行新增
            StatusChange("NONE");
            // "NONE" saves the stored row count before "ADD" appends its blank row, so AddEven's
            // range begins at that blank row.
            StatusChange("ADD");
        }

        private void tsbDelete_Click(object sender, System.EventArgs e)
        {
            // No reload comes first, so ticks apply to the rows already shown.
            StatusChange("DEL");
        }

        private void tsbOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                StringBuilder sbdr = new StringBuilder("");
                // 先結束編輯, 最後勾選的欄位才會寫入
                dgvDataMaintain.EndEdit();

                // Only "DEL" is handled. The reload follows DelEven whether the delete ran, was
                // declined at the prompt or failed.
                switch (strFrmStatus.ToString())
                {
                    case "DEL":
                        DelEven();
                        StatusChange("NONE");
                        break;
                }

                // Runs after the switch every time, so the delete column is locked again.
                LockForm();
            }

            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("InsuranceMaintain.cs", ex);
            }
        }

        private void tsbSearch_Click(object sender, System.EventArgs e)
        {
            StatusChange("SEARCH");
        }

        private void tsbSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                StringBuilder sbdr = new StringBuilder("");
                // 先結束編輯, 最後輸入的欄位才會寫入
                dgvDataMaintain.EndEdit();

                // "ADD" goes to AddEven and "MODIFY" to EditEven; each one reloads through "NONE"
                // only when its command succeeds.
                switch (strFrmStatus.ToString())
                {
                    case "ADD":
                        AddEven();
                        break;
                    case "MODIFY":
                        EditEven();
                    break;
                }
                // Runs whether the save worked or not, so after a failure the typed values stay
                // visible but locked.
                LockForm();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog("InsuranceMaintain.cs", ex);
            }
        }
        #endregion

        #region 資料表
        private void dgvDataMaintain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a different cell also raises CellEnter, so the same lookup runs for both
            // events.
            ShowUpdateDate(Convert.ToString(dgvDataMaintain.CurrentRow.Cells["cGUIDCode"].Value));
        }

        //換資料列時, 顯示修改資訊
        private void dgvDataMaintain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is the row just entered; Convert.ToString turns a missing key into "",
            // which ShowUpdateDate ignores.
            ShowUpdateDate(Convert.ToString(dgvDataMaintain.CurrentRow.Cells["cGUIDCode"].Value));
        }
        private void tsbExit_Click(object sender, System.EventArgs e)
        {
            // Closing the form ends its use of the shared grid data; nothing is saved on the way
            // out.
            this.Close();
        }
        #endregion
        #endregion

        #region 物件事件
        /// <summary>
        /// Any value change outside cUPDColumn flags the current row for EditEven, including delete
        /// ticks.
        /// </summary>
        private void dgvDataMaintain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Setting the flag raises this event again for cUPDColumn itself, which is skipped.
            if (dgvDataMaintain.CurrentRow != null && e.ColumnIndex != cUPDColumn.Index)
            {
                // The flag goes on CurrentRow and not on e.RowIndex, so it marks the row the user
                // is in.
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)(dgvDataMaintain.CurrentRow.Cells["cUPDColumn"]);

                chk.Value = chk.TrueValue;
            }
            // 新增時輸入最後一列, 再加一列空白列
            if (strFrmStatus == "ADD" && e.RowIndex == dgvDataMaintain.Rows.Count - 1 && e.ColumnIndex != cUPDColumn.Index)
            {
                sdInsurance.Tables["Result"].Rows.Add(sdInsurance.Tables["Result"].NewRow());
            }
        }
        /// <summary>
        /// Reloads the grid only; the toolbar, strFrmStatus and intStartCount keep their current
        /// values.
        /// </summary>
        private void tsbClean_Click(object sender, System.EventArgs e)
        {
            CleanForm();
        }
        #endregion


    }
}
