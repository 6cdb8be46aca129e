/*
 * Exercises the weighing screen V_C_Weight together with its devices. Readings and card numbers
 * are pushed with Devices.Run, then Wait polls until the form's mycomm object or its controls
 * reflect them. SetConfig switches chosen before OpenWeight (barriers, work mode, weight type,
 * print flag) select the behaviour under test. Results are read from three places: the dialogs
 * Modal returns, the database through DataBase.Query and Scalar, and text written to Console.Out,
 * which Printed captures as printed output. The form is closed in finally so that a failing
 * assertion does not leave it open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELSATRA.BLL.Weight;
using WELSATRA.Control.MyComboBox;
using WELSATRA.DAL;
using WELSATRA.Model.Weight;
using WELSATRA.Print.FReport;
using WELSATRA.Weight;
using Xunit;
using static WELSATRA.Tests.Helpers;
using Comm = MyComm.MyComm;

namespace WELSATRA.Tests
{
    /// <summary>
    /// The scale, card-reader, barrier and ticket jobs: stubs/devices feeds the weighing screen, driven through its handlers.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// A card the fill case expects to map to plate 京B67890 with tare 4000 in the reset data.
        /// </summary>
        const string Card = "0012345678";
        /// <summary>
        /// Differs from the card's plate, so the fill case can see the card overwrite a typed
        /// plate.
        /// </summary>
        const string Plate = "京C22222";

        /// <summary>
        /// The single empty table is named Bill, matching the [Bill.Code] data source that the
        /// failing template refers to.
        /// </summary>
        static DataSet Bill()
        {
            DataSet ds = new DataSet();
            ds.Tables.Add("Bill");
            return ds;
        }

        /// <summary>
        /// Typed as the base Control, so Text and Enabled can be read from text boxes, combos,
        /// buttons and picture boxes alike.
        /// </summary>
        static System.Windows.Forms.Control Box(V_C_Weight form, string name) => Get<System.Windows.Forms.Control>(form, name);

        static Comm Scale(V_C_Weight form) => Get<Comm>(form, "mycomm");

        static int Count(string sql) => Convert.ToInt32(DataBase.Scalar(sql));

        /// <summary>
        /// Puts the weight on the scale and pumps until the screen reads it steady.
        /// </summary>
        static void Load(V_C_Weight form, string weight)
        {
            Devices.Run("weight", weight);
            // Waiting on both Value and Steady keeps a handler from reading the previous load or
            // one that has not yet settled.
            Assert.True(Wait(() => Scale(form).Value == weight && Scale(form).Steady));
        }

        /// <summary>
        /// Runs the action with standard output (the FastReport stand-in's printer) captured.
        /// </summary>
        static string Printed(Action action, out List<string> boxes, Action<Form> answer = null)
        {
            // The previous writer is restored in finally even when Modal throws, so later output
            // is not captured into a dead StringWriter.
            TextWriter console = Console.Out;
            StringWriter page = new StringWriter();
            Console.SetOut(page);
            try
            {
                boxes = Modal(action, answer);
            }
            finally
            {
                Console.SetOut(console);
            }
            return page.ToString();
        }

        [Fact]
        public void ASteadyLoadIsReadLoggedAndLowersTheBarrierOfWorkModeTwoForEachTruck()
        {
            Reset();
            SetConfig("RoadSluice", "RoadSluice1", "1");
            SetConfig("RoadSluice", "RoadSluice2", "1");
            V_C_Weight form = OpenWeight();
            try
            {
                Comm comm = Scale(form);
                // Waits for the empty-deck reading first. Barrier 1 starts true and flips to false
                // once a steady load is read, while barrier 2 turns true.
                Assert.True(Wait(() => comm.Value == "0"));
                Assert.True(comm.RoadSluice1);
                Load(form, "23450");
                Assert.True(Wait(() => !comm.RoadSluice1));
                Assert.True(comm.RoadSluice2);
                // Only steady loads are logged. The empty deck's 0, like anything at or below 500,
                // leaves no WeightLog row.
                Assert.True(Count("select count(*) from WeightLog where Value = 23450") > 0);
                Assert.Equal(0, Count("select count(*) from WeightLog where Value <= 500"));

                // After a save the barrier is raised; the next truck on an emptied deck is read and lowered again.
                Box(form, "Txt_CarCode").Text = Plate;
                Handle(form, "Btn_Gross_Click");
                Assert.Empty(Modal(() => Handle(form, "Btn_Save_Click")));
                Assert.True(comm.RoadSluice1);
                Load(form, "0");
                Load(form, "24000");
                Assert.True(Wait(() => !comm.RoadSluice1));
                Assert.True(Count("select count(*) from WeightLog where Value = 24000") > 0);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheGrossIsTakenFromASteadyLoadStrictlyInsideTheRange()
        {
            Reset();
            V_C_Weight form = OpenWeight();
            try
            {
                Load(form, "23450");
                // A valid gross raises no box, is copied into FloatTxt_Gross and disables the tare
                // button.
                Assert.Empty(Modal(() => Handle(form, "Btn_Gross_Click")));
                Assert.Equal("23450", Box(form, "FloatTxt_Gross").Text);
                Assert.False(Box(form, "Btn_Tare").Enabled);
                foreach (string weight in new[] { "60000", "500" })
                {
                    Load(form, weight);
                    // Both 60000 and 500 give the overflow box, so neither end of the range is
                    // accepted.
                    Assert.Equal(new[] { "信息提示|重量溢出！" }, Modal(() => Handle(form, "FloatTxt_Gross_DoubleClick")));
                }
                // A load that never settles.
                Scale(form).SteadyDelay = int.MaxValue;
                // With SteadyDelay at int.MaxValue the value arrives but Steady never turns true,
                // so Wait checks only Value.
                Devices.Run("weight", "30000");
                Assert.True(Wait(() => Scale(form).Value == "30000"));
                Assert.Equal(new[] { "错误提示|数据不稳定！" }, Modal(() => Handle(form, "FloatTxt_Gross_DoubleClick")));
                // None of the refused attempts overwrote the gross taken first.
                Assert.Equal("23450", Box(form, "FloatTxt_Gross").Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ACardFillsTheFormAndAnUnknownCardClearsIt()
        {
            Reset();
            V_C_Weight form = OpenWeight();
            try
            {
                Box(form, "Txt_CarCode").Text = Plate;
                // The unknown number is appended to the box text, and the typed plate is cleared
                // before the box is answered.
                Assert.Equal(new[] { "信息提示|无此卡号！9999999999" }, Modal(() =>
                {
                    Devices.Run("card", "9999999999");
                    Assert.True(Wait(() => Box(form, "Txt_CarCode").Text == ""));
                }));
                Assert.Empty(Modal(() =>
                {
                    Devices.Run("card", Card);
                    Assert.True(Wait(() => Box(form, "Txt_Card").Text == Card));
                }));
                // The card fills every field, including tare 4000, and leaves gross at 0.
                Assert.Equal(new[] { "京B67890", "销售", "小麦", "一级", "河南", "中原农场", "华北饲料厂", "顺达运输", "半挂车", "赵师傅", "4000", "0" },
                    new[] { "Txt_CarCode", "Com_Type", "Txt_Item", "Txt_Specs", "Txt_Place", "Txt_Send", "Txt_Accept", "Txt_Carry", "Txt_Model", "Txt_Driver", "FloatTxt_Tare", "FloatTxt_Gross" }
                        .Select(name => Box(form, name).Text));
                // Reading a card only fills the form and saves nothing.
                Assert.Equal(0, Count("select count(*) from WeightRecord"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void WithWeightTypeOneACardOnASteadyLoadSavesAFinishedRecord()
        {
            Reset();
            SetConfig("IdCard", "WeightType", "1");
            V_C_Weight form = OpenWeight();
            try
            {
                Load(form, "23450");
                Assert.Empty(Modal(() =>
                {
                    Devices.Run("card", Card);
                    // Waits on the grid's data table, because the save happens in the card handler
                    // and not through a button.
                    Assert.True(Wait(() => Get<DataTable>(form, "dt_data").Rows.Count == 1));
                }));
                DataRow row = DataBase.Query("select * from WeightRecord").Tables[0].Rows.Cast<DataRow>().Single();
                // Type and Item are stored as codes rather than the names the card fills in. Net
                // is gross minus tare: 23450 - 4000 = 19450.
                Assert.Equal(Card + "|京B67890|2|002|True|23450|4000|19450",
                    string.Join("|", new[] { "Card", "CarCode", "Type", "Item", "State", "Gross", "Tare", "Net" }.Select(c => row[c].ToString())));
                // The card box is cleared after the save, ready for the next truck.
                Assert.Equal("", Box(form, "Txt_Card").Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Theory]
        [InlineData("2", true, true)]
        [InlineData("1", true, false)]
        [InlineData("0", false, true)]
        public void ABarrierTogglesByClickAndIsRaisedAfterASaveByItsWorkMode(string mode, bool clickable, bool raised)
        {
            // The cases map mode 2 to clickable and raised after a save, mode 1 to clickable but
            // left down, and mode 0 to not clickable but raised.
            Reset();
            SetConfig("Weight", "Flag", "1");
            SetConfig("RoadSluice", "WorkMode1", mode);
            V_C_Weight form = OpenWeight();
            try
            {
                Comm comm = Scale(form);
                Assert.Equal(clickable, Box(form, "PB_RoadSluice1").Enabled);
                if (clickable)
                {
                    // Two clicks toggle the barrier up and back down, so every mode reaches the
                    // save with it lowered.
                    Handle(form, "PB_RoadSluice1_Click");
                    Assert.True(comm.RoadSluice1);
                    Handle(form, "PB_RoadSluice1_Click");
                }
                Assert.False(comm.RoadSluice1);
                Handle(form, "Btn_Gross_Click");
                // A save refused for a missing plate does not move the barrier.
                Assert.Equal(new[] { "信息提示|请输入车号！" }, Modal(() => Handle(form, "Btn_Save_Click")));
                Assert.False(comm.RoadSluice1);
                Box(form, "Txt_CarCode").Text = Plate;
                Assert.Empty(Modal(() => Handle(form, "Btn_Save_Click")));
                Assert.Equal(raised, comm.RoadSluice1);
                // Barrier 2 stays down in every mode.
                Assert.False(comm.RoadSluice2);
            }
            finally
            {
                form.Close();
            }
        }

        [Theory]
        [InlineData(0, "采购过磅单", false)]
        [InlineData(1, "销售过磅单", true)]
        public void SaveAndPrintPrintsOrPreviewsTheTicketWithNetAndMoneyInCapitalFigures(int type, string title, bool preview)
        {
            Reset();
            SetConfig("Weight", "Flag", "1");
            V_C_Weight form = OpenWeight();
            try
            {
                Get<MyComboBox>(form, "Com_Type").SelectedIndex = type;
                Handle(form, "Btn_Gross_Click");
                Box(form, "Txt_CarCode").Text = Plate;
                // The first save stores the gross weighing. Typing the plate again and leaving the
                // box brings that record back for the tare weighing.
                Assert.Empty(Modal(() => Handle(form, "Btn_Save_Click")));
                Box(form, "Txt_CarCode").Text = Plate;
                Handle(form, "Txt_CarCode_Leave");
                Assert.Equal("", Box(form, "Txt_Specs").Text);
                Handle(form, "Btn_Tare_Click");
                Box(form, "FloatTxt_Price").Text = "2.5";
                string shown = "";
                List<string> boxes;
                // A preview opens a form whose only TextBox holds the page. The answer copies that
                // text and closes the form, and nothing reaches the console.
                string printed = Printed(() => Handle(form, "Btn_Print_Click"), out boxes, f =>
                {
                    shown = f.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text;
                    f.Close();
                });
                // The preview form is recorded as a box with caption 预览 and empty text.
                Assert.Equal(preview ? new[] { "预览|" } : new string[0], boxes);
                Assert.Equal(preview, printed == "");
                string page = preview ? shown : printed;
                Assert.StartsWith(title, page);
                // Net 20000 kg at price 2.5 gives money 50000. Both appear in capital figures.
                Assert.Contains("净重大写：贰万kg", page);
                Assert.Contains("大写：伍万元整", page);
                // Item, specs and place are blank on the ticket, just as Specs is empty in the
                // saved row checked below.
                Assert.Contains("货物：    规格：    产地：", page);
                Assert.Equal("", Get<DataTable>(form, "dt_data").Rows[0]["Specs"]);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AReprintMarksTheTitleAndATypeWithoutPrintSettingsIsRefused()
        {
            Reset();
            WeightModel model = new WeightModel();
            model.Code = "T0001";
            model.Txt.CarCode = Plate;
            model.Txt.Type = "1";
            model.Float.Gross = 30000;
            // Saves a record directly through the business layer, with no form, so PrintBill has a
            // code to look up.
            WeightBLL.Save_Data("InsertSaverM", false, model);
            List<string> boxes;
            // The template is found beside the program from any current folder.
            string folder = Directory.GetCurrentDirectory();
            // The current folder is moved to the temp path, and restored in finally so later cases
            // keep their working folder.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                // The second argument 1 gets the reprint mark in parentheses after the title. The
                // default mark is used until Bill/PrintMend sets another.
                Assert.StartsWith("采购过磅单(补打)" + Environment.NewLine, Printed(() => new FReport().PrintBill("T0001", 1), out boxes));
            }
            finally
            {
                Directory.SetCurrentDirectory(folder);
            }
            SetConfig("Bill", "PrintMend", "重打");
            Assert.StartsWith("采购过磅单(重打)" + Environment.NewLine, Printed(() => new FReport().PrintBill("T0001", 1), out boxes));
            // With the 采购 print settings deleted, nothing is printed and only the refusal box
            // appears.
            DataBase.Execute("delete from BillParam where Type = '采购'");
            Assert.Equal("", Printed(() => new FReport().PrintBill("T0001", 0), out boxes));
            Assert.Equal(new[] { "系统提示|请设置对应单据!" }, boxes);
        }

        [Fact]
        public void PrintingWithoutThePrintRightIsRefusedBeforeSaving()
        {
            // Resets with operator "002", whom this case expects to lack the print right.
            Reset("002");
            SetConfig("Weight", "Flag", "1");
            V_C_Weight form = OpenWeight();
            try
            {
                Handle(form, "Btn_Gross_Click");
                Box(form, "Txt_CarCode").Text = Plate;
                List<string> boxes;
                Assert.Equal("", Printed(() => Handle(form, "Btn_Print_Click"), out boxes));
                Assert.Equal(new[] { "称重提示|无此权限" }, boxes);
                // The refusal comes before saving, so no record is written.
                Assert.Equal(0, Count("select count(*) from WeightRecord"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AddReportSavesTheLoadedReportAndLoadsItBackButATemplateWithoutTheDataSourceFails()
        {
            string ticket = Path.Combine(Dir, "Bill", "Ticket.fr3");
            string file = Path.Combine(Path.GetTempPath(), "DeviceTests-" + Guid.NewGuid() + ".fr3");
            try
            {
                FReport report = new FReport();
                Assert.Empty(Modal(() =>
                {
                    Assert.True(report.LoadReport(Bill(), ticket));
                    // AddReport writes out the report just loaded, and it must come back with
                    // exactly the template's text.
                    Assert.True(report.AddReport(Bill(), file));
                }));
                Assert.Equal(File.ReadAllText(ticket), File.ReadAllText(file));
                // This template has an empty Dictionary, so it lacks the Bill data source that its
                // text object refers to.
                File.WriteAllText(file, "<Report><Dictionary /><ReportPage><TextObject Text=\"[Bill.Code]\"/></ReportPage></Report>");
                bool loaded = true;
                List<string> boxes = Modal(() => loaded = new FReport().LoadReport(Bill(), file));
                Assert.False(loaded);
                // The failure is reported by a single box and a false return, not by an exception.
                Assert.StartsWith("信息提示|打印错误！", Assert.Single(boxes));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
