/*
 * For each weighed or priced quantity, holds a count of decimal places and a rounding mode: 0
 * rounds half away from zero, 1 truncates, 2 rounds up. These are the digit and round arguments
 * that WeightModel's NumDig takes.
 */
namespace WELSATRA.Model.SysInfo
{
    /// <summary>
    /// 数值位数与舍入方式（0 四舍五入，1 舍去，2 进位）
    /// </summary>
    public class C_NumDigit
    {
        public int GrossDigit;
        public int GrossRound;
        public int TareDigit;
        public int TareRound;
        public int NetDigit;
        public int NetRound;
        public int EndNetDigit;
        public int EndNetRound;
        public int MoneyDigit;
        public int MoneyRound;
        public int PriceDigit;
        public int PriceRound;
        public int DeductWeightDigit;
        public int DeductWeightRound;
        public int DeductRateDigit;
        public int DeductRateRound;
    }
}
