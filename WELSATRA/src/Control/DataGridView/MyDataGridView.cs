/*
 * Extends DataGridView so that, when RowCode is set, each row's 1-based number is drawn near its
 * top-left corner.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELSATRA.Control.DataGridView
{
    /// <summary>
    /// 表格：RowCode 在行头显示行号
    /// </summary>
    public class MyDataGridView : System.Windows.Forms.DataGridView
    {
        public bool RowCode { get; set; }
        public bool EnterNextRow { get; set; }
        public bool Total { get; set; }
        public string TotalText { get; set; }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            // The base paint runs first, so the number is drawn over the row's normal content.
            base.OnRowPostPaint(e);
            if (RowCode)
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), Font, Brushes.Black, e.RowBounds.Left + 4, e.RowBounds.Top + 4);
        }
    }
}
