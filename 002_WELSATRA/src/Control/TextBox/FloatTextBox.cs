using System;
using System.Windows.Forms;

namespace WELSATRA.Control.TextBox
{
    /// <summary>
    /// 数值文本框：只接受数字和一个小数点，空文本或单独的小数点变为 "0"
    /// </summary>
    public class FloatTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' || Text.Contains(".")))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text == "" || Text == ".")
            {
                Text = "0";
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
