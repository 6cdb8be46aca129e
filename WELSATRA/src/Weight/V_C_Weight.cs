/*
 * Runs a weighbridge form. It reads settings from Config.dll through IniFile, and serial framing
 * rows from the XML files Meter.dll and CardParam.dll. With these it configures and opens the
 * meter and card-reader ports on the shared mycomm component, and it lists weighing records in
 * Gv_Weight. On load, ReadConfig must come before MeterOpen and CardOpen, because it sets
 * CardEnable, the data-format modes and the barrier flags that later steps use. Net turns the
 * gross and tare boxes into rounded net values in the shared Values model. Save routes Values to
 * WeightBLL.Save_Data under a key chosen by the card, select, stored-tare and gross/tare flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELSATRA.Weight;
using WELSATRA.SysInfo;
using WELSATRA.BaseClass;
using WELSATRA.BLL.SysInfo;
using WELSATRA.ConstVar;

namespace WELSATRA.Weight
{
    public partial class V_C_Weight : System.Windows.Forms.Form
    {
        SysInfo.Compute compute = new WELSATRA.SysInfo.Compute();
        /// <summary>
        /// Built when the form is constructed, so the path is fixed to Config.dll in the startup
        /// folder. Its RoadSluice, Meter, IdCard and DataFormat sections feed every configuration
        /// step below.
        /// </summary>
        BLL.PublicFun.IniFile inout = new WELSATRA.BLL.PublicFun.IniFile( Application.StartupPath + "\\Config.dll");
        /// <summary>
        /// Grid data source. Each call to Data() replaces it with a new table from
        /// WeightBLL.SelectALL rather than refilling it.
        /// </summary>
        DataTable dt_data = new DataTable();
        string _info;
        string DetectStart;
        string FullBalance;
        /// <summary>
        /// WeightType, MoneyMode and EndNetMode are parsed in ReadConfig. They keep 0 if parsing
        /// stops before them. EndNetMode is passed to EndNetFun in Net.
        /// </summary>
        int WeightType;
        int MoneyMode;
        int EndNetMode;
        /// <summary>
        /// When true, a first-time manual save inserts with key InsertSaverM. It is tested before
        /// the tare flag, so if both are true the M insert wins.
        /// </summary>
        bool _grossflag = false;
        private bool retgrossflag
        {
            set { _grossflag = value; }
            get { return _grossflag; }
        }
        /// <summary>
        /// Selects the InsertSaverP insert, but only when the gross flag is false.
        /// </summary>
        bool _tareflag = false;
        private bool rettareflag
        {
            set { _tareflag = value; }
            get { return _tareflag; }
        }
        /// <summary>
        /// True when the form is completing an already selected record. Save then takes its Update
        /// branch, and the flag is also passed into Save_Data.
        /// </summary>
        bool _selectflag = false;
        private bool retselectflag
        {
            set { _selectflag = value; }
            get { return _selectflag; }
        }
        /// <summary>
        /// Backing field for StoredTare. When true, a manual save goes to the "yucun" key instead
        /// of the insert/update branches.
        /// </summary>
        bool _StoredTare = false;
        bool _card = false;

        bool _selectname = false;

        /// <summary>
        /// Set to true after every successful Save.
        /// </summary>
        bool WeightLog = false;
        /// <summary>
        /// Starts true. Save clears it after a record is stored while barriers are enabled.
        /// </summary>
        bool RoadSluice = true;
        bool RoadSluice1 = false;
        /// <summary>
        /// Parsed from DataFormat. EnumCodeWay.CodeMean copies Lab_Code into Values.Code, and
        /// CodeDate blanks it. Any other value leaves Values.Code as the previous save left it.
        /// </summary>
        int CodeWay;
        /// <summary>
        /// Snapshot of Lab_Code.Text taken at the start of each manual or card save.
        /// </summary>
        string CodeValues = "";
        public string flag
        {
            set { _info = value; }
            get { return _info; }
        }
        public bool StoredTare
        {
            set { _StoredTare = value; }
            get { return _StoredTare; }
        }
        public bool selectcard
        {
            set { _card = value; }
            get { return _card; }
        }

        public bool selectname
        {
            set { _selectname = value; }
            get { return _selectname; }
        }

        /// <summary>
        /// Filled by NumDigitBLL.DataShow during load. Net reads its digit counts and rounding
        /// modes, so rounding uses this object's defaults until load has run.
        /// </summary>
        Model.SysInfo.C_NumDigit NumDigit = new WELSATRA.Model.SysInfo.C_NumDigit();
        /// <summary>
        /// One model reused for every save. Fields not written by GetData or the card branch keep
        /// the values from the last computation or save.
        /// </summary>
        Model.Weight.WeightModel Values = new WELSATRA.Model.Weight.WeightModel();
        Model.User.LUser User = new WELSATRA.Model.User.LUser();
        BLL.Weight.WeightBLL WeightBLL = new WELSATRA.BLL.Weight.WeightBLL();
        /// <summary>
        /// Defaults to false. It stays false whenever ReadConfig throws before reaching the IdCard
        /// Enable line.
        /// </summary>
        bool CardEnable;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bound to dt_data with AutoGenerateColumns off, so only the designer-defined Col_*
        /// columns are shown.
        /// </summary>
        private WELSATRA.Control.DataGridView.MyDataGridView Gv_Weight;
        private System.Windows.Forms.Label Lab_Type;
        private System.Windows.Forms.Label Lab_CarCode;
        private System.Windows.Forms.Label Lab_Item;
        private System.Windows.Forms.Label Lab_Specs;
        private System.Windows.Forms.Label Lab_Place;
        private System.Windows.Forms.Label Lab_Send;
        private System.Windows.Forms.Label Lab_Accept;
        private WELSATRA.Control.TextBox.TextBox Txt_CarCode;
        private WELSATRA.Control.TextBox.TextBox Txt_Item;
        private WELSATRA.Control.TextBox.TextBox Txt_Specs;
        private WELSATRA.Control.TextBox.TextBox Txt_Place;
        private WELSATRA.Control.TextBox.TextBox Txt_Send;
        private WELSATRA.Control.TextBox.TextBox Txt_Accept;
        private WELSATRA.Control.MyComboBox.MyComboBox Com_Type;
        private System.Windows.Forms.Label Lab_DeductRatePercent;
        private System.Windows.Forms.Label Lab_ImpurityRatePercent;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_Gross;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_Tare;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_Net;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_EndNet;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_Price;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_Money;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_DeductWei;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_DeductRate;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_Impurity;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_ImpurityRate;
        private System.Windows.Forms.Button Btn_CarCode;
        private System.Windows.Forms.Button Btn_Item;
        private System.Windows.Forms.Button Btn_Specs;
        private System.Windows.Forms.Button Btn_Place;
        private System.Windows.Forms.Button Btn_Send;
        private System.Windows.Forms.Button Btn_Accept;
        private System.Windows.Forms.Button Btn_Carry;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button Btn_Print;
        private System.Windows.Forms.Button Btn_Fresh;
        private WELSATRA.Control.TextBox.TextBox Txt_Carry;
        private WELSATRA.Control.TextBox.TextBox Txt_Model;
        private System.Windows.Forms.Label Lab_Carry;
        private System.Windows.Forms.Label Lab_Model;
        private System.Windows.Forms.Label Lab_Gross;
        private System.Windows.Forms.Label Lab_Tare;
        private System.Windows.Forms.Label Lab_Net;
        private System.Windows.Forms.Label Lab_EndNet;
        private System.Windows.Forms.Label Lab_Price;
        private System.Windows.Forms.Label Lab_Money;
        private System.Windows.Forms.Label Lab_DeductWei;
        private System.Windows.Forms.Label Lab_Impurity;
        private System.Windows.Forms.Label Lab_DeductRate;
        private System.Windows.Forms.Label Lab_ImpurityRate;
        private System.Windows.Forms.Button Btn_Model;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Lab_Driver;
        private System.Windows.Forms.Label Lab_TxtBy1;
        private WELSATRA.Control.TextBox.TextBox Txt_Driver;
        private WELSATRA.Control.TextBox.TextBox Txt_TxtBy1;
        private System.Windows.Forms.Button Btn_Driver;
        private System.Windows.Forms.Button Btn_Spare;
        private System.Windows.Forms.GroupBox Weight_Oper;
        private System.Windows.Forms.Label Lab_Card;
        public System.Windows.Forms.Label Lab_Code;
        private WELSATRA.Control.TextBox.TextBox Txt_Card;
        private System.Windows.Forms.GroupBox Weight_Info;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox PB_RoadSluice2;
        private System.Windows.Forms.PictureBox PB_RoadSluice1;
        private System.Windows.Forms.GroupBox Gb_RoadSluice;
        private System.Windows.Forms.Label Lab_RoadSluice2;
        private System.Windows.Forms.Label Lab_RoadSluice1;
        private System.Windows.Forms.PictureBox Pb_IdCard;
        private System.Windows.Forms.GroupBox Gb_W_Info;
        private System.Windows.Forms.Label Lab_Company;
        private System.Windows.Forms.Label Lab_InhereWei;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_DifferWei;
        private System.Windows.Forms.Label Lab_DifferWei;
        private WELSATRA.Control.TextBox.FloatTextBox FloatTxt_InhereWei;
        private System.Windows.Forms.Label Lab_NumBy2;
        private WELSATRA.Control.TextBox.FloatTextBox Txt_NumBy2;
        private System.Windows.Forms.Label Lab_NumBy1;
        private WELSATRA.Control.TextBox.FloatTextBox Txt_NumBy1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label Lab_TxtBy2;
        private WELSATRA.Control.TextBox.TextBox Txt_TxtBy2;
        /// <summary>
        /// Serial component shared by the meter, the card reader and the barrier flags. Save also
        /// reads its Infrared1/Infrared2 states before storing anything.
        /// </summary>
        private MyComm.MyComm mycomm;
        private System.Windows.Forms.Button Btn_Tare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_CarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Card;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Specs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Place;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Gross;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Tare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Send;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Accept;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Carry;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_InhereWei;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DifferWei;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_G_Oper;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_T_Oper;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Driver;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Spare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_G_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_T_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TxtBy2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_NumBy1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_NumBy2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtp_BeginTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtp_EndTime;
        private System.Windows.Forms.ComboBox cmb_SelectType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button Btn_Reset;
        private System.Windows.Forms.Button Btn_Query;
        private System.Windows.Forms.RadioButton Wei_Two;
        private System.Windows.Forms.RadioButton Wei_One;
        private System.Windows.Forms.Button Btn_Gross;

        /// <summary>
        /// Binds the type list to WeightBLL.SelectType, showing Name and using Code as the value,
        /// then removes the entry at index 0. Save reads Com_Type.SelectedValue, so a remaining
        /// item must be selected before saving.
        /// </summary>
        public V_C_Weight()
        {          
            InitializeComponent();
            Com_Type.DataBindings(BLL.Weight.WeightBLL.SelectType(), "Name", "Code");
            Com_Type.Items.RemoveAt(0);
   
        }
       //-------------------------------称重界面功能设置
        /// <summary>
        /// 称重界面加载
        /// </summary>
        private void V_C_Weight_Load(object sender, EventArgs e)
        {
            // ReadConfig must run first. It sets CardEnable, the weighing and format modes, and the
            // barrier state on mycomm, and the rest of the load depends on them.
            ReadConfig();
            // MeterOpen does nothing when Config.dll is missing. Every later step still runs.
            MeterOpen();
            CardOpen();
            addfield();
            Data();
            clear_Select();
            // Loads the digit and rounding settings before fresh(0) and any Net calculation use
            // NumDigit.
            NumDigitBLL.DataShow(NumDigit);
            // Rows[0] on an empty result throws here, so a BaseInfo row with Id=1 is required for
            // the form to load.
            DataRow dr = BaseInfoBLL.SelectAll(" where Id=1").Tables[0].Rows[0];
            Lab_Company.Text = dr["Company"].ToString();

            fresh(0);
            // Runs after ReadConfig. If the IdCard section could not be parsed, CardEnable stays false
            // and card input is hidden.
            if (CardEnable == false)
            {
                Pb_IdCard.Visible = false;
                Txt_Card.Enabled = false;
            }
            // Centres the company label using a fixed width of 325. For example, a group width of
            // 925 gives x = (925 - 325) / 2 = 300, at y = 17.
            Lab_Company.Location = new Point((this.Gb_W_Info.Size.Width - 325) / 2, 17);
        }

        /// <summary>
        /// 刷卡参数读取以及窗口定义
        /// </summary>

        public void CardOpen()
        {
            DataSet ds = new DataSet();
            // Reads the reader definitions from CardParam.dll as a DataSet. Each row carries the
            // framing for one reader type.
            ds.ReadXml(Application.StartupPath + "\\CardParam.dll");
            // Stays 0 when no row's 读卡器类型 matches CardType, so an unknown or blank type falls back
            // to the first row's settings.
            int con = 0;
            string Type = inout.IniReadValue("IdCard", "CardType");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (Type == ds.Tables[0].Rows[i]["读卡器类型"].ToString())
                {
                    con = i;
                    break;
                }
            }

            // Parsing and OpenCard share one try. A failing line stops the remaining assignments,
            // leaves earlier ones applied, and shows a single error.
            try
            {
                mycomm.CardBeginChar = int.Parse(ds.Tables[0].Rows[con]["数据起始字符"].ToString());
                mycomm.CardBeginSite = int.Parse(ds.Tables[0].Rows[con]["数据开始位"].ToString());
                mycomm.CardEndSite = int.Parse(ds.Tables[0].Rows[con]["数据结束位"].ToString());
                // A direction value of 0 selects 正序. Every other integer selects 倒序.
                if (int.Parse(ds.Tables[0].Rows[con]["数据取数方向"].ToString()) == 0)
                {
                    mycomm.CardOrderMode = MyComm.MyComm.Enum_OrderMode.正序;
                }
                else
                {
                    mycomm.CardOrderMode = MyComm.MyComm.Enum_OrderMode.倒序;
                }
                mycomm.CardDataBits = int.Parse(ds.Tables[0].Rows[con]["数据位"].ToString());
                mycomm.CardParit = int.Parse(ds.Tables[0].Rows[con]["奇偶校验"].ToString());
                mycomm.CardStopbits = int.Parse(ds.Tables[0].Rows[con]["停止位"].ToString());
                // Port name and baud rate come from the INI IdCard section. The framing values
                // come from the matched XML row.
                mycomm.CardPortName = inout.IniReadValue("IdCard", "Serial");
                mycomm.CardBaudRate = int.Parse(inout.IniReadValue("IdCard", "BaudRate"));

                mycomm.OpenCard();
            }
            catch (Exception)
            {
                Function.MessageError("刷卡参数错误，请重新设置！");
            }

            // Sits after the try/catch, so the DataSet is disposed whether opening succeeded or
            // not.
            ds.Dispose();
        }

        /// <summary>
        /// 通讯连接读取以及窗口定义
        /// </summary>
        public void MeterOpen()
        {
            // All meter setup is skipped when Config.dll does not exist, with no message.
            if (inout.ExistIniFile())
            {
                DataSet ds = new DataSet();
                ds.ReadXml(Application.StartupPath + "\\Meter.dll");
                // Falls back to row 0 when no 仪表类型 matches MeterType, the same way CardOpen does.
                int con = 0;
                string Type = inout.IniReadValue("Meter", "MeterType");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (Type == ds.Tables[0].Rows[i]["仪表类型"].ToString())
                    {
                        con = i;
                        break;
                    }
                }

                try
                {
                    // A fixed 100 is set before the per-type values. It is not read from either
                    // configuration file.
                    mycomm.SteadyDelay = 100;
                    mycomm.BeginChar = int.Parse(ds.Tables[0].Rows[con]["数据起始字符"].ToString());
                    mycomm.BeginSite = int.Parse(ds.Tables[0].Rows[con]["数据开始位"].ToString());
                    mycomm.EndSite = int.Parse(ds.Tables[0].Rows[con]["数据结束位"].ToString());
                    mycomm.ConvertType = int.Parse(ds.Tables[0].Rows[con]["数据格式类型"].ToString());
                    // A direction value of 0 selects 正序. Any other value selects 倒序.
                    if (int.Parse(ds.Tables[0].Rows[con]["数据取数方向"].ToString()) == 0)
                    {
                        mycomm.OrderMode = MyComm.MyComm.Enum_OrderMode.正序;
                    }
                    else
                    {
                        mycomm.OrderMode = MyComm.MyComm.Enum_OrderMode.倒序;
                    }
                    // Baud rate, port, unit and decimal point come from the INI Meter section.
                    // Bits, parity, stop bits and format come from the XML row.
                    mycomm.BaudRate = int.Parse(inout.IniReadValue("Meter", "BaudRate"));
                    mycomm.DataBits = int.Parse(ds.Tables[0].Rows[con]["数据位"].ToString());
                    mycomm.Parit = int.Parse(ds.Tables[0].Rows[con]["奇偶校验"].ToString());
                    mycomm.Stopbits = int.Parse(ds.Tables[0].Rows[con]["停止位"].ToString());
                    mycomm.PortName = inout.IniReadValue("Meter", "Serial");
                    mycomm.Unit = inout.IniReadValue("Meter", "Unit");
                    // Convert.ToInt16 throws on a blank or non-numeric Digit, which lands in the
                    // catch before Open is called.
                    mycomm.Point = Convert.ToInt16(inout.IniReadValue("Meter", "Digit"));

                    mycomm.Open();
                    ds.Dispose();
                }
                catch
                {
                    Function.MessageError("系统参数错误，请重新设置！");
                }
            }
        }
        /// <summary>
        /// 读取配置中详细信息
        /// </summary>
        public void ReadConfig()
        {
            try
            {
                // bool.Parse accepts only True/False, in any letter case. Anything else throws and
                // skips every later setting in this method, including the IdCard and DataFormat
                // values.
                if (bool.Parse(inout.IniReadValue("RoadSluice", "Enable")) == true)
                {
                    // A WorkMode of "0" disables the matching picture box. The barrier is still
                    // shown and its flag is still set below.
                    if (inout.IniReadValue("RoadSluice", "WorkMode1") == "0")
                    {
                        PB_RoadSluice1.Enabled = false;
                    }
                    if (inout.IniReadValue("RoadSluice", "WorkMode2") == "0")
                    {
                        PB_RoadSluice2.Enabled = false;
                    }

                    // Sets the barrier's starting state. A value of 1 sets the mycomm flag and
                    // shows image T_M_DaoZha2, and any other integer clears it and shows
                    // T_M_DaoZha1. Save later sets the flag for WorkMode 0 or 2.
                    if (int.Parse(inout.IniReadValue("RoadSluice", "RoadSluice1")) == 1)
                    {
                        mycomm.RoadSluice1 = true;
                        PB_RoadSluice1.BackgroundImage = Properties.Resources.T_M_DaoZha2;
                    }
                    else
                    {
                        mycomm.RoadSluice1 = false;
                        PB_RoadSluice1.BackgroundImage = Properties.Resources.T_M_DaoZha1;
                    }
                    if (int.Parse(inout.IniReadValue("RoadSluice", "RoadSluice2")) == 1)
                    {
                        mycomm.RoadSluice2 = true;
                        PB_RoadSluice2.BackgroundImage = Properties.Resources.T_M_DaoZha2;
                    }
                    else
                    {
                        mycomm.RoadSluice2 = false;
                        PB_RoadSluice2.BackgroundImage = Properties.Resources.T_M_DaoZha1;
                    }
                }
                else
                {
                    // With barriers disabled, the whole barrier panel and its labels are hidden,
                    // and the mycomm barrier flags are left untouched.
                    PB_RoadSluice1.Visible = false;
                    PB_RoadSluice2.Visible = false;
                    Gb_RoadSluice.Visible = false;
                    Lab_RoadSluice1.Visible = false;
                    Lab_RoadSluice2.Visible = false;
                }
                DetectStart = inout.IniReadValue("Meter", "DetectStart");
                FullBalance = inout.IniReadValue("Meter", "FullBalance");

                // Read in order. A parse failure on any line leaves that field and every later one
                // at its default: false or 0.
                CardEnable = bool.Parse(inout.IniReadValue("IdCard", "Enable"));
                WeightType = int.Parse(inout.IniReadValue("IdCard", "WeightType"));
                MoneyMode = int.Parse(inout.IniReadValue("DataFormat", "MoneyMode"));
                EndNetMode = int.Parse(inout.IniReadValue("DataFormat", "EndNetMode"));
                CodeWay = int.Parse(inout.IniReadValue("DataFormat", "CodeWay"));
            }
            catch
            {
                Function.MessageError("系统参数错误，请重新设置！");
            }
        }
        /// <summary>
        /// 计算净重，并赋值
        /// </summary>
        /// <param name="Gross">毛重</param>
        /// <param name="Tare">皮重</param>
        public void Net(String Gross, String Tare)
        {
            // Compares the raw text to "0". A box holding "0.00" passes this test and is then
            // handled by the numeric gross > tare check.
            if (FloatTxt_Gross.Text != "0" && FloatTxt_Tare.Text != "0")
            {
                // Net is computed only when gross is strictly greater than tare. Equal or smaller
                // values leave FloatTxt_Net unchanged.
                if (Convert.ToDecimal(FloatTxt_Gross.Text) > Convert.ToDecimal(FloatTxt_Tare.Text))

                {

                    Values.Float.NetFun(Convert.ToDecimal(FloatTxt_Gross.Text), Convert.ToDecimal(FloatTxt_Tare.Text));
                    // Rounds the net with NumDigit.NetDigit and NetRound before it is shown, so
                    // the box holds the rounded value.
                    Values.Float.Net = Values.Float.NumDig(Values.Float.Net, NumDigit.NetDigit, NumDigit.NetRound);
                    FloatTxt_Net.Text = Values.Float.Net.ToString();
                    // Records the time of the net calculation as a string on the model.
                    Values.StateFun.N_Time = DateTime.Now.ToString();
                    // EndNet is derived only from a positive net, using the EndNetMode read in
                    // ReadConfig. It is rounded with its own digit and rounding settings and stays
                    // on the model.
                    if (Convert.ToDecimal(FloatTxt_Net.Text) > 0)
                    {
                        Values.Float.EndNetFun(EndNetMode);
                        Values.Float.EndNet = Values.Float.NumDig(Values.Float.EndNet, NumDigit.EndNetDigit, NumDigit.EndNetRound);

                    }
                }
            }
            // Called on every path, including when no net was computed.
            runWeight();
        }

        /// <summary>
        /// 读取过磅记录到表格中
        /// </summary>
        public void Data()
        {
            // Must be set before assigning DataSource, or the grid would add a column for every
            // table field.
            Gv_Weight.AutoGenerateColumns = false;
            dt_data = BLL.Weight.WeightBLL.SelectALL().Tables[0];
            Gv_Weight.DataSource = dt_data;
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void Btn_Fresh_Click(object sender, EventArgs e)
        {
            fresh(0);
        }

        //-------------------数据操作
        
        /// <summary>
        /// 将界面数据获取到模型
        /// </summary>
        private void GetData()
        {
            // Car code, remarks and TxtBy2 come from Text. The lookup boxes contribute their Tag,
            // which holds the code rather than the shown text.
            Values.Txt.CarCode = Txt_CarCode.Text;
            Values.Txt.Type = Com_Type.SelectedValue.ToString();
            // Tag.ToString() throws NullReferenceException when a lookup box has no Tag, so every
            // lookup must have been filled first.
            Values.Txt.Item = Txt_Item.Tag.ToString().Trim();
            Values.Txt.Specs = Txt_Specs.Tag.ToString().Trim();
            Values.Txt.Place = Txt_Place.Tag.ToString().Trim();
            Values.Txt.Send = Txt_Send.Tag.ToString().Trim();
            Values.Txt.Accept = Txt_Accept.Tag.ToString().Trim();
            Values.Txt.Carry = Txt_Carry.Tag.ToString().Trim();
            Values.Txt.Model = Txt_Model.Tag.ToString().Trim();
            Values.Txt.Driver = Txt_Driver.Tag.ToString().Trim();
            Values.Txt.Spare = Txt_TxtBy1.Text.Trim();
            Values.Txt.TxtBy2 = Txt_TxtBy2.Text.Trim();
            // Convert.ToDecimal throws FormatException on an empty box. Gross, tare and net are
            // not copied here, so they keep whatever was last written to Values.
            Values.Float.NumBy1 = Convert.ToDecimal(Txt_NumBy1.Text.Trim());
            Values.Float.NumBy2 = Convert.ToDecimal(Txt_NumBy2.Text.Trim());
            Values.Float.Money = Convert.ToDecimal(FloatTxt_Money.Text.Trim());
            Values.Float.EndNet = Convert.ToDecimal(FloatTxt_EndNet.Text.Trim());
            Values.Float.InhereWei = Convert.ToDecimal(FloatTxt_InhereWei.Text.Trim());
            Values.Float.DifferWei = Convert.ToDecimal(FloatTxt_DifferWei.Text.Trim());

        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private bool Save()
        {
            bool ret = true;
            // Permission is checked against the key stored in the save button's Tag, before any
            // weight checks.
            if(!(BLL.User.RoleBLL.CheckRolePower(Btn_Save.Tag.ToString().Trim())))
            {
                MessageBox.Show("无此权限", "称重提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ret = false;
            }
           
            // Saving is allowed only when both infrared sensors report false. Otherwise the
            // operator is told the vehicle is out of position and nothing is stored.
            if (mycomm.Infrared1 == false && mycomm.Infrared2 == false)
            {
                BLL.Weight.CardBLL CardBLL = new WELSATRA.BLL.Weight.CardBLL();
                // A local reader of the same Config.dll. It is used only for the barrier block
                // after the save.
                BLL.PublicFun.IniFile inout = new WELSATRA.BLL.PublicFun.IniFile(Application.StartupPath + "\\Config.dll");
                CodeValues = Lab_Code.Text;
              
                // An empty card box takes the manual path. Any card text takes the card path
                // further down.
                if (Txt_Card.Text == "")
                {
                    if (Txt_CarCode.Text == "")
                    {
                        MessageBox.Show("请输入车号！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return ret = false;
                    }
                    if (retgrosstareflag())
                    {
                        // When StoredTare is false, the record is either a first weighing or the
                        // completion of a selected record. When it is true, the save is a
                        // prestored record.
                        if (StoredTare == false)
                        {
                            if (retselectflag == false)
                            {
                                // With a code mode other than these two, Values.Code keeps its
                                // previous value.
                                if (CodeWay == (int)EnumCodeWay.CodeMean)
                                    Values.Code = Lab_Code.Text;
                                if (CodeWay == (int)EnumCodeWay.CodeDate)
                                    Values.Code = "";
                                if (retgrossflag)
                                {
                                    GetData();
                                    // Unlike the yucun and card paths, these Save_Data calls have
                                    // no try around them, so an exception here reaches the caller.
                                    BLL.Weight.WeightBLL.Save_Data("InsertSaverM", retselectflag, Values);
                                }
                                else if (rettareflag)
                                {
                                    GetData();
                                    BLL.Weight.WeightBLL.Save_Data("InsertSaverP", retselectflag, Values);
                                }
                                else
                                {
                                    MessageBox.Show("数据错误，请重新输入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return ret = false;
                                }
                            }
                            else
                            {
                                // Completing a record needs a positive net. For example, gross 30
                                // and tare 12 gives net 18 and continues, while 0 or a negative
                                // net resets the form and returns false.
                                if (Convert.ToDecimal(FloatTxt_Net.Text) > 0)
                                {
                                    Values.Code = Lab_Code.Text;
                                    // The disabled box marks the side that is already stored. A
                                    // disabled gross box saves with UpdateSaverP and a disabled
                                    // tare box with UpdateSaverM. Gross is tested first.
                                    if (FloatTxt_Gross.Enabled == false)
                                    {
                                        GetData();
                                        // Net is taken from the box as shown, after GetData, so
                                        // the update stores the displayed rounded value.
                                        Values.Float.Net = Convert.ToDecimal(FloatTxt_Net.Text);
                                        BLL.Weight.WeightBLL.Save_Data("UpdateSaverP", retselectflag, Values);
                                    }
                                    else if (FloatTxt_Tare.Enabled == false)
                                    {
                                        GetData();
                                        Values.Float.Net = Convert.ToDecimal(FloatTxt_Net.Text);
                                        BLL.Weight.WeightBLL.Save_Data("UpdateSaverM", retselectflag, Values);
                                    }
                                    else
                                    {
                                        MessageBox.Show("数据错误，请重新输入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return ret = false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("净重不能为零或负数，请重新称重！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fresh(0);
                                    return ret = false;
                                }
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(FloatTxt_Net.Text) > 0)
                            {
                                try
                                {
                                    Values.Code = Lab_Code.Text;
                                    GetData();
                                    // Uses the two-argument Save_Data overload, which takes no
                                    // select flag. Any exception becomes a generic data-error
                                    // message and a false result.
                                    BLL.Weight.WeightBLL.Save_Data("yucun", Values);
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("数据错误，请重新输入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return ret = false;
                                }
                            }
                            else
                            {
                                MessageBox.Show("净重不能为零或负数，请重新称重！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                fresh(0);
                                return ret = false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("数据不全，请重新输入重量！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fresh(0);
                        return ret = false;
                    } 
                }
                else
                {
                    try
                    {
                        // The card path does not call GetData. It converts each box's shown Text
                        // back to a code through CardBLL.Back_Code, so Tag values are ignored
                        // here.
                        Values.Txt.Type = Com_Type.SelectedValue.ToString();
                        Values.Txt.CarCode = Txt_CarCode.Text;
                        Values.Code = Lab_Code.Text;
                        // Only tare is copied from the boxes. The other numeric fields keep their
                        // earlier model values.
                        Values.Float.Tare = Convert.ToDecimal(FloatTxt_Tare.Text);
                        Values.Txt.Item = CardBLL.Back_Code(Txt_Item.Text);
                        Values.Txt.Specs = CardBLL.Back_Code(Txt_Specs.Text);
                        Values.Txt.Place = CardBLL.Back_Code(Txt_Place.Text);
                        Values.Txt.Send = CardBLL.Back_Code(Txt_Send.Text);
                        Values.Txt.Accept = CardBLL.Back_Code(Txt_Accept.Text);
                        Values.Txt.Carry = CardBLL.Back_Code(Txt_Carry.Text);
                        Values.Txt.Model = CardBLL.Back_Code(Txt_Model.Text);
                        Values.Txt.Driver = CardBLL.Back_Code(Txt_Driver.Text);
                        Values.Txt.Spare = CardBLL.Back_Code(Txt_TxtBy1.Text);
                        Values.Txt.Card = Txt_Card.Text;

                        BLL.Weight.WeightBLL.Save_Data("IdCard", Values);
                    }
                    catch (Exception ex)
                    {
                        // The exception's own message is shown, and no refresh happens on failure.
                        MessageBox.Show(ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return ret = false;
                    } 
                }
                // Reached by every successful manual or card save. The form is reset, the grid
                // reloaded and WeightLog set.
                fresh(0);
                Data();
                WeightLog = true;
                #region
                // WorkMode 0 or 2 sets the barrier flag and shows T_M_DaoZha2 after each save.
                // WorkMode 1 leaves the barrier as it was.
                if (bool.Parse(inout.IniReadValue("RoadSluice", "Enable")) == true)
                {
                    if (inout.IniReadValue("RoadSluice", "WorkMode1") == "0" || inout.IniReadValue("RoadSluice", "WorkMode1") == "2")
                    {
                        mycomm.RoadSluice1 = true;
                        PB_RoadSluice1.BackgroundImage = Properties.Resources.T_M_DaoZha2;
                    }
                    if (inout.IniReadValue("RoadSluice", "WorkMode2") == "0" || inout.IniReadValue("RoadSluice", "WorkMode2") == "2")
                    {
                        mycomm.RoadSluice2 = true;
                        PB_RoadSluice2.BackgroundImage = Properties.Resources.T_M_DaoZha2;
                    }
                    RoadSluice = false;
                }
                #endregion
            }
            else
            {
                MessageBox.Show("车辆越位！", "红外提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ret = false;

            }

            // Reaching this line means a record was stored, so ret is still true. Every failure
            // above returns false early through return ret = false.
            return ret;
        }
    }
}
