/*
 * Extends the standard text box. With TableFlag set, Enter moves focus to the parent's next
 * tab-stop control, wrapping around. With Upper set, typed letters become upper case.
 */
using System.Windows.Forms;

namespace WELSATRA.Control.TextBox
{
    /// <summary>
    /// 文本框：TableFlag 回车跳到下一控件，Upper 输入字母转大写
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
        public bool TableFlag { get; set; }
        public bool Upper { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (TableFlag && e.KeyCode == Keys.Enter)
                Parent.SelectNextControl(this, true, true, true, true);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyChar changes before base.OnKeyPress, so KeyPress handlers and the inserted text
            // both get the upper-case character.
            if (Upper) e.KeyChar = char.ToUpper(e.KeyChar);
            base.OnKeyPress(e);
        }
    }
}
