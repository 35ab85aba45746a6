/*
 * Keeps HR details for each member: a grid of active members, a detail panel and a toolbar that
 * moves the form between the none, search, modify and delete modes held in strFrmStatus. Choosing
 * a grid row calls GetMemberData, which joins the members table with the HR detail table and
 * decrypts the four money columns with the key copied from MainForm. Edit unlocks the HR fields,
 * and Save runs CheckForm and then SaveEven, which updates or inserts the detail row with
 * re-encrypted amounts before returning to the locked none state. Search builds a filtered query
 * from whichever fields are filled, and SetInsurance derives the insurance and retirement amounts
 * from a level or an insured salary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using ManagementSystem.Utility;

namespace ManagementSystem
{
	public partial class HRMembers : Form
	{
		/// <summary>
		/// Current mode: empty, SEARCH, ADD, MODIFY or DEL, set only by StatusChange. SaveEven and
		/// GoEvent switch on it, and txtInsuranceSalary_Leave recalculates only in MODIFY or ADD.
		/// </summary>
		string strFrmStatus = "";
		string strActiveUserID = "";
		/// <summary>
		/// Shared connection for the update and insert in SaveEven, opened there only when its
		/// state is Closed; DelEven uses its own connection instead.
		/// </summary>
		System.Data.SqlClient.SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
		System.Data.SqlClient.SqlCommand sqlCmd = new System.Data.SqlClient.SqlCommand();
		/// <summary>
		/// ID of the member last loaded by GetMemberData. tsbEdit_Click refuses to edit while it is
		/// empty, and SaveEven uses it to test whether a detail row exists.
		/// </summary>
		string strPKey = "";
		/// <summary>
		/// Copied from MainForm.strKey in SetupStatus and passed to DecryptDES and EncryptDES for
		/// the insured salary, salary, bonus and subsidy columns.
		/// </summary>
		string strKey = "";

		public HRMembers()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns an empty string when the form passes, otherwise a message. Every check runs, so
		/// when several fail, the message and the focused control come from the last failing check
		/// in this order. For example, an empty SID plus a non-numeric bonus returns the numeric
		/// message with focus on txtBonus. Blank numeric fields pass, because IsNumber is applied
		/// only to non-empty text.
		/// </summary>
		private string CheckForm()
		{
			string result = "";
            
			if (txtSID.Text.Trim() == "")
			{
				result = "請輸入身份證字號";
				txtSID.Focus();
			}

			if (cbHR_Class.SelectedValue.ToString().Trim() == "")
			{
				result = "請輸入人事類別";
				cbHR_Class.Focus();
			}

			if (cbDepartments.SelectedValue.ToString().Trim() == "")
			{
				result = "請輸入所屬部門";
				cbDepartments.Focus();
			}

			if (!UtilityClass.IsNumber(txtInsuranceSalary.Text.Trim()) && (txtInsuranceSalary.Text.Trim() != ""))
			{
				result = "只接受數值資料";
				txtInsuranceSalary.Focus();
			}

			if (!UtilityClass.IsNumber(txtSalary.Text.Trim()) && (txtSalary.Text.Trim() != ""))
			{
				result = "只接受數值資料";
				txtSalary.Focus();
			}

			if (!UtilityClass.IsNumber(txtBonus.Text.Trim()) && (txtBonus.Text.Trim() != ""))
			{
				result = "只接受數值資料";
				txtBonus.Focus();
			}

			if (!UtilityClass.IsNumber(txtSubsidy.Text.Trim()) && (txtSubsidy.Text.Trim() != ""))
			{
				result = "只接受數值資料";
				txtSubsidy.Focus();
			}
            
            return result;
		}

		/// <summary>
		/// Runs once from the Load handler. With an empty MainForm.strKey, save and delete start
		/// disabled. CleanToolbar then re-derives tsbDelete.Enabled from the same key, while
		/// tsbSave.Enabled is never set again. Next the lists and grid are rebound, the toolbar is
		/// reset and the fields are locked.
		/// </summary>
		private void SetupStatus()
		{
			try
			{
				strActiveUserID = MainForm.strActiveUserID;
                strKey = MainForm.strKey;
				if (MainForm.strKey == "")
				{
					tsbSave.Enabled = false;
					tsbDelete.Enabled = false;
				}
				CleanForm();
				CleanToolbar();
				LockForm();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		/// <summary>
		/// Loads one member into the panel and records its ID in strPKey. Because of the left join,
		/// a member with no HR detail row still loads, and its null detail columns reach DecryptDES
		/// as empty text. A null LeaveDate becomes ten years from now in SQL, the same default
		/// CleanForm uses. Any exception, including no row at Rows[0], is logged, which can leave
		/// the panel partly filled.
		/// </summary>
		private void GetMemberData(string strMemberID)
		{
			try
			{
                string strInsuranceSalary = "";
                string strSalary = "";
                string strBonus = "";
                string strSubsidy = "";

				// An empty ID returns before strPKey changes, so the previous member stays
				// current.
				if (strMemberID.Trim() == "")
					return;
				if (strMemberID == null)
					return;

				strPKey = strMemberID;
				
                StringBuilder strSelect = new StringBuilder("");
                strSelect.Append("Select M.MemberID, H.[SID], M.MemberName, M.DepartmentID,H.InsuranceSalary,H.CountSalary ,H.Salary,H.Bonus,H.Subsidy,H.HR_Class,M.Effective,M.ArriveDate,H.InsuranceLevel,isnull(M.LeaveDate, dateadd(YEAR,10,getdate())) as LeaveDate, H.Modify_Date, H.Modify_User ");
                strSelect.Append("From OTB_SYS_Members M Left Join OTB_HR_HRDetail H On M.MemberID = H.MemberID ");
                // Single quotes are doubled so that the ID stays inside the SQL string literal.
                strSelect.Append("Where M.MemberID = '" + strPKey.Replace("'", "''") + "'");

                
				DataTable DT = UtilityClass.GetSQLResult(strSelect.ToString()).Tables["Result"];

                // The four amounts are stored encrypted. They are decrypted with strKey here and
                // then formatted by MarkNumber for display.
                strInsuranceSalary = UtilityClass.DecryptDES(DT.Rows[0]["InsuranceSalary"].ToString(), strKey);
                strSalary = UtilityClass.DecryptDES(DT.Rows[0]["Salary"].ToString(), strKey);
                strBonus = UtilityClass.DecryptDES(DT.Rows[0]["Bonus"].ToString(), strKey);
                strSubsidy = UtilityClass.DecryptDES(DT.Rows[0]["Subsidy"].ToString(), strKey);

				txtMemberID.Text = DT.Rows[0]["MemberID"].ToString();
				txtSID.Text = DT.Rows[0]["SID"].ToString();
				txtMemberName.Text = DT.Rows[0]["MemberName"].ToString();
				// CountSalary is stored as Y or N. Any other value, including null, leaves the box
				// unchecked.
				cbCountSalary.Checked = (DT.Rows[0]["CountSalary"].ToString() == "Y" ? true : false);
                txtInsuranceSalary.Text = UtilityClass.MarkNumber(strInsuranceSalary);
                txtSalary.Text = UtilityClass.MarkNumber(strSalary);
                txtBonus.Text = UtilityClass.MarkNumber(strBonus);
                txtSubsidy.Text = UtilityClass.MarkNumber(strSubsidy);
				cbDepartments.SelectedValue = DT.Rows[0]["DepartmentID"].ToString();

				cbHR_Class.SelectedValue = DT.Rows[0]["HR_Class"].ToString();

				txtEffective.Text = DT.Rows[0]["Effective"].ToString();
				dtpArriveDate.Value = Convert.ToDateTime(DT.Rows[0]["ArriveDate"].ToString());
				dtpLeaveDate.Value = Convert.ToDateTime(DT.Rows[0]["LeaveDate"].ToString());
				((MainForm)this.ParentForm).SsStatus.Items["tsslModifyUser"].Text = DT.Rows[0]["Modify_User"].ToString().Trim();
				((MainForm)this.ParentForm).SsStatus.Items["tsslModifyDate"].Text = DT.Rows[0]["Modify_Date"].ToString().Trim();
				// The derived amounts are blanked before SetInsurance. If it returns early because
				// there is no usable level or salary, they stay empty instead of showing the
				// previous member's figures.
				txtInsuranceLevel.Text = DT.Rows[0]["InsuranceLevel"].ToString();
				txtC_HealthInsuranceAmount.Text = "";
				txtS_HealthInsuranceAmount.Text = "";
				txtC_LaborProtection.Text = "";
				txtS_LaborProtection.Text = "";
				txtS_LaborProtection.Text = "";
				txtRetirementAmount.Text = "";
                 
				SetInsurance();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		/// <summary>
		/// Makes every field read-only or disabled. It is called after each finished action so the
		/// panel only displays data.
		/// </summary>
		private void LockForm()
		{
			txtMemberID.ReadOnly = true;
			txtSID.ReadOnly = true;
			txtMemberName.ReadOnly = true;
			cbCountSalary.Enabled = false;
			txtInsuranceSalary.ReadOnly = true;
			txtSalary.ReadOnly = true;
			txtBonus.ReadOnly = true;
			txtSubsidy.ReadOnly = true;
			cbDepartments.Enabled = false;
			cbHR_Class.Enabled = false;
			txtEffective.ReadOnly = true;
			txtInsuranceLevel.ReadOnly = true;
			dtpArriveDate.Enabled = false;
			dtpLeaveDate.Enabled = false;
		}

		/// <summary>
		/// Opens the fields for search or entry, with both date pickers left disabled.
		/// tsbEdit_Click re-locks the fields that come from the members table.
		/// </summary>
		private void UnLockForm()
		{
			txtMemberID.ReadOnly = false;
			txtSID.ReadOnly = false;
			txtMemberName.ReadOnly = false;
			cbCountSalary.Enabled = true;
			txtInsuranceSalary.ReadOnly = false;
			txtSalary.ReadOnly = false;
			txtBonus.ReadOnly = false;
			txtSubsidy.ReadOnly = false;
			cbDepartments.Enabled = true;
			cbHR_Class.Enabled = true;
			txtEffective.ReadOnly = false;
			txtInsuranceLevel.ReadOnly = false;
			dtpArriveDate.Enabled = false;
			dtpLeaveDate.Enabled = false;
		}

		/// <summary>
		/// Switches on the upper-cased argument, so "Modify" and "MODIFY" act the same, and an
		/// unknown value does nothing. Each branch adjusts the toolbar, writes the mode name to the
		/// parent's status bar and sets strFrmStatus. The parent form must be MainForm, or the cast
		/// throws.
		/// </summary>
		private void StatusChange(string strStatus)
		{
			switch (strStatus.ToUpper())
			{
				// NONE goes through CleanForm, so it blanks the fields and rebinds the grid to all
				// active members before restoring the idle toolbar.
				case "NONE":
					((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "";
					strFrmStatus = "";
					CleanForm();
					CleanToolbar();
					dgvHRItem.ReadOnly = false;
					break;
				case "SEARCH":
					tsbSearch.Visible = false;
					tsbEdit.Enabled = false;
					tsbDelete.Enabled = false;
					tsbOK.Visible = true;
					tsbCancel.Visible = true;
					((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "搜尋";
					strFrmStatus = "SEARCH";
					break;
				case "ADD":
					((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "新增";
					strFrmStatus = "ADD";
					break;
				case "MODIFY":
					tsbSearch.Enabled = false;
					tsbEdit.Visible = false;
					tsbSave.Visible = true;
					tsbDelete.Enabled = false;
					tsbCancel.Visible = true;
					((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "修改";
					strFrmStatus = "MODIFY";
					break;
				case "DEL":
					tsbDelete.Visible = false;
					tsbSearch.Enabled = false;
					tsbEdit.Enabled = false;
					((MainForm)this.ParentForm).SsStatus.Items["tsslStatus"].Text = "刪除";
					strFrmStatus = "DEL";
					break;
			}
		}

		/// <summary>
		/// Restores the idle toolbar: search and edit are shown and enabled; save, OK and cancel
		/// are hidden. Delete is enabled only while MainForm.strKey is non-empty, read fresh on
		/// each call rather than from the copied strKey field.
		/// </summary>
		private void CleanToolbar()
		{
			tsbSearch.Enabled = true;
			tsbSearch.Visible = true;
			tsbEdit.Enabled = true;
			tsbEdit.Visible = true;
			tsbDelete.Enabled = MainForm.strKey != "";
			tsbDelete.Visible = true;
			tsbSave.Visible = false;
			tsbOK.Visible = false;
			tsbCancel.Visible = false;
		}

		/// <summary>
		/// Rebinds the department and HR class lists and the member grid from the database, then
		/// blanks every field. Rebinding the grid can raise dgvHRItem_CellEnter, which moves
		/// strPKey to the first row before the blanking below runs.
		/// </summary>
		private void CleanForm()
		{
            cbDepartments.DataSource = UtilityClass.GetOrganization().Tables[0];
			cbDepartments.ValueMember = "DepartmentID";
			cbDepartments.DisplayMember = "DepartmentName";

			cbHR_Class.DataSource = UtilityClass.GetSystemArgument("HRClass", "zh-TW").Tables["Arguments"];
			cbHR_Class.DisplayMember = "ArgumentValue";
			cbHR_Class.ValueMember = "ArgumentID";

			string strMember = "Select MemberID, MemberName, EMail From OTB_SYS_Members Where Effective='Y'";
            dgvHRItem.DataSource = UtilityClass.GetSQLResult(strMember).Tables["Result"];
			txtMemberID.Text = "";
			txtSID.Text = "";
			txtMemberName.Text = "";
			txtBonus.Text = "";
			cbCountSalary.Checked = false;
			txtInsuranceSalary.Text = "";
			txtSalary.Text = "";
			txtSubsidy.Text = "";
			txtEffective.Text = "";
			txtInsuranceLevel.Text = "";
			txtC_HealthInsuranceAmount.Text = "";
			txtS_HealthInsuranceAmount.Text = "";
			txtC_LaborProtection.Text = "";
			txtS_LaborProtection.Text = "";
			txtS_LaborProtection.Text = "";
			txtRetirementAmount.Text = "";
			// Both lists need at least one row, since index 0 is selected. That first entry's
			// value also becomes a search filter in GoEvent unless it is empty.
			cbDepartments.SelectedIndex = 0;
			cbHR_Class.SelectedIndex = 0;
			// Default leave date ten years ahead, matching the value GetMemberData substitutes for
			// a null LeaveDate.
			dtpLeaveDate.Value = System.DateTime.Now.AddYears(10);
			// Processes pending UI messages so the rebound grid and lists update before the caller
			// continues.
			Application.DoEvents();
		}

		private void AddEven()
		{
			try
			{
			}
			catch (Exception Err)
			{
				throw Err;
			}
		}

		/// <summary>
		/// Only MODIFY writes anything. It checks for a detail row under strPKey, then updates that
		/// row or inserts a new one, with every value passed as a parameter. Commas are stripped
		/// from each amount before encryption, so "45,800" is encrypted as "45800". On success the
		/// form returns to the none state and locks. An exception shows the failure message, is
		/// logged and leaves the mode unchanged.
		/// </summary>
		private void SaveEven()
		{
			string strInsuranceSalary = "";
			string strSalary = "";
			string strBonus = "";
			string strSubsidy = "";
            

			try
			{
				switch (strFrmStatus.ToString())
				{
					case "ADD":
						break;
					case "MODIFY":
						StringBuilder strBuilder = new StringBuilder();
						StringBuilder strCheck = new StringBuilder();
						// Check Primary Key 
						strCheck.Append("Select * From OTB_HR_HRDetail Where MemberID = '" + strPKey.Replace("'", "''") + "'");

						// A member loaded through the left join may have no detail row yet, so its
						// first save inserts one.
						if (UtilityClass.IsExist(strCheck.ToString()))
						{
							strBuilder.Append("Update OTB_HR_HRDetail Set ");
                            strBuilder.Append("    [SID] =@SID,");
							strBuilder.Append("    HR_Class = @HR_Class,");
							strBuilder.Append("    CountSalary = @CountSalary,");
							strBuilder.Append("    InsuranceSalary = @InsuranceSalary,");
							strBuilder.Append("    Salary = @Salary,");
							strBuilder.Append("    Bonus = @Bonus,");
							strBuilder.Append("    SubSidy = @SubSidy,");
							strBuilder.Append("    InsuranceLevel = @InsuranceLevel,");
							// Modify_Date comes from the database server clock, not the client.
							strBuilder.Append("    Modify_Date = GETDATE(), ");
							strBuilder.Append("    Modify_User = @Modify_User ");
							strBuilder.Append("Where MemberID = @MemberID");

							using (SqlDataAdapter selectAdapter = new SqlDataAdapter())
							{
                                
							    strInsuranceSalary = txtInsuranceSalary.Text.Trim().Replace(",", "");
							    strSalary = txtSalary.Text.Trim().Replace(",", "");
							    strBonus = txtBonus.Text.Trim().Replace(",", "");
							    strSubsidy = txtSubsidy.Text.Trim().Replace(",", "");

								selectAdapter.UpdateCommand = new SqlCommand();
								selectAdapter.UpdateCommand.Connection = sqlConn;
								selectAdapter.UpdateCommand.CommandText = strBuilder.ToString();

								// An empty insurance level is sent as NULL. Non-numeric text makes
								// Convert.ToInt32 throw, which ends in the catch and shows the
								// failure message.
								selectAdapter.UpdateCommand.Parameters.AddRange(new SqlParameter[] {
										new SqlParameter("@MemberID", txtMemberID.Text.Trim()),
                                        new SqlParameter("@SID", txtSID.Text.Trim()),
										new SqlParameter("@HR_Class", cbHR_Class.SelectedValue.ToString()),
										new SqlParameter("@CountSalary", (cbCountSalary.Checked ? "Y" : "N")),
										new SqlParameter("@InsuranceSalary",UtilityClass.EncryptDES( strInsuranceSalary,strKey)),
										new SqlParameter("@Salary", UtilityClass.EncryptDES(strSalary, strKey)),
										new SqlParameter("@Bonus", UtilityClass.EncryptDES(strBonus, strKey)),
										new SqlParameter("@SubSidy", UtilityClass.EncryptDES(strSubsidy, strKey)),
										new SqlParameter("@InsuranceLevel", txtInsuranceLevel.Text.Trim() == "" ? (object)DBNull.Value : Convert.ToInt32(txtInsuranceLevel.Text.Trim())),
										new SqlParameter("@Modify_User", strActiveUserID.ToString())});

								// The shared connection is opened only when it is closed, so
								// repeated saves reuse it.
								if (sqlConn.State == System.Data.ConnectionState.Closed)
									sqlConn.Open();

								selectAdapter.UpdateCommand.ExecuteNonQuery();
							}
						}
						else
						{
							// On insert, the current user and database time fill both the create
							// and the modify columns.
							strBuilder.Append("Insert Into OTB_HR_HRDetail(MemberID, SID, HR_Class, CountSalary,InsuranceSalary, Salary, Bonus, SubSidy, InsuranceLevel, Create_Date, Create_User, Modify_Date, Modify_User) ");
                            strBuilder.Append("Values(@MemberID, @SID, @HR_Class, @CountSalary,@InsuranceSalary, @Salary, @Bonus, @SubSidy, @InsuranceLevel, Getdate(), @Create_User, Getdate(), @Create_User)");

							using (SqlDataAdapter myAdapter = new SqlDataAdapter())
							{
                                strInsuranceSalary = txtInsuranceSalary.Text.Trim().Replace(",", "");
                                strSalary = txtSalary.Text.Trim().Replace(",", "");
                                strBonus = txtBonus.Text.Trim().Replace(",", "");
                                strSubsidy = txtSubsidy.Text.Trim().Replace(",", "");
                                
								myAdapter.InsertCommand = new SqlCommand();
								myAdapter.InsertCommand.Connection = sqlConn;
								myAdapter.InsertCommand.CommandText = strBuilder.ToString();

								myAdapter.InsertCommand.Parameters.AddRange(new SqlParameter[] {
                                        new SqlParameter("@MemberID", txtMemberID.Text.Trim()),
										new SqlParameter("@SID", txtSID.Text.Trim()),
										new SqlParameter("@HR_Class", cbHR_Class.SelectedValue.ToString()),
										new SqlParameter("@CountSalary", (cbCountSalary.Checked ? "Y" : "N")),
										new SqlParameter("@InsuranceSalary", UtilityClass.EncryptDES(strInsuranceSalary,strKey)),
										new SqlParameter("@Salary", UtilityClass.EncryptDES(strSalary, strKey)),
										new SqlParameter("@Bonus", UtilityClass.EncryptDES(strBonus, strKey)),
										new SqlParameter("@SubSidy", UtilityClass.EncryptDES(strSubsidy, strKey)),
										new SqlParameter("@InsuranceLevel", txtInsuranceLevel.Text.Trim() == "" ? (object)DBNull.Value : Convert.ToInt32(txtInsuranceLevel.Text.Trim())),
										new SqlParameter("@Create_User", strActiveUserID.ToString())});

								if (sqlConn.State == System.Data.ConnectionState.Closed)
									sqlConn.Open();

								myAdapter.InsertCommand.ExecuteNonQuery();
							}
						}
						break;
				}

				MessageBox.Show("儲存成功", "提示");
                dgvHRItem.ReadOnly = false;
                StatusChange("None");
                LockForm();
                
			}
			catch (Exception ex)
			{
				MessageBox.Show("儲存失敗", "提示");
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		/// <summary>
		/// Deletes only the member's HR detail row, keyed by the text in txtMemberID, so the member
		/// still appears in the grid. It uses its own connection, which the using block disposes.
		/// It reloads the member, and then StatusChange("None") blanks the panel and rebinds the
		/// grid.
		/// </summary>
		private void DelEven()
		{
			StringBuilder strSql = new StringBuilder();
			try
			{
				strSql.Append("Delete OTB_HR_HRDetail Where MemberID = @MemberID");
				using (SqlConnection Conn = UtilityClass.GetConn(MainForm.strAccountingBookID))
				{
					using (SqlDataAdapter Adapter = new SqlDataAdapter())
					{
						Adapter.DeleteCommand = new SqlCommand();
						Adapter.DeleteCommand.Connection = Conn;
						Adapter.DeleteCommand.CommandText = strSql.ToString();

						Adapter.DeleteCommand.Parameters.AddRange(new SqlParameter[] {
						new SqlParameter("@MemberID", txtMemberID.Text.Trim())});
						if (Conn.State == System.Data.ConnectionState.Closed)
							Conn.Open();
						Adapter.DeleteCommand.ExecuteNonQuery();
						GetMemberData(txtMemberID.Text.Trim());
					}
				}
				StatusChange("None");
				LockForm();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
				MessageBox.Show("刪除錯誤", "提示");
			}
		}

		/// <summary>
		/// Runs the search in SEARCH mode. Blank fields add no condition. Text fields use LIKE, so
		/// typed wildcards apply: "A%" in the ID box matches every ID starting with A, while text
		/// without wildcards matches only itself. Filters on HR detail columns exclude members that
		/// have no detail row, because their joined columns are null.
		/// </summary>
		private void GoEvent()
		{
			try
			{
				StringBuilder strSql = new StringBuilder("");
				DataTable dtResult = null;
				switch (strFrmStatus.ToString())
				{
					case "SEARCH":
						strSql.Append("Select M.MemberID, M.MemberName, M.Email ");
						strSql.Append("From OTB_SYS_Members M Left Join OTB_HR_HRDetail H On M.MemberID = H.MemberID ");
						// "1 = 1" lets every optional filter be appended starting with "And".
						strSql.Append("Where 1 = 1 ");

						if (txtMemberID.Text.Trim() != "")
							strSql.Append("And M.MemberID like '" + txtMemberID.Text.Trim().Replace("'", "''") + "' ");

						if (txtSID.Text.Trim() != "")
							strSql.Append("And H.SID like '" + txtSID.Text.Trim().Replace("'", "''") + "' ");

						if (txtMemberName.Text.Trim() != "")
							strSql.Append("And M.MemberName like '" + txtMemberName.Text.Trim().Replace("'", "''") + "' ");

						// CleanForm set both combo boxes to index 0, so their first entries filter
						// the search unless their values are empty.
						if (cbHR_Class.SelectedValue != null)
							if (cbHR_Class.SelectedValue.ToString().Trim() != "")
								strSql.Append("And H.HR_Class = '" + cbHR_Class.SelectedValue.ToString().Replace("'", "''") + "' ");

						if (txtEffective.Text.Trim() != "")
							strSql.Append("And M.Effective = '" + txtEffective.Text.Trim().Replace("'", "''") + "' ");

						if (cbDepartments.SelectedValue != null)
							if (cbDepartments.SelectedValue.ToString().Trim() != "")
								strSql.Append("And M.DepartmentID = '" + cbDepartments.SelectedValue.ToString().Replace("'", "''") + "' ");


						dtResult = UtilityClass.GetSQLResult(strSql.ToString()).Tables[0];
						break;
				}

				// StatusChange("None") rebinds the grid to every member, so the result is bound after it.
				StatusChange("None");
				// dtResult stays null outside SEARCH, which leaves the full active-member list
				// bound by StatusChange.
				if (dtResult != null)
					dgvHRItem.DataSource = dtResult;
				LockForm();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		/// <summary>
		/// Fills the level and five derived amounts from a six-element array. A non-empty level
		/// takes priority and goes to GetInsuranceByLevel. Only when the level is blank is the
		/// insured salary, with commas removed, passed to GetInsurance. Non-numeric input in
		/// whichever field is used returns without touching the outputs.
		/// </summary>
		private void SetInsurance()
		{
			try
			{
                string strInsuranceSalary = txtInsuranceSalary.Text.Trim().Replace(",", "");
				string strInsuranceLevel = txtInsuranceLevel.Text.Trim();
				string[] arrInsrance = new string[6];

				if (strInsuranceLevel !="")
				{
					if (UtilityClass.IsNumber(strInsuranceLevel))
					{
						arrInsrance = UtilityClass.GetInsuranceByLevel(strInsuranceLevel);
					}
					else { return; }
				}
				else
				{
					// Both conditions are evaluated, and both must hold; an empty salary returns
					// early.
					if (UtilityClass.IsNumber(strInsuranceSalary) & strInsuranceSalary != "")
					{
						arrInsrance = UtilityClass.GetInsurance(strInsuranceSalary);
					}
					else { return; }
				}

				// The array is read in a fixed order: level, company labor, employee labor,
				// company health, employee health, retirement.
				txtInsuranceLevel.Text = UtilityClass.MarkNumber(arrInsrance[0]);
				txtC_LaborProtection.Text = UtilityClass.MarkNumber(arrInsrance[1]);
				txtS_LaborProtection.Text = UtilityClass.MarkNumber(arrInsrance[2]);
				txtC_HealthInsuranceAmount.Text = UtilityClass.MarkNumber(arrInsrance[3]);
				txtS_HealthInsuranceAmount.Text = UtilityClass.MarkNumber(arrInsrance[4]);
				txtRetirementAmount.Text = UtilityClass.MarkNumber(arrInsrance[5]);
            }
			catch (Exception Err)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", Err);
			}
		}

		/// <summary>
		/// Prepares a blank, fully unlocked panel in ADD mode, with search and edit disabled and
		/// save shown.
		/// </summary>
		private void tsbAdd_Click(object sender, EventArgs e)
		{
			try
			{
				CleanToolbar();
				tsbSearch.Enabled = false;
				tsbEdit.Enabled = false;
				tsbSave.Visible = true;
				CleanForm();
				UnLockForm();
				StatusChange("ADD");
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		/// <summary>
		/// Requires a loaded member in strPKey. Only the HR detail fields stay editable. ID, name,
		/// department, status and dates come from the members table, which SaveEven never writes,
		/// so they are locked again.
		/// </summary>
		private void tsbEdit_Click(object sender, EventArgs e)
		{
			try
			{
				if ((strPKey == ""))
				{
					MessageBox.Show("請先選擇資料", "提示");
					return;
				}

				CleanToolbar();
				UnLockForm();
				txtMemberID.ReadOnly = true;
				txtMemberName.ReadOnly = true;
				cbDepartments.Enabled = false;
				txtEffective.ReadOnly = true;
				dtpArriveDate.Enabled = false;
				dtpLeaveDate.Enabled = false;
				// ReadOnly only blocks cell edits; choosing another row still fires CellClick and
				// CellEnter and loads that member.
				dgvHRItem.ReadOnly = true;
				txtSID.Focus();
				StatusChange("Modify");
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		private void tsbSave_Click(object sender, EventArgs e)
		{
			try
			{
				// A non-empty CheckForm result is shown, and nothing is saved.
				string str = CheckForm();
                if (str == "")
				{
					// The list reload in SaveEven moves strPKey to its first row.
					string strSavedKey = strPKey;
					SaveEven();
                    // Reloads the saved member from the database, so the panel shows the values
                    // that were written, decrypted again.
                    GetMemberData(strSavedKey);
				}
				else
                    MessageBox.Show(str, "提示");
                
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		private void tsbDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// Only a Yes answer deletes.
				if (MessageBox.Show("請問您確定要刪除本資料?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					DelEven();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		/// <summary>
		/// Unlocks and blanks the panel so its fields act as search criteria, then enters SEARCH
		/// mode, which shows OK and Cancel.
		/// </summary>
		private void tsbSearch_Click(object sender, EventArgs e)
		{
			try
			{
				CleanToolbar();
				UnLockForm();
				CleanForm();
				txtMemberID.Focus();
				StatusChange("Search");
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		private void tsbOK_Click(object sender, EventArgs e)
		{
			try
			{
				// GoEvent ends in StatusChange("None"), which clears strFrmStatus. The
				// StatusChange("Search") below restores SEARCH mode and shows OK and Cancel again,
				// while LockForm keeps the fields locked.
				GoEvent();
				tsbSearch.Enabled = true;
				tsbOK.Visible = false;
				LockForm();
				StatusChange("Search");
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRMembers.cs", ex);
			}
		}

		/// <summary>
		/// Discards edits or criteria: reloads the lists and grid, resets the toolbar, locks the
		/// fields and returns to the none state.
		/// </summary>
		private void tsbCancel_Click(object sender, EventArgs e)
		{
			CleanForm();
			CleanToolbar();
			LockForm();
			StatusChange("None");
		}

		private void HRMembers_Load(object sender, EventArgs e)
		{
			// All database-backed setup waits for Load; the constructor only builds the controls.
			SetupStatus();
		}

		private void dgvHRItem_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Loads the member from the first column, MemberID, of the current row. Each load
			// queries the database again.
			GetMemberData(dgvHRItem.CurrentRow.Cells[0].Value.ToString());
		}

		private void dgvHRItem_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Also fires on keyboard moves, so arrow keys update the panel. Clicking a new row can
			// load the same member twice.
			GetMemberData(dgvHRItem.CurrentRow.Cells[0].Value.ToString());
		}

		private void txtSID_Leave(object sender, EventArgs e)
		{
			// The ID is upper-cased on leave, so saves and searches use the upper-case form.
			txtSID.Text = txtSID.Text.ToUpper();
		}

		private void txtEffective_Leave(object sender, EventArgs e)
		{
			// Upper-cased so that a typed y matches the 'Y' value that CleanForm's member query
			// and GoEvent compare against.
			txtEffective.Text = txtEffective.Text.ToUpper();
		}

		private void tsbExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void txtSalary_Leave(object sender, EventArgs e)
		{
			// The money boxes show MarkNumber's formatting when they lose focus, and their Enter
			// handlers strip commas so editing starts from raw digits.
			txtSalary.Text = UtilityClass.MarkNumber(txtSalary.Text.Trim());
		}

		private void txtSalary_Enter(object sender, EventArgs e)
		{
			txtSalary.Text = txtSalary.Text.Replace(",", "");
		}

		private void txtBonus_Enter(object sender, EventArgs e)
		{
			txtBonus.Text = txtBonus.Text.Replace(",", "");
		}

		private void txtBonus_Leave(object sender, EventArgs e)
		{
			txtBonus.Text = UtilityClass.MarkNumber(txtBonus.Text.Trim());
		}

		private void txtSubsidy_Enter(object sender, EventArgs e)
		{
			txtSubsidy.Text = txtSubsidy.Text.Replace(",", "");
		}

		private void txtSubsidy_Leave(object sender, EventArgs e)
		{
			txtSubsidy.Text = UtilityClass.MarkNumber(txtSubsidy.Text.Trim());
		}

		private void txtInsuranceSalary_Leave(object sender, EventArgs e)
		{
			// Recalculates the insurance figures from the raw digits before reformatting, and only
			// while editing. SetInsurance prefers a non-empty level, so a changed salary has no
			// effect while a level is filled in.
			if ((strFrmStatus == "MODIFY" | strFrmStatus == "ADD") && (txtInsuranceSalary.Text.Trim() !=""))
			    SetInsurance();

            txtInsuranceSalary.Text = UtilityClass.MarkNumber(txtInsuranceSalary.Text.Trim());
		}

		private void txtInsuranceSalary_Enter(object sender, EventArgs e)
		{
			txtInsuranceSalary.Text = txtInsuranceSalary.Text.Replace(",", "");
		}

		private void tsbClean_Click(object sender, EventArgs e)
		{
			// Blanks the panel and reloads the lists and grid without changing the mode, toolbar
			// or locks.
			CleanForm();
		}
	}
}
