namespace WELSATRA.Weight
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WELSATRA.BLL;
    using WELSATRA.Model;
    using WELSATRA.Control.TextBox;

    public partial class V_C_Weight : Form
    {
        # region
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(V_C_Weight));
            this.Lab_Type = new System.Windows.Forms.Label();
            this.Lab_CarCode = new System.Windows.Forms.Label();
            this.Lab_Item = new System.Windows.Forms.Label();
            this.Lab_Specs = new System.Windows.Forms.Label();
            this.Lab_Place = new System.Windows.Forms.Label();
            this.Lab_Send = new System.Windows.Forms.Label();
            this.Lab_Accept = new System.Windows.Forms.Label();
            this.Lab_DeductRatePercent = new System.Windows.Forms.Label();
            this.Lab_ImpurityRatePercent = new System.Windows.Forms.Label();
            this.Btn_CarCode = new System.Windows.Forms.Button();
            this.Btn_Item = new System.Windows.Forms.Button();
            this.Btn_Specs = new System.Windows.Forms.Button();
            this.Btn_Place = new System.Windows.Forms.Button();
            this.Btn_Send = new System.Windows.Forms.Button();
            this.Btn_Accept = new System.Windows.Forms.Button();
            this.Btn_Carry = new System.Windows.Forms.Button();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Btn_Print = new System.Windows.Forms.Button();
            this.Btn_Fresh = new System.Windows.Forms.Button();
            this.Lab_Carry = new System.Windows.Forms.Label();
            this.Lab_Model = new System.Windows.Forms.Label();
            this.Lab_Gross = new System.Windows.Forms.Label();
            this.Lab_Tare = new System.Windows.Forms.Label();
            this.Lab_Net = new System.Windows.Forms.Label();
            this.Lab_EndNet = new System.Windows.Forms.Label();
            this.Lab_Price = new System.Windows.Forms.Label();
            this.Lab_Money = new System.Windows.Forms.Label();
            this.Lab_DeductWei = new System.Windows.Forms.Label();
            this.Lab_Impurity = new System.Windows.Forms.Label();
            this.Lab_DeductRate = new System.Windows.Forms.Label();
            this.Lab_ImpurityRate = new System.Windows.Forms.Label();
            this.Btn_Model = new System.Windows.Forms.Button();
            this.Lab_Code = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Lab_Driver = new System.Windows.Forms.Label();
            this.Lab_TxtBy1 = new System.Windows.Forms.Label();
            this.Btn_Driver = new System.Windows.Forms.Button();
            this.Btn_Spare = new System.Windows.Forms.Button();
            this.Weight_Oper = new System.Windows.Forms.GroupBox();
            this.Btn_Tare = new System.Windows.Forms.Button();
            this.Btn_Gross = new System.Windows.Forms.Button();
            this.Lab_Card = new System.Windows.Forms.Label();
            this.Weight_Info = new System.Windows.Forms.GroupBox();
            this.FloatTxt_Tare = new WELSATRA.Control.TextBox.FloatTextBox();
            this.Lab_NumBy2 = new System.Windows.Forms.Label();
            this.Txt_NumBy2 = new WELSATRA.Control.TextBox.FloatTextBox();
            this.Lab_NumBy1 = new System.Windows.Forms.Label();
            this.Txt_NumBy1 = new WELSATRA.Control.TextBox.FloatTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.Lab_TxtBy2 = new System.Windows.Forms.Label();
            this.Txt_TxtBy2 = new WELSATRA.Control.TextBox.TextBox();
            this.FloatTxt_Impurity = new WELSATRA.Control.TextBox.FloatTextBox();
            this.FloatTxt_DeductWei = new WELSATRA.Control.TextBox.FloatTextBox();
            this.FloatTxt_InhereWei = new WELSATRA.Control.TextBox.FloatTextBox();
            this.Txt_CarCode = new WELSATRA.Control.TextBox.TextBox();
            this.Txt_Item = new WELSATRA.Control.TextBox.TextBox();
            this.Txt_Specs = new WELSATRA.Control.TextBox.TextBox();
            this.Txt_Place = new WELSATRA.Control.TextBox.TextBox();
            this.Txt_Send = new WELSATRA.Control.TextBox.TextBox();
            this.Txt_Accept = new WELSATRA.Control.TextBox.TextBox();
            this.Com_Type = new WELSATRA.Control.MyComboBox.MyComboBox();
            this.FloatTxt_ImpurityRate = new WELSATRA.Control.TextBox.FloatTextBox();
            this.FloatTxt_DeductRate = new WELSATRA.Control.TextBox.FloatTextBox();
            this.FloatTxt_Money = new WELSATRA.Control.TextBox.FloatTextBox();
            this.FloatTxt_Price = new WELSATRA.Control.TextBox.FloatTextBox();
            this.FloatTxt_EndNet = new WELSATRA.Control.TextBox.FloatTextBox();
            this.Txt_Carry = new WELSATRA.Control.TextBox.TextBox();
            this.FloatTxt_Net = new WELSATRA.Control.TextBox.FloatTextBox();
            this.Txt_Model = new WELSATRA.Control.TextBox.TextBox();
            this.FloatTxt_Gross = new WELSATRA.Control.TextBox.FloatTextBox();
            this.Txt_Driver = new WELSATRA.Control.TextBox.TextBox();
            this.Txt_TxtBy1 = new WELSATRA.Control.TextBox.TextBox();
            this.Lab_InhereWei = new System.Windows.Forms.Label();
            this.Lab_DifferWei = new System.Windows.Forms.Label();
            this.FloatTxt_DifferWei = new WELSATRA.Control.TextBox.FloatTextBox();
            this.Txt_Card = new WELSATRA.Control.TextBox.TextBox();
            this.Pb_IdCard = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Btn_Reset = new System.Windows.Forms.Button();
            this.Btn_Query = new System.Windows.Forms.Button();
            this.cmb_SelectType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_EndTime = new System.Windows.Forms.DateTimePicker();
            this.dtp_BeginTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Gb_RoadSluice = new System.Windows.Forms.GroupBox();
            this.Lab_RoadSluice2 = new System.Windows.Forms.Label();
            this.Lab_RoadSluice1 = new System.Windows.Forms.Label();
            this.PB_RoadSluice2 = new System.Windows.Forms.PictureBox();
            this.PB_RoadSluice1 = new System.Windows.Forms.PictureBox();
            this.Gv_Weight = new WELSATRA.Control.DataGridView.MyDataGridView();
            this.Col_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_CarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Card = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Specs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Place = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Gross = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Tare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Send = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Accept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Carry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_InhereWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DifferWei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_G_Oper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_T_Oper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Spare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_G_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_T_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TxtBy2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_NumBy1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_NumBy2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gb_W_Info = new System.Windows.Forms.GroupBox();
            this.Wei_Two = new System.Windows.Forms.RadioButton();
            this.Wei_One = new System.Windows.Forms.RadioButton();
            this.mycomm = new MyComm.MyComm();
            this.Lab_Company = new System.Windows.Forms.Label();
            this.Weight_Oper.SuspendLayout();
            this.Weight_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_IdCard)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.Gb_RoadSluice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RoadSluice2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RoadSluice1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gv_Weight)).BeginInit();
            this.Gb_W_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lab_Type
            // 
            this.Lab_Type.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Type.Location = new System.Drawing.Point(38, 13);
            this.Lab_Type.Name = "Lab_Type";
            this.Lab_Type.Size = new System.Drawing.Size(67, 20);
            this.Lab_Type.TabIndex = 31;
            this.Lab_Type.Text = "类型";
            this.Lab_Type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_CarCode
            // 
            this.Lab_CarCode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_CarCode.Location = new System.Drawing.Point(17, 41);
            this.Lab_CarCode.Name = "Lab_CarCode";
            this.Lab_CarCode.Size = new System.Drawing.Size(89, 20);
            this.Lab_CarCode.TabIndex = 32;
            this.Lab_CarCode.Tag = "";
            this.Lab_CarCode.Text = "Lab_CarCode";
            this.Lab_CarCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Item
            // 
            this.Lab_Item.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Item.Location = new System.Drawing.Point(16, 72);
            this.Lab_Item.Name = "Lab_Item";
            this.Lab_Item.Size = new System.Drawing.Size(89, 20);
            this.Lab_Item.TabIndex = 33;
            this.Lab_Item.Text = "label3";
            this.Lab_Item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Specs
            // 
            this.Lab_Specs.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Specs.Location = new System.Drawing.Point(16, 102);
            this.Lab_Specs.Name = "Lab_Specs";
            this.Lab_Specs.Size = new System.Drawing.Size(89, 20);
            this.Lab_Specs.TabIndex = 34;
            this.Lab_Specs.Text = "label4";
            this.Lab_Specs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Place
            // 
            this.Lab_Place.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Place.Location = new System.Drawing.Point(16, 132);
            this.Lab_Place.Name = "Lab_Place";
            this.Lab_Place.Size = new System.Drawing.Size(89, 20);
            this.Lab_Place.TabIndex = 35;
            this.Lab_Place.Text = "label5";
            this.Lab_Place.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Send
            // 
            this.Lab_Send.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Send.Location = new System.Drawing.Point(16, 162);
            this.Lab_Send.Name = "Lab_Send";
            this.Lab_Send.Size = new System.Drawing.Size(89, 20);
            this.Lab_Send.TabIndex = 36;
            this.Lab_Send.Text = "label6";
            this.Lab_Send.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Accept
            // 
            this.Lab_Accept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Accept.Location = new System.Drawing.Point(16, 192);
            this.Lab_Accept.Name = "Lab_Accept";
            this.Lab_Accept.Size = new System.Drawing.Size(89, 20);
            this.Lab_Accept.TabIndex = 37;
            this.Lab_Accept.Text = "label7";
            this.Lab_Accept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_DeductRatePercent
            // 
            this.Lab_DeductRatePercent.AutoSize = true;
            this.Lab_DeductRatePercent.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_DeductRatePercent.Location = new System.Drawing.Point(600, 219);
            this.Lab_DeductRatePercent.Name = "Lab_DeductRatePercent";
            this.Lab_DeductRatePercent.Size = new System.Drawing.Size(19, 19);
            this.Lab_DeductRatePercent.TabIndex = 50;
            this.Lab_DeductRatePercent.Text = "%";
            // 
            // Lab_ImpurityRatePercent
            // 
            this.Lab_ImpurityRatePercent.AutoSize = true;
            this.Lab_ImpurityRatePercent.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ImpurityRatePercent.Location = new System.Drawing.Point(600, 249);
            this.Lab_ImpurityRatePercent.Name = "Lab_ImpurityRatePercent";
            this.Lab_ImpurityRatePercent.Size = new System.Drawing.Size(19, 19);
            this.Lab_ImpurityRatePercent.TabIndex = 51;
            this.Lab_ImpurityRatePercent.Text = "%";
            // 
            // Btn_CarCode
            // 
            this.Btn_CarCode.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_CarCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_CarCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_CarCode.Location = new System.Drawing.Point(275, 39);
            this.Btn_CarCode.Name = "Btn_CarCode";
            this.Btn_CarCode.Size = new System.Drawing.Size(23, 24);
            this.Btn_CarCode.TabIndex = 2;
            this.Btn_CarCode.UseVisualStyleBackColor = true;
            this.Btn_CarCode.Click += new System.EventHandler(this.Btn_CarCode_Click);
            // 
            // Btn_Item
            // 
            this.Btn_Item.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Item.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Item.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Item.Location = new System.Drawing.Point(275, 69);
            this.Btn_Item.Name = "Btn_Item";
            this.Btn_Item.Size = new System.Drawing.Size(23, 23);
            this.Btn_Item.TabIndex = 4;
            this.Btn_Item.UseVisualStyleBackColor = true;
            this.Btn_Item.Click += new System.EventHandler(this.Btn_Item_Click);
            // 
            // Btn_Specs
            // 
            this.Btn_Specs.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Specs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Specs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Specs.Location = new System.Drawing.Point(275, 99);
            this.Btn_Specs.Name = "Btn_Specs";
            this.Btn_Specs.Size = new System.Drawing.Size(23, 23);
            this.Btn_Specs.TabIndex = 6;
            this.Btn_Specs.UseVisualStyleBackColor = true;
            this.Btn_Specs.Click += new System.EventHandler(this.Btn_Specs_Click);
            // 
            // Btn_Place
            // 
            this.Btn_Place.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Place.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Place.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Place.Location = new System.Drawing.Point(275, 129);
            this.Btn_Place.Name = "Btn_Place";
            this.Btn_Place.Size = new System.Drawing.Size(23, 23);
            this.Btn_Place.TabIndex = 8;
            this.Btn_Place.UseVisualStyleBackColor = true;
            this.Btn_Place.Click += new System.EventHandler(this.Btn_Place_Click);
            // 
            // Btn_Send
            // 
            this.Btn_Send.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Send.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Send.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Send.Location = new System.Drawing.Point(275, 159);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(23, 23);
            this.Btn_Send.TabIndex = 10;
            this.Btn_Send.UseVisualStyleBackColor = true;
            this.Btn_Send.Click += new System.EventHandler(this.Btn_Send_Click);
            // 
            // Btn_Accept
            // 
            this.Btn_Accept.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Accept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Accept.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Accept.Location = new System.Drawing.Point(275, 189);
            this.Btn_Accept.Name = "Btn_Accept";
            this.Btn_Accept.Size = new System.Drawing.Size(23, 23);
            this.Btn_Accept.TabIndex = 12;
            this.Btn_Accept.UseVisualStyleBackColor = true;
            this.Btn_Accept.Click += new System.EventHandler(this.Btn_Accept_Click);
            // 
            // Btn_Carry
            // 
            this.Btn_Carry.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Carry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Carry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Carry.Location = new System.Drawing.Point(275, 219);
            this.Btn_Carry.Name = "Btn_Carry";
            this.Btn_Carry.Size = new System.Drawing.Size(23, 23);
            this.Btn_Carry.TabIndex = 14;
            this.Btn_Carry.UseVisualStyleBackColor = true;
            this.Btn_Carry.Click += new System.EventHandler(this.Btn_Carry_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Save.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Save.Image = global::WELSATRA.Properties.Resources.Btn_Add;
            this.Btn_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Save.Location = new System.Drawing.Point(49, 86);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Btn_Save.Size = new System.Drawing.Size(133, 53);
            this.Btn_Save.TabIndex = 27;
            this.Btn_Save.Tag = "BillSave";
            this.Btn_Save.Text = "存盘";
            this.Btn_Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Print
            // 
            this.Btn_Print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Print.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Print.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Print.Image = global::WELSATRA.Properties.Resources.Btn_Print;
            this.Btn_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Print.Location = new System.Drawing.Point(49, 141);
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Size = new System.Drawing.Size(133, 53);
            this.Btn_Print.TabIndex = 29;
            this.Btn_Print.Tag = "BillPrint";
            this.Btn_Print.Text = "保存打印";
            this.Btn_Print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Print.UseVisualStyleBackColor = true;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // Btn_Fresh
            // 
            this.Btn_Fresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Btn_Fresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Fresh.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Fresh.Image = global::WELSATRA.Properties.Resources.Btn_Fresh;
            this.Btn_Fresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Fresh.Location = new System.Drawing.Point(49, 196);
            this.Btn_Fresh.Name = "Btn_Fresh";
            this.Btn_Fresh.Size = new System.Drawing.Size(133, 53);
            this.Btn_Fresh.TabIndex = 30;
            this.Btn_Fresh.Text = "刷新";
            this.Btn_Fresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Fresh.UseVisualStyleBackColor = true;
            this.Btn_Fresh.Click += new System.EventHandler(this.Btn_Fresh_Click);
            // 
            // Lab_Carry
            // 
            this.Lab_Carry.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Carry.Location = new System.Drawing.Point(16, 222);
            this.Lab_Carry.Name = "Lab_Carry";
            this.Lab_Carry.Size = new System.Drawing.Size(89, 20);
            this.Lab_Carry.TabIndex = 38;
            this.Lab_Carry.Text = "label8";
            this.Lab_Carry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Model
            // 
            this.Lab_Model.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Model.Location = new System.Drawing.Point(16, 251);
            this.Lab_Model.Name = "Lab_Model";
            this.Lab_Model.Size = new System.Drawing.Size(89, 20);
            this.Lab_Model.TabIndex = 39;
            this.Lab_Model.Text = "Label9";
            this.Lab_Model.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Gross
            // 
            this.Lab_Gross.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Gross.Location = new System.Drawing.Point(332, 43);
            this.Lab_Gross.Name = "Lab_Gross";
            this.Lab_Gross.Size = new System.Drawing.Size(89, 20);
            this.Lab_Gross.TabIndex = 40;
            this.Lab_Gross.Text = "Label10";
            this.Lab_Gross.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Tare
            // 
            this.Lab_Tare.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Tare.Location = new System.Drawing.Point(332, 72);
            this.Lab_Tare.Name = "Lab_Tare";
            this.Lab_Tare.Size = new System.Drawing.Size(89, 20);
            this.Lab_Tare.TabIndex = 41;
            this.Lab_Tare.Text = "Label11";
            this.Lab_Tare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Net
            // 
            this.Lab_Net.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Net.Location = new System.Drawing.Point(332, 103);
            this.Lab_Net.Name = "Lab_Net";
            this.Lab_Net.Size = new System.Drawing.Size(89, 20);
            this.Lab_Net.TabIndex = 42;
            this.Lab_Net.Text = "Label12";
            this.Lab_Net.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_EndNet
            // 
            this.Lab_EndNet.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_EndNet.Location = new System.Drawing.Point(332, 133);
            this.Lab_EndNet.Name = "Lab_EndNet";
            this.Lab_EndNet.Size = new System.Drawing.Size(89, 20);
            this.Lab_EndNet.TabIndex = 43;
            this.Lab_EndNet.Text = "Label13";
            this.Lab_EndNet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Price
            // 
            this.Lab_Price.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Price.Location = new System.Drawing.Point(332, 163);
            this.Lab_Price.Name = "Lab_Price";
            this.Lab_Price.Size = new System.Drawing.Size(89, 20);
            this.Lab_Price.TabIndex = 44;
            this.Lab_Price.Text = "Label14";
            this.Lab_Price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Money
            // 
            this.Lab_Money.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Money.Location = new System.Drawing.Point(332, 193);
            this.Lab_Money.Name = "Lab_Money";
            this.Lab_Money.Size = new System.Drawing.Size(89, 20);
            this.Lab_Money.TabIndex = 45;
            this.Lab_Money.Text = "Label15";
            this.Lab_Money.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_DeductWei
            // 
            this.Lab_DeductWei.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_DeductWei.Location = new System.Drawing.Point(332, 222);
            this.Lab_DeductWei.Name = "Lab_DeductWei";
            this.Lab_DeductWei.Size = new System.Drawing.Size(53, 23);
            this.Lab_DeductWei.TabIndex = 46;
            this.Lab_DeductWei.Text = "Label16";
            this.Lab_DeductWei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Impurity
            // 
            this.Lab_Impurity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Impurity.Location = new System.Drawing.Point(336, 252);
            this.Lab_Impurity.Name = "Lab_Impurity";
            this.Lab_Impurity.Size = new System.Drawing.Size(49, 20);
            this.Lab_Impurity.TabIndex = 47;
            this.Lab_Impurity.Text = "Label18";
            this.Lab_Impurity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_DeductRate
            // 
            this.Lab_DeductRate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_DeductRate.Location = new System.Drawing.Point(461, 219);
            this.Lab_DeductRate.Name = "Lab_DeductRate";
            this.Lab_DeductRate.Size = new System.Drawing.Size(76, 20);
            this.Lab_DeductRate.TabIndex = 48;
            this.Lab_DeductRate.Text = "Label17";
            this.Lab_DeductRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_ImpurityRate
            // 
            this.Lab_ImpurityRate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_ImpurityRate.Location = new System.Drawing.Point(465, 248);
            this.Lab_ImpurityRate.Name = "Lab_ImpurityRate";
            this.Lab_ImpurityRate.Size = new System.Drawing.Size(72, 20);
            this.Lab_ImpurityRate.TabIndex = 49;
            this.Lab_ImpurityRate.Text = "Label19";
            this.Lab_ImpurityRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_Model
            // 
            this.Btn_Model.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Model.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Model.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Model.Location = new System.Drawing.Point(275, 249);
            this.Btn_Model.Name = "Btn_Model";
            this.Btn_Model.Size = new System.Drawing.Size(23, 23);
            this.Btn_Model.TabIndex = 16;
            this.Btn_Model.UseVisualStyleBackColor = true;
            this.Btn_Model.Click += new System.EventHandler(this.Btn_Model_Click);
            // 
            // Lab_Code
            // 
            this.Lab_Code.AutoSize = true;
            this.Lab_Code.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Code.Location = new System.Drawing.Point(430, 17);
            this.Lab_Code.Name = "Lab_Code";
            this.Lab_Code.Size = new System.Drawing.Size(0, 14);
            this.Lab_Code.TabIndex = 1001;
            this.Lab_Code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(388, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 1002;
            this.label1.Text = "序号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_Driver
            // 
            this.Lab_Driver.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Driver.Location = new System.Drawing.Point(16, 282);
            this.Lab_Driver.Name = "Lab_Driver";
            this.Lab_Driver.Size = new System.Drawing.Size(89, 20);
            this.Lab_Driver.TabIndex = 1003;
            this.Lab_Driver.Text = "Label20";
            this.Lab_Driver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lab_TxtBy1
            // 
            this.Lab_TxtBy1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_TxtBy1.Location = new System.Drawing.Point(16, 313);
            this.Lab_TxtBy1.Name = "Lab_TxtBy1";
            this.Lab_TxtBy1.Size = new System.Drawing.Size(89, 20);
            this.Lab_TxtBy1.TabIndex = 1004;
            this.Lab_TxtBy1.Text = "Label21";
            this.Lab_TxtBy1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_Driver
            // 
            this.Btn_Driver.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Driver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Driver.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Driver.Location = new System.Drawing.Point(275, 279);
            this.Btn_Driver.Name = "Btn_Driver";
            this.Btn_Driver.Size = new System.Drawing.Size(23, 23);
            this.Btn_Driver.TabIndex = 1007;
            this.Btn_Driver.UseVisualStyleBackColor = true;
            this.Btn_Driver.Click += new System.EventHandler(this.Btn_Driver_Click);
            // 
            // Btn_Spare
            // 
            this.Btn_Spare.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.Btn_Spare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_Spare.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Btn_Spare.Location = new System.Drawing.Point(275, 309);
            this.Btn_Spare.Name = "Btn_Spare";
            this.Btn_Spare.Size = new System.Drawing.Size(23, 23);
            this.Btn_Spare.TabIndex = 1008;
            this.Btn_Spare.UseVisualStyleBackColor = true;
            this.Btn_Spare.Visible = false;
            // 
            // Weight_Oper
            // 
            this.Weight_Oper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Weight_Oper.Controls.Add(this.Btn_Fresh);
            this.Weight_Oper.Controls.Add(this.Btn_Tare);
            this.Weight_Oper.Controls.Add(this.Btn_Print);
            this.Weight_Oper.Controls.Add(this.Btn_Save);
            this.Weight_Oper.Controls.Add(this.Btn_Gross);
            this.Weight_Oper.Location = new System.Drawing.Point(716, 84);
            this.Weight_Oper.Name = "Weight_Oper";
            this.Weight_Oper.Size = new System.Drawing.Size(226, 259);
            this.Weight_Oper.TabIndex = 1009;
            this.Weight_Oper.TabStop = false;
            // 
            // Btn_Tare
            // 
            this.Btn_Tare.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Tare.Location = new System.Drawing.Point(122, 13);
            this.Btn_Tare.Name = "Btn_Tare";
            this.Btn_Tare.Size = new System.Drawing.Size(94, 55);
            this.Btn_Tare.TabIndex = 1025;
            this.Btn_Tare.Text = "取皮重";
            this.Btn_Tare.UseVisualStyleBackColor = true;
            this.Btn_Tare.Click += new System.EventHandler(this.Btn_Tare_Click);
            // 
            // Btn_Gross
            // 
            this.Btn_Gross.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_Gross.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Btn_Gross.Location = new System.Drawing.Point(10, 13);
            this.Btn_Gross.Name = "Btn_Gross";
            this.Btn_Gross.Size = new System.Drawing.Size(94, 55);
            this.Btn_Gross.TabIndex = 1024;
            this.Btn_Gross.Text = "取毛重";
            this.Btn_Gross.UseVisualStyleBackColor = true;
            this.Btn_Gross.Click += new System.EventHandler(this.Btn_Gross_Click);
            // 
            // Lab_Card
            // 
            this.Lab_Card.AutoSize = true;
            this.Lab_Card.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Card.Location = new System.Drawing.Point(388, 47);
            this.Lab_Card.Name = "Lab_Card";
            this.Lab_Card.Size = new System.Drawing.Size(35, 14);
            this.Lab_Card.TabIndex = 1010;
            this.Lab_Card.Text = "卡号";
            this.Lab_Card.Visible = false;
            // 
            // Weight_Info
            // 
            this.Weight_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Weight_Info.Controls.Add(this.FloatTxt_Tare);
            this.Weight_Info.Controls.Add(this.Lab_NumBy2);
            this.Weight_Info.Controls.Add(this.Txt_NumBy2);
            this.Weight_Info.Controls.Add(this.Lab_NumBy1);
            this.Weight_Info.Controls.Add(this.Txt_NumBy1);
            this.Weight_Info.Controls.Add(this.button1);
            this.Weight_Info.Controls.Add(this.Lab_TxtBy2);
            this.Weight_Info.Controls.Add(this.Txt_TxtBy2);
            this.Weight_Info.Controls.Add(this.FloatTxt_Impurity);
            this.Weight_Info.Controls.Add(this.FloatTxt_DeductWei);
            this.Weight_Info.Controls.Add(this.FloatTxt_InhereWei);
            this.Weight_Info.Controls.Add(this.Lab_CarCode);
            this.Weight_Info.Controls.Add(this.Lab_Type);
            this.Weight_Info.Controls.Add(this.Lab_Item);
            this.Weight_Info.Controls.Add(this.label1);
            this.Weight_Info.Controls.Add(this.Lab_Specs);
            this.Weight_Info.Controls.Add(this.Lab_Code);
            this.Weight_Info.Controls.Add(this.Lab_Place);
            this.Weight_Info.Controls.Add(this.Lab_ImpurityRate);
            this.Weight_Info.Controls.Add(this.Lab_Send);
            this.Weight_Info.Controls.Add(this.Lab_DeductRate);
            this.Weight_Info.Controls.Add(this.Lab_Accept);
            this.Weight_Info.Controls.Add(this.Lab_Impurity);
            this.Weight_Info.Controls.Add(this.Txt_CarCode);
            this.Weight_Info.Controls.Add(this.Lab_DeductWei);
            this.Weight_Info.Controls.Add(this.Txt_Item);
            this.Weight_Info.Controls.Add(this.Lab_Money);
            this.Weight_Info.Controls.Add(this.Txt_Specs);
            this.Weight_Info.Controls.Add(this.Lab_Price);
            this.Weight_Info.Controls.Add(this.Txt_Place);
            this.Weight_Info.Controls.Add(this.Lab_EndNet);
            this.Weight_Info.Controls.Add(this.Txt_Send);
            this.Weight_Info.Controls.Add(this.Lab_Net);
            this.Weight_Info.Controls.Add(this.Txt_Accept);
            this.Weight_Info.Controls.Add(this.Lab_Tare);
            this.Weight_Info.Controls.Add(this.Com_Type);
            this.Weight_Info.Controls.Add(this.Lab_Gross);
            this.Weight_Info.Controls.Add(this.Btn_CarCode);
            this.Weight_Info.Controls.Add(this.FloatTxt_ImpurityRate);
            this.Weight_Info.Controls.Add(this.Btn_Item);
            this.Weight_Info.Controls.Add(this.Btn_Specs);
            this.Weight_Info.Controls.Add(this.FloatTxt_DeductRate);
            this.Weight_Info.Controls.Add(this.Btn_Place);
            this.Weight_Info.Controls.Add(this.Btn_Send);
            this.Weight_Info.Controls.Add(this.FloatTxt_Money);
            this.Weight_Info.Controls.Add(this.Btn_Accept);
            this.Weight_Info.Controls.Add(this.FloatTxt_Price);
            this.Weight_Info.Controls.Add(this.Btn_Carry);
            this.Weight_Info.Controls.Add(this.FloatTxt_EndNet);
            this.Weight_Info.Controls.Add(this.Txt_Carry);
            this.Weight_Info.Controls.Add(this.FloatTxt_Net);
            this.Weight_Info.Controls.Add(this.Txt_Model);
            this.Weight_Info.Controls.Add(this.Lab_Carry);
            this.Weight_Info.Controls.Add(this.FloatTxt_Gross);
            this.Weight_Info.Controls.Add(this.Lab_Model);
            this.Weight_Info.Controls.Add(this.Lab_ImpurityRatePercent);
            this.Weight_Info.Controls.Add(this.Btn_Model);
            this.Weight_Info.Controls.Add(this.Lab_DeductRatePercent);
            this.Weight_Info.Controls.Add(this.Lab_Driver);
            this.Weight_Info.Controls.Add(this.Btn_Spare);
            this.Weight_Info.Controls.Add(this.Lab_TxtBy1);
            this.Weight_Info.Controls.Add(this.Btn_Driver);
            this.Weight_Info.Controls.Add(this.Txt_Driver);
            this.Weight_Info.Controls.Add(this.Txt_TxtBy1);
            this.Weight_Info.Controls.Add(this.Lab_InhereWei);
            this.Weight_Info.Controls.Add(this.Lab_DifferWei);
            this.Weight_Info.Controls.Add(this.FloatTxt_DifferWei);
            this.Weight_Info.Controls.Add(this.Txt_Card);
            this.Weight_Info.Controls.Add(this.Lab_Card);
            this.Weight_Info.Controls.Add(this.Pb_IdCard);
            this.Weight_Info.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Weight_Info.Location = new System.Drawing.Point(27, 11);
            this.Weight_Info.Name = "Weight_Info";
            this.Weight_Info.Size = new System.Drawing.Size(645, 369);
            this.Weight_Info.TabIndex = 1012;
            this.Weight_Info.TabStop = false;
            this.Weight_Info.Text = "称重信息";
            // 
            // FloatTxt_Tare
            // 
            this.FloatTxt_Tare.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_Tare.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_Tare.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_Tare.Location = new System.Drawing.Point(427, 69);
            this.FloatTxt_Tare.Name = "FloatTxt_Tare";
            this.FloatTxt_Tare.ReadOnly = true;
            this.FloatTxt_Tare.Size = new System.Drawing.Size(159, 23);
            this.FloatTxt_Tare.TabIndex = 18;
            this.FloatTxt_Tare.TableFlag = true;
            this.FloatTxt_Tare.Tag = "";
            this.FloatTxt_Tare.Text = "0";
            this.FloatTxt_Tare.Upper = false;
            this.FloatTxt_Tare.DoubleClick += new System.EventHandler(this.FloatTxt_Tare_DoubleClick);
            // 
            // Lab_NumBy2
            // 
            this.Lab_NumBy2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_NumBy2.Location = new System.Drawing.Point(332, 312);
            this.Lab_NumBy2.Name = "Lab_NumBy2";
            this.Lab_NumBy2.Size = new System.Drawing.Size(89, 20);
            this.Lab_NumBy2.TabIndex = 1023;
            this.Lab_NumBy2.Text = "Label14";
            this.Lab_NumBy2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_NumBy2
            // 
            this.Txt_NumBy2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_NumBy2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_NumBy2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_NumBy2.Location = new System.Drawing.Point(427, 309);
            this.Txt_NumBy2.Name = "Txt_NumBy2";
            this.Txt_NumBy2.Size = new System.Drawing.Size(159, 23);
            this.Txt_NumBy2.TabIndex = 1022;
            this.Txt_NumBy2.TableFlag = true;
            this.Txt_NumBy2.Tag = "";
            this.Txt_NumBy2.Text = "0";
            this.Txt_NumBy2.Upper = false;
            this.Txt_NumBy2.TextChanged += new System.EventHandler(this.Txt_NumBy2_TextChanged);
            // 
            // Lab_NumBy1
            // 
            this.Lab_NumBy1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_NumBy1.Location = new System.Drawing.Point(332, 283);
            this.Lab_NumBy1.Name = "Lab_NumBy1";
            this.Lab_NumBy1.Size = new System.Drawing.Size(89, 20);
            this.Lab_NumBy1.TabIndex = 1021;
            this.Lab_NumBy1.Text = "Label14";
            this.Lab_NumBy1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_NumBy1
            // 
            this.Txt_NumBy1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_NumBy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_NumBy1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_NumBy1.Location = new System.Drawing.Point(427, 280);
            this.Txt_NumBy1.Name = "Txt_NumBy1";
            this.Txt_NumBy1.Size = new System.Drawing.Size(159, 23);
            this.Txt_NumBy1.TabIndex = 1020;
            this.Txt_NumBy1.TableFlag = true;
            this.Txt_NumBy1.Tag = "";
            this.Txt_NumBy1.Text = "0";
            this.Txt_NumBy1.Upper = false;
            this.Txt_NumBy1.TextChanged += new System.EventHandler(this.Txt_NumBy1_TextChanged);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::WELSATRA.Properties.Resources.Btn_Preview1;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(275, 338);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 23);
            this.button1.TabIndex = 1019;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // Lab_TxtBy2
            // 
            this.Lab_TxtBy2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_TxtBy2.Location = new System.Drawing.Point(16, 342);
            this.Lab_TxtBy2.Name = "Lab_TxtBy2";
            this.Lab_TxtBy2.Size = new System.Drawing.Size(89, 20);
            this.Lab_TxtBy2.TabIndex = 1017;
            this.Lab_TxtBy2.Text = "Label21";
            this.Lab_TxtBy2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_TxtBy2
            // 
            this.Txt_TxtBy2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_TxtBy2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_TxtBy2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_TxtBy2.Location = new System.Drawing.Point(112, 338);
            this.Txt_TxtBy2.Name = "Txt_TxtBy2";
            this.Txt_TxtBy2.Size = new System.Drawing.Size(163, 23);
            this.Txt_TxtBy2.TabIndex = 1018;
            this.Txt_TxtBy2.TableFlag = false;
            this.Txt_TxtBy2.Tag = "";
            this.Txt_TxtBy2.Upper = false;
            // 
            // FloatTxt_Impurity
            // 
            this.FloatTxt_Impurity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_Impurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_Impurity.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_Impurity.Location = new System.Drawing.Point(391, 249);
            this.FloatTxt_Impurity.Name = "FloatTxt_Impurity";
            this.FloatTxt_Impurity.Size = new System.Drawing.Size(75, 23);
            this.FloatTxt_Impurity.TabIndex = 25;
            this.FloatTxt_Impurity.TableFlag = true;
            this.FloatTxt_Impurity.Tag = "";
            this.FloatTxt_Impurity.Text = "0";
            this.FloatTxt_Impurity.Upper = false;
            this.FloatTxt_Impurity.TextChanged += new System.EventHandler(this.FloatTxt_Impurity_TextChanged);
            // 
            // FloatTxt_DeductWei
            // 
            this.FloatTxt_DeductWei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_DeductWei.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_DeductWei.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_DeductWei.Location = new System.Drawing.Point(391, 219);
            this.FloatTxt_DeductWei.Name = "FloatTxt_DeductWei";
            this.FloatTxt_DeductWei.Size = new System.Drawing.Size(75, 23);
            this.FloatTxt_DeductWei.TabIndex = 23;
            this.FloatTxt_DeductWei.TableFlag = true;
            this.FloatTxt_DeductWei.Tag = "";
            this.FloatTxt_DeductWei.Text = "0";
            this.FloatTxt_DeductWei.Upper = false;
            this.FloatTxt_DeductWei.TextChanged += new System.EventHandler(this.FloatTxt_DeductWei_TextChanged);
            // 
            // FloatTxt_InhereWei
            // 
            this.FloatTxt_InhereWei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_InhereWei.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_InhereWei.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_InhereWei.Location = new System.Drawing.Point(391, 219);
            this.FloatTxt_InhereWei.Name = "FloatTxt_InhereWei";
            this.FloatTxt_InhereWei.Size = new System.Drawing.Size(75, 23);
            this.FloatTxt_InhereWei.TabIndex = 1014;
            this.FloatTxt_InhereWei.TableFlag = true;
            this.FloatTxt_InhereWei.Tag = "";
            this.FloatTxt_InhereWei.Text = "0";
            this.FloatTxt_InhereWei.Upper = false;
            this.FloatTxt_InhereWei.Visible = false;
            this.FloatTxt_InhereWei.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FloatTxt_InhereWei_KeyUp);
            // 
            // Txt_CarCode
            // 
            this.Txt_CarCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_CarCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_CarCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_CarCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Txt_CarCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_CarCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_CarCode.Location = new System.Drawing.Point(112, 39);
            this.Txt_CarCode.MaxLength = 255;
            this.Txt_CarCode.Name = "Txt_CarCode";
            this.Txt_CarCode.Size = new System.Drawing.Size(163, 23);
            this.Txt_CarCode.TabIndex = 1;
            this.Txt_CarCode.TableFlag = true;
            this.Txt_CarCode.Tag = "";
            this.Txt_CarCode.Upper = false;
            this.Txt_CarCode.DoubleClick += new System.EventHandler(this.Txt_CarCode_DoubleClick);
            this.Txt_CarCode.Leave += new System.EventHandler(this.Txt_CarCode_Leave);
            // 
            // Txt_Item
            // 
            this.Txt_Item.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Item.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Item.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Item.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Item.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Item.Location = new System.Drawing.Point(112, 69);
            this.Txt_Item.Name = "Txt_Item";
            this.Txt_Item.Size = new System.Drawing.Size(163, 23);
            this.Txt_Item.TabIndex = 3;
            this.Txt_Item.TableFlag = false;
            this.Txt_Item.Tag = "";
            this.Txt_Item.Upper = false;
            this.Txt_Item.Enter += new System.EventHandler(this.Txt_Item_Enter);
            this.Txt_Item.DoubleClick += new System.EventHandler(this.Txt_Item_DoubleClick);
            this.Txt_Item.Leave += new System.EventHandler(this.Txt_Item_Leave);
            this.Txt_Item.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Item_KeyDown);
            // 
            // Txt_Specs
            // 
            this.Txt_Specs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Specs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Specs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Specs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Specs.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Specs.Location = new System.Drawing.Point(112, 99);
            this.Txt_Specs.Name = "Txt_Specs";
            this.Txt_Specs.Size = new System.Drawing.Size(163, 23);
            this.Txt_Specs.TabIndex = 5;
            this.Txt_Specs.TableFlag = false;
            this.Txt_Specs.Tag = "";
            this.Txt_Specs.Upper = false;
            this.Txt_Specs.Enter += new System.EventHandler(this.Txt_Specs_Enter);
            this.Txt_Specs.DoubleClick += new System.EventHandler(this.Txt_Specs_DoubleClick);
            this.Txt_Specs.Leave += new System.EventHandler(this.Txt_Specs_Leave);
            this.Txt_Specs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Specs_KeyDown);
            // 
            // Txt_Place
            // 
            this.Txt_Place.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Place.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Place.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Place.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Place.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Place.Location = new System.Drawing.Point(112, 129);
            this.Txt_Place.Name = "Txt_Place";
            this.Txt_Place.Size = new System.Drawing.Size(163, 23);
            this.Txt_Place.TabIndex = 7;
            this.Txt_Place.TableFlag = false;
            this.Txt_Place.Tag = "";
            this.Txt_Place.Upper = false;
            this.Txt_Place.Enter += new System.EventHandler(this.Txt_Place_Enter);
            this.Txt_Place.DoubleClick += new System.EventHandler(this.Txt_Place_DoubleClick);
            this.Txt_Place.Leave += new System.EventHandler(this.Txt_Place_Leave);
            this.Txt_Place.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Place_KeyDown);
            // 
            // Txt_Send
            // 
            this.Txt_Send.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Send.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Send.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Send.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Send.Location = new System.Drawing.Point(112, 159);
            this.Txt_Send.Name = "Txt_Send";
            this.Txt_Send.Size = new System.Drawing.Size(163, 23);
            this.Txt_Send.TabIndex = 9;
            this.Txt_Send.TableFlag = false;
            this.Txt_Send.Tag = "";
            this.Txt_Send.Upper = false;
            this.Txt_Send.Enter += new System.EventHandler(this.Txt_Send_Enter);
            this.Txt_Send.DoubleClick += new System.EventHandler(this.Txt_Send_DoubleClick);
            this.Txt_Send.Leave += new System.EventHandler(this.Txt_Send_Leave);
            this.Txt_Send.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Send_KeyDown);
            // 
            // Txt_Accept
            // 
            this.Txt_Accept.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Accept.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Accept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Accept.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Accept.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Accept.Location = new System.Drawing.Point(112, 189);
            this.Txt_Accept.Name = "Txt_Accept";
            this.Txt_Accept.Size = new System.Drawing.Size(163, 23);
            this.Txt_Accept.TabIndex = 11;
            this.Txt_Accept.TableFlag = false;
            this.Txt_Accept.Tag = "";
            this.Txt_Accept.Upper = false;
            this.Txt_Accept.Enter += new System.EventHandler(this.Txt_Accept_Enter);
            this.Txt_Accept.DoubleClick += new System.EventHandler(this.Txt_Accept_DoubleClick);
            this.Txt_Accept.Leave += new System.EventHandler(this.Txt_Accept_Leave);
            this.Txt_Accept.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Accept_KeyDown);
            // 
            // Com_Type
            // 
            this.Com_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Com_Type.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Com_Type.FormattingEnabled = true;
            this.Com_Type.Location = new System.Drawing.Point(112, 11);
            this.Com_Type.Name = "Com_Type";
            this.Com_Type.Size = new System.Drawing.Size(163, 22);
            this.Com_Type.TabIndex = 0;
            this.Com_Type.text = null;
            this.Com_Type.value = null;
            this.Com_Type.SelectedIndexChanged += new System.EventHandler(this.Com_Type_SelectedIndexChanged);
            // 
            // FloatTxt_ImpurityRate
            // 
            this.FloatTxt_ImpurityRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_ImpurityRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_ImpurityRate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_ImpurityRate.Location = new System.Drawing.Point(539, 248);
            this.FloatTxt_ImpurityRate.Name = "FloatTxt_ImpurityRate";
            this.FloatTxt_ImpurityRate.Size = new System.Drawing.Size(62, 23);
            this.FloatTxt_ImpurityRate.TabIndex = 26;
            this.FloatTxt_ImpurityRate.TableFlag = true;
            this.FloatTxt_ImpurityRate.Tag = "";
            this.FloatTxt_ImpurityRate.Text = "0";
            this.FloatTxt_ImpurityRate.Upper = false;
            this.FloatTxt_ImpurityRate.TextChanged += new System.EventHandler(this.FloatTxt_ImpurityRate_TextChanged);
            // 
            // FloatTxt_DeductRate
            // 
            this.FloatTxt_DeductRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_DeductRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_DeductRate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_DeductRate.Location = new System.Drawing.Point(539, 219);
            this.FloatTxt_DeductRate.Name = "FloatTxt_DeductRate";
            this.FloatTxt_DeductRate.Size = new System.Drawing.Size(62, 23);
            this.FloatTxt_DeductRate.TabIndex = 24;
            this.FloatTxt_DeductRate.TableFlag = true;
            this.FloatTxt_DeductRate.Tag = "";
            this.FloatTxt_DeductRate.Text = "0";
            this.FloatTxt_DeductRate.Upper = false;
            this.FloatTxt_DeductRate.TextChanged += new System.EventHandler(this.FloatTxt_DeductRate_TextChanged);
            // 
            // FloatTxt_Money
            // 
            this.FloatTxt_Money.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_Money.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_Money.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_Money.Location = new System.Drawing.Point(427, 190);
            this.FloatTxt_Money.Name = "FloatTxt_Money";
            this.FloatTxt_Money.Size = new System.Drawing.Size(159, 23);
            this.FloatTxt_Money.TabIndex = 22;
            this.FloatTxt_Money.TableFlag = true;
            this.FloatTxt_Money.Tag = "";
            this.FloatTxt_Money.Text = "0";
            this.FloatTxt_Money.Upper = false;
            // 
            // FloatTxt_Price
            // 
            this.FloatTxt_Price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_Price.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_Price.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_Price.Location = new System.Drawing.Point(427, 160);
            this.FloatTxt_Price.Name = "FloatTxt_Price";
            this.FloatTxt_Price.Size = new System.Drawing.Size(159, 23);
            this.FloatTxt_Price.TabIndex = 21;
            this.FloatTxt_Price.TableFlag = true;
            this.FloatTxt_Price.Tag = "";
            this.FloatTxt_Price.Text = "0";
            this.FloatTxt_Price.Upper = false;
            this.FloatTxt_Price.Leave += new System.EventHandler(this.FloatTxt_Price_Leave);
            this.FloatTxt_Price.TextChanged += new System.EventHandler(this.FloatTxt_Price_TextChanged);
            // 
            // FloatTxt_EndNet
            // 
            this.FloatTxt_EndNet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_EndNet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_EndNet.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_EndNet.Location = new System.Drawing.Point(427, 130);
            this.FloatTxt_EndNet.Name = "FloatTxt_EndNet";
            this.FloatTxt_EndNet.ReadOnly = true;
            this.FloatTxt_EndNet.Size = new System.Drawing.Size(159, 23);
            this.FloatTxt_EndNet.TabIndex = 20;
            this.FloatTxt_EndNet.TableFlag = true;
            this.FloatTxt_EndNet.Tag = "";
            this.FloatTxt_EndNet.Text = "0";
            this.FloatTxt_EndNet.Upper = false;
            this.FloatTxt_EndNet.TextChanged += new System.EventHandler(this.FloatTxt_EndNet_TextChanged);
            // 
            // Txt_Carry
            // 
            this.Txt_Carry.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Carry.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Carry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Carry.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Carry.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Carry.Location = new System.Drawing.Point(112, 219);
            this.Txt_Carry.Name = "Txt_Carry";
            this.Txt_Carry.Size = new System.Drawing.Size(163, 23);
            this.Txt_Carry.TabIndex = 13;
            this.Txt_Carry.TableFlag = false;
            this.Txt_Carry.Tag = "";
            this.Txt_Carry.Upper = false;
            this.Txt_Carry.Enter += new System.EventHandler(this.Txt_Carry_Enter);
            this.Txt_Carry.DoubleClick += new System.EventHandler(this.Txt_Carry_DoubleClick);
            this.Txt_Carry.Leave += new System.EventHandler(this.Txt_Carry_Leave);
            this.Txt_Carry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Carry_KeyDown);
            // 
            // FloatTxt_Net
            // 
            this.FloatTxt_Net.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_Net.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_Net.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_Net.Location = new System.Drawing.Point(427, 99);
            this.FloatTxt_Net.Name = "FloatTxt_Net";
            this.FloatTxt_Net.ReadOnly = true;
            this.FloatTxt_Net.Size = new System.Drawing.Size(159, 23);
            this.FloatTxt_Net.TabIndex = 19;
            this.FloatTxt_Net.TableFlag = true;
            this.FloatTxt_Net.Tag = "";
            this.FloatTxt_Net.Text = "0";
            this.FloatTxt_Net.Upper = false;
            this.FloatTxt_Net.TextChanged += new System.EventHandler(this.FloatTxt_Net_TextChanged);
            // 
            // Txt_Model
            // 
            this.Txt_Model.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Model.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Model.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Model.Location = new System.Drawing.Point(112, 249);
            this.Txt_Model.Name = "Txt_Model";
            this.Txt_Model.Size = new System.Drawing.Size(163, 23);
            this.Txt_Model.TabIndex = 15;
            this.Txt_Model.TableFlag = false;
            this.Txt_Model.Tag = "";
            this.Txt_Model.Upper = false;
            this.Txt_Model.Enter += new System.EventHandler(this.Txt_Model_Enter);
            this.Txt_Model.DoubleClick += new System.EventHandler(this.Txt_Model_DoubleClick);
            this.Txt_Model.Leave += new System.EventHandler(this.Txt_Model_Leave);
            this.Txt_Model.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Model_KeyDown);
            // 
            // FloatTxt_Gross
            // 
            this.FloatTxt_Gross.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_Gross.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_Gross.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_Gross.Location = new System.Drawing.Point(427, 40);
            this.FloatTxt_Gross.Name = "FloatTxt_Gross";
            this.FloatTxt_Gross.ReadOnly = true;
            this.FloatTxt_Gross.Size = new System.Drawing.Size(159, 23);
            this.FloatTxt_Gross.TabIndex = 17;
            this.FloatTxt_Gross.TableFlag = true;
            this.FloatTxt_Gross.Tag = "";
            this.FloatTxt_Gross.Text = "0";
            this.FloatTxt_Gross.Upper = false;
            this.FloatTxt_Gross.DoubleClick += new System.EventHandler(this.FloatTxt_Gross_DoubleClick);
            // 
            // Txt_Driver
            // 
            this.Txt_Driver.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.Txt_Driver.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Txt_Driver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Driver.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Driver.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Driver.Location = new System.Drawing.Point(112, 279);
            this.Txt_Driver.Name = "Txt_Driver";
            this.Txt_Driver.Size = new System.Drawing.Size(163, 23);
            this.Txt_Driver.TabIndex = 1005;
            this.Txt_Driver.TableFlag = false;
            this.Txt_Driver.Tag = "";
            this.Txt_Driver.Upper = false;
            this.Txt_Driver.Enter += new System.EventHandler(this.Txt_Driver_Enter);
            this.Txt_Driver.DoubleClick += new System.EventHandler(this.Txt_Driver_DoubleClick);
            this.Txt_Driver.Leave += new System.EventHandler(this.Txt_Driver_Leave);
            this.Txt_Driver.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Driver_KeyDown);
            // 
            // Txt_TxtBy1
            // 
            this.Txt_TxtBy1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_TxtBy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_TxtBy1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_TxtBy1.Location = new System.Drawing.Point(112, 309);
            this.Txt_TxtBy1.Name = "Txt_TxtBy1";
            this.Txt_TxtBy1.Size = new System.Drawing.Size(163, 23);
            this.Txt_TxtBy1.TabIndex = 1006;
            this.Txt_TxtBy1.TableFlag = false;
            this.Txt_TxtBy1.Tag = "";
            this.Txt_TxtBy1.Upper = false;
            // 
            // Lab_InhereWei
            // 
            this.Lab_InhereWei.AutoSize = true;
            this.Lab_InhereWei.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_InhereWei.Location = new System.Drawing.Point(339, 224);
            this.Lab_InhereWei.Name = "Lab_InhereWei";
            this.Lab_InhereWei.Size = new System.Drawing.Size(49, 14);
            this.Lab_InhereWei.TabIndex = 1013;
            this.Lab_InhereWei.Text = "原发数";
            this.Lab_InhereWei.Visible = false;
            // 
            // Lab_DifferWei
            // 
            this.Lab_DifferWei.AutoSize = true;
            this.Lab_DifferWei.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_DifferWei.Location = new System.Drawing.Point(501, 224);
            this.Lab_DifferWei.Name = "Lab_DifferWei";
            this.Lab_DifferWei.Size = new System.Drawing.Size(35, 14);
            this.Lab_DifferWei.TabIndex = 1015;
            this.Lab_DifferWei.Text = "差吨";
            this.Lab_DifferWei.Visible = false;
            // 
            // FloatTxt_DifferWei
            // 
            this.FloatTxt_DifferWei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FloatTxt_DifferWei.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FloatTxt_DifferWei.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.FloatTxt_DifferWei.Location = new System.Drawing.Point(539, 219);
            this.FloatTxt_DifferWei.Name = "FloatTxt_DifferWei";
            this.FloatTxt_DifferWei.ReadOnly = true;
            this.FloatTxt_DifferWei.Size = new System.Drawing.Size(62, 23);
            this.FloatTxt_DifferWei.TabIndex = 1016;
            this.FloatTxt_DifferWei.TableFlag = true;
            this.FloatTxt_DifferWei.Tag = "";
            this.FloatTxt_DifferWei.Text = "0";
            this.FloatTxt_DifferWei.Upper = false;
            this.FloatTxt_DifferWei.Visible = false;
            // 
            // Txt_Card
            // 
            this.Txt_Card.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Card.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Txt_Card.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Card.Location = new System.Drawing.Point(427, 40);
            this.Txt_Card.Name = "Txt_Card";
            this.Txt_Card.Size = new System.Drawing.Size(159, 23);
            this.Txt_Card.TabIndex = 1011;
            this.Txt_Card.TableFlag = true;
            this.Txt_Card.Tag = "";
            this.Txt_Card.Upper = false;
            this.Txt_Card.Visible = false;
            // 
            // Pb_IdCard
            // 
            this.Pb_IdCard.Image = global::WELSATRA.Properties.Resources.T_M_IDCard;
            this.Pb_IdCard.InitialImage = null;
            this.Pb_IdCard.Location = new System.Drawing.Point(612, 9);
            this.Pb_IdCard.Name = "Pb_IdCard";
            this.Pb_IdCard.Size = new System.Drawing.Size(33, 41);
            this.Pb_IdCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pb_IdCard.TabIndex = 1012;
            this.Pb_IdCard.TabStop = false;
            this.Pb_IdCard.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBox3.Controls.Add(this.Btn_Reset);
            this.groupBox3.Controls.Add(this.Btn_Query);
            this.groupBox3.Controls.Add(this.cmb_SelectType);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.dtp_EndTime);
            this.groupBox3.Controls.Add(this.dtp_BeginTime);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.Weight_Oper);
            this.groupBox3.Controls.Add(this.Weight_Info);
            this.groupBox3.Controls.Add(this.Gb_RoadSluice);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(0, 88);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(992, 408);
            this.groupBox3.TabIndex = 1013;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "";
            // 
            // Btn_Reset
            // 
            this.Btn_Reset.Location = new System.Drawing.Point(683, 383);
            this.Btn_Reset.Name = "Btn_Reset";
            this.Btn_Reset.Size = new System.Drawing.Size(75, 23);
            this.Btn_Reset.TabIndex = 1022;
            this.Btn_Reset.Text = "重置";
            this.Btn_Reset.UseVisualStyleBackColor = true;
            this.Btn_Reset.Click += new System.EventHandler(this.Btn_Reset_Click);
            // 
            // Btn_Query
            // 
            this.Btn_Query.Location = new System.Drawing.Point(602, 383);
            this.Btn_Query.Name = "Btn_Query";
            this.Btn_Query.Size = new System.Drawing.Size(75, 23);
            this.Btn_Query.TabIndex = 1021;
            this.Btn_Query.Text = "刷新";
            this.Btn_Query.UseVisualStyleBackColor = true;
            this.Btn_Query.Click += new System.EventHandler(this.Btn_Query_Click);
            // 
            // cmb_SelectType
            // 
            this.cmb_SelectType.FormattingEnabled = true;
            this.cmb_SelectType.Items.AddRange(new object[] {
            "查询所有记录",
            "查询已完成的记录",
            "查询未完成的记录"});
            this.cmb_SelectType.Location = new System.Drawing.Point(475, 385);
            this.cmb_SelectType.Name = "cmb_SelectType";
            this.cmb_SelectType.Size = new System.Drawing.Size(121, 20);
            this.cmb_SelectType.TabIndex = 1020;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(416, 388);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 1019;
            this.label4.Text = "查询类型";
            // 
            // dtp_EndTime
            // 
            this.dtp_EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_EndTime.Location = new System.Drawing.Point(299, 384);
            this.dtp_EndTime.Name = "dtp_EndTime";
            this.dtp_EndTime.Size = new System.Drawing.Size(108, 21);
            this.dtp_EndTime.TabIndex = 1018;
            // 
            // dtp_BeginTime
            // 
            this.dtp_BeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_BeginTime.Location = new System.Drawing.Point(115, 384);
            this.dtp_BeginTime.Name = "dtp_BeginTime";
            this.dtp_BeginTime.Size = new System.Drawing.Size(108, 21);
            this.dtp_BeginTime.TabIndex = 1017;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 388);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 1016;
            this.label3.Text = "结束日期：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 388);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1015;
            this.label2.Text = "开始日期：";
            // 
            // Gb_RoadSluice
            // 
            this.Gb_RoadSluice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Gb_RoadSluice.Controls.Add(this.Lab_RoadSluice2);
            this.Gb_RoadSluice.Controls.Add(this.Lab_RoadSluice1);
            this.Gb_RoadSluice.Controls.Add(this.PB_RoadSluice2);
            this.Gb_RoadSluice.Controls.Add(this.PB_RoadSluice1);
            this.Gb_RoadSluice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Gb_RoadSluice.Location = new System.Drawing.Point(716, 26);
            this.Gb_RoadSluice.Name = "Gb_RoadSluice";
            this.Gb_RoadSluice.Size = new System.Drawing.Size(226, 162);
            this.Gb_RoadSluice.TabIndex = 1014;
            this.Gb_RoadSluice.TabStop = false;
            this.Gb_RoadSluice.Visible = false;
            // 
            // Lab_RoadSluice2
            // 
            this.Lab_RoadSluice2.AutoSize = true;
            this.Lab_RoadSluice2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_RoadSluice2.Location = new System.Drawing.Point(141, 97);
            this.Lab_RoadSluice2.Name = "Lab_RoadSluice2";
            this.Lab_RoadSluice2.Size = new System.Drawing.Size(41, 12);
            this.Lab_RoadSluice2.TabIndex = 1017;
            this.Lab_RoadSluice2.Text = "道闸二";
            // 
            // Lab_RoadSluice1
            // 
            this.Lab_RoadSluice1.AutoSize = true;
            this.Lab_RoadSluice1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_RoadSluice1.Location = new System.Drawing.Point(28, 97);
            this.Lab_RoadSluice1.Name = "Lab_RoadSluice1";
            this.Lab_RoadSluice1.Size = new System.Drawing.Size(41, 12);
            this.Lab_RoadSluice1.TabIndex = 1016;
            this.Lab_RoadSluice1.Text = "道闸一";
            // 
            // PB_RoadSluice2
            // 
            this.PB_RoadSluice2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PB_RoadSluice2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_RoadSluice2.Location = new System.Drawing.Point(131, 19);
            this.PB_RoadSluice2.Name = "PB_RoadSluice2";
            this.PB_RoadSluice2.Size = new System.Drawing.Size(70, 68);
            this.PB_RoadSluice2.TabIndex = 1015;
            this.PB_RoadSluice2.TabStop = false;
            this.PB_RoadSluice2.Click += new System.EventHandler(this.PB_RoadSluice2_Click);
            // 
            // PB_RoadSluice1
            // 
            this.PB_RoadSluice1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PB_RoadSluice1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_RoadSluice1.Location = new System.Drawing.Point(19, 19);
            this.PB_RoadSluice1.Name = "PB_RoadSluice1";
            this.PB_RoadSluice1.Size = new System.Drawing.Size(70, 68);
            this.PB_RoadSluice1.TabIndex = 1014;
            this.PB_RoadSluice1.TabStop = false;
            this.PB_RoadSluice1.Click += new System.EventHandler(this.PB_RoadSluice1_Click);
            // 
            // Gv_Weight
            // 
            this.Gv_Weight.AllowUserToAddRows = false;
            this.Gv_Weight.AllowUserToDeleteRows = false;
            this.Gv_Weight.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Gv_Weight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Gv_Weight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Gv_Weight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Code,
            this.Col_CarCode,
            this.Col_Card,
            this.Col_Type,
            this.Col_Item,
            this.Col_Specs,
            this.Col_Place,
            this.Col_Gross,
            this.Col_Tare,
            this.Col_Send,
            this.Col_Accept,
            this.Col_Carry,
            this.Col_InhereWei,
            this.Col_DifferWei,
            this.Col_G_Oper,
            this.Col_T_Oper,
            this.Col_Model,
            this.Col_Driver,
            this.Col_Spare,
            this.Col_G_Time,
            this.Col_T_Time,
            this.Col_TxtBy2,
            this.Col_NumBy1,
            this.Col_NumBy2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Gv_Weight.DefaultCellStyle = dataGridViewCellStyle2;
            this.Gv_Weight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Gv_Weight.EnterNextRow = true;
            this.Gv_Weight.Location = new System.Drawing.Point(0, 496);
            this.Gv_Weight.Name = "Gv_Weight";
            this.Gv_Weight.ReadOnly = true;
            this.Gv_Weight.RowCode = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Gv_Weight.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Gv_Weight.RowTemplate.Height = 23;
            this.Gv_Weight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Gv_Weight.Size = new System.Drawing.Size(992, 178);
            this.Gv_Weight.TabIndex = 1000;
            this.Gv_Weight.Total = false;
            this.Gv_Weight.TotalText = "";
            this.Gv_Weight.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Gv_Weight_CellDoubleClick);
            // 
            // Col_Code
            // 
            this.Col_Code.DataPropertyName = "Code";
            this.Col_Code.HeaderText = "Code";
            this.Col_Code.Name = "Col_Code";
            this.Col_Code.ReadOnly = true;
            // 
            // Col_CarCode
            // 
            this.Col_CarCode.DataPropertyName = "CarCode";
            this.Col_CarCode.HeaderText = "CarCode";
            this.Col_CarCode.Name = "Col_CarCode";
            this.Col_CarCode.ReadOnly = true;
            // 
            // Col_Card
            // 
            this.Col_Card.DataPropertyName = "Card";
            this.Col_Card.HeaderText = "Card";
            this.Col_Card.Name = "Col_Card";
            this.Col_Card.ReadOnly = true;
            // 
            // Col_Type
            // 
            this.Col_Type.DataPropertyName = "Type";
            this.Col_Type.HeaderText = "Type";
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.ReadOnly = true;
            // 
            // Col_Item
            // 
            this.Col_Item.DataPropertyName = "Item";
            this.Col_Item.HeaderText = "Item";
            this.Col_Item.Name = "Col_Item";
            this.Col_Item.ReadOnly = true;
            // 
            // Col_Specs
            // 
            this.Col_Specs.DataPropertyName = "Specs";
            this.Col_Specs.HeaderText = "Specs";
            this.Col_Specs.Name = "Col_Specs";
            this.Col_Specs.ReadOnly = true;
            // 
            // Col_Place
            // 
            this.Col_Place.DataPropertyName = "Place";
            this.Col_Place.HeaderText = "Place";
            this.Col_Place.Name = "Col_Place";
            this.Col_Place.ReadOnly = true;
            // 
            // Col_Gross
            // 
            this.Col_Gross.DataPropertyName = "Gross";
            this.Col_Gross.HeaderText = "Gross";
            this.Col_Gross.Name = "Col_Gross";
            this.Col_Gross.ReadOnly = true;
            // 
            // Col_Tare
            // 
            this.Col_Tare.DataPropertyName = "Tare";
            this.Col_Tare.HeaderText = "Tare";
            this.Col_Tare.Name = "Col_Tare";
            this.Col_Tare.ReadOnly = true;
            // 
            // Col_Send
            // 
            this.Col_Send.DataPropertyName = "Send";
            this.Col_Send.HeaderText = "Send";
            this.Col_Send.Name = "Col_Send";
            this.Col_Send.ReadOnly = true;
            // 
            // Col_Accept
            // 
            this.Col_Accept.DataPropertyName = "Accept";
            this.Col_Accept.HeaderText = "Accept";
            this.Col_Accept.Name = "Col_Accept";
            this.Col_Accept.ReadOnly = true;
            // 
            // Col_Carry
            // 
            this.Col_Carry.DataPropertyName = "Carry";
            this.Col_Carry.HeaderText = "Carry";
            this.Col_Carry.Name = "Col_Carry";
            this.Col_Carry.ReadOnly = true;
            // 
            // Col_InhereWei
            // 
            this.Col_InhereWei.DataPropertyName = "InhereWei";
            this.Col_InhereWei.HeaderText = "InhereWei";
            this.Col_InhereWei.Name = "Col_InhereWei";
            this.Col_InhereWei.ReadOnly = true;
            // 
            // Col_DifferWei
            // 
            this.Col_DifferWei.DataPropertyName = "DifferWei";
            this.Col_DifferWei.HeaderText = "DifferWei";
            this.Col_DifferWei.Name = "Col_DifferWei";
            this.Col_DifferWei.ReadOnly = true;
            // 
            // Col_G_Oper
            // 
            this.Col_G_Oper.DataPropertyName = "G_Oper";
            this.Col_G_Oper.HeaderText = "G_Oper";
            this.Col_G_Oper.Name = "Col_G_Oper";
            this.Col_G_Oper.ReadOnly = true;
            // 
            // Col_T_Oper
            // 
            this.Col_T_Oper.DataPropertyName = "T_Oper";
            this.Col_T_Oper.HeaderText = "T_Oper";
            this.Col_T_Oper.Name = "Col_T_Oper";
            this.Col_T_Oper.ReadOnly = true;
            // 
            // Col_Model
            // 
            this.Col_Model.DataPropertyName = "Model";
            this.Col_Model.HeaderText = "Model";
            this.Col_Model.Name = "Col_Model";
            this.Col_Model.ReadOnly = true;
            // 
            // Col_Driver
            // 
            this.Col_Driver.DataPropertyName = "Driver";
            this.Col_Driver.HeaderText = "Driver";
            this.Col_Driver.Name = "Col_Driver";
            this.Col_Driver.ReadOnly = true;
            // 
            // Col_Spare
            // 
            this.Col_Spare.DataPropertyName = "Spare";
            this.Col_Spare.HeaderText = "Spare";
            this.Col_Spare.Name = "Col_Spare";
            this.Col_Spare.ReadOnly = true;
            // 
            // Col_G_Time
            // 
            this.Col_G_Time.DataPropertyName = "G_Time";
            this.Col_G_Time.HeaderText = "G_Time";
            this.Col_G_Time.Name = "Col_G_Time";
            this.Col_G_Time.ReadOnly = true;
            // 
            // Col_T_Time
            // 
            this.Col_T_Time.DataPropertyName = "T_Time";
            this.Col_T_Time.HeaderText = "T_Time";
            this.Col_T_Time.Name = "Col_T_Time";
            this.Col_T_Time.ReadOnly = true;
            // 
            // Col_TxtBy2
            // 
            this.Col_TxtBy2.DataPropertyName = "TxtBy2";
            this.Col_TxtBy2.HeaderText = "TxtBy2";
            this.Col_TxtBy2.Name = "Col_TxtBy2";
            this.Col_TxtBy2.ReadOnly = true;
            // 
            // Col_NumBy1
            // 
            this.Col_NumBy1.DataPropertyName = "NumBy1";
            this.Col_NumBy1.HeaderText = "NumBy1";
            this.Col_NumBy1.Name = "Col_NumBy1";
            this.Col_NumBy1.ReadOnly = true;
            // 
            // Col_NumBy2
            // 
            this.Col_NumBy2.DataPropertyName = "NumBy2";
            this.Col_NumBy2.HeaderText = "NumBy2";
            this.Col_NumBy2.Name = "Col_NumBy2";
            this.Col_NumBy2.ReadOnly = true;
            // 
            // Gb_W_Info
            // 
            this.Gb_W_Info.BackColor = System.Drawing.SystemColors.Control;
            this.Gb_W_Info.Controls.Add(this.Wei_Two);
            this.Gb_W_Info.Controls.Add(this.Wei_One);
            this.Gb_W_Info.Controls.Add(this.mycomm);
            this.Gb_W_Info.Controls.Add(this.Lab_Company);
            this.Gb_W_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.Gb_W_Info.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Gb_W_Info.Location = new System.Drawing.Point(0, 0);
            this.Gb_W_Info.Name = "Gb_W_Info";
            this.Gb_W_Info.Size = new System.Drawing.Size(992, 88);
            this.Gb_W_Info.TabIndex = 122;
            this.Gb_W_Info.TabStop = false;
            this.Gb_W_Info.Tag = "SingleWeight";
            // 
            // Wei_Two
            // 
            this.Wei_Two.AutoSize = true;
            this.Wei_Two.Location = new System.Drawing.Point(357, 57);
            this.Wei_Two.Name = "Wei_Two";
            this.Wei_Two.Size = new System.Drawing.Size(71, 16);
            this.Wei_Two.TabIndex = 14;
            this.Wei_Two.TabStop = true;
            this.Wei_Two.Text = "两次称重";
            this.Wei_Two.UseVisualStyleBackColor = true;
            this.Wei_Two.Visible = false;
            // 
            // Wei_One
            // 
            this.Wei_One.AutoSize = true;
            this.Wei_One.Location = new System.Drawing.Point(357, 20);
            this.Wei_One.Name = "Wei_One";
            this.Wei_One.Size = new System.Drawing.Size(71, 16);
            this.Wei_One.TabIndex = 13;
            this.Wei_One.TabStop = true;
            this.Wei_One.Text = "一次称重";
            this.Wei_One.UseVisualStyleBackColor = true;
            this.Wei_One.Visible = false;
            // 
            // mycomm
            // 
            this.mycomm.BackColor = System.Drawing.SystemColors.Control;
            this.mycomm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mycomm.CardValue = "";
            this.mycomm.ConvertType = 0;
            this.mycomm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mycomm.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.mycomm.Infrared1 = false;
            this.mycomm.Infrared2 = false;
            this.mycomm.InfraredState = false;
            this.mycomm.Location = new System.Drawing.Point(6, 8);
            this.mycomm.Name = "mycomm";
            this.mycomm.Point = 0;
            this.mycomm.RoadSluice1 = false;
            this.mycomm.RoadSluice2 = false;
            this.mycomm.Size = new System.Drawing.Size(325, 80);
            this.mycomm.StartPoint = ((float)(0F));
            this.mycomm.TabIndex = 12;
            this.mycomm.Unit = "kg";
            this.mycomm.weight += new MyComm.MyComm.Weight(this.mycomm_weight);
            this.mycomm.Steady_Event += new MyComm.MyComm.SteadyEvent(this.mycomm_Steady_Event);
            this.mycomm.Card_Event += new MyComm.MyComm.CardEvent(this.mycomm_Card_Event);
            // 
            // Lab_Company
            // 
            this.Lab_Company.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_Company.Location = new System.Drawing.Point(337, 17);
            this.Lab_Company.Name = "Lab_Company";
            this.Lab_Company.Size = new System.Drawing.Size(643, 68);
            this.Lab_Company.TabIndex = 11;
            this.Lab_Company.Text = "Lab_Companyd";
            this.Lab_Company.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // V_C_Weight
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(992, 674);
            this.Controls.Add(this.Gv_Weight);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.Gb_W_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(998, 699);
            this.Name = "V_C_Weight";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "车辆过磅";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.V_C_Weight_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.V_C_Weight_FormClosing);
            this.Load += new System.EventHandler(this.V_C_Weight_Load);
            this.Weight_Oper.ResumeLayout(false);
            this.Weight_Info.ResumeLayout(false);
            this.Weight_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pb_IdCard)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Gb_RoadSluice.ResumeLayout(false);
            this.Gb_RoadSluice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RoadSluice2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RoadSluice1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gv_Weight)).EndInit();
            this.Gb_W_Info.ResumeLayout(false);
            this.Gb_W_Info.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
