/*
 * Selection dialog for one kind of master data. The caller sets flag and Sflag before showing it.
 * On load the grid binds to WeightBLL.Data_Operate(flag, Sflag) and shows the price column only
 * for Item. Double-clicking a row, or OK with a current row, fills Sname, SCode and SRank through
 * Pick and closes with DialogResult.OK. Cancel closes without touching them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WELSATRA.Weight
{
    /// <summary>
    /// 基础资料选择窗口：flag 为种类，Sflag 为过滤文字；选中后 Sname、SCode、SRank 为名称、编码、单价
    /// </summary>
    public class D_Operate : Form
    {
        /// <summary>
        /// 种类（Item、Specs、Place、Send、Accept、Carry、Model、Driver）
        /// </summary>
        public string flag = "";
        /// <summary>
        /// 过滤文字（名称或编码包含）
        /// </summary>
        public string Sflag = "";
        /// <summary>
        /// 选中的名称
        /// </summary>
        public string Sname = "";
        /// <summary>
        /// 选中的编码
        /// </summary>
        public string SCode = "";
        /// <summary>
        /// 选中的单价
        /// </summary>
        public string SRank = "";

        private System.Windows.Forms.DataGridView Gv_Data;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;

        public D_Operate()
        {
            InitializeComponent();
        }

        #region 界面
        private void InitializeComponent()
        {
            this.Gv_Data = new System.Windows.Forms.DataGridView();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Gv_Data)).BeginInit();
            this.SuspendLayout();
            //
            // Gv_Data
            //
            this.Gv_Data.Name = "Gv_Data";
            this.Gv_Data.Location = new Point(8, 8);
            this.Gv_Data.Size = new Size(366, 260);
            this.Gv_Data.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Gv_Data.AutoGenerateColumns = false;
            this.Gv_Data.AllowUserToAddRows = false;
            this.Gv_Data.AllowUserToDeleteRows = false;
            this.Gv_Data.ReadOnly = true;
            this.Gv_Data.MultiSelect = false;
            this.Gv_Data.RowHeadersVisible = false;
            this.Gv_Data.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Gv_Data.Columns.Add(Column("Col_Code", "Code", "编码", 90));
            this.Gv_Data.Columns.Add(Column("Col_Name", "Name", "名称", 170));
            this.Gv_Data.Columns.Add(Column("Col_Rank", "Rank", "单价", 80));
            this.Gv_Data.CellDoubleClick += new DataGridViewCellEventHandler(this.Gv_Data_CellDoubleClick);
            //
            // Btn_OK
            //
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Text = "确定";
            this.Btn_OK.Location = new Point(206, 276);
            this.Btn_OK.Size = new Size(80, 28);
            this.Btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_OK.Click += new EventHandler(this.Btn_OK_Click);
            //
            // Btn_Cancel
            //
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.Location = new Point(294, 276);
            this.Btn_Cancel.Size = new Size(80, 28);
            this.Btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            //
            // D_Operate
            //
            this.Name = "D_Operate";
            this.Text = "选择";
            this.ClientSize = new Size(382, 312);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AcceptButton = this.Btn_OK;
            this.CancelButton = this.Btn_Cancel;
            this.Controls.Add(this.Gv_Data);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.Load += new EventHandler(this.D_Operate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Gv_Data)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds a fixed-width text column tied to a source column through DataPropertyName. With
        /// AutoGenerateColumns off, only these three columns appear.
        /// </summary>
        private static DataGridViewTextBoxColumn Column(string name, string property, string header, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = name;
            col.DataPropertyName = property;
            col.HeaderText = header;
            col.Width = width;
            return col;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 列出该种类中包含过滤文字的资料；单价只对货名显示
        /// </summary>
        private void D_Operate_Load(object sender, EventArgs e)
        {
            Gv_Data.DataSource = BLL.Weight.WeightBLL.Data_Operate(flag, Sflag).Tables[0];
            // Hiding the column affects only the display. Pick still reads Rank, so every kind's
            // table needs that column.
            Gv_Data.Columns["Col_Rank"].Visible = flag == "Item";
        }

        private void Gv_Data_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give row index -1 and are ignored.
            if (e.RowIndex < 0) return;
            Pick(e.RowIndex);
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // With no current row, for example an empty list, OK does nothing and the dialog stays
            // open.
            if (Gv_Data.CurrentRow == null) return;
            Pick(Gv_Data.CurrentRow.Index);
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 取所选行的名称、编码、单价并关闭
        /// </summary>
        private void Pick(int index)
        {
            DataRowView row = Gv_Data.Rows[index].DataBoundItem as DataRowView;
            // Pick returns without closing if the row is not bound to a DataRowView.
            if (row == null) return;
            Sname = row["Name"].ToString();
            SCode = row["Code"].ToString();
            // SRank holds the price as decimal text formatted in the current culture.
            SRank = Convert.ToDecimal(row["Rank"]).ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
