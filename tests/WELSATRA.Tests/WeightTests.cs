using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WELSATRA.BLL.Weight;
using WELSATRA.Control.MyComboBox;
using WELSATRA.Control.TextBox;
using WELSATRA.Model.Weight;
using WELSATRA.Weight;
using Xunit;
using static WELSATRA.Tests.Helpers;

namespace WELSATRA.Tests
{
    /// <summary>
    /// The weighing screen's jobs, driven through its own handlers as the controls call them.
    /// </summary>
    public class WeightTests
    {
        static string Today { get { return DateTime.Now.ToString("yyyyMMdd"); } }

        static T C<T>(V_C_Weight form, string name)
        {
            return Get<T>(form, name);
        }

        static string Text(V_C_Weight form, string name)
        {
            return Get<System.Windows.Forms.Control>(form, name).Text;
        }

        [Fact]
        public void TheScreenOpensWithCompanyNextCodeCaptionsTypesAndRecords()
        {
            Reset();
            WeightModel model = new WeightModel();
            model.Txt.CarCode = "京C11111";
            model.Txt.Type = "1";
            model.Float.Gross = 30000;
            WeightBLL.Save_Data("InsertSaverM", false, model);
            V_C_Weight form = null;
            Assert.Empty(Modal(() => form = OpenWeight()));
            try
            {
                Assert.Equal("华北粮油储运有限公司", Text(form, "Lab_Company"));
                Assert.Equal(Today + "0002", Text(form, "Lab_Code"));
                Assert.Equal(new[] { "采购", "销售", "对外" }, C<MyComboBox>(form, "Com_Type").Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal("毛重", Text(form, "Lab_Gross"));
                MyDataGridViewRows(form, rows =>
                {
                    Assert.Equal(1, rows.Count);
                    Assert.Equal("京C11111", rows[0]["CarCode"]);
                    Assert.Equal("采购", rows[0]["Type"]);
                });
                Assert.Equal("车号", C<DataGridViewColumn>(form, "Col_CarCode").HeaderText);
            }
            finally
            {
                form.Close();
            }
        }

        static void MyDataGridViewRows(V_C_Weight form, Action<DataRowCollection> check)
        {
            check(C<DataTable>(form, "dt_data").Rows);
        }
    }
}
