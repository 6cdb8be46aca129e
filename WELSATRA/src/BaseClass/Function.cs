/*
 * Shows error message boxes and turns numbers into Chinese capital numerals: weights with a unit
 * appended, and money in yuan, jiao and fen. Both converters return "" for text that does not
 * parse as a decimal. Both build the integer part with Integer, which reads digits from the left
 * and adds position units and group units.
 */
using System;
using System.Windows.Forms;

namespace WELSATRA.BaseClass
{
    /// <summary>
    /// 公用函数
    /// </summary>
    public class Function
    {
        /// <summary>
        /// Digits is indexed by digit value 0–9. Units is indexed by position within a four-digit
        /// group. Groups is indexed by group number, adding 万 after the fourth position and 亿 after
        /// the eighth.
        /// </summary>
        const string Digits = "零壹贰叁肆伍陆柒捌玖";
        static readonly string[] Units = { "", "拾", "佰", "仟" };
        static readonly string[] Groups = { "", "万", "亿" };

        /// <summary>
        /// 错误提示框
        /// </summary>
        public static void MessageError(string text)
        {
            MessageBox.Show(text, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 重量大写，后接单位（12340 kg → 壹万贰仟叁佰肆拾kg）
        /// </summary>
        public static string NetUpper(string net, string unit)
        {
            decimal value;
            if (!decimal.TryParse(net, out value)) return "";
            // The "0.##########" format drops trailing zeros. For example, "12.50" becomes "12.5":
            // the integer 12 reads 壹拾贰, and each fractional digit is read on its own after 点,
            // giving 壹拾贰点伍.
            string[] parts = value.ToString("0.##########").Split('.');
            string upper = Integer(decimal.Parse(parts[0]));
            if (parts.Length > 1)
            {
                upper += "点";
                foreach (char c in parts[1]) upper += Digits[c - '0'];
            }
            return upper + unit;
        }

        /// <summary>
        /// 金额大写（1234.56 → 壹仟贰佰叁拾肆元伍角陆分，100 → 壹佰元整）
        /// </summary>
        public static string ConvertSum(string money)
        {
            decimal value;
            if (!decimal.TryParse(money, out value)) return "";
            // Rounds to whole cents with halves away from zero: 1234.565 becomes 1234.57.
            value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
            decimal yuan = Math.Truncate(value);
            // The cents come from the fractional part. For example, 100.05 gives yuan 100, jiao 0
            // and fen 5. Since yuan > 0, 零 is added, giving 壹佰元零伍分. 0.05 gives 伍分 with no yuan
            // part, and 0 gives 零元整.
            int cents = (int)((value - yuan) * 100);
            int jiao = cents / 10, fen = cents % 10;
            // The yuan part is left out only when there are cents but no whole yuan.
            string upper = yuan > 0 || cents == 0 ? Integer(yuan) + "元" : "";
            if (jiao > 0) upper += Digits[jiao] + "角";
            else if (fen > 0 && yuan > 0) upper += "零";
            if (fen > 0) upper += Digits[fen] + "分";
            else upper += "整";
            return upper;
        }

        /// <summary>
        /// 整数大写，中间的零读一个“零”
        /// </summary>
        static string Integer(decimal number)
        {
            // Example 10010: 壹 at position 4 adds 万. The two zeros set the zero flag, so the next
            // digit writes 零壹拾. The final zero is dropped, giving 壹万零壹拾.
            string s = number.ToString("0");
            if (s == "0") return "零";
            string upper = "";
            bool zero = false, group = false;
            for (int i = 0; i < s.Length; i++)
            {
                int d = s[i] - '0';
                int pos = s.Length - 1 - i;
                if (d == 0)
                {
                    zero = true;
                }
                else
                {
                    if (zero) upper += "零";
                    upper += Digits[d] + Units[pos % 4];
                    zero = false;
                    group = true;
                }
                // group records whether the current four-digit group had any non-zero digit. This
                // lets 100000000 read 壹亿 without an empty 万.
                if (pos % 4 == 0 && pos > 0 && group)
                {
                    upper += Groups[pos / 4];
                    group = false;
                }
            }
            return upper;
        }
    }
}
