/*
 * Lets the user keep a list of currencies and exchange rates in a grid and saves it as
 * CurrencySetting.xml in the folder named by the XMLFilePath app setting. Load clears the grid
 * and, if the file exists, adds one row per Currency element. Combo cells get the currency list
 * when a row is added or a cell is entered. Confirm runs the row checks on every row first, then
 * writes the whole file again from the grid, so any row no longer in the grid is left out of it.
 * If saving throws, the error is logged through ErrorHandler and the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using ManagementSystem.Utility;

/// <summary>
/// 以XML檔存放匯率資訊
/// 匯率查詢時再呼叫
/// </summary>

namespace ManagementSystem
{
    /// <summary>幣別設定檔(XML)</summary>
    public class CurrencySetting : Form
    {
        #region 自定義屬性

        /// <summary>
        /// 所有者窗口
        /// </summary>
        public string strOwnerForm = "";

        /// <summary>
        /// XML設定檔
        /// </summary>
        private string strXMLName = "CurrencySetting";

        #endregion

        #region 畫面設定

        private DataGridView dgvDataMaintain;
        private Button btnConfirm;
        private Button btnCancle;
        private Button btnClean;

        #endregion
        /// <summary>
        /// InitializeComponent creates this column as ListColumn. The handlers cast its cells to
        /// DataGridViewComboBoxCell, so any other column type used here must still produce combo
        /// cells.
        /// </summary>
        private DataGridViewComboBoxColumn cCurrency;
        private DataGridViewTextBoxColumn cCurrencyRate;
        private Label label1;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the Dispose override skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructcor
        /// </summary>
        public CurrencySetting()
        {
            // Creates the grid and columns and attaches every grid, button and Load handler, so
            // none of them runs before this call.
            InitializeComponent();
        }

        #region 清除畫面

        /// <summary>
        /// 清除畫面
        /// </summary>
        private void CleanForm()
        {
            // Removes every data row. Nothing on disk changes until btnConfirm_Click saves. Both
            // the Clean button and the Load handler call this.
            dgvDataMaintain.Rows.Clear();
        }

        #endregion

        #region 取消設定

        /// <summary>
        /// 取消設定
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closes without writing, so unsaved grid edits are dropped and the XML file stays as
            // it was.
            Close();
        }

        #endregion

        #region 自定義窗格

        /// <summary>
        /// 自定義窗格
        /// </summary>
        private void dgvDataMaintain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #endregion

        #region 資料綁定

        /// <summary>
        /// 資料綁定
        /// </summary>
        private void dgvDataMaintain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // When several rows are added in one call, e.RowIndex is the first of them. Only that
            // row's cell is bound here, and CellEnter binds the others later.
            DataGridViewComboBoxCell cboCell = (DataGridViewComboBoxCell)dgvDataMaintain.Rows[e.RowIndex].Cells["cCurrency"];
            // The cell is bound only while its Items collection is empty.
            if (cboCell.Items.Count == 0)
            {
                // The rows shown come from the "Arguments" table of the "Currency" system argument
                // set for zh-TW. ArgumentValue is shown, and ArgumentID becomes the cell Value.
                // That ID is what btnConfirm_Click writes as CurrencyID.
                cboCell.DataSource = UtilityClass.GetSystemArgument("Currency", "zh-TW").Tables["Arguments"];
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
            // Whichever column is entered, this binds the currency cell of that row. It covers
            // rows that RowsAdded did not bind.
            DataGridViewComboBoxCell cboCell = (DataGridViewComboBoxCell)dgvDataMaintain.Rows[e.RowIndex].Cells["cCurrency"];
            if (cboCell.Items.Count == 0)
            {
                cboCell.DataSource = UtilityClass.GetSystemArgument("Currency", "zh-TW").Tables["Arguments"];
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
            // An empty string means the row passed. The check at the end relies on this.
            string strError = "";

            string strcCurrency = (string)dgvDataMaintain.Rows[e.RowIndex].Cells["cCurrency"].Value;
            string strcCurrencyRate = (string)dgvDataMaintain.Rows[e.RowIndex].Cells["cCurrencyRate"].Value;

            // The grid's placeholder new row is skipped, so an empty new row never stops the user
            // from leaving it.
            if (!dgvDataMaintain.Rows[e.RowIndex].IsNewRow)
            {
                // Checks run in order and a later failure overwrites the message. With both cells
                // empty, strError ends as "請輸入匯率" and the missing currency is not reported.
                if (string.IsNullOrEmpty((strcCurrency ?? "").Trim()))
                {
                    strError = "請選擇幣別";
                }
                if (string.IsNullOrEmpty((strcCurrencyRate ?? "").Trim()))
                {
                    strError = "請輸入匯率";
                }
                else if (!UtilityClass.IsNumber(strcCurrencyRate.Trim()))
                {
                    strError = "匯率必須為數值";
                }
            }

            // Cancel keeps the current cell in this row, and ErrorText shows the message on the
            // row header until RowValidated clears it.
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
                // Mono never raises RowValidating: the same checks run here before the file is
                // written, on the rows as the user left them.
                dgvDataMaintain.EndEdit();
                // The loop also visits the placeholder new row, and RowValidating passes it. The
                // first failing row stops the save and its message is shown.
                foreach (DataGridViewRow dr in dgvDataMaintain.Rows)
                {
                    // RowValidating reads only RowIndex, so column 0 here only fills the
                    // constructor argument.
                    DataGridViewCellCancelEventArgs eValidate = new DataGridViewCellCancelEventArgs(0, dr.Index);
                    dgvDataMaintain_RowValidating(dgvDataMaintain, eValidate);
                    if (eValidate.Cancel)
                    {
                        MessageBox.Show(dr.ErrorText, "提示");
                        return;
                    }
                }

                // The setting is joined to the file name by plain concatenation, so it must end
                // with a directory separator. For example "Cfg\" becomes
                // "Cfg\CurrencySetting.xml".
                string strPath = ConfigurationManager.AppSettings["XMLFilePath"].ToString();
                XElement rootElement = new XElement("Root");
                foreach (DataGridViewRow dr in dgvDataMaintain.Rows)
                {
                    // 避免空白列增加
                    if (!dr.IsNewRow)
                    {
                        // Writes <Root><Currency><CurrencyID
                        // CurrencyRate="rate">id</CurrencyID></Currency>…</Root>, the same shape
                        // CurrencySetting_Load reads back.
                        XElement ElementCurrency = new XElement("Currency");
                        rootElement.Add(ElementCurrency);

                        // Cells[0] is cCurrency and Cells[1] is cCurrencyRate, in the column order
                        // set in InitializeComponent.
                        XElement Element1 = new XElement("CurrencyID", dr.Cells[0].Value.ToString());
                        Element1.Add(new XAttribute("CurrencyRate", dr.Cells[1].Value.ToString()));
                        ElementCurrency.Add(Element1);
                    }
                }

                //設定路徑不存在則自動建立資料夾與檔案
                if (!File.Exists(strPath))
                {
                    // Receives the folder part only, before Save writes the file into it.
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
                // The user sees only a generic message. The exception details go to the error log
                // under this file's name, and the dialog closes with the edits lost.
                MessageBox.Show("設定錯誤", "提示");
                ErrorHandler.WriteErrorLog("CurrencySetting.cs", ex);
                Close();
            }
        }
        #endregion

        #region 起始畫面啟動

        /// <summary>
        /// 起始畫面啟動
        /// </summary>
        private void CurrencySetting_Load(object sender, EventArgs e)
        {
            //匯入設定檔格式,帶入設定資訊
            string strPath = ConfigurationManager.AppSettings["XMLFilePath"].ToString() + strXMLName + ".xml";

            // Under Mono the grid (EditOnEnter) has already turned its blank new row into a row
            // by the time Load runs; it is cleared so only the saved rates are listed.
            CleanForm();
            // Without a saved file the grid is left empty, apart from the placeholder row.
            if (!File.Exists(strPath))
            {
                return;
            }

            // The file is read with LINQ to XML. Descendants finds Currency elements at any depth
            // below the root.
            XDocument XDoc1 = XDocument.Load(strPath);

            //直接呼叫linq方法,不必驗證root root結點

            foreach (var profile in XDoc1.Descendants("Currency"))
            {
                // A detached row whose cells are made with CreateCells follows the grid's column
                // layout, so index 0 is the currency and index 1 is the rate.
                DataGridViewRow row1 = new DataGridViewRow();

                row1.CreateCells(dgvDataMaintain);

                // Each Currency element must contain a CurrencyID element with a CurrencyRate
                // attribute, as btnConfirm_Click writes it.
                row1.Cells[0].Value = profile.Element("CurrencyID").Value.ToString();

                row1.Cells[1].Value = profile.Element("CurrencyID").Attribute("CurrencyRate").Value.ToString();

                // Adding the row raises RowsAdded, which binds the combo cell so the stored ID is
                // shown as its ArgumentValue.
                dgvDataMaintain.Rows.Add(row1);
            }
        }
        #endregion

        #region 釋放資源

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container when disposing explicitly, then lets Form release the
            // controls.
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
            this.cCurrency = new ManagementSystem.Utility.ListColumn();
            this.cCurrencyRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnClean = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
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
            this.cCurrency,
            this.cCurrencyRate});
            this.dgvDataMaintain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDataMaintain.Location = new System.Drawing.Point(14, 34);
            this.dgvDataMaintain.Margin = new System.Windows.Forms.Padding(5);
            this.dgvDataMaintain.Name = "dgvDataMaintain";
            this.dgvDataMaintain.RowTemplate.Height = 24;
            this.dgvDataMaintain.Size = new System.Drawing.Size(266, 128);
            this.dgvDataMaintain.TabIndex = 12;
            this.dgvDataMaintain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_CellContentClick);
            this.dgvDataMaintain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_CellEnter);
            this.dgvDataMaintain.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDataMaintain_RowsAdded);
            this.dgvDataMaintain.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDataMaintain_RowValidated);
            this.dgvDataMaintain.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDataMaintain_RowValidating);
            // 
            // cCurrency
            // 
            this.cCurrency.HeaderText = "幣別";
            this.cCurrency.Name = "cCurrency";
            this.cCurrency.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cCurrency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cCurrencyRate
            // 
            this.cCurrencyRate.HeaderText = "匯率設定";
            this.cCurrencyRate.Name = "cCurrencyRate";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Location = new System.Drawing.Point(21, 170);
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
            this.btnCancle.Location = new System.Drawing.Point(196, 170);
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
            this.btnClean.Location = new System.Drawing.Point(110, 170);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(80, 36);
            this.btnClean.TabIndex = 13;
            this.btnClean.Text = "清 除";
            this.btnClean.UseVisualStyleBackColor = true;
            this.btnClean.Click += new System.EventHandler(this.btnClean_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "本幣：台幣(TWD)";
            // 
            // CurrencySetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 218);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClean);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.dgvDataMaintain);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrencySetting";
            this.Text = "幣別設定";
            this.Load += new System.EventHandler(this.CurrencySetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataMaintain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
