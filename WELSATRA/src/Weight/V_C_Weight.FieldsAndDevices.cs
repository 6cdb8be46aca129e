/*
 * Runs the vehicle weighing form's lookup fields, its field setup and reset, printing, and the
 * scale, card-reader and barrier events. Lookup boxes resolve typed text through
 * WeightBLL.SelectName into the shared Values model. When that fails they fall back to a D_Operate
 * picker, whose Sname and SCode end up in the box's Text and Tag. addfield applies per-field
 * display settings and builds the formula source for compute, and fresh clears the form between
 * weighings while honouring per-field retain flags. Card swipes fill the form from a stored card
 * record, and scale readings drive barrier state through the RoadSluice, RoadSluice1 and WeightLog
 * flags.
 */
using System;
using System.Windows.Forms;
using WELSATRA.Model.Weight;
using WELSATRA.BLL.Weight;

namespace WELSATRA.Weight
{
    //功能：车辆称重
    public partial class V_C_Weight : Form
    {
        // Accept元素选中
        private void Txt_Accept_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key triggers a lookup; every other key passes through untouched.
            if (e.KeyCode == Keys.Return)
            {
                // SelectName gets the category key and the typed text, and on a match fills
                // Values.Txt, whose Name and IdCard are copied back; selectname is a field shared
                // by every lookup handler, so it only reflects the latest lookup.
                selectname = WeightBLL.SelectName("Accept", Txt_Accept.Text, Values);
                if (selectname)
                {
                    Txt_Accept.Text = Values.Txt.Name;
                    Txt_Accept.Tag = Values.Txt.IdCard;
                }
                else
                {
                    // No match: the picker opens with the typed text passed as Sflag, and after
                    // ShowDialog returns the box takes whatever Sname and SCode hold.
                    D_Operate D = new D_Operate();
                    D.flag = "Accept";
                    D.Sflag = Txt_Accept.Text;
                    D.ShowDialog();

                    Txt_Accept.Text = D.Sname;
                    Txt_Accept.Tag = D.SCode;
                }
            }
        }
        /// <summary>
        /// Leave repeats the Enter lookup so that moving focus also resolves the name, but it skips
        /// the picker for an empty box.
        /// </summary>
        private void Txt_Accept_Leave(object sender, EventArgs e)
        {
            selectname = WeightBLL.SelectName("Accept", Txt_Accept.Text, Values);
            if (selectname)
            {
                Txt_Accept.Text = Values.Txt.Name;
                Txt_Accept.Tag = Values.Txt.IdCard;
            }
            else
            {
                // A blank box means nothing was chosen, so no dialog opens and Text and Tag stay
                // as they are.
                if (Txt_Accept.Text != "")
                {
                    D_Operate D = new D_Operate();
                    D.flag = "Accept";
                    D.Sflag = Txt_Accept.Text;
                    D.ShowDialog();

                    Txt_Accept.Text = D.Sname;
                    Txt_Accept.Tag = D.SCode;
                }
            }
        }

