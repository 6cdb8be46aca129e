/*
 * Dialog for picking or typing a vehicle number. The list reloads on load and on every keystroke,
 * filtered by the trimmed input. Clicking a row copies its number into the box, which triggers
 * another reload. OK requires non-empty input, passes it to WeightBLL.AddCar, stores it in CarCode
 * and closes with DialogResult.OK. Cancel leaves CarCode empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WELSATRA.Record
{
    /// <summary>
    /// 车号选择与登记窗口：确定后 CarCode 为所选或输入的车号，新车号登记到车辆档案
    /// </summary>
    public class CarCode_Add : Form
    {
        /// <summary>
        /// 选定的车号，未选定时为空串
        /// </summary>
        public string CarCode = "";

        private System.Windows.Forms.Label Lab_CarCode;
        private System.Windows.Forms.TextBox Txt_CarCode;
        private System.Windows.Forms.DataGridView Gv_Data;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;

        public CarCode_Add()
        {
            InitializeComponent();
        }

        #region 界面
        private void InitializeComponent()
        {
            this.Lab_CarCode = new System.Windows.Forms.Label();
            this.Txt_CarCode = new System.Windows.Forms.TextBox();
            this.Gv_Data = new System.Windows.Forms.DataGridView();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Gv_Data)).BeginInit();
            this.SuspendLayout();
            //
            // Lab_CarCode
            //
            this.Lab_CarCode.Name = "Lab_CarCode";
            this.Lab_CarCode.Text = "车号";
            this.Lab_CarCode.Location = new Point(8, 12);
            this.Lab_CarCode.Size = new Size(40, 20);
            //
            // Txt_CarCode
            //
            this.Txt_CarCode.Name = "Txt_CarCode";
            this.Txt_CarCode.Location = new Point(52, 8);
            this.Txt_CarCode.Size = new Size(206, 22);
            this.Txt_CarCode.TextChanged += new EventHandler(this.Txt_CarCode_TextChanged);
            //
            // Gv_Data
            //
            this.Gv_Data.Name = "Gv_Data";
            this.Gv_Data.Location = new Point(8, 38);
            this.Gv_Data.Size = new Size(250, 220);
            this.Gv_Data.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Gv_Data.AutoGenerateColumns = false;
            this.Gv_Data.AllowUserToAddRows = false;
            this.Gv_Data.AllowUserToDeleteRows = false;
            this.Gv_Data.ReadOnly = true;
            this.Gv_Data.MultiSelect = false;
            this.Gv_Data.RowHeadersVisible = false;
            this.Gv_Data.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = "Col_CarCode";
            col.DataPropertyName = "CarCode";
            col.HeaderText = "车号";
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Gv_Data.Columns.Add(col);
            this.Gv_Data.CellClick += new DataGridViewCellEventHandler(this.Gv_Data_CellClick);
            //
            // Btn_OK
            //
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Text = "确定";
            this.Btn_OK.Location = new Point(90, 266);
            this.Btn_OK.Size = new Size(80, 28);
            this.Btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_OK.Click += new EventHandler(this.Btn_OK_Click);
            //
            // Btn_Cancel
            //
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.Location = new Point(178, 266);
            this.Btn_Cancel.Size = new Size(80, 28);
            this.Btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            //
            // CarCode_Add
            //
            this.Name = "CarCode_Add";
            this.Text = "车号";
            this.ClientSize = new Size(266, 302);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AcceptButton = this.Btn_OK;
            this.CancelButton = this.Btn_Cancel;
            this.Controls.Add(this.Lab_CarCode);
            this.Controls.Add(this.Txt_CarCode);
            this.Controls.Add(this.Gv_Data);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.Load += new EventHandler(this.CarCode_Add_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Gv_Data)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 事件
        private void CarCode_Add_Load(object sender, EventArgs e)
        {
            ShowCars();
        }

        /// <summary>
        /// 输入变化时按输入过滤车号列表
        /// </summary>
        private void Txt_CarCode_TextChanged(object sender, EventArgs e)
        {
            ShowCars();
        }

        /// <summary>
        /// 单击列表行，车号放入输入框
        /// </summary>
        private void Gv_Data_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row index -1 and are ignored.
            if (e.RowIndex < 0) return;
            DataRowView row = Gv_Data.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row == null) return;
            // Setting Text raises TextChanged, so the list reloads filtered to this number.
            Txt_CarCode.Text = row["CarCode"].ToString();
        }

        /// <summary>
        /// 确定：车号为空时提示；新车号先登记
        /// </summary>
        private void Btn_OK_Click(object sender, EventArgs e)
        {
            string carCode = Txt_CarCode.Text.Trim();
            if (carCode == "")
            {
                MessageBox.Show("请输入车号！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Txt_CarCode.Focus();
                return;
            }
            // CarCode is set and the dialog closed only after AddCar returns.
            BLL.Weight.WeightBLL.AddCar(carCode);
            CarCode = carCode;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ShowCars()
        {
            // The first returned table must have a CarCode column for the grid's only column to
            // bind to. With AutoGenerateColumns off, any other columns stay hidden.
            Gv_Data.DataSource = BLL.Weight.WeightBLL.SelectCar(Txt_CarCode.Text.Trim()).Tables[0];
        }
        #endregion
    }
}
