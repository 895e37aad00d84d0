using System;
using System.Windows.Forms;
using DevComponents.Editors;

namespace Common
{
    /// <summary>
    /// 整型数字输入框
    /// </summary>
    public class IntInputCtrl : IntegerInput
    {
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            // An emptied box is forced back to 0 instead of being left without a value.
            if (this.Text.Trim() == string.Empty)
            {
                this.Text = "0";
                Value = 0;
            }
        }
    }
}
