using System.ComponentModel;
using System.Windows.Forms;

namespace ManagementSystem.Utility
{
    /// <summary>
    /// 下拉選單欄位: a DataGridViewComboBoxColumn whose cells hold the list's ValueMember (an ID)
    /// and show its DisplayMember, as on .NET. Mono's own combo cell keeps the shown text and opens
    /// its editor on the first item whatever the cell holds.
    /// </summary>
    public class ListColumn : DataGridViewComboBoxColumn
    {
        public ListColumn()
        {
            this.CellTemplate = new ListCell();
        }
    }

    /// <summary>
    /// 下拉選單儲存格: maps between the held ID and the shown text through the cell's DataSource.
    /// </summary>
    public class ListCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// 取得清單項目的欄位值
        /// </summary>
        private static object GetMember(object objItem, string strMember)
        {
            PropertyDescriptor pdMember = string.IsNullOrEmpty(strMember) ? null : TypeDescriptor.GetProperties(objItem).Find(strMember, true);
            return (pdMember == null) ? objItem : pdMember.GetValue(objItem);
        }

        /// <summary>
        /// 依一欄之值找清單項目,回傳另一欄之值;找不到則回傳 null
        /// </summary>
        private object Lookup(object objValue, string strFrom, string strTo)
        {
            if (DataSource == null || DataGridView == null || objValue == null)
            {
                return null;
            }
            foreach (object objItem in Items)
            {
                if (object.Equals(GetMember(objItem, strFrom)?.ToString(), objValue.ToString()))
                {
                    return GetMember(objItem, strTo);
                }
            }
            return null;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object objText = Lookup(value, ValueMember, DisplayMember);
            return (objText != null) ? objText.ToString() : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            return Lookup(formattedValue, DisplayMember, ValueMember) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox cboEditor = DataGridView.EditingControl as ComboBox;
            if (DataSource != null && cboEditor != null)
            {
                // 編輯時選取儲存格所存之項目
                cboEditor.SelectedIndex = cboEditor.FindStringExact((initialFormattedValue ?? "").ToString());
            }
        }
    }
}
