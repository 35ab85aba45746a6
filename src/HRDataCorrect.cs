/*
 * Lets a user correct work-log rows in OTB_MNG_DayWork for one staff member at a time. On load,
 * SetupStatus fills the left grid with effective, non-outside members. Clicking a member stores
 * its ID, and GetCurrentData then fills the grid of whichever tab is open. The first tab rewrites
 * chosen fields of one entry picked in its grid. The second copies a member's last entry of a day
 * into a new overtime entry that runs up to the sign-out time. SaveEven serves both tabs by
 * branching on the selected tab and runs its statements as one batch on the form's shared
 * connection, after which the button handler reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ManagementSystem.Utility;

namespace ManagementSystem
{
	public class HRDataCorrect : Form
	{
		private DataGridView dgvHRItem;
		private ToolStrip tsButtons;
		private ToolStripButton tsbSave;
		private ToolStripButton tsbAdd;
		private ToolStripButton tsbDelete;
		private ToolStripButton tsbSearch;
		private ToolStripButton tsbOK;
		private ToolStripButton tsbEdit;
		private ToolStripButton tsbCancel;
		private ToolStripButton tsbExit;
		private ToolStripButton tsbClean;
		private DataGridViewTextBoxColumn cMemberID;
		private DataGridViewTextBoxColumn cMemberName;
		private Label label1;
		private Label label2;
		private DateTimePicker dpStart;
		private DateTimePicker dpEnd;
		private TabControl tbPage;
		private TabPage tbPage1;
		private DataGridView dgvDetail;
		private TabPage tbPage2;
		private CheckBox cbEndDate;
		private TextBox txtSubject;
		private CheckBox cbSubject;
		private TextBox txtProjectNumber;
		private CheckBox cbProjectNumber;
		private CheckBox cbWorkType;
		private DateTimePicker dtPickEnd;
		private Button btnUpdate;
		private DataGridView dgvDetail1;
		private DataGridViewCheckBoxColumn cSelected;
		private DataGridViewTextBoxColumn cMemberIDDetail;
		private DataGridViewTextBoxColumn cSignTime;
		private DataGridViewTextBoxColumn cSignOutTime;
		private Button btnUpdate1;
		private Label label3;
		private TextBox txtDescription;
		private TextBox txtEventID;
		private Label label4;
		private DataGridViewTextBoxColumn cSubject;
		private DataGridViewTextBoxColumn cDescription;
		private DataGridViewTextBoxColumn cStartDate;
		private DataGridViewTextBoxColumn cEndDate;
		private DataGridViewTextBoxColumn cProjectNumber;
		private DataGridViewTextBoxColumn cWorkType;
		private DataGridViewTextBoxColumn cEventID;
		private Button btnPickProject;

		private String strFrmStatus = "";							//畫面目前狀態，ADD-新增，MODIFY-修改

		private String strActiveUserID = "";						//目前登入代號

		/// <summary>
		/// One connection per form instance, chosen by the current accounting book; SaveEven opens
		/// it on demand and leaves it open, and Dispose releases it.
		/// </summary>
		private SqlConnection sqlConn = UtilityClass.GetConn(MainForm.strAccountingBookID);
		
		private SqlCommand sqlCmd = new SqlCommand();

		/// <summary>
		/// Member ID from the last click in the member grid; tsbEdit_Click refuses to go on while
		/// it is empty.
		/// </summary>
		private String strPKey = "";
		private String strKey = "";

		private IContainer components = null;

		public HRDataCorrect()
		{
			InitializeComponent();
		}

		#region 處理畫面相關的程序

		/// <summary>
		/// Validation hook for tsbSave_Click, where an empty result lets the save proceed; as
		/// written it returns empty every time.
		/// </summary>
		private String CheckForm()
		{
			String strError = "";
			
			return strError;
		}

		/// <summary>
		/// 設定程式初始時權限狀態
		/// </summary>
		private void SetupStatus()
		{
			// Runs once from the Load handler. With no key in MainForm, the save, delete and both
			// update buttons are disabled; CleanToolbar afterwards only changes tsbSave's
			// visibility and disables tsbDelete anyway, so this lockout survives the reset.
			try
			{
				//設定此帳號
				strActiveUserID = MainForm.strActiveUserID;
				strKey = MainForm.strKey;
								
				//權限不足，不能動作
				if (MainForm.strKey == "")
				{
					tsbSave.Enabled = false;
					tsbDelete.Enabled = false;
					btnUpdate.Enabled = false;
					btnUpdate1.Enabled = false;
				}

				GetMemberData();
				CleanForm();
				CleanToolbar();
				LockForm();

			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}

		/// <summary>
		/// 取得人員基本資料
		/// </summary>
		private void GetMemberData()
		{
			try
			{
				// Only members flagged effective and not marked outside are listed; a null
				// IsOutside counts as 'N'.
				String strSQL = "Select MemberID, MemberName, IsOutside" +
								" From OTB_SYS_Members" +
								" Where Effective = 'Y' And IsNull(IsOutside, 'N') = 'N'";
				dgvHRItem.DataSource = UtilityClass.GetSQLResult(strSQL).Tables["Result"];
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}

		private void LockForm()
		{
		}

		private void UnLockForm()
		{
		}

		/// <summary>
		/// 訊息區處理
		/// </summary>
		/// <param name="strStatus"></param>
		private void StatusChange(String strStatus)
		{
			// Casts ParentForm to MainForm to reach its status strip, so the form must be shown
			// inside a MainForm. The input is upper-cased, so "None" and "NONE" match the same
			// case, and an unknown status changes nothing.
			switch (strStatus.ToUpper())
			{
				// Resetting also clears the inputs and toolbar and sets the member grid to not
				// read-only, unlike its designer setting.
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
				default:
					break;
			}
		}

		#region CleanToolbar 清理多餘的工具列
		/// <summary>
		/// 清理多餘的工具列
		/// </summary>
		private void CleanToolbar()
		{
			// Edit is the only button this method shows; Add, Clean and Exit keep whatever
			// visibility they already have.
			tsbSearch.Enabled = false;
			tsbSearch.Visible = false;

			tsbEdit.Enabled = true;
			tsbEdit.Visible = true;

			tsbDelete.Enabled = false;
			tsbDelete.Visible = false;

			tsbSave.Visible = false;
			tsbOK.Visible = false;
			tsbCancel.Visible = false;

		}
		#endregion

		private void CleanForm()
		{
			// Clears the first tab's tick boxes, texts and selected event ID; the date pickers and
			// grids are left as they are.
			cbWorkType.Checked = false;
			cbEndDate.Checked = false;
			cbSubject.Checked = false;
			txtSubject.Text = "";
			txtDescription.Text = "";
			cbProjectNumber.Checked = false;
			txtProjectNumber.Text = "";
			txtEventID.Text = "";
			Application.DoEvents();
		}
		#endregion 處理畫面相關的程序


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

		private void SaveEven()
		{
			try
			{
				StringBuilder strSQL = new StringBuilder();
				List<SqlParameter> lstParams = new List<SqlParameter>();
				// The open tab decides which batch is built; any other tab leaves the batch empty.
				switch (tbPage.SelectedTab.Name.ToString())
				{
					case "tbPage1":
						// Every statement in this branch is keyed on the event ID copied from the
						// detail grid, so only that one entry changes.
						String strEventID = txtEventID.Text.Trim();
						lstParams.Add(new SqlParameter("@EventID", strEventID));
						// Each ticked box adds one UPDATE; the work type is always set to the
						// fixed value 'Prj', with no text input involved.
						if (cbWorkType.Checked)
							strSQL.AppendLine("Update OTB_MNG_DayWork Set Worktype = 'Prj' Where EventID = @EventID;");
						if (cbProjectNumber.Checked)
						{
							strSQL.AppendLine("Update OTB_MNG_DayWork Set ProjectNumber = @ProjectNumber Where EventID = @EventID;");
							lstParams.Add(new SqlParameter("@ProjectNumber", txtProjectNumber.Text.Trim()));
						}
						// Subject and description are written together, so an empty description
						// box clears the stored description.
						if (cbSubject.Checked)
						{
							strSQL.AppendLine("Update OTB_MNG_DayWork Set Subject = @Subject, description = @Description Where EventID = @EventID;");
							lstParams.Add(new SqlParameter("@Subject", txtSubject.Text.Trim()));
							lstParams.Add(new SqlParameter("@Description", txtDescription.Text.Trim()));
						}
						if (cbEndDate.Checked)
						{
							// dtPickEnd shows yyyy-MM-dd HH:mm:ss, and that text is passed as the
							// new end time.
							strSQL.AppendLine("Update OTB_MNG_DayWork Set EndDate = @EndDate Where EventID = @EventID;");
							lstParams.Add(new SqlParameter("@EndDate", dtPickEnd.Text.Trim()));
						}
						break;
					case "tbPage2":
						// Declared once for the whole batch and reused by each ticked row.
						strSQL.AppendLine("Declare @EventID char(36);");
						// intRow counts ticked rows only and supplies the suffix that keeps each
						// row's parameters apart. The first ticked row uses @UserID0,
						// @SignOutDate0 and @SignOutTime0, and the next uses @UserID1 and so on,
						// whatever their grid positions.
						int intRow = 0;
						foreach (DataGridViewRow dr in dgvDetail1.Rows)
						{
							// An untouched checkbox cell holds null, so it is tested before the
							// cast.
							if (dr.Cells["cSelected"].Value != null && (bool)dr.Cells["cSelected"].Value)
							{
								String strRow = intRow.ToString();
								// For each ticked row, the last work entry ending on the sign-out
								// day is chosen (latest EndDate first); @EventID is emptied first,
								// so a row with no such entry inserts nothing instead of copying
								// the previous row's entry.
								strSQL.AppendLine(" Select @EventID = Null;");
								strSQL.AppendLine(" Select Top 1 @EventID = EventID From OTB_MNG_DayWork Where UserID = @UserID" + strRow + " And convert(varchar,EndDate,23) = @SignOutDate" + strRow + " Order By EndDate DESC;");
								// The copy keeps the source entry's fields, including its
								// CreateUser and CreateDate. It gets a new EventID, starts at the
								// source EndDate, ends at the sign-out time and carries a fixed
								// memo.
								strSQL.AppendLine(" Insert Into OTB_MNG_DayWork(OrganizationID, UserID, EventID, Subject, Description, StartDate, EndDate, IsPublic, Skin, Memo, CreateUser, CreateDate, ProjectNumber, Worktype, Comment, WeekPlanID)");
								strSQL.AppendLine(" Select OrganizationID, UserID, NewID() AS EventID, Subject, Description, EndDate AS StartDate, @SignOutTime" + strRow + " AS EndDate, IsPublic, Skin, '加班' as Memo, CreateUser,CreateDate, ProjectNumber, Worktype ,Comment, WeekPlanID");
								strSQL.AppendLine(" From OTB_MNG_DayWork Where EventID = @EventID;");
								lstParams.Add(new SqlParameter("@UserID" + strRow, dr.Cells["cMemberIDDetail"].Value.ToString()));
								// The sign-out cell holds style-120 text shaped yyyy-mm-dd
								// hh:mi:ss, so its first 10 characters are the yyyy-mm-dd day that
								// style 23 yields in the lookup above.
								lstParams.Add(new SqlParameter("@SignOutDate" + strRow, dr.Cells["cSignOutTime"].Value.ToString().Substring(0, 10)));
								lstParams.Add(new SqlParameter("@SignOutTime" + strRow, dr.Cells["cSignOutTime"].Value.ToString()));
								intRow++;
							}
						}
						break;
					default:
						break;
				}

				// The adapter only carries the command, and ExecuteNonQuery runs the whole batch
				// in one call. The connection is opened only if it is closed and stays open
				// afterwards.
				using (SqlDataAdapter dataAdapter = new SqlDataAdapter())
				{
					dataAdapter.UpdateCommand = new SqlCommand();
					dataAdapter.UpdateCommand.Connection = sqlConn;
					dataAdapter.UpdateCommand.CommandText = strSQL.ToString();
					dataAdapter.UpdateCommand.Parameters.AddRange(lstParams.ToArray());
					if (sqlConn.State == System.Data.ConnectionState.Closed)
					{
						sqlConn.Open();
					}
					dataAdapter.UpdateCommand.ExecuteNonQuery();
				}
				MessageBox.Show("儲存成功", "提示");
				// Resetting the status also clears the inputs; the button handlers reload their
				// grid afterwards.
				StatusChange("None");
				LockForm();

			}
			catch (Exception ex)
			{
				MessageBox.Show("儲存失敗", "提示");
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}

		private void DelEven()
		{
			StringBuilder strSQL = new StringBuilder();
			try
			{
				StatusChange("None");
				LockForm();
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}

		}

		private void GoEvent()
		{
			// The SEARCH branch builds no query, so this method only resets the form status.
			try
			{
				StringBuilder strSQL = new StringBuilder("");
				switch (strFrmStatus.ToString())
				{
					case "SEARCH":
						break;
				}

				StatusChange("None");
				LockForm();

			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}

		#region 處理事件及相關的程序

		#region tsbAdd_Click 處理按下 [新增] 的事件
		private void tsbAdd_Click(object sender, EventArgs e)
		{
			// ADD status only updates the status text and flag, so the toolbar changes made here
			// are the ones that stick.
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
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}
		#endregion

		#region tsbEdit_Click 處理按下 [修改] 的事件
		private void tsbEdit_Click(object sender, EventArgs e)
		{
			try
			{

				// strPKey is set only by clicking a member row, so editing needs a member chosen
				// first.
				if (strPKey == "")
				{
					MessageBox.Show("請先選擇資料", "提示");
					return;
				}
				CleanToolbar();
				UnLockForm();
				StatusChange("Modify");
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}
		#endregion

		#region tsbSave_Click 處理按下 [儲存] 的事件
		private void tsbSave_Click(object sender, EventArgs e)
		{
			try
			{
				String strError;
				strError = CheckForm();
				if (strError == "")
				{
					SaveEven();
				}
				else
				{
					MessageBox.Show(strError, "提示");
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}
		#endregion

		#region tsbDelete_Click 處理按下 [刪除] 的事件
		private void tsbDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// DelEven runs only after a Yes answer, and it only resets the form status.
				if (MessageBox.Show("請問您確定要刪除本資料?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					DelEven();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}
		#endregion

		#region tsbSearch_Click 處理按下 [搜尋] 的事件
		private void tsbSearch_Click(object sender, EventArgs e)
		{
			try
			{
				CleanToolbar();
				UnLockForm();
				CleanForm();
				StatusChange("Search");
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}
		#endregion

		#region tsbOK_Click 處理按下 [確認] 的事件
		private void tsbOK_Click(object sender, EventArgs e)
		{
			try
			{
				// GoEvent resets the status to None; the StatusChange("Search") call at the end
				// returns the form to search mode, making OK and Cancel visible.
				GoEvent();

				//工具列處理
				tsbSearch.Enabled = true;
				tsbOK.Visible = false;
				LockForm();
				StatusChange("Search");
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteErrorLog("HRDataCorrect.cs", ex);
			}
		}
		#endregion

		#region tsbCancel_Click 處理按下 [取消] 的事件
		private void tsbCancel_Click(object sender, EventArgs e)
		{
			CleanForm();
			CleanToolbar();
			LockForm();
			StatusChange("None");
		}
		#endregion

		private void HRDataCorrect_Load(object sender, EventArgs e)
		{
			SetupStatus();
		}

		private void tsbExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void tsbClean_Click(object sender, EventArgs e)
		{
			CleanForm();
		}

		private void dgvHRItem_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// The event ID is cleared so a later first-tab save cannot target an entry of the
			// previously chosen member.
			txtEventID.Text = "";
			strPKey = Convert.ToString(dgvHRItem.CurrentRow.Cells["cMemberID"].Value);
			GetCurrentData();
		}

		/// <summary>
		/// 抓出人力明細
		/// </summary>
		private void GetCurrentData()
		{
			StringBuilder strSQL = new StringBuilder();
			// A null member ID becomes an empty string. Only the grid of the open tab is loaded,
			// so the other tab's grid keeps earlier results until a member is clicked again or an
			// update reloads it.
			String strMemberID = (string)dgvHRItem.CurrentRow.Cells["cMemberID"].Value ?? "";
			switch (tbPage.SelectedTab.Name.ToString())
			{
				case "tbPage1":
					strSQL.Append(" Select EventID,Subject, description, StartDate, EndDate, ProjectNumber, Worktype From OTB_MNG_DayWork Where 1 = 1 and UserID = @MemberID ");
					// The picked days are widened to whole days: from 00:00:00 on the start day to
					// 23:59:59 on the end day, both inclusive.
					strSQL.Append(" And StartDate Between @StartDate And @EndDate");
					strSQL.Append(" Order by StartDate");
					dgvDetail.DataSource = GetQueryResult(strSQL.ToString(),
						new SqlParameter("@MemberID", strMemberID),
						new SqlParameter("@StartDate", dpStart.Text.ToString() + " 00:00:00"),
						new SqlParameter("@EndDate", dpEnd.Text.ToString() + " 23:59:59"));
					Application.DoEvents();
					break;
				case "tbPage2":
					// Lists attendance rows whose sign-out is at or after 19:00. Times are
					// compared as fixed-width hh:mi:ss text from style 108, so string order
					// matches time order. MemberID is trimmed so the value later bound as @UserID
					// carries no padding.
					strSQL.Append(" Select Trim(MemberID) MemberID, convert(varchar,SignTime,120) SignTime, convert(varchar,SignOutTime,120) SignOutTime From OTB_HR_CheckAttendance Where SignID Between @SignIDStart And @SignIDEnd");
					strSQL.Append(" And MemberID = @MemberID And SignOutTime is not null And Convert(varchar(50), SignOutTime,108) >= '19:00:00'");
					// A row is hidden once a work entry already ends after 19:00 on that row's own
					// sign-out day.
					strSQL.Append(" And Not Exists(Select * From OTB_MNG_DayWork Where UserID = @MemberID And Convert(varchar(50), EndDate, 108) > '19:00:00' And convert(varchar, EndDate, 23) = convert(varchar, OTB_HR_CheckAttendance.SignOutTime, 23))");
					// The picker text yyyy-MM-dd loses its dashes, so the SignID range is bounded
					// by eight-digit yyyyMMdd strings.
					dgvDetail1.DataSource = GetQueryResult(strSQL.ToString(),
						new SqlParameter("@SignIDStart", dpStart.Text.ToString().Replace("-", "")),
						new SqlParameter("@SignIDEnd", dpEnd.Text.ToString().Replace("-", "")),
						new SqlParameter("@MemberID", strMemberID));
					Application.DoEvents();
					break;
			}
		}

		/// <summary>
		/// Fills a table named Result in a new DataSet through the shared connection. Fill opens a
		/// closed connection and closes it again, but leaves an already open one open, as it is
		/// after SaveEven.
		/// </summary>
		private System.Data.DataTable GetQueryResult(String strSQL, params SqlParameter[] sqlParams)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			using (SqlCommand cmd = new SqlCommand(strSQL, sqlConn))
			{
				cmd.Parameters.AddRange(sqlParams);
				using (SqlDataAdapter da = new SqlDataAdapter(cmd))
				{
					da.Fill(ds, "Result");
				}
			}
			return ds.Tables["Result"];
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// btnUpdate sits on the first tab, so SaveEven takes its single-entry branch.
			SaveEven();
			// The current row index is kept before reloading so the same position can be
			// reselected afterwards, when there was a current row and the reloaded grid still has
			// a row at that index.
			int intIndex = dgvDetail.Rows.IndexOf(dgvDetail.CurrentRow);
			CleanForm();
			GetCurrentData();
			if (intIndex >= 0 && intIndex < dgvDetail.Rows.Count)
				dgvDetail.Rows[intIndex].Selected = true;
		}

		private void btnUpdate1_Click(object sender, EventArgs e)
		{
			int intSelected = 0;
			// Counts the ticked rows so SaveEven runs only when at least one is ticked; with none,
			// the click does nothing.
			foreach (DataGridViewRow dr in dgvDetail1.Rows)
			{
				if (dr.Cells["cSelected"].Value != null)
				{
					if ((bool)dr.Cells["cSelected"].Value)
					{
						intSelected++;
					}
				}
			}
			if (intSelected > 0)
			{
				// btnUpdate1 sits on the second tab, so SaveEven builds the overtime copies. On
				// reload, the Not Exists filter hides days whose new entry ends after 19:00.
				SaveEven();
				CleanForm();
				GetCurrentData();
			}
		}

		private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Copies the hidden cEventID column into the read-only box that SaveEven uses as the
			// update key.
			txtEventID.Text = (string)dgvDetail.CurrentRow.Cells["cEventID"].Value;
		}

		private void btnPickProject_Click(object sender, EventArgs e)
		{
			// Owner and CenterParent place the dialog over this form. It is disposed once
			// ShowDialog returns, since a form shown modally is not disposed when it closes.
			PickProject frmPickProject = new PickProject();
			frmPickProject.txtProjectNumber.Text = txtProjectNumber.Text.Trim();
			frmPickProject.strOwnerForm = "HRDataCorrect";
			frmPickProject.Owner = this;
			frmPickProject.StartPosition = FormStartPosition.CenterParent;
			frmPickProject.ShowDialog();
			frmPickProject.Dispose();
		}

		public void ReturnProjectInfo(String[] strProjectInfo)
		{
			// Only the first element is read as the project number, so the array must hold at
			// least one.
			txtProjectNumber.Text = strProjectInfo[0].ToString();
		}

		#endregion 處理事件及相關的程序

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The shared connection may be left open by SaveEven.
			if (disposing)
			{
				sqlConn.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRDataCorrect));
			this.dgvHRItem = new System.Windows.Forms.DataGridView();
			this.cMemberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cMemberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tsButtons = new System.Windows.Forms.ToolStrip();
			this.tsbSearch = new System.Windows.Forms.ToolStripButton();
			this.tsbAdd = new System.Windows.Forms.ToolStripButton();
			this.tsbEdit = new System.Windows.Forms.ToolStripButton();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbOK = new System.Windows.Forms.ToolStripButton();
			this.tsbCancel = new System.Windows.Forms.ToolStripButton();
			this.tsbClean = new System.Windows.Forms.ToolStripButton();
			this.tsbExit = new System.Windows.Forms.ToolStripButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dpStart = new System.Windows.Forms.DateTimePicker();
			this.dpEnd = new System.Windows.Forms.DateTimePicker();
			this.tbPage = new System.Windows.Forms.TabControl();
			this.tbPage1 = new System.Windows.Forms.TabPage();
			this.btnPickProject = new System.Windows.Forms.Button();
			this.txtEventID = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.dtPickEnd = new System.Windows.Forms.DateTimePicker();
			this.cbEndDate = new System.Windows.Forms.CheckBox();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.cbSubject = new System.Windows.Forms.CheckBox();
			this.txtProjectNumber = new System.Windows.Forms.TextBox();
			this.cbProjectNumber = new System.Windows.Forms.CheckBox();
			this.cbWorkType = new System.Windows.Forms.CheckBox();
			this.dgvDetail = new System.Windows.Forms.DataGridView();
			this.cSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cProjectNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cWorkType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cEventID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tbPage2 = new System.Windows.Forms.TabPage();
			this.btnUpdate1 = new System.Windows.Forms.Button();
			this.dgvDetail1 = new System.Windows.Forms.DataGridView();
			this.cSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.cMemberIDDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cSignTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cSignOutTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvHRItem)).BeginInit();
			this.tsButtons.SuspendLayout();
			this.tbPage.SuspendLayout();
			this.tbPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
			this.tbPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDetail1)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvHRItem
			// 
			this.dgvHRItem.AllowUserToAddRows = false;
			this.dgvHRItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.dgvHRItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvHRItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cMemberID,
            this.cMemberName});
			this.dgvHRItem.Location = new System.Drawing.Point(0, 39);
			this.dgvHRItem.Margin = new System.Windows.Forms.Padding(5);
			this.dgvHRItem.Name = "dgvHRItem";
			this.dgvHRItem.ReadOnly = true;
			this.dgvHRItem.RowTemplate.Height = 24;
			this.dgvHRItem.Size = new System.Drawing.Size(345, 720);
			this.dgvHRItem.TabIndex = 0;
			this.dgvHRItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHRItem_CellClick);
			// 
			// cMemberID
			// 
			this.cMemberID.DataPropertyName = "MemberID";
			this.cMemberID.HeaderText = "人員帳號";
			this.cMemberID.Name = "cMemberID";
			this.cMemberID.ReadOnly = true;
			this.cMemberID.Width = 150;
			// 
			// cMemberName
			// 
			this.cMemberName.DataPropertyName = "MemberName";
			this.cMemberName.HeaderText = "人員姓名";
			this.cMemberName.Name = "cMemberName";
			this.cMemberName.ReadOnly = true;
			this.cMemberName.Width = 150;
			// 
			// tsButtons
			// 
			this.tsButtons.ImageScalingSize = new System.Drawing.Size(25, 25);
			this.tsButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbAdd,
            this.tsbEdit,
            this.tsbDelete,
            this.tsbSave,
            this.tsbOK,
            this.tsbCancel,
            this.tsbClean,
            this.tsbExit});
			this.tsButtons.Location = new System.Drawing.Point(0, 0);
			this.tsButtons.Name = "tsButtons";
			this.tsButtons.Size = new System.Drawing.Size(1907, 32);
			this.tsButtons.TabIndex = 4;
			this.tsButtons.Text = "功能按鈕表";
			// 
			// tsbSearch
			// 
			this.tsbSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearch.Image")));
			this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSearch.Name = "tsbSearch";
			this.tsbSearch.Size = new System.Drawing.Size(29, 29);
			this.tsbSearch.Text = "搜尋";
			this.tsbSearch.Visible = false;
			this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
			// 
			// tsbAdd
			// 
			this.tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbAdd.Image")));
			this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAdd.Name = "tsbAdd";
			this.tsbAdd.Size = new System.Drawing.Size(29, 29);
			this.tsbAdd.Text = "新增";
			this.tsbAdd.Visible = false;
			this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
			// 
			// tsbEdit
			// 
			this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbEdit.Image")));
			this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbEdit.Name = "tsbEdit";
			this.tsbEdit.Size = new System.Drawing.Size(29, 29);
			this.tsbEdit.Text = "修改";
			this.tsbEdit.Visible = false;
			this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(29, 29);
			this.tsbDelete.Text = "刪除";
			this.tsbDelete.Visible = false;
			this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(29, 29);
			this.tsbSave.Text = "儲存";
			this.tsbSave.Visible = false;
			this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
			// 
			// tsbOK
			// 
			this.tsbOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOK.Image = ((System.Drawing.Image)(resources.GetObject("tsbOK.Image")));
			this.tsbOK.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOK.Name = "tsbOK";
			this.tsbOK.Size = new System.Drawing.Size(29, 29);
			this.tsbOK.Text = "確認";
			this.tsbOK.Visible = false;
			this.tsbOK.Click += new System.EventHandler(this.tsbOK_Click);
			// 
			// tsbCancel
			// 
			this.tsbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
			this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCancel.Name = "tsbCancel";
			this.tsbCancel.Size = new System.Drawing.Size(29, 29);
			this.tsbCancel.Text = "取消";
			this.tsbCancel.Visible = false;
			this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
			// 
			// tsbClean
			// 
			this.tsbClean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbClean.Image = ((System.Drawing.Image)(resources.GetObject("tsbClean.Image")));
			this.tsbClean.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbClean.Name = "tsbClean";
			this.tsbClean.Size = new System.Drawing.Size(29, 29);
			this.tsbClean.Text = "清除";
			this.tsbClean.Visible = false;
			this.tsbClean.Click += new System.EventHandler(this.tsbClean_Click);
			// 
			// tsbExit
			// 
			this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
			this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExit.Name = "tsbExit";
			this.tsbExit.Size = new System.Drawing.Size(29, 29);
			this.tsbExit.Text = "離開";
			this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(372, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 20);
			this.label1.TabIndex = 5;
			this.label1.Text = "執行區間：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(678, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 20);
			this.label2.TabIndex = 7;
			this.label2.Text = "~";
			// 
			// dpStart
			// 
			this.dpStart.CustomFormat = "yyyy-MM-dd";
			this.dpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpStart.Location = new System.Drawing.Point(467, 33);
			this.dpStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dpStart.Name = "dpStart";
			this.dpStart.Size = new System.Drawing.Size(200, 29);
			this.dpStart.TabIndex = 9;
			// 
			// dpEnd
			// 
			this.dpEnd.CustomFormat = "yyyy-MM-dd";
			this.dpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpEnd.Location = new System.Drawing.Point(705, 33);
			this.dpEnd.Name = "dpEnd";
			this.dpEnd.Size = new System.Drawing.Size(200, 29);
			this.dpEnd.TabIndex = 10;
			// 
			// tbPage
			// 
			this.tbPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbPage.Controls.Add(this.tbPage1);
			this.tbPage.Controls.Add(this.tbPage2);
			this.tbPage.Location = new System.Drawing.Point(353, 78);
			this.tbPage.Name = "tbPage";
			this.tbPage.SelectedIndex = 0;
			this.tbPage.Size = new System.Drawing.Size(1554, 681);
			this.tbPage.TabIndex = 11;
			// 
			// tbPage1
			// 
			this.tbPage1.Controls.Add(this.btnPickProject);
			this.tbPage1.Controls.Add(this.txtEventID);
			this.tbPage1.Controls.Add(this.label4);
			this.tbPage1.Controls.Add(this.label3);
			this.tbPage1.Controls.Add(this.txtDescription);
			this.tbPage1.Controls.Add(this.btnUpdate);
			this.tbPage1.Controls.Add(this.dtPickEnd);
			this.tbPage1.Controls.Add(this.cbEndDate);
			this.tbPage1.Controls.Add(this.txtSubject);
			this.tbPage1.Controls.Add(this.cbSubject);
			this.tbPage1.Controls.Add(this.txtProjectNumber);
			this.tbPage1.Controls.Add(this.cbProjectNumber);
			this.tbPage1.Controls.Add(this.cbWorkType);
			this.tbPage1.Controls.Add(this.dgvDetail);
			this.tbPage1.Location = new System.Drawing.Point(4, 29);
			this.tbPage1.Name = "tbPage1";
			this.tbPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tbPage1.Size = new System.Drawing.Size(1546, 648);
			this.tbPage1.TabIndex = 0;
			this.tbPage1.Text = "更新工作資料及狀態";
			this.tbPage1.UseVisualStyleBackColor = true;
			// 
			// btnPickProject
			// 
			this.btnPickProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPickProject.Location = new System.Drawing.Point(424, 600);
			this.btnPickProject.Name = "btnPickProject";
			this.btnPickProject.Size = new System.Drawing.Size(38, 29);
			this.btnPickProject.TabIndex = 12;
			this.btnPickProject.Text = "...";
			this.btnPickProject.UseVisualStyleBackColor = true;
			this.btnPickProject.Click += new System.EventHandler(this.btnPickProject_Click);
			// 
			// txtEventID
			// 
			this.txtEventID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtEventID.Location = new System.Drawing.Point(982, 558);
			this.txtEventID.Name = "txtEventID";
			this.txtEventID.ReadOnly = true;
			this.txtEventID.Size = new System.Drawing.Size(276, 29);
			this.txtEventID.TabIndex = 11;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(903, 563);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 20);
			this.label4.TabIndex = 10;
			this.label4.Text = "事件編號";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(935, 606);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 20);
			this.label3.TabIndex = 10;
			this.label3.Text = "說明";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtDescription.Location = new System.Drawing.Point(982, 599);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(276, 29);
			this.txtDescription.TabIndex = 9;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUpdate.Location = new System.Drawing.Point(1274, 599);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 29);
			this.btnUpdate.TabIndex = 8;
			this.btnUpdate.Text = "更 正";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// dtPickEnd
			// 
			this.dtPickEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dtPickEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtPickEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtPickEnd.Location = new System.Drawing.Point(649, 558);
			this.dtPickEnd.Name = "dtPickEnd";
			this.dtPickEnd.Size = new System.Drawing.Size(192, 29);
			this.dtPickEnd.TabIndex = 7;
			// 
			// cbEndDate
			// 
			this.cbEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbEndDate.AutoSize = true;
			this.cbEndDate.Location = new System.Drawing.Point(519, 563);
			this.cbEndDate.Name = "cbEndDate";
			this.cbEndDate.Size = new System.Drawing.Size(124, 24);
			this.cbEndDate.TabIndex = 6;
			this.cbEndDate.Text = "變更結束時間";
			this.cbEndDate.UseVisualStyleBackColor = true;
			// 
			// txtSubject
			// 
			this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtSubject.Location = new System.Drawing.Point(649, 600);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(276, 29);
			this.txtSubject.TabIndex = 5;
			// 
			// cbSubject
			// 
			this.cbSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbSubject.AutoSize = true;
			this.cbSubject.Location = new System.Drawing.Point(519, 605);
			this.cbSubject.Name = "cbSubject";
			this.cbSubject.Size = new System.Drawing.Size(124, 24);
			this.cbSubject.TabIndex = 4;
			this.cbSubject.Text = "變更事件主旨";
			this.cbSubject.UseVisualStyleBackColor = true;
			// 
			// txtProjectNumber
			// 
			this.txtProjectNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtProjectNumber.Location = new System.Drawing.Point(142, 600);
			this.txtProjectNumber.Name = "txtProjectNumber";
			this.txtProjectNumber.Size = new System.Drawing.Size(276, 29);
			this.txtProjectNumber.TabIndex = 3;
			// 
			// cbProjectNumber
			// 
			this.cbProjectNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbProjectNumber.AutoSize = true;
			this.cbProjectNumber.Location = new System.Drawing.Point(12, 605);
			this.cbProjectNumber.Name = "cbProjectNumber";
			this.cbProjectNumber.Size = new System.Drawing.Size(124, 24);
			this.cbProjectNumber.TabIndex = 2;
			this.cbProjectNumber.Text = "變更專案編號";
			this.cbProjectNumber.UseVisualStyleBackColor = true;
			// 
			// cbWorkType
			// 
			this.cbWorkType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbWorkType.AutoSize = true;
			this.cbWorkType.Location = new System.Drawing.Point(12, 563);
			this.cbWorkType.Name = "cbWorkType";
			this.cbWorkType.Size = new System.Drawing.Size(124, 24);
			this.cbWorkType.TabIndex = 1;
			this.cbWorkType.Text = "變更工作類別";
			this.cbWorkType.UseVisualStyleBackColor = true;
			// 
			// dgvDetail
			// 
			this.dgvDetail.AllowUserToAddRows = false;
			this.dgvDetail.AllowUserToDeleteRows = false;
			this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSubject,
            this.cDescription,
            this.cStartDate,
            this.cEndDate,
            this.cProjectNumber,
            this.cWorkType,
            this.cEventID});
			this.dgvDetail.Location = new System.Drawing.Point(3, 6);
			this.dgvDetail.Name = "dgvDetail";
			this.dgvDetail.RowTemplate.Height = 24;
			this.dgvDetail.Size = new System.Drawing.Size(1537, 546);
			this.dgvDetail.TabIndex = 0;
			this.dgvDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellClick);
			// 
			// cSubject
			// 
			this.cSubject.DataPropertyName = "Subject";
			this.cSubject.HeaderText = "主旨";
			this.cSubject.Name = "cSubject";
			this.cSubject.ReadOnly = true;
			this.cSubject.Width = 150;
			// 
			// cDescription
			// 
			this.cDescription.DataPropertyName = "Description";
			this.cDescription.HeaderText = "說明";
			this.cDescription.Name = "cDescription";
			this.cDescription.ReadOnly = true;
			this.cDescription.Width = 300;
			// 
			// cStartDate
			// 
			this.cStartDate.DataPropertyName = "StartDate";
			this.cStartDate.HeaderText = "開始時間";
			this.cStartDate.Name = "cStartDate";
			this.cStartDate.ReadOnly = true;
			this.cStartDate.Width = 200;
			// 
			// cEndDate
			// 
			this.cEndDate.DataPropertyName = "EndDate";
			this.cEndDate.HeaderText = "結束時間";
			this.cEndDate.Name = "cEndDate";
			this.cEndDate.ReadOnly = true;
			this.cEndDate.Width = 200;
			// 
			// cProjectNumber
			// 
			this.cProjectNumber.DataPropertyName = "ProjectNumber";
			this.cProjectNumber.HeaderText = "專案代碼";
			this.cProjectNumber.Name = "cProjectNumber";
			this.cProjectNumber.ReadOnly = true;
			this.cProjectNumber.Width = 130;
			// 
			// cWorkType
			// 
			this.cWorkType.DataPropertyName = "WorkType";
			this.cWorkType.HeaderText = "工作類別";
			this.cWorkType.Name = "cWorkType";
			this.cWorkType.ReadOnly = true;
			// 
			// cEventID
			// 
			this.cEventID.DataPropertyName = "EventID";
			this.cEventID.HeaderText = "事件代碼";
			this.cEventID.Name = "cEventID";
			this.cEventID.ReadOnly = true;
			this.cEventID.Visible = false;
			this.cEventID.Width = 300;
			// 
			// tbPage2
			// 
			this.tbPage2.Controls.Add(this.btnUpdate1);
			this.tbPage2.Controls.Add(this.dgvDetail1);
			this.tbPage2.Location = new System.Drawing.Point(4, 29);
			this.tbPage2.Name = "tbPage2";
			this.tbPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tbPage2.Size = new System.Drawing.Size(1546, 648);
			this.tbPage2.TabIndex = 1;
			this.tbPage2.Text = "更正加班資料";
			this.tbPage2.UseVisualStyleBackColor = true;
			// 
			// btnUpdate1
			// 
			this.btnUpdate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUpdate1.Location = new System.Drawing.Point(6, 600);
			this.btnUpdate1.Name = "btnUpdate1";
			this.btnUpdate1.Size = new System.Drawing.Size(75, 29);
			this.btnUpdate1.TabIndex = 9;
			this.btnUpdate1.Text = "更 正";
			this.btnUpdate1.UseVisualStyleBackColor = true;
			this.btnUpdate1.Click += new System.EventHandler(this.btnUpdate1_Click);
			// 
			// dgvDetail1
			// 
			this.dgvDetail1.AllowUserToAddRows = false;
			this.dgvDetail1.AllowUserToDeleteRows = false;
			this.dgvDetail1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvDetail1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDetail1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSelected,
            this.cMemberIDDetail,
            this.cSignTime,
            this.cSignOutTime});
			this.dgvDetail1.Location = new System.Drawing.Point(6, 6);
			this.dgvDetail1.Name = "dgvDetail1";
			this.dgvDetail1.RowTemplate.Height = 24;
			this.dgvDetail1.Size = new System.Drawing.Size(1532, 574);
			this.dgvDetail1.TabIndex = 0;
			// 
			// cSelected
			// 
			this.cSelected.Frozen = true;
			this.cSelected.HeaderText = "選擇";
			this.cSelected.Name = "cSelected";
			// 
			// cMemberIDDetail
			// 
			this.cMemberIDDetail.DataPropertyName = "MemberID";
			this.cMemberIDDetail.HeaderText = "使用者";
			this.cMemberIDDetail.Name = "cMemberIDDetail";
			this.cMemberIDDetail.ReadOnly = true;
			this.cMemberIDDetail.Width = 150;
			// 
			// cSignTime
			// 
			this.cSignTime.DataPropertyName = "SignTime";
			this.cSignTime.HeaderText = "簽到時間";
			this.cSignTime.Name = "cSignTime";
			this.cSignTime.ReadOnly = true;
			this.cSignTime.Width = 250;
			// 
			// cSignOutTime
			// 
			this.cSignOutTime.DataPropertyName = "SignOutTime";
			this.cSignOutTime.HeaderText = "簽出時間";
			this.cSignOutTime.Name = "cSignOutTime";
			this.cSignOutTime.ReadOnly = true;
			this.cSignOutTime.Width = 250;
			// 
			// HRDataCorrect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1907, 762);
			this.Controls.Add(this.tbPage);
			this.Controls.Add(this.dpEnd);
			this.Controls.Add(this.dpStart);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tsButtons);
			this.Controls.Add(this.dgvHRItem);
			this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "HRDataCorrect";
			this.Text = "人事基本資料檔";
			this.Load += new System.EventHandler(this.HRDataCorrect_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvHRItem)).EndInit();
			this.tsButtons.ResumeLayout(false);
			this.tsButtons.PerformLayout();
			this.tbPage.ResumeLayout(false);
			this.tbPage1.ResumeLayout(false);
			this.tbPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
			this.tbPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDetail1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