        // Carry元素选中
        private void Btn_Carry_Click(object sender, EventArgs e)
        {
            // The button and the double-click open the picker without Sflag, so the list is not
            // narrowed by typed text.
            D_Operate D = new D_Operate();
            D.flag = "Carry";
            D.ShowDialog();

            Txt_Carry.Text = D.Sname;
            Txt_Carry.Tag = D.SCode;

        }
        private void Txt_Carry_DoubleClick(object sender, EventArgs e)
        {
            D_Operate D = new D_Operate();
            D.flag = "Carry";
            D.ShowDialog();

            Txt_Carry.Text = D.Sname;
            Txt_Carry.Tag = D.SCode;
        }
        private void Txt_Carry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same lookup-then-picker sequence as Accept, keyed by "Carry".
                selectname = WeightBLL.SelectName("Carry", Txt_Carry.Text, Values);
                if (selectname)
                {
                    Txt_Carry.Text = Values.Txt.Name;
                    Txt_Carry.Tag = Values.Txt.IdCard;
                }
                else
                {
                    D_Operate D = new D_Operate();
                    D.flag = "Carry";
                    D.Sflag = Txt_Carry.Text;
                    D.ShowDialog();

                    Txt_Carry.Text = D.Sname;
                    Txt_Carry.Tag = D.SCode;
                }
            }
        }
        private void Txt_Carry_Leave(object sender, EventArgs e)
        {
            selectname = WeightBLL.SelectName("Carry", Txt_Carry.Text, Values);
            if (selectname)
            {
                Txt_Carry.Text = Values.Txt.Name;
                Txt_Carry.Tag = Values.Txt.IdCard;
            }
            else         
            {
                // As with Accept, an empty box skips the picker on leaving.
                if (Txt_Carry.Text != "")
                {
                    D_Operate D = new D_Operate();
                    D.flag = "Carry";
                    D.Sflag = Txt_Carry.Text;
                    D.ShowDialog();

                    Txt_Carry.Text = D.Sname;
                    Txt_Carry.Tag = D.SCode;
                }
            }
        }

        // Model元素选中
        private void Btn_Model_Click(object sender, EventArgs e)
        {
            // Opens the Model picker without a filter, matching the button and double-click
            // pattern used for Carry.
            D_Operate D = new D_Operate();
            D.flag = "Model";
            D.ShowDialog();

            Txt_Model.Text = D.Sname;
            Txt_Model.Tag = D.SCode;

        }
        private void Txt_Model_DoubleClick(object sender, EventArgs e)
        {
            D_Operate D = new D_Operate();
            D.flag = "Model";
            D.ShowDialog();

            Txt_Model.Text = D.Sname;
            Txt_Model.Tag = D.SCode;
        }
        private void Txt_Model_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter resolves the model name through SelectName; a miss opens the picker
                // filtered by the typed text.
                selectname = WeightBLL.SelectName("Model", Txt_Model.Text, Values);
                if (selectname)
                {
                    Txt_Model.Text = Values.Txt.Name;
                    Txt_Model.Tag = Values.Txt.IdCard;
                }
                else
                {
                    D_Operate D = new D_Operate();
                    D.flag = "Model";
                    D.Sflag = Txt_Model.Text;
                    D.ShowDialog();

                    Txt_Model.Text = D.Sname;
                    Txt_Model.Tag = D.SCode;
                }
            }
        }
        private void Txt_Model_Leave(object sender, EventArgs e)
        {
            selectname = WeightBLL.SelectName("Model", Txt_Model.Text, Values);
            if (selectname)
            {
                Txt_Model.Text = Values.Txt.Name;
                Txt_Model.Tag = Values.Txt.IdCard;
            }
            else
            {
                // An empty Model box is left alone when focus moves away.
                if (Txt_Model.Text != "")
                {
                    D_Operate D = new D_Operate();
                    D.flag = "Model";
                    D.Sflag = Txt_Model.Text;
                    D.ShowDialog();

                    Txt_Model.Text = D.Sname;
                    Txt_Model.Tag = D.SCode;
                }
            }
        }

        // Driver元素选中
        private void Btn_Driver_Click(object sender, EventArgs e)
        {
            // Opens the Driver picker without a filter; its name and code replace the box's Text
            // and Tag.
            D_Operate D = new D_Operate();
            D.flag = "Driver";
            D.ShowDialog();

            Txt_Driver.Text = D.Sname;
            Txt_Driver.Tag = D.SCode;
        }
        private void Txt_Driver_DoubleClick(object sender, EventArgs e)
        {
            D_Operate D = new D_Operate();
            D.flag = "Driver";
            D.ShowDialog();

            Txt_Driver.Text = D.Sname;
            Txt_Driver.Tag = D.SCode;
        }
        private void Txt_Driver_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter resolves the driver name; a miss opens the filtered picker.
                selectname = WeightBLL.SelectName("Driver", Txt_Driver.Text, Values);
                if (selectname)
                {
                    Txt_Driver.Text = Values.Txt.Name;
                    Txt_Driver.Tag = Values.Txt.IdCard;
                }
                else
                {
                    D_Operate D = new D_Operate();
                    D.flag = "Driver";
                    D.Sflag = Txt_Driver.Text;
                    D.ShowDialog();

                    Txt_Driver.Text = D.Sname;
                    Txt_Driver.Tag = D.SCode;
                }
            }
        }
        private void Txt_Driver_Leave(object sender, EventArgs e)
        {
            selectname = WeightBLL.SelectName("Driver", Txt_Driver.Text, Values);
            if (selectname)
            {
                Txt_Driver.Text = Values.Txt.Name;
                Txt_Driver.Tag = Values.Txt.IdCard;
            }
            else
            {
                // An empty Driver box opens no dialog on leaving.
                if (Txt_Driver.Text != "")
                {
                    D_Operate D = new D_Operate();
                    D.flag = "Driver";
                    D.Sflag = Txt_Driver.Text;
                    D.ShowDialog();

                    Txt_Driver.Text = D.Sname;

                    Txt_Driver.Tag = D.SCode;
                }
            }
        }

        // CarCode元素选中
        private void Btn_CarCode_Click(object sender, EventArgs e)
        {
            // The plate uses its own entry dialog instead of D_Operate; its CarCode text goes into
            // both the box and Values.Txt.CarCode so the shared model matches the screen.
            WELSATRA.Record.CarCode_Add CarCode = new WELSATRA.Record.CarCode_Add();
            CarCode.ShowDialog();

            Txt_CarCode.Text = CarCode.CarCode;

            Values.Txt.CarCode = Txt_CarCode.Text;

            // Focus goes back to the plate box after the modal dialog closes.
            Txt_CarCode.Focus();
        }

        /// <summary>
        /// Double-click does the same as the plate button.
        /// </summary>
        private void Txt_CarCode_DoubleClick(object sender, EventArgs e)
        {
            WELSATRA.Record.CarCode_Add CarCode = new WELSATRA.Record.CarCode_Add();
            CarCode.ShowDialog();

            Txt_CarCode.Text = CarCode.CarCode;

            Values.Txt.CarCode = Txt_CarCode.Text;

            Txt_CarCode.Focus();
        }

        // 元素设置
        public void addfield()
        {
            // Each element call hands one setting key plus its label, its input and, where
            // present, its button or picture box to WeightBLL.element, which configures those
            // controls for that key.
            WeightBLL BLL = new WeightBLL();

            BLL.element("CarCode", Lab_CarCode, Txt_CarCode, Btn_CarCode);
            BLL.element("Card", Lab_Card, Txt_Card, Pb_IdCard);
            BLL.element("Item", Lab_Item, Txt_Item, Btn_Item);
            BLL.element("Specs", Lab_Specs, Txt_Specs, Btn_Specs);
            BLL.element("Place", Lab_Place, Txt_Place, Btn_Place);
            BLL.element("Send", Lab_Send, Txt_Send, Btn_Send);
            BLL.element("Accept", Lab_Accept, Txt_Accept, Btn_Accept);
            BLL.element("Carry", Lab_Carry, Txt_Carry, Btn_Carry);
            BLL.element("Model", Lab_Model, Txt_Model, Btn_Model);
            BLL.element("Driver", Lab_Driver, Txt_Driver, Btn_Driver);

            // The "Spare" setting drives Txt_TxtBy1, matching cardModel.Txt.Spare, which a card swipe
            // loads into the same box.
            BLL.element("Spare", Lab_TxtBy1, Txt_TxtBy1);
            // The extra text and number fields have no picker, so only the label and the box are
            // passed.
            BLL.element("TxtBy2", Lab_TxtBy2, Txt_TxtBy2);
            BLL.element("NumBy1", Lab_NumBy1, Txt_NumBy1);
            BLL.element("NumBy2", Lab_NumBy2, Txt_NumBy2);

            // The weight, price and money values use FloatTxt boxes and have no button.
            BLL.element("Gross", Lab_Gross, FloatTxt_Gross);
            BLL.element("Tare", Lab_Tare, FloatTxt_Tare);
            BLL.element("Net", Lab_Net, FloatTxt_Net);
            BLL.element("EndNet", Lab_EndNet, FloatTxt_EndNet);

            BLL.element("Price", Lab_Price, FloatTxt_Price);
            BLL.element("Money", Lab_Money, FloatTxt_Money);


            BLL.element("InhereWei", Lab_InhereWei, FloatTxt_InhereWei);
            BLL.element("DifferWei", Lab_DifferWei, FloatTxt_DifferWei);

            BLL.element("DeductWei", Lab_DeductWei, FloatTxt_DeductWei);
            // The rate fields pass one more label, Lab_DeductRatePercent and Lab_ImpurityRatePercent,
            // after the input box.
            BLL.element("DeductRate", Lab_DeductRate, FloatTxt_DeductRate, Lab_DeductRatePercent);
            BLL.element("Impurity", Lab_Impurity, FloatTxt_Impurity);
            BLL.element("ImpurityRate", Lab_ImpurityRate, FloatTxt_ImpurityRate, Lab_ImpurityRatePercent);


            // Each column header is replaced by what ColElement returns for it, and an empty
            // result hides the column, so ColElement decides both the caption and the visibility
            // of every grid column.
            foreach (DataGridViewColumn gc in Gv_Weight.Columns)
            {
                gc.HeaderText = BLL.ColElement(gc.HeaderText);
                if (gc.HeaderText == "") gc.Visible = false;
            }

            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // Builds source for three methods, Cube, Money and Weight, each taking the ten field
            // values as strings and returning decimal. Each body is "return" plus an expression
            // read verbatim from the INI Compute section (CubeField, MoneyField, WeightField), so
            // that expression must be valid code over exactly these parameter names.
            s.Append("public decimal Cube(string Gross,string Tare,string Net,string EndNet,string Price,string Money,string NumBy1,string NumBy2,string DeductWei,string Impurity)\n");
            s.Append("{\n");
            s.Append("return " + inout.IniReadValue("Compute", "CubeField") + ";\n");
            s.Append("}\n");
            s.Append("public decimal Money(string Gross,string Tare,string Net,string EndNet,string Price,string Money,string NumBy1,string NumBy2,string DeductWei,string Impurity)\n");
            s.Append("{\n");
            s.Append("return " + inout.IniReadValue("Compute", "MoneyField") + ";\n");
            s.Append("}\n");
            s.Append("public decimal Weight(string Gross,string Tare,string Net,string EndNet,string Price,string Money,string NumBy1,string NumBy2,string DeductWei,string Impurity)\n");
            s.Append("{\n");
            s.Append("return " + inout.IniReadValue("Compute", "WeightField") + ";\n");
            s.Append("}\n");

            // A false result from Eval is the only failure checked; the user is told to re-enter
            // the formulas in system settings, and loading carries on.
            if (!compute.Eval(s.ToString()))
            {
                MessageBox.Show("计算公式生成错误，请到系统设置内重新设置正确的计算公式", "友情提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 当前窗体数据刷新
        public void fresh(int ch)
        {
            // Every reset takes a new code from CodeFun for Lab_Code.
            WeightBLL weighBLL = new WeightBLL();
            Lab_Code.Text = weighBLL.CodeFun();

            // retretainflag is asked by control name: true leaves the current value for the next
            // weighing, false resets it, here to the first type entry.
            if (!weighBLL.retretainflag(Com_Type.Name)) Com_Type.SelectedIndex = 0;

            if (!weighBLL.retretainflag(Txt_Card.Name))
            {
                // Lookup boxes clear both Text and Tag, with Tag set to 0 rather than null.
                Txt_Card.Text = "";
                Txt_Card.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Item.Name))
            {
                Txt_Item.Text = "";
                Txt_Item.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Specs.Name))
            {
                Txt_Specs.Text = "";
                Txt_Specs.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Place.Name))
            {
                Txt_Place.Text = "";
                Txt_Place.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Send.Name))
            {
                Txt_Send.Text = "";
                Txt_Send.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Accept.Name))
            {
                Txt_Accept.Text = "";
                Txt_Accept.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Driver.Name))
            {
                Txt_Driver.Text = "";
                Txt_Driver.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Carry.Name))
            {
                Txt_Carry.Text = "";
                Txt_Carry.Tag = 0;
            }
            if (!weighBLL.retretainflag(Txt_Model.Name))
            {
                Txt_Model.Text = "";
                Txt_Model.Tag = 0;
            }
            // The free text and number boxes carry no Tag, so only their text is cleared.
            if (!weighBLL.retretainflag(Txt_TxtBy1.Name))
            {
                Txt_TxtBy1.Text = "";
            }
            if (!weighBLL.retretainflag(Txt_TxtBy2.Name))
            {
                Txt_TxtBy2.Text = "";
            }

            if (!weighBLL.retretainflag(Txt_NumBy1.Name))
            {
                Txt_NumBy1.Text = "";
            }
            if (!weighBLL.retretainflag(Txt_NumBy2.Name))
            {
                Txt_NumBy2.Text = "";
            }
            // ch decides whether the plate survives: 0 clears Txt_CarCode and Values.Txt.CarCode,
            // as the unknown-card path does with fresh(0), while any other value keeps the plate.
            if (ch == 0)
            {
                Txt_CarCode.Text = "";
                Values.Txt.CarCode = "";
            }
            // Weight boxes and their Values.Float counterparts are zeroed together, so later
            // calculations don't reuse the previous truck's numbers; EndNet is shown as "0.00".
            FloatTxt_Gross.Text = "0";
            FloatTxt_Gross.Enabled = true;
            Values.Float.Gross = 0;

            FloatTxt_Tare.Text = "0";

            FloatTxt_Tare.Enabled = true;
            Values.Float.Tare = 0;

            FloatTxt_Net.Text = "0";
            Values.Float.Net = 0;

            FloatTxt_EndNet.Text = "0.00";
            Values.Float.EndNet = 0;

            FloatTxt_DeductWei.Text = "0";
            Values.Float.DeductWei = 0;

            FloatTxt_DeductRate.Text = "0";
            Values.Float.DeductRate = 0;

            FloatTxt_Impurity.Text = "0";
            Values.Float.Impurity = 0;

            FloatTxt_ImpurityRate.Text = "0";
            Values.Float.ImpurityRate = 0;

            // For Price and Money only the displayed text is reset here.
            FloatTxt_Price.Text = "0";
            FloatTxt_Money.Text = "0";

            Com_Type.Text = "";

            // retgrossflag is set by Btn_Gross_Click once a gross value is taken; it and the other
            // step flags are cleared here to start a new weighing.
            retselectflag = false;
            rettareflag = false;
            retgrossflag = false;
            StoredTare = false;

            // Re-enables the inputs and both buttons, including Btn_Tare, which Btn_Gross_Click
            // can disable.
            FloatTxt_Money.Enabled = true;
            FloatTxt_Gross.Enabled = true;
            FloatTxt_Tare.Enabled = true;
            FloatTxt_ImpurityRate.Enabled = true;
            FloatTxt_Impurity.Enabled = true;
            FloatTxt_DeductRate.Enabled = true;
            FloatTxt_DeductWei.Enabled = true;

            Btn_Gross.Enabled = true;
            Btn_Tare.Enabled = true;
        }

        // 打印按钮
        private void Btn_Print_Click(object sender, EventArgs e)
        {
            // The permission key is the button's Tag text, trimmed; without the right, nothing is
            // saved or printed.
            if (!WELSATRA.BLL.User.RoleBLL.CheckRolePower(Btn_Print.Tag.ToString().Trim()))
            {
                MessageBox.Show("无此权限", "称重提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                WELSATRA.Print.FReport.FReport report;

                // The type picks Save1 or Save, and PrintBill on CodeValues runs only when that
                // save returns true.
                if (Com_Type.SelectedText == "对外")
                {
                    if (Save1())
                    {
                        report = new WELSATRA.Print.FReport.FReport();
                        report.PrintBill(CodeValues, 0);
                    }
                }
                else
                {
                    if (Save())
                    {
                        report = new WELSATRA.Print.FReport.FReport();
                        report.PrintBill(CodeValues, 0);
                    }
                }
            }
        }

        // 称台状态
        private void mycomm_Steady_Event(bool value)
        {
            // The reading and the thresholds are strings parsed as int inside try, so a
            // non-integer value such as "12.5" throws and the empty catch drops the event
            // silently.
            string DetectStart, FullBalance, WorkMode1, WorkMode2;

            string str = mycomm.Value;

            DetectStart = inout.IniReadValue("Meter", "DetectStart");
            FullBalance = inout.IniReadValue("Meter", "FullBalance");

            WorkMode1 = inout.IniReadValue("RoadSluice", "WorkMode1");
            WorkMode2 = inout.IniReadValue("RoadSluice", "WorkMode2");

            try
            {
                if (RoadSluice)
                {
                    if (value)
                    {
                        // Acts only on a steady reading strictly between DetectStart and
                        // FullBalance with both infrared flags false. For example, with 500 and
                        // 60000, a reading of 500 does nothing and 501 qualifies.
                        if (int.Parse(str) > int.Parse(DetectStart) && int.Parse(str) < int.Parse(FullBalance))
                        {
                            if (!mycomm.Infrared1 && !mycomm.Infrared2)
                            {
                                // Work modes "0" and "2" set a barrier to false with the
                                // T_M_DaoZha1 image; other modes leave that barrier alone.
                                if (WorkMode1 == "0" || WorkMode1 == "2")
                                {
                                    mycomm.RoadSluice1 = false;
                                    PB_RoadSluice1.BackgroundImage = WELSATRA.Properties.Resources.T_M_DaoZha1;
                                }
                                if (WorkMode2 == "0" || WorkMode2 == "2")
                                {
                                    mycomm.RoadSluice2 = false;
                                    PB_RoadSluice2.BackgroundImage = WELSATRA.Properties.Resources.T_M_DaoZha1;
                                }
                                // RoadSluice1 records that this automatic step ran. A manual
                                // barrier click then clears RoadSluice, and mycomm_weight resets
                                // both once the deck reads below DetectStart.
                                RoadSluice1 = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        // 读卡器状态
        private void mycomm_Card_Event(string Card)
        {
            // The number is taken from mycomm.CardValue; the Card argument appears only in the
            // not-found message.
            string str = mycomm.CardValue;

            if (CardEnable)
            {
                // The box is updated only when SelectState accepts the number; otherwise the
                // lookup uses whatever Txt_Card already holds.
                if (WeightBLL.SelectState(str)) Txt_Card.Text = str;

                WeightModel cardModel = new WeightModel();
                cardModel.Txt.Card = Txt_Card.Text;

                // SelectCard fills cardModel on a match, and its fields are then copied into the
                // form.
                selectcard = WeightBLL.SelectCard(Txt_Card.Text, cardModel);
                if (selectcard)
                {
                    try
                    {
                        Txt_CarCode.Text = cardModel.Txt.CarCode;
                        Txt_Item.Text = cardModel.Txt.Item;
                        Txt_Specs.Text = cardModel.Txt.Specs;
                        Txt_Place.Text = cardModel.Txt.Place;
                        Txt_Send.Text = cardModel.Txt.Send;
                        Txt_Accept.Text = cardModel.Txt.Accept;
                        Txt_Carry.Text = cardModel.Txt.Carry;
                        Txt_Model.Text = cardModel.Txt.Model;
                        Txt_Driver.Text = cardModel.Txt.Driver;
                        Txt_TxtBy1.Text = cardModel.Txt.Spare;
                        Txt_TxtBy2.Text = cardModel.Txt.TxtBy2;
                        Txt_NumBy1.Text = cardModel.Float.NumBy1.ToString();
                        Txt_NumBy2.Text = cardModel.Float.NumBy2.ToString();
                        Com_Type.Text = cardModel.Txt.Type;
                        // The tare stored with the card goes into the tare box, and T_Time records
                        // when it was loaded.
                        FloatTxt_Tare.Text = cardModel.Float.Tare.ToString();

                        Values.StateFun.T_Time = DateTime.Now.ToString();

                    }
                    catch (Exception ex) { WELSATRA.BaseClass.Function.MessageError(ex.Message); }
                }
                else
                {
                    // An unknown card resets the form including the plate, reports the event's
                    // number, and returns before any automatic weighing step.
                    fresh(0);
                    MessageBox.Show("无此卡号！" + Card, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }
                // WeightType 1 captures gross and saves at once, 3 only captures gross, and 2 or
                // any other value leaves both to the operator; the handlers are called with null
                // sender and args.
                switch (WeightType)
                {
                    case 1:
                        FloatTxt_Gross_DoubleClick(null, null);
                        Btn_Save_Click(null, null);
                        break;
                    case 2:
                        break;
                    case 3:
                        FloatTxt_Gross_DoubleClick(null, null);
                        break;
                }
            }
        }

        // 关闭窗体
        private void V_C_Weight_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        //道闸1状态
        private void PB_RoadSluice1_Click(object sender, EventArgs e)
        {
            // Each click toggles the barrier: true shows T_M_DaoZha2 and false shows T_M_DaoZha1.
            if (!mycomm.RoadSluice1)
            {
                mycomm.RoadSluice1 = true;
                PB_RoadSluice1.BackgroundImage = WELSATRA.Properties.Resources.T_M_DaoZha2;
            }
            else
            {
                mycomm.RoadSluice1 = false;
                PB_RoadSluice1.BackgroundImage = WELSATRA.Properties.Resources.T_M_DaoZha1;
            }
            // Once the automatic step has set RoadSluice1, a manual click turns off RoadSluice, so
            // mycomm_Steady_Event stops acting until mycomm_weight sees an empty deck.
            if (RoadSluice1) { RoadSluice = false; }
        }
        //道闸2状态
        private void PB_RoadSluice2_Click(object sender, EventArgs e)
        {
            if (!mycomm.RoadSluice2)
            {
                mycomm.RoadSluice2 = true;
                PB_RoadSluice2.BackgroundImage = WELSATRA.Properties.Resources.T_M_DaoZha2;
            }
            else
            {
                mycomm.RoadSluice2 = false;
                PB_RoadSluice2.BackgroundImage = WELSATRA.Properties.Resources.T_M_DaoZha1;
            }
            // Uses the same RoadSluice1 check as barrier 1.
            if (RoadSluice1) { RoadSluice = false; }
        }

        // 校准毛重记录
        private void mycomm_weight(float Value)
        {
            // While WeightLog is false, each reading above DetectStart is passed to
            // WeightBLL.WeightLog with the current time.
            if (!WeightLog)
            {
                if (Value > float.Parse(DetectStart))
                {
                    WeightBLL.WeightLog(Values, Value,DateTime.Now.ToString());
                }
            }
            // A reading below DetectStart is an empty deck: the barriers and the log are readied
            // for the next truck.
            if (Value < float.Parse(DetectStart))
            {
                // A reading below DetectStart is treated as an empty deck, and the barriers and
                // the log are readied for the next truck.
                RoadSluice = true; RoadSluice1 = false; WeightLog = false;
            }
        }

        // 扣重改变
        private void FloatTxt_DeductWei_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires for changes made in code as well as typing, and Convert.ToDecimal
            // throws on text that isn't a number, such as an empty box.
            Values.Float.DeductWei = Convert.ToDecimal(FloatTxt_DeductWei.Text);

            // The Focused check means only the box the user is editing recomputes its partner, so
            // writing the partner's text in code does not bounce back.
            if (FloatTxt_DeductWei.Focused)
            {
                Values.Float.DeductRate = Values.Float.NumDig(Values.Float.Rate(Values.Float.Net, Values.Float.DeductWei), NumDigit.DeductRateDigit, NumDigit.DeductRateRound);
                FloatTxt_DeductRate.Text = Values.Float.DeductRate.ToString();
            }
            // Only the weight-side handlers call runWeight; a rate edit rewrites
            // FloatTxt_DeductWei, whose own TextChanged then reaches this call.
            runWeight();
        }

        // 扣率改变
        private void FloatTxt_DeductRate_TextChanged(object sender, EventArgs e)
        {
            // Rates are rounded with DeductRateDigit and DeductRateRound, while the weights
            // derived from them use DeductWeightDigit and DeductWeightRound.
            Values.Float.DeductRate = Convert.ToDecimal(FloatTxt_DeductRate.Text);

            if (FloatTxt_DeductRate.Focused)
            {
                Values.Float.DeductWei = Values.Float.NumDig(Values.Float.Wei(Values.Float.Net, Values.Float.DeductRate), NumDigit.DeductWeightDigit, NumDigit.DeductWeightRound);
                FloatTxt_DeductWei.Text = Values.Float.DeductWei.ToString();
            }
        }

        // 杂质改变
        private void FloatTxt_Impurity_TextChanged(object sender, EventArgs e)
        {
            // Impurity mirrors the deduction pair: a typed weight derives the rate from Net, then
            // runWeight runs.
            Values.Float.Impurity = Convert.ToDecimal(FloatTxt_Impurity.Text);

            if (FloatTxt_Impurity.Focused)
            {
                Values.Float.ImpurityRate = Values.Float.NumDig(Values.Float.Rate(Values.Float.Net, Values.Float.Impurity), NumDigit.DeductRateDigit, NumDigit.DeductRateRound);
                FloatTxt_ImpurityRate.Text = Values.Float.ImpurityRate.ToString();
            }
            runWeight();
        }

        // 杂率改变
        private void FloatTxt_ImpurityRate_TextChanged(object sender, EventArgs e)
        {
            // A typed impurity rate rewrites the impurity weight, which fires that box's handler
            // and so reaches runWeight.
            Values.Float.ImpurityRate = Convert.ToDecimal(FloatTxt_ImpurityRate.Text);

            if (FloatTxt_ImpurityRate.Focused)
            {
                Values.Float.Impurity = Values.Float.NumDig(Values.Float.Wei(Values.Float.Net, Values.Float.ImpurityRate), NumDigit.DeductWeightDigit, NumDigit.DeductWeightRound);
                FloatTxt_Impurity.Text = Values.Float.Impurity.ToString();
            }
        }

        // 关闭窗体，释放资源
        private void V_C_Weight_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The scale connection is closed only when the form has closed.
            mycomm.Close();
        }

        //溢差
        private void FloatTxt_InhereWei_KeyUp(object sender, KeyEventArgs e)
        {
            // The difference is computed only when EndNet is positive, as InhereWei minus EndNet:
            // for example 1050 - 1000 = 50 and 980 - 1000 = -20. With EndNet 0, DifferWei keeps
            // its old text.
            if (Convert.ToDecimal(FloatTxt_EndNet.Text.Trim()) > 0)
            {
                decimal diff = Convert.ToDecimal(FloatTxt_InhereWei.Text.Trim()) - Convert.ToDecimal(FloatTxt_EndNet.Text.Trim());
                FloatTxt_DifferWei.Text = diff.ToString();
            }
        }

        // 毛重值
        private void Btn_Gross_Click(object sender, EventArgs e)
        {
            // Weight/Flag is read as a decimal and turned into a bool: 0 gives false and a live
            // capture through FloatTxt_Gross_DoubleClick, while any nonzero value such as 1 uses
            // the fixed Gross value from the INI.
            if (Convert.ToBoolean(Convert.ToDecimal(inout.IniReadValue("Weight", "Flag"))) == false) FloatTxt_Gross_DoubleClick(sender, e);
            else
            {

                Values.Float.Gross = Convert.ToDecimal(inout.IniReadValue("Weight", "Gross"));
                FloatTxt_Gross.Text = Values.Float.Gross.ToString();

                Values.StateFun.G_Time = DateTime.Now.ToString();
                // Net is worked out from the gross and tare texts right after G_Time is recorded.
                Net(FloatTxt_Gross.Text, FloatTxt_Tare.Text);
                if (Com_Type.SelectedText == "对外")
                {
                    runCube();
                }
                retgrossflag = true;
            }
            // This runs after either branch: for types other than 对外, the weight is recomputed and
            // the tare button is disabled.
            if (Com_Type.SelectedItem.value.ToString() != "对外") { runWeight(); Btn_Tare.Enabled = false; }
        }
    }
}
