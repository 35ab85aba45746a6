/*
 * Lets the user edit an entry-format template: rows of accounting subject ID, subject name and
 * debit/credit side, saved as XMLFilePath + strXMLName + ".xml". The caller sets strXMLName before
 * showing the form, and Load takes the book ID from MainForm.strAccountingBookID. A subject can be
 * typed into either the ID or the name column. CellEndEdit looks up the other value, and when
 * there is no match, or when the "…" button is clicked, it opens PickAccountingSubject modally
 * with the row index and the owner tag "XMLSetting". ReturnAccountList is the public way to fill a
 * row from a "row|ID|name" string. Confirm writes the whole grid back to the file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    /// <summary>設定分錄格式[XMLSetting.XML]</summary>
    public class XMLSetting : Form
    {
        #region 自定義屬性

        /// <summary>
        /// 所有者窗口
        /// </summary>
        public string strOwnerForm = "";

        /// <summary>
        /// XML檔名稱
        /// </summary>
        public string strXMLName = "";

        /// <summary>
        /// 帳冊代號
        /// </summary>
        public string strAccountingBookID = "";

        #endregion

        #region 畫面設定

        private System.Windows.Forms.DataGridView dgvDataMaintain;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancle;
        /// <summary>
        /// The button column sits at index 0, so all data cells are read and written from index 1
        /// onward.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn cAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAccountingSubID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAccountingSubName;
        /// <summary>
        /// The handlers cast this column's cells to DataGridViewComboBoxCell, so the ListColumn
        /// created for it must produce combo cells.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn cDC;
        private System.Windows.Forms.Button btnClean;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Constructcor
        /// </summary>
        public XMLSetting()
        {
            // Creates the four columns and attaches the grid, button and Load handlers.
            InitializeComponent();
        }

        #region 寫入會計科目代號及科目名稱

        /// <summary>
        /// 寫入會計科目代號及科目名稱
        /// </summary>
        public void ReturnAccountList(string strAccountList)
        {
            // Splits the input into row index, ID and name. For example "2|A01|Name" sets row 2's
            // ID to "A01" and its name to "Name". A name containing '|' would be cut short at that
            // character.
            string[] strAccount = strAccountList.Split(new Char[] { '|' });
            dgvDataMaintain.Rows[Convert.ToInt32(strAccount[0])].Cells["cAccountingSubID"].Value = strAccount[1].ToString();
            dgvDataMaintain.Rows[Convert.ToInt32(strAccount[0])].Cells["cAccountingSubName"].Value = strAccount[2].ToString();
        }

        #endregion

        #region 清除畫面

        /// <summary>
        /// 清除畫面
        /// </summary>
        private void CleanForm()
        {
            // Removes every grid row. The file changes only when btnConfirm_Click saves.
            dgvDataMaintain.Rows.Clear();
        }

        #endregion

        #region 取消設定

        /// <summary>
        /// 取消設定
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closes without saving, and the XML file stays as it was.
            Close();
        }
        #endregion

        #region 自定義窗格

        /// <summary>
        /// 自定義窗格
        /// </summary>
        private void dgvDataMaintain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //點選 "..."跳出會計科目代號、科目名稱查詢頁面
            DataGridView senderGrid = (DataGridView)sender;

            // Header clicks have RowIndex -1 and are ignored. Any button column triggers the
            // picker, which here means only cAdd.
            if ((senderGrid.Columns[e.ColumnIndex] is DataGridViewButtonColumn) &&
                e.RowIndex >= 0)
            {
                // The picker gets the clicked row index and this form as Owner, so the row to fill
                // can be tied back to this grid.
                PickAccountingSubject PickAccountingSubjectForm = new PickAccountingSubject();
                PickAccountingSubjectForm.intIndex = e.RowIndex;
                PickAccountingSubjectForm.strOwnerForm = "XMLSetting";
                PickAccountingSubjectForm.strAccountingBookID = strAccountingBookID;
                PickAccountingSubjectForm.Owner = this;
                PickAccountingSubjectForm.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the picker closes. A form shown modally is not disposed
                // when closed, so it is disposed explicitly afterwards.
                PickAccountingSubjectForm.ShowDialog();
                PickAccountingSubjectForm.Dispose();
            }
        }

        /// <summary>
        /// 資料綁定
        /// </summary>
        private void dgvDataMaintain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Binds the debit/credit list from the "DCClass" system arguments. ArgumentID becomes
            // the cell value, which btnConfirm_Click saves as the DC attribute.
            DataGridViewComboBoxCell cboCell = (DataGridViewComboBoxCell)dgvDataMaintain.Rows[e.RowIndex].Cells["cDC"];
            if (cboCell.Items.Count == 0)
            {
                cboCell.DataSource = UtilityClass.GetSystemArgument("DCClass", "zh-TW").Tables["Arguments"];
                cboCell.DisplayMember = "ArgumentValue";
                cboCell.ValueMember = "ArgumentID";
            }
        }

        #endregion

        #region 寫入儲存格

        /// <summary>
        /// 寫入儲存格
        /// </summary>
        private void dgvDataMaintain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Binds the cDC cell of the row being entered if RowsAdded did not.
            DataGridViewComboBoxCell cboCell = (DataGridViewComboBoxCell)dgvDataMaintain.Rows[e.RowIndex].Cells["cDC"];
            if (cboCell.Items.Count == 0)
            {
                cboCell.DataSource = UtilityClass.GetSystemArgument("DCClass", "zh-TW").Tables["Arguments"];
                cboCell.DisplayMember = "ArgumentValue";
                cboCell.ValueMember = "ArgumentID";
            }
        }

        #endregion

        #region 清除點選事件

        /// <summary>
        /// 清除點選事件
        /// </summary>
        private void btnClean_Click(object sender, EventArgs e)
        {
            CleanForm();
        }

        #endregion

        #region 驗證

        /// <summary>
        /// 驗證
        /// </summary>
        private void dgvDataMaintain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strError = "";

            // Only the debit/credit side is required here; btnConfirm_Click checks the account ID
            // and side of each row again before saving.
            string strDC = (string)dgvDataMaintain.Rows[e.RowIndex].Cells["cDC"].Value;

            // The placeholder new row is never checked.
            if (!dgvDataMaintain.Rows[e.RowIndex].IsNewRow)
            {
                if (string.IsNullOrEmpty((strDC ?? "").Trim()))
                {
                    strError = "請選擇借貸方";
                }
            }

            // Cancelling keeps focus in the row, and the message shows as the row's ErrorText
            // until RowValidated clears it.
            if (strError != "")
            {
                dgvDataMaintain.Rows[e.RowIndex].ErrorText = strError;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 驗證通過
        /// </summary>
        private void dgvDataMaintain_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            dgvDataMaintain.Rows[e.RowIndex].ErrorText = "";
        }

        #endregion

        #region 確認設定

        /// <summary>
        /// 確認設定執行
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {


                // The setting is joined to the file name by plain concatenation, so it needs a
                // trailing directory separator.
                string strPath = ConfigurationManager.AppSettings["XMLFilePath"].ToString();
                XElement rootElement = new XElement("Root");
                // Rows are written in grid order, and the placeholder new row is skipped.
                foreach (DataGridViewRow dr in dgvDataMaintain.Rows)
                {
                    // 避免空白列增加
                    if (!dr.IsNewRow)
                    {
                        // The element is attached before the row is checked. A failing row returns
                        // before Save, so none of the elements built so far reach disk.
                        XElement ElementAccounting = new XElement("Accounting");
                        rootElement.Add(ElementAccounting);

                        // Cells start at index 1 because column 0 is the "…" button column. Layout
                        // is <Accounting><SubAccounting SubName="name"
                        // DC="side">id</SubAccounting></Accounting>. A row without its subject or
                        // side is refused and the form stays open with the entered rows.
                        if (string.IsNullOrEmpty(Convert.ToString(dr.Cells[1].Value)) || string.IsNullOrEmpty(Convert.ToString(dr.Cells[3].Value).Trim()))
                        {
                            MessageBox.Show("請選擇會計科目及借貸方", "提示");
                            return;
                        }
                        // The subject ID is written as the element text.
                        XElement Element1 = new XElement("SubAccounting", dr.Cells[1].Value.ToString());
                        // Convert.ToString turns a null name into "", so the name can be empty.
                        Element1.Add(new XAttribute("SubName", Convert.ToString(dr.Cells[2].Value)));
                        Element1.Add(new XAttribute("DC", dr.Cells[3].Value.ToString()));
                        ElementAccounting.Add(Element1);
                    }
                }

                //設定路徑不存在則自動建立資料夾與檔案
                if (!File.Exists(strPath))
                {
                    // Receives the folder part only, before Save writes into it.
                    UtilityClass.CreateDir(strPath);
                }

                //儲存檔案
                rootElement.Save(strPath + strXMLName + ".xml");
                // The dialog closes only after Save returns.
                MessageBox.Show("設定完成", "提示");
                Close();

            }
            catch (Exception ex)
            {
                // Any exception in building or saving shows a generic message, is logged under
                // this file's name and closes the dialog, dropping the edits.
                MessageBox.Show("設定錯誤", "提示");
                ErrorHandler.WriteErrorLog("XMLSetting.cs", ex);
                Close();
            }
        }

        #endregion

        #region 起始畫面啟動

        /// <summary>
        /// 起始畫面啟動
        /// </summary>
        private void XMLSetting_Load(object sender, EventArgs e)
        {
            //取得主畫面的帳冊代號
            strAccountingBookID = MainForm.strAccountingBookID;

            // If the caller did not set strXMLName, the path is just the folder plus ".xml".
            string strPath = ConfigurationManager.AppSettings["XMLFilePath"].ToString() + strXMLName + ".xml";
            if (!File.Exists(strPath))
            {
                return;
            }

            XDocument XDoc1 = XDocument.Load(strPath);

            // Each Accounting element becomes one row, and only its first SubAccounting child is
            // read. It must have SubName and DC attributes, as btnConfirm_Click writes them.
            foreach (var profile in XDoc1.Descendants("Accounting"))
            {
                DataGridViewRow row1 = new DataGridViewRow();

                // CreateCells follows the grid's four columns. The button cell at index 0 is left
                // with no value.
                row1.CreateCells(dgvDataMaintain);

                row1.Cells[1].Value = profile.Element("SubAccounting").Value.ToString();

                row1.Cells[2].Value = profile.Element("SubAccounting").Attribute("SubName").Value.ToString();

                row1.Cells[3].Value = profile.Element("SubAccounting").Attribute("DC").Value.ToString();

                // Adding the row raises RowsAdded, which binds the cDC combo so the stored DC ID
                // shows its display text.
                dgvDataMaintain.Rows.Add(row1);
            }

        }

        #endregion

        #region 科目帶出名稱

        /// <summary>
        /// 科目離開
        /// </summary>
        private void dgvDataMaintain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strIDValue = "";
            string strNameValue = "";

            //科目代碼內容帶科目名稱內容
            if (dgvDataMaintain.Columns[e.ColumnIndex].Name.ToString() == "cAccountingSubID")
            {
                // Runs only when the ID column has just left edit mode. An emptied ID does nothing
                // and leaves the name as it was.
                strIDValue = (string)dgvDataMaintain.Rows[e.RowIndex].Cells["cAccountingSubID"].Value;

                if (string.IsNullOrEmpty(strIDValue))
                {
                    return;
                }

                // Doubling single quotes keeps the typed value inside the SQL string literal. For
                // example O'x becomes 'O''x'.
                string strquery = string.Format("Select * From OTB_FNC_AccountingSubjects Where AccountingSubID = '{0}'", strIDValue.Replace("'", "''"));

                // Existence is checked on AccountingSubID alone; the name is then read from the
                // first row returned for strAccountingBookID, which Load takes from MainForm. An ID
                // of another book only opens the picker.
                System.Data.DataTable dtSubject = UtilityClass.GetAccountingSubjectByID(strIDValue, strAccountingBookID);
                if (UtilityClass.IsExist(strquery) && dtSubject.Rows.Count > 0)
                {
                    //相符則帶出科目名稱
                    strNameValue = dtSubject.Rows[0]["AccountingSubName"].ToString();
                    // Only the name cell is changed. The typed ID stays as entered.
                    dgvDataMaintain.Rows[e.RowIndex].Cells["cAccountingSubName"].Value = strNameValue;
                }
                else
                {
                    PickAccountingSubject PickAccountingSubjectForm = new PickAccountingSubject();
                    // The picker opens with the typed ID already in its ID search box.
                    PickAccountingSubjectForm.txtAccountingSubID.Text = strIDValue;
                    PickAccountingSubjectForm.intIndex = e.RowIndex;
                    PickAccountingSubjectForm.strOwnerForm = "XMLSetting";
                    PickAccountingSubjectForm.strAccountingBookID = strAccountingBookID;
                    PickAccountingSubjectForm.Owner = this;
                    PickAccountingSubjectForm.StartPosition = FormStartPosition.CenterParent;
                    PickAccountingSubjectForm.ShowDialog();
                    PickAccountingSubjectForm.Dispose();
                }
            }

            //科目名稱內容帶科目代碼內容
            if (dgvDataMaintain.Columns[e.ColumnIndex].Name.ToString() == "cAccountingSubName")
            {
                // Runs when the name column has just left edit mode. An empty name returns without
                // a lookup.
                strNameValue = (string)dgvDataMaintain.Rows[e.RowIndex].Cells["cAccountingSubName"].Value;

                if (string.IsNullOrEmpty(strNameValue))
                {
                    return;
                }

                string strquery = string.Format("Select * From OTB_FNC_AccountingSubjects Where AccountingSubName = '{0}'", strNameValue.Replace("'", "''"));
                if (UtilityClass.IsExist(strquery))
                {
                    // When several subjects share the name, the ID of the first row returned is
                    // used. This lookup gets only the name, not strAccountingBookID.
                    strIDValue = UtilityClass.GetAccountingSubjectByName(strNameValue).Rows[0]["AccountingSubID"].ToString();
                    dgvDataMaintain.Rows[e.RowIndex].Cells["cAccountingSubID"].Value = strIDValue;
                }
                else
                {
                    PickAccountingSubject PickAccountingSubjectForm = new PickAccountingSubject();
                    // The picker opens with the typed name already in its name search box.
                    PickAccountingSubjectForm.txtAccountingSubName.Text = strNameValue;
                    PickAccountingSubjectForm.intIndex = e.RowIndex;
                    PickAccountingSubjectForm.strOwnerForm = "XMLSetting";
                    PickAccountingSubjectForm.strAccountingBookID = strAccountingBookID;
                    PickAccountingSubjectForm.Owner = this;
                    PickAccountingSubjectForm.StartPosition = FormStartPosition.CenterParent;
                    PickAccountingSubjectForm.ShowDialog();
                    PickAccountingSubjectForm.Dispose();
                }
            }
        }
        #endregion

        #region 釋放資源

        /// <summary>
        /// Frees the designer container when disposing explicitly, then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 視窗設計器產生的程式碼

        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDataMaintain = new System.Windows.Forms.DataGridView();
            this.cAdd = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cAccountingSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cAccountingSubName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDC = new ManagementSystem.Utility.ListColumn();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnClean = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataMaintain)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDataMaintain
            // 
            this.dgvDataMaintain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDataMaintain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataMaintain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cAdd,
            this.cAccountingSubID,
            this.cAccountingSubName,
            this.cDC});
            this.dgvDataMaintain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDataMaintain.Location = new System.Drawing.Point(14, 14);
            this.dgvDataMaintain.Margin = new System.Windows.Forms.Padding(5);
            this.dgvDataMaintain.Name = "dgvDataMaintain";
            this.dgvDataMaintain.RowTemplate.Height = 24;
            this.dgvDataMaintain.Size = new System.Drawing.Size(483, 198);
            this.dgvDataMaintain.TabIndex = 12;
            this.dgvDataMaintain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_CellContentClick);
            this.dgvDataMaintain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_CellEndEdit);
            this.dgvDataMaintain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_CellEnter);
            this.dgvDataMaintain.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDataMaintain_RowsAdded);
            this.dgvDataMaintain.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_RowValidated);
            this.dgvDataMaintain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDataMaintain_RowValidating);
            // 
            // cAdd
            // 
            this.cAdd.HeaderText = "…";
            this.cAdd.Name = "cAdd";
            this.cAdd.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cAdd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cAdd.Text = "…";
            this.cAdd.Width = 30;
            // 
            // cAccountingSubID
            // 
            this.cAccountingSubID.HeaderText = "科目代號";
            this.cAccountingSubID.Name = "cAccountingSubID";
            // 
            // cAccountingSubName
            // 
            this.cAccountingSubName.HeaderText = "科目名稱";
            this.cAccountingSubName.Name = "cAccountingSubName";
            this.cAccountingSubName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cAccountingSubName.Width = 200;
            // 
            // cDC
            // 
            this.cDC.HeaderText = "借貸設定";
            this.cDC.Name = "cDC";
            this.cDC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cDC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Location = new System.Drawing.Point(238, 220);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(83, 36);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = "確 認";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancle.Location = new System.Drawing.Point(413, 220);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(83, 36);
            this.btnCancle.TabIndex = 13;
            this.btnCancle.Text = "取 消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnClean
            // 
            this.btnClean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClean.Location = new System.Drawing.Point(327, 220);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(80, 36);
            this.btnClean.TabIndex = 13;
            this.btnClean.Text = "清 除";
            this.btnClean.UseVisualStyleBackColor = true;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // XMLSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 268);
            this.Controls.Add(this.btnClean);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.dgvDataMaintain);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XMLSetting";
            this.Text = "設定分錄格式";
            this.Load += new System.EventHandler(this.XMLSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataMaintain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
