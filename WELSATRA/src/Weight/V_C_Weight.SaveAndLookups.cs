/*
 * Saves a weighing record from the weighbridge form and resolves the names typed into its lookup
 * fields. Double-clicking the gross or tare box captures one weight, sets retgrossflag or
 * rettareflag and disables the other weight's button. Leaving the car-code box looks up an earlier
 * record, sets retselectflag and StoredTare, and locks whichever weight box it filled. Save1 then
 * uses those flags, the boxes' Enabled states and the card number to pick the record operation,
 * and afterwards resets the form and sets the barrier flags. Name fields are filled by SelectName
 * or the D_Operate picker, with the name in Text and the code in Tag.
 */
using System;
using System.Windows.Forms;

using WELSATRA.BaseClass;
using WELSATRA.ConstVar;

namespace WELSATRA.Weight
{
    public partial class V_C_Weight: Form
    {
        #region 保存(补充称重)
        /// <summary>
        /// Returns true only when a record was written; every refusal shows a message box and
        /// returns false. It relies on state set earlier by the double-click and car-code handlers
        /// rather than reading the scale itself.
        /// </summary>
        private Boolean Save1()
        {
            Boolean result = true;
            // The permission key is the save button's Tag text, trimmed. A refusal returns before
            // any sensor or weight check is made.
            if (!BLL.User.RoleBLL.CheckRolePower(Btn_Save.Tag.ToString().Trim()))
            {
                MessageBox.Show("无此权限", "称重提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                result = false;
            }
            else
            {
                // Saving goes ahead only while both infrared flags are false. If either is set,
                // the else branch reports the vehicle as out of position and nothing is written.
                if (!mycomm.Infrared1 && !mycomm.Infrared2)
                {
                    BLL.Weight.CardBLL CardBll = new BLL.Weight.CardBLL();
                    // This local reader opens Config.dll under the startup folder as an INI file.
                    // Save1 uses it only for the barrier settings read after a successful save.
                    BLL.PublicFun.IniFile inout = new BLL.PublicFun.IniFile(Application.StartupPath + "\\Config.dll");
                    // CodeValues takes the label's code before any validation, so it is updated
                    // even when the save is refused further down.
                    CodeValues = Lab_Code.Text;
                    // An empty card number selects the manual path below. Any card number skips
                    // the weight checks and goes to the card path in the else branch.
                    if (Txt_Card.Text == "")
                    {
                        if (Txt_CarCode.Text == "")
                        {
                            MessageBox.Show("请输入车号！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            result = false;
                            return result;
                        }

                        // The save needs exactly one newly captured weight. For example, gross
                        // double-clicked and tare not gives true and false, so it proceeds.
                        // Neither or both gives "数据不全" and a form reset.
                        if (retgrosstareflag())
                        {
                            //无预称重信息,称重
                            if (StoredTare == false)
                            {
                                // retselectflag false means the car-code lookup found no earlier
                                // record, so a new row is inserted. True means the row whose other
                                // weight was loaded and locked is updated.
                                if (retselectflag == false)
                                {
                                    //编号方式
                                    if (CodeWay == (int)EnumCodeWay.CodeMean) Values.Code = Lab_Code.Text;
                                    // With CodeMean the displayed code is written, and with
                                    // CodeDate an empty code is written. Any other CodeWay leaves
                                    // Values.Code as it was.
                                    if (CodeWay == (int)EnumCodeWay.CodeDate) Values.Code = "";
                                    //正常重量
                                    if (retgrossflag)
                                    {
                                        // GetData fills Values from the form before Save_Data1
                                        // runs. The operation name follows the captured weight:
                                        // "InsertSaverM1" for gross here, "InsertSaverP" for tare
                                        // below.
                                        GetData();
                                        BLL.Weight.WeightBLL.Save_Data1("InsertSaverM1", retselectflag, Values); //写入数据库,写入正常数据
                                    }
                                    else if (rettareflag)
                                    {
                                        GetData();
                                        BLL.Weight.WeightBLL.Save_Data1("InsertSaverP", retselectflag, Values);//写入数据库,写入正常数据

                                    }
                                    else
                                    {
                                        MessageBox.Show("数据错误，请重新输入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        result = false;
                                        return result;
                                    }
                                }
                                else//有预称重信息,称重
                                {
                                    // An update needs a positive net. For example, a stored gross
                                    // of 30000 and a new tare of 12000 gives 18000, which passes.
                                    // Zero or a negative net resets the form with fresh(0).
                                    if (Convert.ToDecimal(FloatTxt_Net.Text) > 0)
                                    {
                                        Values.Code = Lab_Code.Text;
                                        // The disabled box marks the weight that came from the
                                        // stored record. A locked gross means this pass captured
                                        // tare, so "UpdateSaverP" is used. A locked tare means
                                        // gross was captured, so "UpdateSaverM" is used.
                                        if (FloatTxt_Gross.Enabled == false)
                                        {
                                            GetData();
                                            // Net is assigned after GetData, so the value saved is
                                            // the one shown in the net box, whatever GetData
                                            // stored there.
                                            Values.Float.Net = Convert.ToDecimal(FloatTxt_Net.Text);
                                            BLL.Weight.WeightBLL.Save_Data1("UpdateSaverP", retselectflag, Values);//写入数据库,写入正常数据

                                        }
                                        else if (FloatTxt_Tare.Enabled == false)
                                        {
                                            GetData();
                                            Values.Float.Net = Convert.ToDecimal(FloatTxt_Net.Text);
                                            BLL.Weight.WeightBLL.Save_Data1("UpdateSaverM", retselectflag, Values);//写入数据库,写入正常数据

                                        }
                                        else
                                        {
                                            MessageBox.Show("数据错误，请重新输入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            result = false;
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("净重不能为零或负数，请重新称重！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        fresh(0);
                                        result = false;
                                        return result;
                                    }
                                }
                            }
                            else//预称重
                            {
                                // StoredTare is set by the car-code lookup when a stored vehicle
                                // tare is found. This path saves through Save_Data with "yucun"
                                // and also needs a positive net. Any exception from GetData or the
                                // save is shown as a generic data-error message.
                                if (Convert.ToDecimal(FloatTxt_Net.Text) > 0)
                                {
                                    try
                                    {
                                        Values.Code = Lab_Code.Text;
                                        GetData();
                                        BLL.Weight.WeightBLL.Save_Data("yucun", Values);
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("数据错误，请重新输入！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        result = false;
                                        return result;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("净重不能为零或负数，请重新称重！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    fresh(0);
                                    result = false;
                                    return result;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("数据不全，请重新输入重量！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            fresh(0);
                            result = false;
                            return result;
                        }
                    }
                    else
                    {
                        try
                        {
                            // The card path copies fields straight from the controls instead of
                            // calling GetData. Each text field passes through CardBll.Back_Code,
                            // while the card number is stored as typed. Any exception, such as
                            // SelectedValue being null when no type is chosen, shows its message
                            // and returns false.
                            Values.Txt.Type = Com_Type.SelectedValue.ToString();
                            Values.Txt.CarCode = Txt_CarCode.Text;
                            Values.Code = Lab_Code.Text;
                            Values.Float.Tare = Convert.ToDecimal(FloatTxt_Tare.Text);
                            Values.Txt.Item = CardBll.Back_Code(Txt_Item.Text);
                            Values.Txt.Specs = CardBll.Back_Code(Txt_Specs.Text);
                            Values.Txt.Place = CardBll.Back_Code(Txt_Place.Text);
                            Values.Txt.Send = CardBll.Back_Code(Txt_Send.Text);
                            Values.Txt.Accept = CardBll.Back_Code(Txt_Accept.Text);
                            Values.Txt.Carry = CardBll.Back_Code(Txt_Carry.Text);
                            Values.Txt.Model = CardBll.Back_Code(Txt_Model.Text);
                            Values.Txt.Driver = CardBll.Back_Code(Txt_Driver.Text);
                            Values.Txt.Spare = CardBll.Back_Code(Txt_TxtBy1.Text);
                            Values.Txt.Card = Txt_Card.Text;
                            BLL.Weight.WeightBLL.Save_Data("IdCard", Values);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            result = false;
                            return result;
                        }
                    }
                    // Reached only after a successful write on one of the three paths. The form is
                    // reset before the barrier settings are read.
                    fresh(0);
                    Data();
                    
                    WeightLog = true;

                    // Enable must be text that bool.Parse accepts, such as "True" or "false",
                    // otherwise a FormatException leaves Save1. Each barrier is checked on its
                    // own. For example, WorkMode1 "2" with WorkMode2 "1" sets only RoadSluice1 and
                    // its picture.
                    if (bool.Parse(inout.IniReadValue("RoadSluice", "Enable")))
                    {
                        if ((inout.IniReadValue("RoadSluice", "WorkMode1") == "0") || (inout.IniReadValue("RoadSluice", "WorkMode1") == "2"))
                        {
                            mycomm.RoadSluice1 = true;
                            PB_RoadSluice1.BackgroundImage = Properties.Resources.T_M_DaoZha2;
                        }
                        if ((inout.IniReadValue("RoadSluice", "WorkMode2") == "0") || (inout.IniReadValue("RoadSluice", "WorkMode2") == "2"))
                        {
                            mycomm.RoadSluice2 = true;
                            PB_RoadSluice2.BackgroundImage = Properties.Resources.T_M_DaoZha2;
                        }
                        // RoadSluice is cleared only when barriers are enabled. With Enable false
                        // it keeps its previous value.
                        RoadSluice = false;
                    }
                }
                else
                {
                    MessageBox.Show("车辆越位！", "红外提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    result = false;
                    return result;
                }
            }
            return result;
        }
        #endregion

        #region 保存
        /// <summary>
        /// The combo box's selected text "对外" routes to Save1, and every other type routes to Save.
        /// Save1's result is discarded, so a failure shows up only through its message boxes.
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            if (Com_Type.SelectedText == "对外")
            {
                Save1();
            }
            else
            {
                Save();
            }
        }
        #endregion

        #region 确定该条信息是称毛重或皮重
        /// <summary>
        /// Acts as an exclusive-or of the two capture flags. For example, true and false gives
        /// true. False and false, or true and true, gives false, which Save1 treats as incomplete
        /// data.
        /// </summary>
        private bool retgrosstareflag()
        {
            bool flag = false;
            if (retgrossflag == rettareflag)
            { flag = false; }
            else
            { flag = true; }
            return flag;
        }
        #endregion

        #region 毛重文本框双击
        /// <summary>
        /// Does nothing once Btn_Gross is disabled, which the tare double-click does. That limits a
        /// pass to one captured weight.
        /// </summary>
        private void FloatTxt_Gross_DoubleClick(object sender, EventArgs e)
        {
            if(Btn_Gross.Enabled == false)
                return;
            // Flag is parsed as a decimal and any non-zero value counts as true. For example, "0"
            // reads the live scale, while "1" uses the configured Gross value and skips the
            // steadiness and range checks.
            if (Convert.ToBoolean(Convert.ToDecimal(inout.IniReadValue("Weight", "Flag"))) == false)
            {
                if (mycomm.Steady == true)
                {
                    // Both bounds are strict. For example, with DetectStart 100 and FullBalance
                    // 60000, readings of exactly 100 or 60000 are rejected as overflow.
                    if ((Convert.ToDecimal(mycomm.Value) > Convert.ToDecimal(DetectStart)) && (Convert.ToDecimal(mycomm.Value) < Convert.ToDecimal(FullBalance)))
                    {

                        // The reading is rounded through NumDig with the gross digit and rounding
                        // settings, and that same rounded value is shown in the box, so the text
                        // and Values agree.
                        Values.Float.Gross = Values.Float.NumDig(Convert.ToDecimal(mycomm.Value), NumDigit.GrossDigit, NumDigit.GrossRound);
                        FloatTxt_Gross.Text = Values.Float.Gross.ToString();
                        Values.StateFun.G_Time = DateTime.Now.ToString();
                        Net(FloatTxt_Gross.Text, FloatTxt_Tare.Text);
                        // runCube is called after gross capture only; the tare handler does not
                        // call it.
                        runCube();

                        // Setting the flag makes retgrosstareflag true. Disabling Btn_Tare makes
                        // the tare double-click return early.
                        retgrossflag = true;
                        Btn_Tare.Enabled = false;

                    }
                    else
                    {
                        MessageBox.Show("重量溢出！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                }
                else
                {
                    MessageBox.Show("数据不稳定！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The configured value is used as it stands, without NumDig rounding, and still
                // stamps G_Time and recomputes net.
                Values.Float.Gross = Convert.ToDecimal(inout.IniReadValue("Weight", "Gross"));
                FloatTxt_Gross.Text = Values.Float.Gross.ToString();
                Values.StateFun.G_Time = DateTime.Now.ToString();
                Net(FloatTxt_Gross.Text, FloatTxt_Tare.Text);
                runCube();
                retgrossflag = true;
                Btn_Tare.Enabled = false;
            }
        }
        #endregion

        #region 非客户端关闭事件
        /// <summary>
        /// A minimise system command closes the form instead of minimising it, and no base handling
        /// runs for it. WParam must equal 0xF020 exactly to match. All other messages go to the
        /// base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MINIMIZE = 0xF020;

            if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_MINIMIZE)
            {
                this.Close();
                return;
            }

            base.WndProc(ref m);
        }
        #endregion

        #region 皮重文本框双击
        /// <summary>
        /// Mirrors the gross handler, using the tare digit and rounding settings and T_Time. It
        /// does not call runCube, and it disables Btn_Gross so only one weight is captured per
        /// pass.
        /// </summary>
        private void FloatTxt_Tare_DoubleClick(object sender, EventArgs e)
        {
            if(Btn_Tare.Enabled == false)
                return;
            // As in the gross handler, a non-zero Flag value takes the configured Tare value and
            // skips the scale checks.
            if (Convert.ToBoolean(Convert.ToDecimal(inout.IniReadValue("Weight", "Flag"))) == false)
            {
                if (mycomm.Steady == true)
                {
                    if ((Convert.ToDecimal(mycomm.Value) > Convert.ToDecimal(DetectStart)) && (Convert.ToDecimal(mycomm.Value) < Convert.ToDecimal(FullBalance)))
                    {

                        Values.Float.Tare = Values.Float.NumDig(Convert.ToDecimal(mycomm.Value), NumDigit.TareDigit, NumDigit.TareRound);
                        FloatTxt_Tare.Text = Values.Float.Tare.ToString();
                        Values.StateFun.T_Time = DateTime.Now.ToString();
                        Net(FloatTxt_Gross.Text, FloatTxt_Tare.Text);

                        rettareflag = true;
                        Btn_Gross.Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("重量溢出！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("数据不稳定！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                Values.Float.Tare = Convert.ToDecimal(inout.IniReadValue("Weight", "Tare"));
                FloatTxt_Tare.Text = Values.Float.Tare.ToString();
                Values.StateFun.T_Time = DateTime.Now.ToString();
                Net(FloatTxt_Gross.Text, FloatTxt_Tare.Text);
                rettareflag = true;
                Btn_Gross.Enabled = false;
            }

        }
        #endregion

        #region 根据车号查询相关信息
        /// <summary>
        /// Runs when focus leaves the car-code box and when the grid double-click calls it
        /// directly. It first looks for an earlier record. If none is found, it falls back to
        /// stored vehicle data that can supply a tare.
        /// </summary>
        private void Txt_CarCode_Leave(object sender, EventArgs e)
        {
            if (Txt_CarCode.Text == "")
                return;

            Model.Weight.WeightModel model = new Model.Weight.WeightModel();
            model.Txt.CarCode = Txt_CarCode.Text;
            // retselectflag keeps this result until the next lookup, and Save1 reads it to choose
            // between insert and update.
            retselectflag = BLL.Weight.WeightBLL.SelectCarCode(model.Txt.CarCode, model);
            if (retselectflag)
            {
                try
                {
                    //编码 
                    if (!string.IsNullOrEmpty(model.Code))
                        Lab_Code.Text = model.Code;

                    //交易类型
                    Com_Type.Text = model.Txt.Type;

                    Txt_Item.Text = model.Txt.Item;
                    Txt_Place.Text = model.Txt.Place;
                    Txt_Model.Text = model.Txt.Model;
                    Txt_Accept.Text = model.Txt.Accept;
                    Txt_Carry.Text = model.Txt.Carry;
                    Txt_Send.Text = model.Txt.Send;
                    Txt_Specs.Text = model.Txt.Specs;
                    Txt_TxtBy1.Text = model.Txt.Spare;
                    Txt_Driver.Text = model.Txt.Driver;
                    Txt_TxtBy2.Text = model.Txt.TxtBy2;
                    Txt_NumBy1.Text = model.Float.NumBy1.ToString().Trim();
                    Txt_NumBy2.Text = model.Float.NumBy2.ToString().Trim();
                    FloatTxt_Price.Text = model.Float.Price.ToString();

                    // Gross wins over tare: a record with both non-zero loads and locks only
                    // gross. Live weights already in either box are cleared and their flags reset,
                    // so the stored weight is not mixed with an earlier capture. An empty box
                    // makes Convert.ToDecimal throw; the catch below reports it and the stored
                    // weight is not shown.
                    if (model.Float.Gross != 0)
                    {
                        if (Convert.ToDecimal(FloatTxt_Gross.Text.Trim()) > 0)//客户端称重重量和预称重重量相同问题
                        {
                            FloatTxt_Gross.Text = "";
                            retgrossflag = false;
                        }
                        if (Convert.ToDecimal(FloatTxt_Tare.Text.Trim()) > 0)//客户端称重重量和预称重重量相同问题
                        {
                            FloatTxt_Tare.Text = "";
                            rettareflag = false;
                        }
                        // The loaded weight's flag stays false. Only the weight captured
                        // afterwards sets a flag, which is what retgrosstareflag and Save1's
                        // update branch expect.
                        FloatTxt_Gross.Text = model.Float.Gross.ToString();
                        FloatTxt_Gross.Enabled = false;
                    }
                    else if (model.Float.Tare != 0)
                    {
                        if (Convert.ToDecimal(FloatTxt_Gross.Text.Trim()) > 0)//客户端称重重量和预称重重量相同问题
                        {
                            FloatTxt_Gross.Text = "";
                            retgrossflag = false;
                        }
                        if (Convert.ToDecimal(FloatTxt_Tare.Text.Trim()) > 0)//客户端称重重量和预称重重量相同问题
                        {
                            FloatTxt_Tare.Text = "";
                            rettareflag = false;
                        }
                        FloatTxt_Tare.Text = model.Float.Tare.ToString();
                        FloatTxt_Tare.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    Function.MessageError(ex.Message);
                }

                // A second lookup fills a separate model. Its values go into the Tags, while the
                // Text values from the first lookup stay as they are.
                Model.Weight.WeightModel m_model = new Model.Weight.WeightModel();
                model.Txt.CarCode = Txt_CarCode.Text;
                BLL.Weight.WeightBLL.SelectByCarCode(model.Txt.CarCode, m_model);
                try
                {
                    Txt_Item.Tag = m_model.Txt.Item;
                    Txt_Place.Tag = m_model.Txt.Place;
                    Txt_Model.Tag = m_model.Txt.Model;
                    Txt_Accept.Tag = m_model.Txt.Accept;
                    Txt_Carry.Tag = m_model.Txt.Carry;
                    Txt_Send.Tag = m_model.Txt.Send;
                    Txt_Specs.Tag = m_model.Txt.Specs;
                    Txt_Driver.Tag = m_model.Txt.Driver;

                }
                catch (Exception ex)
                {
                    Function.MessageError(ex.Message);
                }
            }
            else
            {
                // Used only when no earlier record was found. The stored tare is shown and locked,
                // and T_Time is stamped now because no live tare was taken. rettareflag stays
                // false, so the operator still has to capture gross before saving.
                if (BLL.Weight.WeightBLL.SelectCarCode1(model.Txt.CarCode, model))
                {
                    try
                    {
                        Txt_CarCode.Text = model.Txt.CarCode;
                        Txt_Driver.Text = model.Txt.Driver;
                        FloatTxt_Tare.Text = model.Float.Tare.ToString();
                        FloatTxt_Tare.Enabled = false;
                        Values.StateFun.T_Time = DateTime.Now.ToString();
                        // Only a non-zero stored tare switches Save1 to the pre-weigh path. A zero
                        // tare is shown but leaves StoredTare as it was.
                        if (model.Float.Tare != 0) StoredTare = true;
                    }
                    catch (Exception ex)
                    {
                        Function.MessageError(ex.Message);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// fresh(0) runs first, so the form is reset even when the click lands on the header row or
        /// on a completed record.
        /// </summary>
        private void Gv_Weight_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            fresh(0);
            int i = e.RowIndex;
            if (i < 0)
                return;
            // A "True" text in the State column marks a completed record. Such rows only show a
            // message and are not loaded for weighing.
            if ((dt_data.Rows[i]["State"]).ToString() == "True")
            {
                MessageBox.Show("此为已完成记录，不可进行二次称重", "友情提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (i >= 0)
                {
                    DataGridViewCellCollection dgvCells = Gv_Weight.Rows[i].Cells;
                    Txt_CarCode.Text = dgvCells["Col_CarCode"].Value.ToString();//车号
                    // Calls the leave handler directly so the grid row goes through the same
                    // lookup as typing the car code. runWeight then runs on the loaded values.
                    Txt_CarCode_Leave(sender, e);
                }
                runWeight();
            }
        }

        /// <summary>
        /// Money is recomputed with MoneyMode and rounded with the money settings on every change
        /// to the final net. The money box is locked so it cannot be edited by hand.
        /// </summary>
        private void FloatTxt_EndNet_TextChanged(object sender, EventArgs e)
        {
            Values.Float.MoneyFun(MoneyMode);
            Values.Float.Money = Values.Float.NumDig(Values.Float.Money, NumDigit.MoneyDigit, NumDigit.MoneyRound);
            FloatTxt_Money.Text = Values.Float.Money.ToString();
            FloatTxt_Money.Enabled = false;
            // The difference is filled only when an inherent weight is given. For example, 30.5
            // inherent and 30.2 final net gives 0.3. A zero inherent weight leaves the difference
            // box unchanged.
            if (Convert.ToDecimal(FloatTxt_InhereWei.Text.Trim()) != 0)
            {
                FloatTxt_DifferWei.Text = (Convert.ToDecimal(FloatTxt_InhereWei.Text.Trim()) - Convert.ToDecimal(FloatTxt_EndNet.Text.Trim())).ToString();
            }
        }

        private void FloatTxt_Price_TextChanged(object sender, EventArgs e)
        {
            // The price is parsed and runWeight runs on every text change. That includes price
            // text set by the item lookups and by the rounding in the Leave handler.
            Values.Float.Price = Convert.ToDecimal(FloatTxt_Price.Text);
            runWeight();
        }

        private void FloatTxt_Price_Leave(object sender, EventArgs e)
        {
            // Rounds to the price digit settings when focus leaves. Writing the rounded text back
            // fires TextChanged again with the rounded value.
            Values.Float.Price = Values.Float.NumDig(Convert.ToDecimal(FloatTxt_Price.Text), NumDigit.PriceDigit, NumDigit.PriceRound);
            FloatTxt_Price.Text = Values.Float.Price.ToString();
        }

        private void Btn_Item_Click(object sender, EventArgs e)
        {
            // The picker dialog is opened with the "Item" list. After it closes, the name goes
            // into Text, the code into Tag and SRank into the price box.
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Item";
            Dlg.ShowDialog();
            Txt_Item.Text = Dlg.Sname;
            Txt_Item.Tag = Dlg.SCode;
            // Setting the price text fires FloatTxt_Price_TextChanged, so the weight figures are
            // recomputed with the chosen item's price.
            FloatTxt_Price.Text = Dlg.SRank;
        }

        private void Txt_Item_DoubleClick(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Item";
            Dlg.ShowDialog();
            Txt_Item.Text = Dlg.Sname;
            Txt_Item.Tag = Dlg.SCode;
            FloatTxt_Price.Text = Dlg.SRank;
        }

        private void Txt_Item_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the lookup. An exact match fills name, IdCard and Rank.
            // Otherwise the picker opens seeded with the typed text through Sflag.
            if (e.KeyCode == Keys.Enter)
            {
                // selectname is form-level and is overwritten by every lookup on every field.
                selectname = BLL.Weight.WeightBLL.SelectName("Item", Txt_Item.Text, Values);
                if (selectname == true)
                {
                    Txt_Item.Text = Values.Txt.Name;
                    Txt_Item.Tag = Values.Txt.IdCard;
                    FloatTxt_Price.Text = Values.Txt.Rank;
                }
                else
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Item";
                    Dlg.Sflag = Txt_Item.Text;
                    Dlg.ShowDialog();
                    Txt_Item.Text = Dlg.Sname;
                    Txt_Item.Tag = Dlg.SCode;
                    FloatTxt_Price.Text = Dlg.SRank;
                }
            }
        }

        /// <summary>
        /// Same lookup as Enter, but with no match the picker opens only for non-empty text, so
        /// leaving an empty box shows no dialog.
        /// </summary>
        private void Txt_Item_Leave(object sender, EventArgs e)
        {
            selectname = BLL.Weight.WeightBLL.SelectName("Item", Txt_Item.Text, Values);
            if (selectname == true)
            {
                Txt_Item.Text = Values.Txt.Name;
                Txt_Item.Tag = Values.Txt.IdCard;
                FloatTxt_Price.Text = Values.Txt.Rank;
            }
            else
            {
                if (Txt_Item.Text != "")
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Item";
                    Dlg.Sflag = Txt_Item.Text;
                    Dlg.ShowDialog();
                    Txt_Item.Text = Dlg.Sname;
                    Txt_Item.Tag = Dlg.SCode;
                    FloatTxt_Price.Text = Dlg.SRank;
                }
            }
        }

        /// <summary>
        /// Specs follows the Item pattern with the "Specs" list, but fills only name and code and
        /// leaves the price untouched.
        /// </summary>
        private void Btn_Specs_Click(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Specs";
            Dlg.ShowDialog();
            Txt_Specs.Text = Dlg.Sname;
            Txt_Specs.Tag = Dlg.SCode;
        }

        private void Txt_Specs_DoubleClick(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Specs";
            Dlg.ShowDialog();
            Txt_Specs.Text = Dlg.Sname;
            Txt_Specs.Tag = Dlg.SCode;
        }

        /// <summary>
        /// On Enter, a SelectName match fills name and IdCard. With no match the Specs picker opens
        /// seeded with the typed text.
        /// </summary>
        private void Txt_Specs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                selectname = BLL.Weight.WeightBLL.SelectName("Specs", Txt_Specs.Text, Values);
                if (selectname == true)
                {
                    Txt_Specs.Text = Values.Txt.Name;
                    Txt_Specs.Tag = Values.Txt.IdCard;
                }
                else
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Specs";
                    Dlg.Sflag = Txt_Specs.Text;
                    Dlg.ShowDialog();
                    Txt_Specs.Text = Dlg.Sname;
                    Txt_Specs.Tag = Dlg.SCode;
                }
            }
        }

        /// <summary>
        /// As with Item, no match with empty text leaves the box alone, while non-empty text opens
        /// the seeded picker.
        /// </summary>
        private void Txt_Specs_Leave(object sender, EventArgs e)
        {
            selectname = BLL.Weight.WeightBLL.SelectName("Specs", Txt_Specs.Text, Values);
            if (selectname == true)
            {
                Txt_Specs.Text = Values.Txt.Name;
                Txt_Specs.Tag = Values.Txt.IdCard;
            }
            else
            {
                if (Txt_Specs.Text != "")
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Specs";
                    Dlg.Sflag = Txt_Specs.Text;
                    Dlg.ShowDialog();
                    Txt_Specs.Text = Dlg.Sname;
                    Txt_Specs.Tag = Dlg.SCode;
                }
            }
        }

        /// <summary>
        /// Place follows the same picker and lookup pattern with the "Place" list, filling name and
        /// code only.
        /// </summary>
        private void Btn_Place_Click(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Place";
            Dlg.ShowDialog();
            Txt_Place.Text = Dlg.Sname;
            Txt_Place.Tag = Dlg.SCode;
        }

        private void Txt_Place_DoubleClick(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Place";
            Dlg.ShowDialog();
            Txt_Place.Text = Dlg.Sname;
            Txt_Place.Tag = Dlg.SCode;
        }

        /// <summary>
        /// Enter looks the text up in the Place list and falls back to the seeded picker when there
        /// is no match.
        /// </summary>
        private void Txt_Place_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                selectname = BLL.Weight.WeightBLL.SelectName("Place", Txt_Place.Text, Values);
                if (selectname == true)
                {
                    Txt_Place.Text = Values.Txt.Name;
                    Txt_Place.Tag = Values.Txt.IdCard;
                }
                else
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Place";
                    Dlg.Sflag = Txt_Place.Text;
                    Dlg.ShowDialog();
                    Txt_Place.Text = Dlg.Sname;
                    Txt_Place.Tag = Dlg.SCode;
                }
            }
        }

        /// <summary>
        /// Leaving with unmatched non-empty text opens the Place picker. Empty text is left as it
        /// is.
        /// </summary>
        private void Txt_Place_Leave(object sender, EventArgs e)
        {
            selectname = BLL.Weight.WeightBLL.SelectName("Place", Txt_Place.Text, Values);
            if (selectname == true)
            {
                Txt_Place.Text = Values.Txt.Name;
                Txt_Place.Tag = Values.Txt.IdCard;
            }
            else
            {
                if (Txt_Place.Text != "")
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Place";
                    Dlg.Sflag = Txt_Place.Text;
                    Dlg.ShowDialog();
                    Txt_Place.Text = Dlg.Sname;
                    Txt_Place.Tag = Dlg.SCode;
                }
            }
        }

        /// <summary>
        /// Send uses the "Send" list. The name goes into Text and the code into Tag, as for the
        /// other fields.
        /// </summary>
        private void Btn_Send_Click(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Send";
            Dlg.ShowDialog();
            Txt_Send.Text = Dlg.Sname;//客户姓名
            Txt_Send.Tag = Dlg.SCode;
        }

        private void Txt_Send_DoubleClick(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Send";
            Dlg.ShowDialog();
            Txt_Send.Text = Dlg.Sname;//客户姓名
            Txt_Send.Tag = Dlg.SCode;
        }

        /// <summary>
        /// Enter resolves the Send text through SelectName, with the seeded picker as the fallback.
        /// </summary>
        private void Txt_Send_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                selectname = BLL.Weight.WeightBLL.SelectName("Send", Txt_Send.Text, Values);
                if (selectname == true)
                {
                    Txt_Send.Text = Values.Txt.Name;//客户姓名
                    Txt_Send.Tag = Values.Txt.IdCard;
                }
                else
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Send";
                    Dlg.Sflag = Txt_Send.Text;
                    Dlg.ShowDialog();
                    Txt_Send.Text = Dlg.Sname;//客户姓名
                    Txt_Send.Tag = Dlg.SCode;
                }
            }
        }

        /// <summary>
        /// Leaving the Send box repeats the lookup. The picker opens only for unmatched non-empty
        /// text.
        /// </summary>
        private void Txt_Send_Leave(object sender, EventArgs e)
        {
            selectname = BLL.Weight.WeightBLL.SelectName("Send", Txt_Send.Text, Values);
            if (selectname == true)
            {
                Txt_Send.Text = Values.Txt.Name;//客户姓名
                Txt_Send.Tag = Values.Txt.IdCard;
            }
            else
            {
                if (Txt_Send.Text != "")
                {
                    D_Operate Dlg = new D_Operate();
                    Dlg.flag = "Send";
                    Dlg.Sflag = Txt_Send.Text;
                    Dlg.ShowDialog();
                    Txt_Send.Text = Dlg.Sname;//客户姓名
                    Txt_Send.Tag = Dlg.SCode;
                }
            }
        }

        /// <summary>
        /// Accept uses the "Accept" list. Both the button and the double-click open the unseeded
        /// picker.
        /// </summary>
        private void Btn_Accept_Click(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Accept";
            Dlg.ShowDialog();
            Txt_Accept.Text = Dlg.Sname;
            Txt_Accept.Tag = Dlg.SCode;
        }

        private void Txt_Accept_DoubleClick(object sender, EventArgs e)
        {
            D_Operate Dlg = new D_Operate();
            Dlg.flag = "Accept";
            Dlg.ShowDialog();
            Txt_Accept.Text = Dlg.Sname;
            Txt_Accept.Tag = Dlg.SCode;
        }
    }
}
