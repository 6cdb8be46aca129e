/*
 * Checks the calculation rules the weighing screen relies on by calling them directly, without
 * opening a form. Each test feeds fixed inputs to one rule and compares the exact result: the
 * rounding helper on `WeightModel.Float`, the two capital-figure writers in `Function`, `IniFile`
 * reading and writing a temporary file, and `Compute`, which compiles a formula text and then runs
 * it.
 */
using System.IO;
using WELSATRA.BaseClass;
using WELSATRA.BLL.PublicFun;
using WELSATRA.Model.Weight;
using WELSATRA.SysInfo;
using Xunit;

namespace WELSATRA.Tests
{
    /// <summary>
    /// The rules the weighing jobs rest on: rounding, capital figures, the settings file, the formulas.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// The third value picks the mode. 0 rounds half away from zero on both signs (12.345 gives
        /// 12.35, -12.345 gives -12.35), 1 cuts the extra digits (12.349 gives 12.34), and 2 raises
        /// any remainder (12.341 gives 12.35).
        /// </summary>
        [Theory]
        [InlineData(12.345, 2, 0, 12.35)]
        [InlineData(-12.345, 2, 0, -12.35)]
        [InlineData(12.349, 2, 1, 12.34)]
        [InlineData(12.341, 2, 2, 12.35)]
        [InlineData(12345.5, 0, 0, 12346)]
        public void NumDigRoundsHalfAwayCutsOrRaises(double value, int digit, int round, double expected)
        {
            Assert.Equal((decimal)expected, new WeightModel().Float.NumDig((decimal)value, digit, round));
        }

        /// <summary>
        /// Input that is not a number, such as "abc", gives an empty string rather than throwing.
        /// </summary>
        [Theory]
        [InlineData("1234.56", "壹仟贰佰叁拾肆元伍角陆分")]
        [InlineData("100", "壹佰元整")]
        [InlineData("10.05", "壹拾元零伍分")]
        [InlineData("10005.3", "壹万零伍元叁角整")]
        [InlineData("0.7", "柒角整")]
        [InlineData("abc", "")]
        public void ConvertSumWritesTheAmountInCapitalFigures(string money, string expected)
        {
            Assert.Equal(expected, Function.ConvertSum(money));
        }

        /// <summary>
        /// An empty net gives an empty string, and the unit is left out as well.
        /// </summary>
        [Theory]
        [InlineData("12340", "kg", "壹万贰仟叁佰肆拾kg")]
        [InlineData("100010", "kg", "壹拾万零壹拾kg")]
        [InlineData("12.5", "t", "壹拾贰点伍t")]
        [InlineData("", "kg", "")]
        public void NetUpperWritesTheWeightInCapitalFiguresWithItsUnit(string net, string unit, string expected)
        {
            Assert.Equal(expected, Function.NetUpper(net, unit));
        }

        [Fact]
        public void IniFileReadsKeysWithoutCaseAndWritesAtOnce()
        {
            // A fresh temporary file keeps the test away from the shipped Config.dll settings
            // file.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[Meter]\nUnit=kg\n\n[Bill]\nPrintMend=\n");
            IniFile ini = new IniFile(path);
            // Section and key names are matched whatever their case, and a missing key or section
            // reads as "".
            Assert.Equal("kg", ini.IniReadValue("meter", "UNIT"));
            Assert.Equal("", ini.IniReadValue("Meter", "Missing"));
            Assert.Equal("", ini.IniReadValue("Missing", "Unit"));
            // Writing covers three cases: a key that exists but in another case, a new key in an
            // existing section, and a new section.
            ini.IniWriteValue("meter", "unit", "t");
            ini.IniWriteValue("Meter", "Digit", "2");
            ini.IniWriteValue("Weight", "Flag", "1");
            // A second IniFile opened on the same path sees the new value, so each write reaches
            // the disk at once.
            Assert.Equal("t", new IniFile(path).IniReadValue("Meter", "Unit"));
            Assert.Equal("2", ini.IniReadValue("Meter", "Digit"));
            Assert.Equal("1", ini.IniReadValue("Weight", "Flag"));
            Assert.Equal("", ini.IniReadValue("Bill", "Digit"));
            File.Delete(path);
            // Once the file is gone, reads return "" instead of throwing.
            Assert.False(ini.ExistIniFile());
            Assert.Equal("", ini.IniReadValue("Meter", "Unit"));
        }

        [Fact]
        public void ComputeRunsAFormulaOfTheTenInputsAndRefusesOneThatDoesNotCompile()
        {
            Compute compute = new Compute();
            Assert.True(compute.Eval("public decimal Weight(string Gross,string Tare,string Net,string EndNet,string Price,string Money,string NumBy1,string NumBy2,string DeductWei,string Impurity)\n"
                + "{\nreturn Convert.ToDecimal(Net)-Convert.ToDecimal(DeductWei)-Convert.ToDecimal(Impurity)+Convert.ToDecimal(NumBy2);\n}\n"));
            // The arguments follow the parameter order, so Net 20000 - DeductWei 2100 - Impurity
            // 100 + NumBy2 50 = 17850.
            Assert.Equal(17850m, compute.RunEval("Weight", "30000", "10000", "20000", "0", "2.5", "0", "0", "50", "2100", "100"));
            // `Gros` does not name the parameter, so compiling fails and Eval returns false.
            Assert.False(new Compute().Eval("public decimal Weight(string Gross)\n{\nreturn Gros;\n}\n"));
        }
    }
}
