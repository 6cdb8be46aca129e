/*
 * Plain data for one weighing record: text fields, decimal amounts and time strings, grouped into
 * nested classes. The FloatModel helpers build on one another. NetFun sets Net, EndNetFun reads
 * Net, DeductWei and Impurity to set EndNet, and MoneyFun reads EndNet or Net with Price. Calling
 * them out of this order computes from old field values. Rate, Wei and NumDig only return results
 * and change no field.
 */
using System;

namespace WELSATRA.Model.Weight
{
    /// <summary>
    /// 称重记录模型：编号、文本字段、数值字段与称重时间
    /// </summary>
    public class WeightModel
    {
        public string Code = "";
        public TxtModel Txt = new TxtModel();
        public FloatModel Float = new FloatModel();
        public StateModel StateFun = new StateModel();

        public class TxtModel
        {
            public string CarCode = "";
            public string Type = "";
            public string Item = "";
            public string Specs = "";
            public string Place = "";
            public string Send = "";
            public string Accept = "";
            public string Carry = "";
            public string Model = "";
            public string Driver = "";
            public string Spare = "";
            public string TxtBy2 = "";
            public string Card = "";
            public string Name = "";
            public string IdCard = "";
            public string Rank = "";
        }

        public class FloatModel
        {
            public decimal Gross;
            public decimal Tare;
            public decimal Net;
            public decimal EndNet;
            public decimal Price;
            public decimal Money;
            public decimal NumBy1;
            public decimal NumBy2;
            public decimal InhereWei;
            public decimal DifferWei;
            public decimal DeductWei;
            public decimal DeductRate;
            public decimal Impurity;
            public decimal ImpurityRate;

            /// <summary>
            /// 净重 = 毛重 - 皮重
            /// </summary>
            public void NetFun(decimal gross, decimal tare)
            {
                Net = gross - tare;
            }

            /// <summary>
            /// 实物净重：方式0扣除扣重与扣杂，其它方式取净重
            /// </summary>
            public void EndNetFun(int mode)
            {
                // Example: with Net 1000, DeductWei 20 and Impurity 5, mode 0 gives 975 and any
                // other mode gives 1000.
                EndNet = mode == 0 ? Net - DeductWei - Impurity : Net;
            }

            /// <summary>
            /// 金额：方式0按实物净重，其它方式按净重
            /// </summary>
            public void MoneyFun(int mode)
            {
                // Example: mode 0 with EndNet 975 and Price 2.5 gives Money 2437.5; mode 1 with
                // Net 1000 gives 2500.
                Money = (mode == 0 ? EndNet : Net) * Price;
            }

            /// <summary>
            /// 比率(%) = 重量 / 净重 * 100
            /// </summary>
            public decimal Rate(decimal net, decimal wei)
            {
                // A zero net returns 0, since decimal division by zero throws.
                if (net == 0) return 0;
                return wei / net * 100;
            }

            /// <summary>
            /// 重量 = 净重 * 比率 / 100
            /// </summary>
            public decimal Wei(decimal net, decimal rate)
            {
                // Inverse of Rate: net 1000 with rate 2.5 gives 25.
                return net * rate / 100;
            }

            /// <summary>
            /// 保留小数位：round 0 四舍五入，1 舍去，2 进位
            /// </summary>
            public decimal NumDig(decimal value, int digit, int round)
            {
                // Digit 2 gives scale 100. Then 3.141 truncates to 3.14 in mode 1 and rises to
                // 3.15 in mode 2. Ceiling goes toward positive infinity, so -3.141 becomes -3.14.
                decimal scale = (decimal)Math.Pow(10, digit);
                switch (round)
                {
                    case 1:
                        return Math.Truncate(value * scale) / scale;
                    case 2:
                        return Math.Ceiling(value * scale) / scale;
                    default:
                        // Mode 0 and any unlisted mode round half away from zero: 2.345 with digit
                        // 2 gives 2.35.
                        return Math.Round(value, digit, MidpointRounding.AwayFromZero);
                }
            }
        }

        public class StateModel
        {
            public string G_Time = "";
            public string T_Time = "";
            public string N_Time = "";
        }
    }
}
