/*
 * Handles the query, tare and formula side of the weighing form. The tare button reads an INI
 * flag. It either hands off to the tare box's double-click handler or loads a stored tare,
 * recomputes net and runs the weight formula. Each recompute method passes the trimmed text of ten
 * fields to compute.RunEval under a formula name ("Cube", "Money" or "Weight") and writes the
 * result into one field, rounding end net and money by the NumDigit settings. runWeight always
 * runs the money formula after end net, so money reads the end net just written. Queries fill
 * dt_data and Gv_Weight by date range, and the Com_Type selection switches between a full
 * gross/tare layout and a single-weight layout, reapplying field labels through ziduanming.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Timers;
using FastReport;
using WELSATRA.BLL;
using System.Collections.Generic;
using WELSATRA.Model.SysInfo;
using WELSATRA.BLL.Weight;
using WELSATRA.Model.Weight;
using WELSATRA.BLL.PublicFun;

namespace WELSATRA.Weight
{
    /// <summary>
    /// 称重控件
    /// </summary>
    public partial class V_C_Weight : Form
    {
        /// <summary>
        /// Chooses the tare source from the INI "Weight" section and disables the gross button
        /// afterwards on both paths.
        /// </summary>
        private void Btn_Tare_Click(object sender, EventArgs e)
        {
            // The flag text goes through decimal before boolean, so any nonzero number selects the
            // stored tare and "0" selects the manual path; text that is not a number throws here,
            // because this handler has no try block.
            if (!Convert.ToBoolean(Convert.ToDecimal(inout.IniReadValue("Weight", "Flag"))))
            {
                // Reuses the tare box's double-click handler instead of repeating its logic.
                FloatTxt_Tare_DoubleClick(sender, e);
            }
            else
            {
                // The stored tare is kept in the shared Values.Float.Tare, shown in the box, and
                // the tare time is stamped with the current local time.
                Values.Float.Tare = Convert.ToDecimal(inout.IniReadValue("Weight", "Tare"));
                FloatTxt_Tare.Text = Values.Float.Tare.ToString();
                Values.StateFun.T_Time = DateTime.Now.ToString();
                // The tare box is written before Net and runWeight, so both read the new tare text
                // and not the old one.
                Net(FloatTxt_Gross.Text, FloatTxt_Tare.Text);
                // Set only on the stored-tare path.
                rettareflag = true;
                runWeight();
            }
            Btn_Gross.Enabled = false;
        }

      


        /// <summary>
        /// 清空查询条件
        /// </summary>
        public void clear_Select()
        {
            // Date drops the time of day, so both pickers sit at midnight of today.
            dtp_BeginTime.Value = System.DateTime.Now.Date;
            dtp_EndTime.Value = System.DateTime.Now.Date;
            // Index 0 is the "all records" query in Btn_Query_Click.
            cmb_SelectType.SelectedIndex = 0;
        }

        /// <summary>
        /// 刷新联动
        /// </summary>
        private void Btn_Reset_Click(object sender, EventArgs e)
        {
            Data();
        }

        /// <summary>
        /// 查询联动
        /// </summary>
        private void Btn_Query_Click(object sender, EventArgs e)
        {
            // The index picks the query name: 0 is SelectAllByTime, 1 is SelectAllByTime1 and 2 is
            // SelectAllByTime2. Any other index leaves dt_data and the grid unchanged. Only the
            // first table of the returned DataSet is used, and it is kept in the dt_data field as
            // well as bound to the grid.
            if (cmb_SelectType.SelectedIndex == 0)//全部查询
            {
                dt_data = WeightBLL.SelectAllByTime(dtp_BeginTime.Value, dtp_EndTime.Value, "SelectAllByTime").Tables[0];
                Gv_Weight.DataSource = dt_data;
            }
            else if (cmb_SelectType.SelectedIndex == 1)//所有正式
            {
                dt_data = WeightBLL.SelectAllByTime(dtp_BeginTime.Value, dtp_EndTime.Value, "SelectAllByTime1").Tables[0];
                Gv_Weight.DataSource = dt_data;
            }
            else if (cmb_SelectType.SelectedIndex == 2)//所有未称重
            {
                dt_data = WeightBLL.SelectAllByTime(dtp_BeginTime.Value, dtp_EndTime.Value, "SelectAllByTime2").Tables[0];
                Gv_Weight.DataSource = dt_data;
            }
        }

        /// <summary>
        /// 计算体积
        /// </summary>
        public void runCube()
        {
            // The result goes into Txt_NumBy1 as returned, with no rounding, unlike end net and
            // money. The empty catch means any failure, including a null result whose ToString
            // throws, leaves Txt_NumBy1 as it was.
            try
            {
                // The arguments are positional text, not numbers, so their order must stay the
                // same in every RunEval call in this file.
                object value = compute.RunEval("Cube",//明细
                        FloatTxt_Gross.Text.Trim(),//毛重
                        FloatTxt_Tare.Text.Trim(),//皮重
                        FloatTxt_Net.Text.Trim(),//净重
                        FloatTxt_EndNet.Text.Trim(),//实物净重
                        FloatTxt_Price.Text.Trim(),//单价
                        FloatTxt_Money.Text.Trim(),//金额
                        Txt_NumBy1.Text.Trim(),//数量1
                        Txt_NumBy2.Text.Trim(),//数量2
                        FloatTxt_DeductWei.Text.Trim(),//扣重
                        FloatTxt_Impurity.Text.Trim()//扣杂
                        );
                Txt_NumBy1.Text = value.ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 计算金额
        /// </summary>
        public void runMoney()
        {
            try
            {
                object value = compute.RunEval("Money",//明细
                        FloatTxt_Gross.Text.Trim(),//毛重
                        FloatTxt_Tare.Text.Trim(),//皮重
                        FloatTxt_Net.Text.Trim(),//净重
                        FloatTxt_EndNet.Text.Trim(),//实物净重
                        FloatTxt_Price.Text.Trim(),//单价
                        FloatTxt_Money.Text.Trim(),//金额
                        Txt_NumBy1.Text.Trim(),//数量1
                        Txt_NumBy2.Text.Trim(),//数量2
                        FloatTxt_DeductWei.Text.Trim(),//扣重
                        FloatTxt_Impurity.Text.Trim()//扣杂
                        );
                // The raw result is written first and then parsed back and rounded by MoneyDigit
                // and MoneyRound. If the result is not decimal text, the parse throws, the catch
                // swallows it, and the unrounded text stays in the money box.
                FloatTxt_Money.Text = value.ToString();
                FloatTxt_Money.Text = Values.Float.NumDig(System.Convert.ToDecimal(FloatTxt_Money.Text.Trim()), NumDigit.MoneyDigit, NumDigit.MoneyRound).ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 计算重量
        /// </summary>
        public void runWeight()
        {
            // The weight and money steps sit in separate try blocks, so a failed weight formula
            // still lets the money formula run on whatever end net is in the box.
            try
            {
                object value = compute.RunEval("Weight",//明细
                        FloatTxt_Gross.Text.Trim(),//毛重
                        FloatTxt_Tare.Text.Trim(),//皮重
                        FloatTxt_Net.Text.Trim(),//净重
                        FloatTxt_EndNet.Text.Trim(),//实物净重
                        FloatTxt_Price.Text.Trim(),//单价
                        FloatTxt_Money.Text.Trim(),//金额
                        Txt_NumBy1.Text.Trim(),//数量1
                        Txt_NumBy2.Text.Trim(),//数量2
                        FloatTxt_DeductWei.Text.Trim(),//扣重
                        FloatTxt_Impurity.Text.Trim()//扣杂
                        );
                // Same write-then-round pattern as money: text that is not decimal stays unrounded
                // in the end net box.
                FloatTxt_EndNet.Text = value.ToString();
                FloatTxt_EndNet.Text = Values.Float.NumDig(System.Convert.ToDecimal(FloatTxt_EndNet.Text.Trim()), NumDigit.EndNetDigit, NumDigit.EndNetRound).ToString();
            }
            catch
            {

            }

            //计算金额
            try
            {
                // Runs after end net is rounded and written, so the money formula receives the
                // rounded end net.
                object value = compute.RunEval("Money",//明细
                        FloatTxt_Gross.Text.Trim(),//毛重
                        FloatTxt_Tare.Text.Trim(),//皮重
                        FloatTxt_Net.Text.Trim(),//净重
                        FloatTxt_EndNet.Text.Trim(),//实物净重
                        FloatTxt_Price.Text.Trim(),//单价
                        FloatTxt_Money.Text.Trim(),//金额
                        Txt_NumBy1.Text.Trim(),//数量1
                        Txt_NumBy2.Text.Trim(),//数量2
                        FloatTxt_DeductWei.Text.Trim(),//扣重
                        FloatTxt_Impurity.Text.Trim()//扣杂
                        );
                FloatTxt_Money.Text = value.ToString();
                FloatTxt_Money.Text = Values.Float.NumDig(System.Convert.ToDecimal(FloatTxt_Money.Text.Trim()), NumDigit.MoneyDigit, NumDigit.MoneyRound).ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 净重变化时重新计算
        /// </summary>
        private void FloatTxt_Net_TextChanged(object sender, EventArgs e)
        {
            // Any change to the net box, typed or set by code, recomputes end net and then money.
            runWeight();
        }

        /// <summary>
        /// Does nothing, so writing Txt_NumBy1, as runCube does, starts no recomputation.
        /// </summary>
        private void Txt_NumBy1_TextChanged(object sender, EventArgs e)
        {
        }

        private void Txt_NumBy2_TextChanged(object sender, EventArgs e)
        {
            // A change to quantity 2 recomputes end net and money, because both formulas take it
            // as an argument.
            runWeight();
        }

        #region 文本框下拉

        /// <summary>
        /// Each of these handlers runs every time its box gains focus and adds the values
        /// SelectData1 returns for the given key to that box's suggestion list.
        /// </summary>
        private void Txt_Item_Enter(object sender, EventArgs e)
        {
            Txt_Item.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Item"));
        }

        private void Txt_Specs_Enter(object sender, EventArgs e)
        {
            Txt_Specs.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Specs"));
        }

        private void Txt_Place_Enter(object sender, EventArgs e)
        {
            Txt_Place.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Place"));
        }

        private void Txt_Send_Enter(object sender, EventArgs e)
        {
            Txt_Send.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Send"));
        }

        private void Txt_Accept_Enter(object sender, EventArgs e)
        {
            Txt_Accept.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Accept"));
        }

        private void Txt_Carry_Enter(object sender, EventArgs e)
        {
            Txt_Carry.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Carry"));
        }

        private void Txt_Model_Enter(object sender, EventArgs e)
        {
            Txt_Model.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Model"));
        }

        private void Txt_Driver_Enter(object sender, EventArgs e)
        {
            Txt_Driver.AutoCompleteCustomSource.AddRange(WeightBLL.SelectData1("Driver"));
        }

        #endregion

        /// <summary>
        /// 选择类别 处理界面相关
        /// </summary>
        private void Com_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any value other than "对外" gives the full gross, tare, net, price and deduction
            // layout; "对外" gives one weight field plus quantity 1.
            if (Com_Type.SelectedText != "对外")
            {
                // In this branch ziduanming runs last, after all the fields are made visible.
                Btn_Gross.Text = "取毛重";
                Lab_Gross.Text = "毛重";
                Lab_Tare.Visible = true;
                Btn_Tare.Visible = true;
                FloatTxt_Tare.Visible = true;
                Lab_Net.Visible = true;
                FloatTxt_Net.Visible = true;
                Lab_EndNet.Visible = true;
                FloatTxt_EndNet.Visible = true;
                Lab_Price.Visible = true;
                FloatTxt_Price.Visible = true;
                Lab_Money.Visible = true;
                FloatTxt_Money.Visible = true;
                Lab_NumBy2.Visible = true;
                Txt_NumBy2.Visible = true;
                FloatTxt_DeductRate.Visible = true;
                Lab_DeductRate.Visible = true;
                Lab_DeductWei.Visible = true;
                FloatTxt_DeductWei.Visible = true;
                Lab_Impurity.Visible = true;
                FloatTxt_Impurity.Visible = true;
                Lab_ImpurityRate.Visible = true;
                FloatTxt_ImpurityRate.Visible = true;
                Lab_DeductRatePercent.Visible = true;
                Lab_ImpurityRatePercent.Visible = true;
                //系统标签
                ziduanming();
            }
            else
            {
                //系统标签
                ziduanming();
                // Here ziduanming runs before the visibility changes, so the lines below set the
                // final state of every field they touch.
                Lab_NumBy1.Visible = true;
                Txt_NumBy1.Visible = true;
                Btn_Gross.Text = "取重";
                Lab_Gross.Text = "重量";
                Lab_Tare.Visible = false;
                FloatTxt_Tare.Visible = false;
                Btn_Tare.Visible = false;
                Lab_Net.Visible = false;
                FloatTxt_Net.Visible = false;
                Lab_EndNet.Visible = false;
                FloatTxt_EndNet.Visible = false;
                Lab_Price.Visible = false;
                FloatTxt_Price.Visible = false;
                Lab_Money.Visible = false;
                FloatTxt_Money.Visible = false;
                Lab_NumBy2.Visible = false;
                Txt_NumBy2.Visible = false;
                FloatTxt_DeductRate.Visible = false;
                Lab_DeductRate.Visible = false;
                Lab_DeductWei.Visible = false;
                FloatTxt_DeductWei.Visible = false;
                Lab_Impurity.Visible = false;
                FloatTxt_Impurity.Visible = false;
                Lab_ImpurityRate.Visible = false;
                FloatTxt_ImpurityRate.Visible = false;
                Lab_DeductRatePercent.Visible = false;
                Lab_ImpurityRatePercent.Visible = false;
            }
        }

        /// <summary>
        /// 系统标签
        /// </summary>
        public void ziduanming()
        {
            // Builds a new WeightBLL and passes each field key with its label and input box. The
            // rate keys also take their percent labels.
            WeightBLL BLL = new WeightBLL();
            BLL.element("TxtBy2", Lab_TxtBy2, Txt_TxtBy2);
            BLL.element("NumBy1", Lab_NumBy1, Txt_NumBy1);
            BLL.element("NumBy2", Lab_NumBy2, Txt_NumBy2);
            BLL.element("Gross", Lab_Gross, FloatTxt_Gross);
            BLL.element("Tare", Lab_Tare, FloatTxt_Tare);
            BLL.element("Net", Lab_Net, FloatTxt_Net);
            BLL.element("EndNet", Lab_EndNet, FloatTxt_EndNet);
            BLL.element("Price", Lab_Price, FloatTxt_Price);
            BLL.element("Money", Lab_Money, FloatTxt_Money);
            BLL.element("InhereWei", Lab_InhereWei, FloatTxt_InhereWei);
            BLL.element("DifferWei", Lab_DifferWei, FloatTxt_DifferWei);
            BLL.element("DeductWei", Lab_DeductWei, FloatTxt_DeductWei);
            // The deduction and impurity rate fields also pass Lab_DeductRatePercent and
            // Lab_ImpurityRatePercent. These two labels are shown and hidden together with the rate
            // boxes above.
            BLL.element("DeductRate", Lab_DeductRate, FloatTxt_DeductRate, Lab_DeductRatePercent);
            BLL.element("Impurity", Lab_Impurity, FloatTxt_Impurity);
            BLL.element("ImpurityRate", Lab_ImpurityRate, FloatTxt_ImpurityRate, Lab_ImpurityRatePercent);
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and not from the finalizer path,
            // and the base class is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
