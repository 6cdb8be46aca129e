/*
 * Extends TextBox so it accepts only digits and one decimal point, and it never stays empty.
 */
using System;
using System.Windows.Forms;

namespace WELSATRA.Control.TextBox
{
    /// <summary>
    /// 数值文本框：只接受数字和一个小数点；空文本变为选中的 "0"（再输入即替换），单独的小数点变为 "0."
    /// </summary>
    public class FloatTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace always pass. A '.' is refused once the text
            // already holds one.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' || Text.Contains(".")))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Setting Text re-enters this method with "0", and that call raises TextChanged.
            // Listeners therefore see "0", never "".
            if (Text == "")
            {
                Text = "0";
                SelectAll();
                return;
            }
            if (Text == ".")
            {
                Text = "0.";
                // The caret goes after "0." so the next typed digit becomes a decimal.
                SelectionStart = 2;
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
