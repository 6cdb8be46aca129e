/*
 * Loads the number-format settings from the first NumDigit row into a C_NumDigit model. It copies
 * eight digit/round pairs: gross, tare, net, final net, money, price, deducted weight and
 * deduction rate.
 */
using System;
using System.Data;
using WELSATRA.DAL;
using WELSATRA.Model.SysInfo;

namespace WELSATRA.BLL.SysInfo
{
    /// <summary>
    /// 数值位数设置
    /// </summary>
    public class NumDigitBLL
    {
        /// <summary>
        /// 读取数值位数与舍入方式到模型
        /// </summary>
        public static void DataShow(C_NumDigit model)
        {
            // Only the first row is read. Any further rows are ignored.
            DataSet ds = DataBase.Query("select * from NumDigit limit 1");
            // With no settings row the model is returned unchanged, so it keeps whatever values it
            // already held.
            if (ds.Tables[0].Rows.Count < 1) return;
            DataRow dr = ds.Tables[0].Rows[0];
            // Each column must hold a value Convert.ToInt32 can turn into an int. A database null
            // in any of them makes the call throw partway through, leaving the model partly
            // filled.
            model.GrossDigit = Convert.ToInt32(dr["GrossDigit"]);
            model.GrossRound = Convert.ToInt32(dr["GrossRound"]);
            model.TareDigit = Convert.ToInt32(dr["TareDigit"]);
            model.TareRound = Convert.ToInt32(dr["TareRound"]);
            model.NetDigit = Convert.ToInt32(dr["NetDigit"]);
            model.NetRound = Convert.ToInt32(dr["NetRound"]);
            model.EndNetDigit = Convert.ToInt32(dr["EndNetDigit"]);
            model.EndNetRound = Convert.ToInt32(dr["EndNetRound"]);
            model.MoneyDigit = Convert.ToInt32(dr["MoneyDigit"]);
            model.MoneyRound = Convert.ToInt32(dr["MoneyRound"]);
            model.PriceDigit = Convert.ToInt32(dr["PriceDigit"]);
            model.PriceRound = Convert.ToInt32(dr["PriceRound"]);
            model.DeductWeightDigit = Convert.ToInt32(dr["DeductWeightDigit"]);
            model.DeductWeightRound = Convert.ToInt32(dr["DeductWeightRound"]);
            model.DeductRateDigit = Convert.ToInt32(dr["DeductRateDigit"]);
            model.DeductRateRound = Convert.ToInt32(dr["DeductRateRound"]);
        }
    }
}
