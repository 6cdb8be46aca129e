namespace WELSATRA.SysInfo
{
    partial class Access
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Access));
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_load = new System.Windows.Forms.TextBox();
            this.Btn_Browse = new System.Windows.Forms.Button();
            this.FileName = new System.Windows.Forms.TextBox();
            this.Lab_FileName = new System.Windows.Forms.Label();
            this.dakai = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Btn_New = new System.Windows.Forms.ToolStripButton();
            this.Btn_Backup = new System.Windows.Forms.ToolStripButton();
            this.Btn_Restore = new System.Windows.Forms.ToolStripButton();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "存放位置：";
            // 
            // Txt_load
            // 
            this.Txt_load.Enabled = false;
            this.Txt_load.Location = new System.Drawing.Point(83, 94);
            this.Txt_load.Name = "Txt_load";
            this.Txt_load.Size = new System.Drawing.Size(271, 21);
            this.Txt_load.TabIndex = 1;
            // 
            // Btn_Browse
            // 
            this.Btn_Browse.Location = new System.Drawing.Point(360, 92);
            this.Btn_Browse.Name = "Btn_Browse";
            this.Btn_Browse.Size = new System.Drawing.Size(59, 23);
            this.Btn_Browse.TabIndex = 2;
            this.Btn_Browse.Text = "浏览";
            this.Btn_Browse.UseVisualStyleBackColor = true;
            this.Btn_Browse.Click += new System.EventHandler(this.Btn_Browse_Click);
            // 
            // FileName
            // 
            this.FileName.Location = new System.Drawing.Point(131, 57);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(223, 21);
            this.FileName.TabIndex = 3;
            // 
            // Lab_FileName
            // 
            this.Lab_FileName.AutoSize = true;
            this.Lab_FileName.Location = new System.Drawing.Point(12, 60);
            this.Lab_FileName.Name = "Lab_FileName";
            this.Lab_FileName.Size = new System.Drawing.Size(113, 12);
            this.Lab_FileName.TabIndex = 4;
            this.Lab_FileName.Text = "请输入数据库名称：";
            // 
            // dakai
            // 
            this.dakai.Location = new System.Drawing.Point(360, 55);
            this.dakai.Name = "dakai";
            this.dakai.Size = new System.Drawing.Size(59, 23);
            this.dakai.TabIndex = 5;
            this.dakai.Text = "打开";
            this.dakai.UseVisualStyleBackColor = true;
            this.dakai.Click += new System.EventHandler(this.dakai_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Btn_New,
            this.Btn_Backup,
            this.Btn_Restore});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(432, 32);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Btn_New
            // 
            this.Btn_New.Image = WELSATRA.Properties.Resources.Btn_Add;
            this.Btn_New.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Btn_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Btn_New.Name = "Btn_New";
            this.Btn_New.Size = new System.Drawing.Size(94, 29);
            this.Btn_New.Text = "新建数据库";
            this.Btn_New.Click += new System.EventHandler(this.Btn_New_Click);
            // 
            // Btn_Backup
            // 
            this.Btn_Backup.Image = WELSATRA.Properties.Resources.Btn_Save;
            this.Btn_Backup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Btn_Backup.Name = "Btn_Backup";
            this.Btn_Backup.Size = new System.Drawing.Size(94, 29);
            this.Btn_Backup.Text = "备份数据库";
            this.Btn_Backup.Click += new System.EventHandler(this.Btn_Backup_Click);
            // 
            // Btn_Restore
            // 
            this.Btn_Restore.Image = WELSATRA.Properties.Resources.T_M_BillInfo;
            this.Btn_Restore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Btn_Restore.Name = "Btn_Restore";
            this.Btn_Restore.Size = new System.Drawing.Size(94, 29);
            this.Btn_Restore.Text = "还原数据库";
            this.Btn_Restore.Click += new System.EventHandler(this.Btn_Restore_Click);
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new System.Drawing.Point(174, 122);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 23);
            this.Btn_OK.TabIndex = 7;
            this.Btn_OK.Text = "确定";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Access
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 157);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dakai);
            this.Controls.Add(this.Lab_FileName);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.Btn_Browse);
            this.Controls.Add(this.Txt_load);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Access";
            this.Text = "数据库管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Access_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Access_FormClosing);
            this.Load += new System.EventHandler(this.Access_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Txt_load;
        private System.Windows.Forms.Button Btn_Browse;
        private System.Windows.Forms.TextBox FileName;
        private System.Windows.Forms.Label Lab_FileName;
        private System.Windows.Forms.Button dakai;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Btn_New;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.ToolStripButton Btn_Backup;
        private System.Windows.Forms.ToolStripButton Btn_Restore;
    }
}
