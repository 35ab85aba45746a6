/*
 * Offers two choices, current-period profit and loss or cumulative profit and loss, and opens an
 * XMLSetting dialog for the chosen one. Each button sets the same key for strOwnerForm and
 * strXMLName, shows that dialog modally, disposes it, and then closes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagementSystem.Utility;

namespace ManagementSystem
{
    public class SetOpenAccountingSubID : Form
    {
        private System.Windows.Forms.Button btnCurrentProfitAndLoss;
        private System.Windows.Forms.Button btnCumulativeProfitAndLoss;
        private System.ComponentModel.IContainer components = null;

        public SetOpenAccountingSubID()
        {
            InitializeComponent();
        }

        private void btnCurrentProfitAndLoss_Click(object sender, EventArgs e)
        {
            XMLSetting frmXMLSetting = new XMLSetting();
            frmXMLSetting.Owner = this;
            frmXMLSetting.strOwnerForm = "AccountingOpeningEntry";
            frmXMLSetting.strXMLName = "AccountingOpeningEntry";
            // CenterParent takes effect because the dialog is shown with ShowDialog and has its
            // Owner set.
            frmXMLSetting.StartPosition = FormStartPosition.CenterParent;
            frmXMLSetting.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            frmXMLSetting.Dispose();

            // Closes whatever the dialog's result, so this form serves a single choice.
            this.Close();
        }

        private void btnCumulativeProfitAndLoss_Click(object sender, EventArgs e)
        {
            XMLSetting frmXMLSetting = new XMLSetting();
            frmXMLSetting.Owner = this;
            frmXMLSetting.strOwnerForm = "AccountingOpeningEntry_Cumulative";
            frmXMLSetting.strXMLName = "AccountingOpeningEntry_Cumulative";
            frmXMLSetting.StartPosition = FormStartPosition.CenterParent;
            frmXMLSetting.ShowDialog();
            frmXMLSetting.Dispose();

            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計器產生的程式碼
        private void InitializeComponent()
        {
            this.btnCurrentProfitAndLoss = new System.Windows.Forms.Button();
            this.btnCumulativeProfitAndLoss = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCurrentProfitAndLoss
            // 
            this.btnCurrentProfitAndLoss.Location = new System.Drawing.Point(12, 12);
            this.btnCurrentProfitAndLoss.Name = "btnCurrentProfitAndLoss";
            this.btnCurrentProfitAndLoss.Size = new System.Drawing.Size(219, 27);
            this.btnCurrentProfitAndLoss.TabIndex = 0;
            this.btnCurrentProfitAndLoss.Text = "設定本期損益";
            this.btnCurrentProfitAndLoss.UseVisualStyleBackColor = true;
            this.btnCurrentProfitAndLoss.Click += new System.EventHandler(this.btnCurrentProfitAndLoss_Click);
            // 
            // btnCumulativeProfitAndLoss
            // 
            this.btnCumulativeProfitAndLoss.Location = new System.Drawing.Point(12, 45);
            this.btnCumulativeProfitAndLoss.Name = "btnCumulativeProfitAndLoss";
            this.btnCumulativeProfitAndLoss.Size = new System.Drawing.Size(219, 27);
            this.btnCumulativeProfitAndLoss.TabIndex = 1;
            this.btnCumulativeProfitAndLoss.Text = "設定累積盈虧";
            this.btnCumulativeProfitAndLoss.UseVisualStyleBackColor = true;
            this.btnCumulativeProfitAndLoss.Click += new System.EventHandler(this.btnCumulativeProfitAndLoss_Click);
            // 
            // SetOpenAccountingSubID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(243, 86);
            this.Controls.Add(this.btnCumulativeProfitAndLoss);
            this.Controls.Add(this.btnCurrentProfitAndLoss);
            this.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SetOpenAccountingSubID";
            this.Text = "設定關帳分錄資料";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
