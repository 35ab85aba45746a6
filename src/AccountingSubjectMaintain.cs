/*
 * Maintains the accounting subjects of the book chosen in MainForm. The grid lists the subjects in
 * OTB_FNC_AccountingSubjects, and entering a row loads that subject into the inputs. The toolbar
 * handlers drive a mode kept in strFrmStatus: each one resets the toolbar through CleanToolbar and
 * then overrides some buttons, locks or unlocks the inputs, and calls StatusChange, which stores
 * the mode and shows it on the parent MainForm's status bar. OK runs GoEvent for a search. Save
 * validates with CheckForm, writes with SaveEven and then reloads strPKey. Reads build SQL text
 * through UtilityClass and SqlEscape, while writes use parameterized commands on the shared
 * sqlConn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    public partial class AccountingSubjectMaintain : Form
    {
        /// <summary>
        /// Built when the form is constructed, from MainForm.strAccountingBookID as it is at that
        /// moment. SaveEven and DelEven share it and open it only when it is closed. No method here
        /// closes it, so it stays open after the first write.
        /// </summary>
        private SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
        private SqlCommand sqlCmd = new SqlCommand();
        
        /// <summary>
        /// Holds "", "SEARCH", "ADD", "MODIFY" or "DEL", and only StatusChange sets it. SaveEven,
        /// GoEvent and the grid's CellEnter handler compare it case-sensitively against these
        /// uppercase values.
        /// </summary>
        private string strFrmStatus = "";
        private string strActiveUserID = "";
        private string strAccountingBookID = "";
        /// <summary>
        /// ID of the subject that GetAccountData last loaded. Edit refuses to start while it is "",
        /// and a successful save reloads this ID.
        /// </summary>
        private string strPKey = "";

        public AccountingSubjectMaintain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs from Load. The user and book IDs must be copied before CleanForm, because
        /// CleanForm's grid query filters by strAccountingBookID. The form then ends in browse
        /// mode, with the inputs locked.
        /// </summary>
        private void SetupStatus()
        {
            try
            {
                strActiveUserID = MainForm.strActiveUserID;
                strAccountingBookID = MainForm.strAccountingBookID;

                // An empty MainForm.strKey disables add, save and delete; CleanToolbar keeps add
                // and delete disabled for it.
                if (MainForm.strKey == "")
                {
                    tsbAdd.Enabled = false;
                    tsbSave.Enabled = false;
                    tsbDelete.Enabled = false;
                }

                CleanForm();
                CleanToolbar();
                LockForm();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the form stays in whatever partial state it reached.
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: a'b becomes
        /// a''b. A null value becomes "".
        /// </summary>
        private string SqlEscape(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns "" when the input is valid, otherwise a message. The checks run in order, and
        /// each failing one overwrites s and moves the focus. The message and focus therefore
        /// belong to the last failing check: with an empty ID and no debit/credit class selected,
        /// the user sees the debit/credit message.
        /// </summary>
        private string CheckForm()
        {
            string s = "";

            if (txtAccountingSubID.Text.Trim() == "")
            {
                s = "請輸入科目編號";
                txtAccountingSubID.Focus();
            }
            if (txtAccountingSubName.Text.Trim() == "")
            {
                s = "請輸入會計科目";
                txtAccountingSubName.Focus();
            }
            // SelectedValue is null after SelectedIndex = -1, which is how CleanForm and the
            // Search button clear the combos.
            if (cbAccountingClass.SelectedValue == null || cbAccountingClass.SelectedValue.ToString().Trim() == "")
            {
                s = "請選擇會計類別";
                cbAccountingClass.Focus();
            }
            if (cbDCClass.SelectedValue == null || cbDCClass.SelectedValue.ToString().Trim() == "")
            {
                s = "請選擇借/貸方類別";
                cbDCClass.Focus();
            }

            // Runs only in ADD mode. In MODIFY mode the ID box is read-only, so the key cannot
            // collide with another row.
            if (strFrmStatus.ToUpper() == "ADD")
            {
                string strSql = "Select AccountingSubID From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + SqlEscape(strAccountingBookID) + "' And AccountingSubID ='" + SqlEscape(txtAccountingSubID.Text.Trim()) + "'";
                if (UtilityClass.IsExist(strSql))
                {
                    s = "存在重覆科目資料";
                    txtAccountingSubID.Focus();
                }
            }
            return s;
        }

        /// <summary>
        /// Each call rebinds both combos from the system arguments and reloads the grid with every
        /// subject of the book, ordered by ID. It then clears the inputs. The SelectedIndex = -1
        /// lines follow the bindings because binding a DataSource selects its first item.
        /// </summary>
        private void CleanForm()
        {
            cbAccountingClass.DataSource = UtilityClass.GetSystemArgument("ACCClass", "zh-TW").Tables["Arguments"];
            cbAccountingClass.DisplayMember = "ArgumentValue";
            cbAccountingClass.ValueMember = "ArgumentID";

            cbDCClass.DataSource = UtilityClass.GetSystemArgument("DCClass", "zh-TW").Tables["Arguments"];
            cbDCClass.DisplayMember = "ArgumentValue";
            cbDCClass.ValueMember = "ArgumentID";

            string strSql;
            DataTable dt;

            strSql = "Select AccountingSubID, AccountingSubName From OTB_FNC_AccountingSubjects Where AccountingBookID = '" + SqlEscape(strAccountingBookID) +"' Order by AccountingSubID";
            dt = UtilityClass.GetSQLResult(strSql).Tables["Result"];
            dgvAccountingSubjects.DataSource = dt;

            txtAccountingSubID.Text = "";
            txtAccountingSubName.Text = "";
            // The class handler fires here with a null SelectedValue and leaves cbDCClass alone,
            // so the next line clears it.
            cbAccountingClass.SelectedIndex = -1;
            cbDCClass.SelectedIndex = -1;
            cbToCarry.Checked = false;
            txtMemo.Text = "";

            // Lets pending window messages, such as the repaint of the rebound grid, run before
            // the caller goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Locks the key, name, both combos and the carry box. txtMemo is not touched, so it stays
        /// editable in every mode.
        /// </summary>
        private void LockForm()
        {
            txtAccountingSubID.ReadOnly = true;
            txtAccountingSubName.ReadOnly = true;
            cbDCClass.Enabled = false;
            cbAccountingClass.Enabled = false;
            cbToCarry.Enabled = false;
        }

        private void UnLockForm()
        {
            txtAccountingSubID.ReadOnly = false;
            txtAccountingSubName.ReadOnly = false;
            cbDCClass.Enabled = true;
            cbAccountingClass.Enabled = true;
            cbToCarry.Enabled = true;
        }

        /// <summary>
        /// Sets the browse-mode toolbar that every mode handler starts from before overriding some
        /// buttons. Add and Delete are enabled only when MainForm.strKey is not "". Save, OK and
        /// Cancel are hidden.
        /// </summary>
        private void CleanToolbar()
        {
            tsbSearch.Enabled = true;
            tsbSearch.Visible = true;
            tsbAdd.Enabled = MainForm.strKey != "";
            tsbAdd.Visible = true;
            tsbEdit.Enabled = true;
            tsbEdit.Visible = true;
            tsbDelete.Enabled = MainForm.strKey != "";
            tsbDelete.Visible = true;
            tsbSave.Visible = false;
            tsbOK.Visible = false;
            tsbCancel.Visible = false;
        }

        /// <summary>
        /// The status is uppercased before matching, so callers may pass "None", "Search" or
        /// "Modify". An unknown value changes nothing. Every case needs ParentForm to be a
        /// MainForm; otherwise the as-cast gives null and the status write throws a
        /// NullReferenceException.
        /// </summary>
        private void StatusChange(string strStatus)
        {
            switch (strStatus.ToUpper())
            {
                // Back to browse mode: clears the stored mode, reloads the grid and combos and
                // resets the toolbar.
                case "NONE":
                    (this.ParentForm as MainForm).SsStatus.Items["tsslStatus"].Text = "";
                    strFrmStatus = "";
                    CleanForm();
                    CleanToolbar();
                    dgvAccountingSubjects.ReadOnly = false;

                    break;

                case "SEARCH":
                    (this.ParentForm as MainForm).SsStatus.Items["tsslStatus"].Text = "搜尋";
                    strFrmStatus = "SEARCH";
                    break;

                case "ADD":
                    (this.ParentForm as MainForm).SsStatus.Items["tsslStatus"].Text = "新增";
                    strFrmStatus = "ADD";

                    break;

                case "MODIFY":
                    (this.ParentForm as MainForm).SsStatus.Items["tsslStatus"].Text = "修改";
                    strFrmStatus = "MODIFY";
                    break;

                case "DEL":
                    (this.ParentForm as MainForm).SsStatus.Items["tsslStatus"].Text = "刪除";
                    strFrmStatus = "DEL";
                    break;
            }
        }

        /// <summary>
        /// An empty or whitespace ID does nothing. Otherwise strPKey is set before the query runs,
        /// so it keeps the ID even when the row is not found.
        /// </summary>
        private void GetAccountData(string strAccountingSubID)
        {
            if (strAccountingSubID.Trim() == "")
            {
            }
            else
            {
                if (strAccountingSubID == null)
                {
                    return;
                }
                strPKey = strAccountingSubID;

                StringBuilder sbSql = new StringBuilder("");
                sbSql.Append("Select * ");
                sbSql.Append("From OTB_FNC_AccountingSubjects ");
                sbSql.Append("Where AccountingBookID = '" + SqlEscape(strAccountingBookID) + "' And AccountingSubID = '" + SqlEscape(strPKey) + "'");
                
                DataTable dt = UtilityClass.GetSQLResult(sbSql.ToString()).Tables["Result"]; 
               
                // A subject deleted elsewhere after the grid was filled leaves zero rows.
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                txtAccountingSubID.Text = dt.Rows[0]["AccountingSubID"].ToString();
                txtAccountingSubName.Text = dt.Rows[0]["AccountingSubName"].ToString();
                txtMemo.Text = dt.Rows[0]["Memo"].ToString();
                // The class is assigned before DCClass because the class handler overwrites
                // cbDCClass. The stored side then replaces that default.
                cbAccountingClass.SelectedValue = dt.Rows[0]["AccountingClass"].ToString();
                cbDCClass.SelectedValue = dt.Rows[0]["DCClass"].ToString();
                // Only the stored text "Y" checks the box. Any other value, including a null
                // column that converts to "", leaves it unchecked.
                cbToCarry.Checked = dt.Rows[0]["ToCarry"].ToString() == "Y" ? true : false;

                (this.ParentForm as MainForm).SsStatus.Items["tsslModifyUser"].Text = dt.Rows[0]["ModifyUser"].ToString().Trim();
                (this.ParentForm as MainForm).SsStatus.Items["tsslModifyDate"].Text = dt.Rows[0]["ModifyDate"].ToString().Trim();
            }
        }

        /// <summary>
        /// Writes the inputs according to strFrmStatus. Modes other than ADD and MODIFY skip the
        /// switch and still reach the success message and return true. On success it returns to
        /// browse mode, which reloads the grid and clears the inputs. On an exception it shows a
        /// failure message, logs the error and returns false, and the mode and the typed values
        /// stay as they were.
        /// </summary>
        private bool SaveEven()
        {
            try
            {
                switch (strFrmStatus.ToString())
                {
                    case "ADD":
                        StringBuilder sbInsertSql = new StringBuilder();
                        sbInsertSql.Append("Insert Into OTB_FNC_AccountingSubjects(AccountingBookID,AccountingSubID,AccountingClass,DCClass,AccountingSubName,ToCarry,CreateDate,CreateUser,ModifyDate,ModifyUser,Memo) ");
                        // GetDate() stamps the create and modify times on the server. ToCarry is
                        // stored as "Y" or "N", which GetAccountData and GoEvent's filter rely on.
                        sbInsertSql.Append("Values(@AccountingBookID,@AccountingSubID,@AccountingClass,@DCClass,@AccountingSubName,@ToCarry,Getdate(),@CreateUser,Getdate(),@ModifyUser,@Memo)");
                        
                        using (SqlDataAdapter sqlDaInsert = new SqlDataAdapter())
                        {
                            sqlDaInsert.InsertCommand = new SqlCommand();
                            sqlDaInsert.InsertCommand.Connection = sqlConn;
                            sqlDaInsert.InsertCommand.CommandText = sbInsertSql.ToString();
                            // The SelectedValue.ToString() calls depend on CheckForm having
                            // rejected null selections. A null would throw here and be caught
                            // below as a failed save.
                            sqlDaInsert.InsertCommand.Parameters.AddRange(
                            new SqlParameter[]
                            {
                                new SqlParameter("@AccountingBookID", strAccountingBookID),
                                new SqlParameter("@AccountingSubID", txtAccountingSubID.Text.Trim()),
                                new SqlParameter("@AccountingSubName", txtAccountingSubName.Text.Trim()),
                                new SqlParameter("@AccountingClass", cbAccountingClass.SelectedValue.ToString()),
                                new SqlParameter("@DCClass", cbDCClass.SelectedValue.ToString()),
                                new SqlParameter("@ToCarry", cbToCarry.Checked == true?"Y":"N"),
                                new SqlParameter("@CreateUser",strActiveUserID),
                                new SqlParameter("@ModifyUser",strActiveUserID),
                                new SqlParameter("@Memo",txtMemo.Text.ToString())
                            }
                            );
                            if (sqlConn.State == ConnectionState.Closed)
                            {
                                sqlConn.Open();
                            }
                            sqlDaInsert.InsertCommand.ExecuteNonQuery();
                        }
                        break;

                    // Book and ID form the key in the WHERE clause, and the create columns are
                    // left as they were. An update that matches no row still counts as a success.
                    case "MODIFY":
                        StringBuilder sbUpdateSql = new StringBuilder();
                        sbUpdateSql.Append("Update OTB_FNC_AccountingSubjects Set ");
                        sbUpdateSql.Append("AccountingClass = @AccountingClass, ");
                        sbUpdateSql.Append("DCClass = @DCClass, ");
                        sbUpdateSql.Append("AccountingSubName = @AccountingSubName, ");
                        sbUpdateSql.Append("ToCarry = @ToCarry, ");
                        sbUpdateSql.Append("ModifyDate = GetDate(), ");
                        sbUpdateSql.Append("ModifyUser = @ModifyUser, ");
                        sbUpdateSql.Append("Memo = @Memo ");
                        sbUpdateSql.Append("Where AccountingBookID = @AccountingBookID And AccountingSubID = @AccountingSubID");

                        using (SqlDataAdapter sqlDaUpdate = new SqlDataAdapter())
                        {
                            sqlDaUpdate.UpdateCommand = new SqlCommand();
                            sqlDaUpdate.UpdateCommand.Connection = sqlConn;
                            sqlDaUpdate.UpdateCommand.CommandText = sbUpdateSql.ToString();
                            sqlDaUpdate.UpdateCommand.Parameters.AddRange(
                            new SqlParameter[]
                            {
                                new SqlParameter("@AccountingBookID", strAccountingBookID),
                                new SqlParameter("@AccountingSubID", txtAccountingSubID.Text.Trim()),
                                new SqlParameter("@AccountingSubName", txtAccountingSubName.Text.Trim()),
                                new SqlParameter("@AccountingClass", cbAccountingClass.SelectedValue.ToString()),
                                new SqlParameter("@ToCarry", cbToCarry.Checked == true?"Y":"N"),
                                new SqlParameter("@DCClass", cbDCClass.SelectedValue.ToString()),
                                new SqlParameter("@ModifyUser",strActiveUserID),
                                new SqlParameter("@Memo",txtMemo.Text.ToString())
                            }
                            );
                            if (sqlConn.State == ConnectionState.Closed)
                            {
                                sqlConn.Open();
                            }
                            sqlDaUpdate.UpdateCommand.ExecuteNonQuery();
                        }
                        break;
                }
                MessageBox.Show("儲存成功","提示");
                StatusChange("None");
                LockForm();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("儲存失敗", "提示");
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
                return false;
            }
        }
       
        /// <summary>
        /// Deletes by the book and the ID currently in the ID box, not by strPKey. On success the
        /// return to browse mode reloads the grid and clears the inputs. Failures are reported and
        /// logged here, so the caller's catch does not see them.
        /// </summary>
        private void DelEven()
        {
            StringBuilder sbsql = new StringBuilder();
            try
            {
                sbsql.Append("Delete OTB_FNC_AccountingSubjects Where AccountingBookID = @AccountingBookID And AccountingSubID = @AccountingSubID");

                using (SqlDataAdapter sqlDaDelete = new SqlDataAdapter())
                {
                    sqlDaDelete.DeleteCommand = new SqlCommand();
                    sqlDaDelete.DeleteCommand.Connection = sqlConn;
                    sqlDaDelete.DeleteCommand.CommandText = sbsql.ToString();
                    sqlDaDelete.DeleteCommand.Parameters.AddRange(
                    new SqlParameter[]
                    {
                        new SqlParameter("@AccountingBookID", strAccountingBookID),
                        new SqlParameter("@AccountingSubID", txtAccountingSubID.Text.Trim())
                    }
                    );
                    if (sqlConn.State == ConnectionState.Closed)
                    {
                        sqlConn.Open();
                    }
                    sqlDaDelete.DeleteCommand.ExecuteNonQuery();
                }
                StatusChange("NONE");
            }
            catch (Exception ex)
            {
                MessageBox.Show("刪除錯誤", "錯誤");
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        private void AddEven()
        {
            try
            {
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only SEARCH mode builds a query, and every other mode just locks the inputs.
        /// strFrmStatus is left unchanged, so after OK the mode stays SEARCH.
        /// </summary>
        private void GoEvent()
        {
            try
            {
                StringBuilder sbSql = new StringBuilder("");
                switch (strFrmStatus.ToString())
                {
                    case "SEARCH":
                        sbSql.Append("Select * ");
                        sbSql.Append("From OTB_FNC_AccountingSubjects ");
                        sbSql.Append("Where AccountingBookID = '" + SqlEscape(strAccountingBookID) + "' ");
                        
                        if (txtAccountingSubID.Text.Trim() != "")
                        {
                            // LIKE applies the user's % and _ as wildcards, and text without them
                            // matches only whole values. For example, ID "11%" with the carry box
                            // checked adds "And AccountingSubID like '11%' And ToCarry = 'Y'".
                            sbSql.Append("And AccountingSubID like '" + SqlEscape(txtAccountingSubID.Text.Trim()) + "' ");
                        }

                        if (txtAccountingSubName.Text.Trim() != "")
                        {
                            sbSql.Append("And AccountingSubName like '" + SqlEscape(txtAccountingSubName.Text.Trim()) + "' ");
                        }

                        // Each combo adds a filter only when something is selected. An empty combo
                        // means any value.
                        if (cbAccountingClass.SelectedValue != null)
                        {
                            if (cbAccountingClass.SelectedValue.ToString().Trim() != "")
                            {
                                sbSql.Append("And AccountingClass = '" + SqlEscape(cbAccountingClass.SelectedValue.ToString()) + "' ");
                            }
                        }
                        if (cbDCClass.SelectedValue != null)
                        {
                            if (cbDCClass.SelectedValue.ToString().Trim() != "")
                            {
                                sbSql.Append("And DCClass = '" + SqlEscape(cbDCClass.SelectedValue.ToString()) + "' ");
                            }
                        }
                        // An unchecked box adds no filter rather than asking for ToCarry = 'N'.
                        if(cbToCarry.Checked)
                        {
                            sbSql.Append("And ToCarry = 'Y' ");
                        }
                        
                        // The result replaces the grid's source, so the grid shows only the
                        // matches until CleanForm reloads the full list.
                        dgvAccountingSubjects.DataSource = UtilityClass.GetSQLResult(sbSql.ToString()).Tables[0];

                        break;
                }
                LockForm();
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        private void AccountingSubjectMaintain_Load(object sender, EventArgs e)
        {
            SetupStatus();
        }

        /// <summary>
        /// Enters search mode. The inputs become criteria: they are unlocked and cleared, but
        /// without CleanForm, so the grid keeps its current rows. Only the OK and Cancel buttons
        /// are shown to leave this mode.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            try
            {
				CleanToolbar();

                tsbSearch.Visible = false;
                tsbAdd.Enabled = false;
                tsbEdit.Enabled = false;
                tsbDelete.Enabled = false;
                tsbOK.Visible = true;
                tsbCancel.Visible = true;

				UnLockForm();

                txtAccountingSubID.Text = "";
                txtAccountingSubName.Text = "";
                txtMemo.Text = "";
                cbToCarry.Checked = false;
                cbAccountingClass.SelectedIndex = -1;
                cbDCClass.SelectedIndex = -1;
                StatusChange("Search");
            }
            catch (Exception ex)
            {
                MessageBox.Show("查詢錯誤", "提示");
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        private void dgvAccountingSubject_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While adding or editing, the inputs hold the user's unsaved subject.
            if (strFrmStatus == "ADD" || strFrmStatus == "MODIFY")
            {
                return;
            }
            // Fires whenever the current cell changes, by mouse or keyboard, and loads the subject
            // of the current row.
            string strAccountingSubID = (string)dgvAccountingSubjects.CurrentRow.Cells["cAccountingSubID"].Value;
            if (!string.IsNullOrEmpty(strAccountingSubID))
            {
                GetAccountData(strAccountingSubID);
            }
        }
        
        /// <summary>
        /// CleanForm reloads the grid and clears the inputs before the mode becomes ADD. strPKey is
        /// not changed here.
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            try
            {
                CleanToolbar();

                tsbSearch.Enabled = false;
                tsbAdd.Visible = false;
                tsbEdit.Enabled = false;
                tsbDelete.Enabled = false;
                tsbSave.Visible = true;
                tsbCancel.Visible = true;

                CleanForm();
                UnLockForm();
                txtAccountingSubID.Focus();
                StatusChange("ADD");
				dgvAccountingSubjects.ReadOnly = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        /// <summary>
        /// Needs a subject already loaded through the grid.
        /// </summary>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (strPKey == "")
                {
                    MessageBox.Show("請先選擇資料", "提示");

                    return; 
                }
				CleanToolbar();
				
				tsbSearch.Enabled = false;
                tsbAdd.Enabled = false;
                tsbEdit.Visible = false;
                tsbDelete.Enabled = false;
                tsbSave.Visible = true;
                tsbCancel.Visible = true;

				UnLockForm();
                // Relocks the ID after UnLockForm, which would otherwise undo it. This keeps the
                // UPDATE's WHERE clause on the loaded row.
                txtAccountingSubID.ReadOnly = true;
                txtAccountingSubName.Focus();
                StatusChange("Modify");
				dgvAccountingSubjects.ReadOnly = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes straight after the confirmation, without a selection check and without
                // entering DEL mode.
                if (MessageBox.Show("請問您確定要刪除本資料?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DelEven();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("刪除錯誤!", "錯誤");
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckForm runs first, so SaveEven only sees non-null combo selections.
                string s = CheckForm();
                if (s == "")
                {
                    // A failed save keeps the typed subject in the form. Otherwise this reloads
                    // the subject saved under strPKey, which is the last row entered from the
                    // grid, not the ID just typed in ADD mode. strPKey is also never reset, so it
                    // can be "" here, and GetAccountData then does nothing.
                    if (SaveEven())
                    {
                        GetAccountData(strPKey);
                    }
                }
                else
                {
                    MessageBox.Show(s, "提示");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("儲存錯誤!", "錯誤");
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }
        
        private void tsbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the query and then restores browse mode. The closing CleanToolbar call also
                // resets the buttons set just before it.
                GoEvent();
                
                tsbSearch.Enabled = true;
                tsbOK.Visible = false;
                tsbCancel.Visible = false;

				LockForm();
				CleanToolbar();
			}
			catch (Exception ex)
            {
                MessageBox.Show("發生錯誤", "錯誤");
                ErrorHandler.WriteErrorLog(this.Name + ".cs", ex);
            }
        }

        /// <summary>
        /// Discards the inputs and returns to browse mode. StatusChange("None") calls CleanForm and
        /// CleanToolbar again, so the grid is reloaded twice.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            CleanForm();
            CleanToolbar();
            LockForm();
            StatusChange("None");
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads the grid and combos and clears the inputs, but keeps the mode, the toolbar and
        /// the locks. In ADD or MODIFY mode the inputs stay unlocked.
        /// </summary>
        private void tsbClean_Click(object sender, EventArgs e)
        {
            CleanForm();
        }

        /// <summary>
        /// Also fires on programmatic changes to the selection: DataSource binding, SelectedIndex =
        /// -1 and the SelectedValue assignment in GetAccountData. A null SelectedValue leaves
        /// cbDCClass unchanged.
        /// </summary>
        private void cbAccountingClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAccountingClass.SelectedValue != null)
            {
                // Uses the non-short-circuit |. The comparisons are cheap and have no side
                // effects, so the result is the same as ||.
                if (cbAccountingClass.SelectedValue.ToString() == "L" | cbAccountingClass.SelectedValue.ToString() == "O" | cbAccountingClass.SelectedValue.ToString() == "I")
                {
                    // Class codes "L", "O" and "I" (liabilities, owner's equity, income) default
                    // the side to credit ("C"); "A" and "E" default to debit ("D"). This runs
                    // on every selection change, including the one GetAccountData makes, so a
                    // loaded record's class can overwrite its stored DCClass unless DCClass is
                    // assigned after the class, as it is there.
                    cbDCClass.SelectedValue = "C";
                }
                else
                {
                    cbDCClass.SelectedValue = "D";
                }
            }
        }
    }
}
