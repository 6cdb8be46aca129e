/*
 * Drives the weighing form the way its controls would, then checks what it shows and what it
 * writes to the database. Each test calls `Reset` first, usually through `OpenFixed`, so it starts
 * from the template database and the repository settings file. It then calls the form's private
 * handlers by name, answers any dialog through `Modal`, and reads private fields and database rows
 * to check the outcome. Most tests close the form in `finally`, so a failed assertion does not
 * leave it open for the next test.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TextBox = WELSATRA.Control.TextBox.TextBox;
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
        /// <summary>
        /// The record code starts with this date. It is computed at the time of the assertion, so a
        /// run that crosses midnight would see a different date from the form.
        /// </summary>
        static string Today { get { return DateTime.Now.ToString("yyyyMMdd"); } }

        static string Text(V_C_Weight form, string name)
        {
            // Takes the field as the base Control type, so it works for labels, buttons and text
            // boxes alike.
            return Get<System.Windows.Forms.Control>(form, name).Text;
        }

        [Fact]
        public void TheScreenOpensWithCompanyNextCodeCaptionsTypesAndRecords()
        {
            // The record is inserted through the business layer before the form exists, so the
            // form's Load has to find it in the database.
            Reset();
            WeightModel model = new WeightModel();
            model.Txt.CarCode = "京C11111";
            model.Txt.Type = "1";
            model.Float.Gross = 30000;
            WeightBLL.Save_Data("InsertSaverM", false, model);
            V_C_Weight form = null;
            // `Modal` records every dialog raised while the form loads, and the empty list shows
            // that opening the form raises none.
            Assert.Empty(Modal(() => form = OpenWeight()));
            try
            {
                Assert.Equal("华北粮油储运有限公司", Text(form, "Lab_Company"));
                // The code is the date followed by four digits. One record already exists for
                // today, so the next code ends in 0002.
                Assert.Equal(Today + "0002", Text(form, "Lab_Code"));
                Assert.Equal(new[] { "采购", "销售", "对外" }, Get<MyComboBox>(form, "Com_Type").Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal("毛重", Text(form, "Lab_Gross"));
                DataRowCollection rows = Get<DataTable>(form, "dt_data").Rows;
                Assert.Equal(1, rows.Count);
                Assert.Equal("京C11111", rows[0]["CarCode"]);
                // Type was stored as "1" and the grid shows the first type name, so Load maps the
                // stored number to its caption.
                Assert.Equal("采购", rows[0]["Type"]);
                Assert.Equal("车号", Get<DataGridViewColumn>(form, "Col_CarCode").HeaderText);
            }
            finally
            {
                form.Close();
            }
        }


        /// <summary>
        /// Enters a plate as the operator does: types it and leaves the box.
        /// </summary>
        static void Plate(V_C_Weight form, string plate)
        {
            // The text is set first and the Leave handler called after it, because the plate
            // lookup runs on leaving the box.
            Get<TextBox>(form, "Txt_CarCode").Text = plate;
            Handle(form, "Txt_CarCode_Leave");
        }

        static System.Collections.Generic.List<string> Save(V_C_Weight form)
        {
            // Saving can raise message boxes, so it runs inside `Modal`, which returns each box as
            // "title|text".
            return Modal(() => Handle(form, "Btn_Save_Click"));
        }

        /// <summary>
        /// One weighing: the plate, the weight taken by the button, the save; the boxes it raised.
        /// </summary>
        static System.Collections.Generic.List<string> Weigh(V_C_Weight form, string plate, string button = "Btn_Gross_Click")
        {
            Plate(form, plate);
            Handle(form, button);
            return Save(form);
        }

        static DataRow Record(string plate)
        {
            // Takes the newest record for the plate by highest Id. Rows[0] throws if the plate was
            // never saved.
            return DAL.DataBase.Query("select * from V_WeightRecord where CarCode = @CarCode order by Id desc", "@CarCode", plate).Tables[0].Rows[0];
        }

        static V_C_Weight OpenFixed()
        {
            Reset();
            // With Flag set to 1 in the Weight section, the weight buttons take their values from
            // that section (gross 30000, tare 10000, as the tests expect). Setting Tare to 40000
            // later changes the tare the button gives.
            SetConfig("Weight", "Flag", "1");
            return OpenWeight();
        }

        [Fact]
        public void GrossAndTareFromTheFixedSettingsGiveNetFinalNetAndMoney()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                Get<FloatTextBox>(form, "FloatTxt_Price").Text = "2.5";
                // Tare is taken first here. That disables the gross button, and net stays 0 until
                // both weights are present.
                Handle(form, "Btn_Tare_Click");
                Assert.Equal("10000", Text(form, "FloatTxt_Tare"));
                Assert.False(Get<Button>(form, "Btn_Gross").Enabled);
                Assert.Equal("0", Text(form, "FloatTxt_Net"));
                Handle(form, "Btn_Gross_Click");
                Assert.Equal("30000", Text(form, "FloatTxt_Gross"));
                Assert.False(Get<Button>(form, "Btn_Tare").Enabled);
                Assert.Equal("20000", Text(form, "FloatTxt_Net"));
                Assert.Equal("20000", Text(form, "FloatTxt_EndNet"));
                // Final net equals net when nothing is deducted, and money is 20000 × 2.5 = 50000.
                Assert.Equal(50000m, decimal.Parse(Text(form, "FloatTxt_Money")));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void APlateFindsItsOpenRecordOrItsStoredTareAndTheDialogAddsANewPlate()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                Plate(form, "京C11111");
                Handle(form, "Btn_Gross_Click");
                string code = Text(form, "Lab_Code");
                // Saving a gross weight alone leaves the record open, which the next Plate call
                // relies on.
                Assert.Empty(Save(form));
                Plate(form, "京C11111");
                // Entering the same plate again reloads the open record: the same code and gross,
                // the gross box locked, and the saved type.
                Assert.Equal(code, Text(form, "Lab_Code"));
                Assert.Equal("30000", Text(form, "FloatTxt_Gross"));
                Assert.False(Get<FloatTextBox>(form, "FloatTxt_Gross").Enabled);
                Assert.Equal("采购", Get<MyComboBox>(form, "Com_Type").SelectedText);

                Handle(form, "Btn_Fresh_Click");
                Plate(form, "京A12345");
                // This plate has a stored tare and driver in the template database, so entering it
                // fills both and locks the tare box.
                Assert.Equal("5000", Text(form, "FloatTxt_Tare"));
                Assert.False(Get<FloatTextBox>(form, "FloatTxt_Tare").Enabled);
                Assert.Equal("王师傅", Text(form, "Txt_Driver"));

                // The answer fills the dialog's own plate box and presses its OK button, as an
                // operator would.
                var boxes = Modal(() => Handle(form, "Btn_CarCode_Click"), f =>
                {
                    f.Controls.Find("Txt_CarCode", true)[0].Text = "京D99999";
                    ((Button)f.Controls.Find("Btn_OK", true)[0]).PerformClick();
                });
                // The dialog has no msgbox_text field, so only its title appears before the bar.
                Assert.Equal(new[] { "车号|" }, boxes);
                Assert.Equal("京D99999", Text(form, "Txt_CarCode"));
                // The plate typed in the dialog is now stored as a vehicle, and it is also copied
                // into the screen's plate box.
                Assert.Equal(1, WeightBLL.SelectCar("京D99999").Tables[0].Rows.Count);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Answers the picker by choosing the row and pressing 确定.
        /// </summary>
        static Action<Form> Pick(int row)
        {
            // The returned answer is handed to `Modal`, which calls it on each new modal form. The
            // row must exist in the picker's grid, or the indexer throws.
            return f =>
            {
                DataGridView grid = (DataGridView)f.Controls.Find("Gv_Data", true)[0];
                grid.CurrentCell = grid.Rows[row].Cells[0];
                ((Button)f.Controls.Find("Btn_OK", true)[0]).PerformClick();
            };
        }

        [Fact]
        public void ANameConfirmedOrPickedFillsTheFieldItsCodeAndTheItemsPrice()
        {
            // The fixed weight settings are not needed here, so only `Reset` runs.
            Reset();
            V_C_Weight form = OpenWeight();
            try
            {
                TextBox item = Get<TextBox>(form, "Txt_Item");
                item.Text = "玉米";
                // Pressing Enter on a name that matches exactly fills the box, its Tag with the
                // code, and the price from the item.
                Call(form, "Txt_Item_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal("玉米", item.Text);
                Assert.Equal("001", item.Tag);
                Assert.Equal("2.5", Text(form, "FloatTxt_Price"));

                // Picking the second row changes the item, code and price together.
                var boxes = Modal(() => Handle(form, "Btn_Item_Click"), Pick(1));
                Assert.Equal(new[] { "选择|" }, boxes);
                Assert.Equal("小麦", item.Text);
                Assert.Equal("002", item.Tag);
                Assert.Equal("2.8", Text(form, "FloatTxt_Price"));

                TextBox send = Get<TextBox>(form, "Txt_Send");
                send.Text = "002";
                // A code typed into a box is replaced on leaving by the matching name, and the
                // code goes into Tag.
                Handle(form, "Txt_Send_Leave");
                Assert.Equal("中原农场", send.Text);
                Assert.Equal("002", send.Tag);

                // Leaving a box whose text names nothing opens the picker on that text; an empty box does not.
                item.Text = "玉";
                // Only part of a name, so leaving opens the picker, and the first row completes
                // it.
                boxes = Modal(() => Handle(form, "Txt_Item_Leave"), Pick(0));
                Assert.Equal(new[] { "选择|" }, boxes);
                Assert.Equal("玉米", item.Text);
                Assert.Equal("001", item.Tag);
                // Each of these boxes opens its picker on an unknown name. With no answer given,
                // `Modal` closes the picker with OK.
                foreach (string kind in new[] { "Specs", "Place", "Send", "Accept", "Carry", "Model", "Driver" })
                {
                    Get<TextBox>(form, "Txt_" + kind).Text = "无此名称";
                    Assert.Equal(new[] { "选择|" }, Modal(() => Handle(form, "Txt_" + kind + "_Leave")));
                }
                // Leaving the driver box again raises no box once its picker has been answered.
                Assert.Empty(Modal(() => Handle(form, "Txt_Driver_Leave")));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AFirstWeighingIsCompletedByTheSecond()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                // The first weighing uses the gross button only, so the record is saved open with
                // the gross weight and the name of operator 001.
                Assert.Empty(Weigh(form, "京C11111"));
                DataRow first = Record("京C11111");
                Assert.Equal(false, first["State"]);
                Assert.Equal(30000m, first["Gross"]);
                Assert.Equal("张三", first["G_Oper"]);

                // The same plate with the tare button completes the same record code: 30000 -
                // 10000 = 20000 net.
                Assert.Empty(Weigh(form, "京C11111", "Btn_Tare_Click"));
                DataRow done = Record("京C11111");
                Assert.Equal(first["Code"], done["Code"]);
                Assert.Equal(true, done["State"]);
                Assert.Equal(10000m, done["Tare"]);
                Assert.Equal(20000m, done["Net"]);
                Assert.Equal(20000m, done["EndNet"]);
                // The list still holds one row: the second weighing updated the first record
                // rather than adding another.
                Assert.Equal(1, Get<DataTable>(form, "dt_data").Rows.Count);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AStoredTareWeighingIsSavedFinishedAndTheNextTruckIsWeighedNormally()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                // The stored tare 5000 lets one gross weighing finish the record at once: 30000 -
                // 5000 = 25000.
                Assert.Empty(Weigh(form, "京A12345"));
                DataRow stored = Record("京A12345");
                Assert.Equal(true, stored["State"]);
                Assert.Equal(5000m, stored["Tare"]);
                Assert.Equal(25000m, stored["Net"]);

                // The stored tare does not carry over to the next plate, which has none, so that
                // truck is saved open with its gross only.
                Assert.Empty(Weigh(form, "京C22222"));
                DataRow next = Record("京C22222");
                Assert.Equal(false, next["State"]);
                Assert.Equal(30000m, next["Gross"]);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheOutwardTypeShowsOneWeightAndSavesItFinished()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                // Index 2 is the third type. It relabels the gross controls, hides tare and net,
                // and shows NumBy1.
                Get<MyComboBox>(form, "Com_Type").SelectedIndex = 2;
                Assert.Equal("重量", Text(form, "Lab_Gross"));
                Assert.Equal("取重", Text(form, "Btn_Gross"));
                Assert.False(Get<Label>(form, "Lab_Tare").Visible);
                Assert.False(Get<FloatTextBox>(form, "FloatTxt_Net").Visible);
                Assert.True(Get<FloatTextBox>(form, "Txt_NumBy1").Visible);

                Plate(form, "京C33333");
                Handle(form, "Btn_Gross_Click");
                // NumBy1 is derived from the weight taken, here 30 from 30000, and it is saved as
                // well.
                Assert.Equal("30", Text(form, "Txt_NumBy1"));
                Assert.Empty(Save(form));
                DataRow row = Record("京C33333");
                Assert.Equal("对外", row["Type"]);
                Assert.Equal(true, row["State"]);
                Assert.Equal(30000m, row["Gross"]);
                Assert.Equal(30m, row["NumBy1"]);

                // Switching back to the first type restores the labels and the tare controls.
                Get<MyComboBox>(form, "Com_Type").SelectedIndex = 0;
                Assert.Equal("毛重", Text(form, "Lab_Gross"));
                Assert.True(Get<Label>(form, "Lab_Tare").Visible);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SaveRefusesNoRightNoPlateNoWeightANetNotPositiveAndAVehicleOffTheDeck()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                // User 003 lacks the save right. The code is reset to 001 before the next case,
                // because the later saves need it.
                Model.User.LUser.Code = "003";
                Plate(form, "京C11111");
                Handle(form, "Btn_Gross_Click");
                Assert.Equal(new[] { "称重提示|无此权限" }, Save(form));
                Model.User.LUser.Code = "001";

                // Refresh clears the plate, so this save has a weight but no plate.
                Handle(form, "Btn_Fresh_Click");
                Handle(form, "Btn_Gross_Click");
                Assert.Equal(new[] { "信息提示|请输入车号！" }, Save(form));

                Handle(form, "Btn_Fresh_Click");
                Plate(form, "京C11111");
                // A plate without any weight is refused as incomplete.
                Assert.Equal(new[] { "信息提示|数据不全，请重新输入重量！" }, Save(form));

                Assert.Empty(Weigh(form, "京C11111"));
                SetConfig("Weight", "Tare", "40000");
                // The plate reloads the open 30000 gross record, and the tare of 40000 makes net
                // -10000, which is refused.
                Plate(form, "京C11111");
                Handle(form, "Btn_Tare_Click");
                Assert.Equal(new[] { "系统提示|净重不能为零或负数，请重新称重！" }, Save(form));

                Plate(form, "京C44444");
                Handle(form, "Btn_Gross_Click");
                // Setting the infrared flag on the serial device object makes the save report a
                // vehicle off the deck.
                Get<MyComm.MyComm>(form, "mycomm").Infrared1 = true;
                Assert.Equal(new[] { "红外提示|车辆越位！" }, Save(form));
                // After all five refusals only the first weighing is stored, and it is still open.
                Assert.Equal(1, DAL.DataBase.Query("select * from WeightRecord").Tables[0].Rows.Count);
                Assert.Equal(false, Record("京C11111")["State"]);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void RefreshClearsTheTrucksFieldsAndKeepsTheRetainedOnes()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                Plate(form, "京C11111");
                Get<TextBox>(form, "Txt_Item").Text = "玉米";
                Get<TextBox>(form, "Txt_Send").Text = "中原农场";
                Handle(form, "Btn_Gross_Click");
                Handle(form, "Btn_Fresh_Click");
                // The truck fields (plate, item and weights) are cleared, while the sender is
                // kept. The tare button, which the gross weighing had disabled, is enabled again.
                Assert.Equal("", Text(form, "Txt_CarCode"));
                Assert.Equal("", Text(form, "Txt_Item"));
                Assert.Equal("中原农场", Text(form, "Txt_Send"));
                Assert.Equal("0", Text(form, "FloatTxt_Gross"));
                Assert.True(Get<Button>(form, "Btn_Tare").Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void RecordsAreQueriedByDateRangeAndKindAndTheListIsReset()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                // Stored-tare plate: finished. The other two plates: open, gross only.
                Weigh(form, "京A12345");
                Weigh(form, "京C22222");
                Weigh(form, "京C33333");
                // Moving one record to yesterday puts it outside the default date range.
                DAL.DataBase.Execute("update WeightRecord set W_Date = @Date where CarCode = '京C33333'", "@Date", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
                // Newest first within today: all records, then finished only, then open only.
                string[] expected = { "京C22222 京A12345", "京A12345", "京C22222" };
                string[] kinds = { "查询所有记录", "查询已完成的记录", "查询未完成的记录" };
                for (int kind = 0; kind < 3; kind++)
                {
                    Get<ComboBox>(form, "cmb_SelectType").SelectedIndex = kind;
                    Assert.Equal(kinds[kind], Text(form, "cmb_SelectType"));
                    Handle(form, "Btn_Query_Click");
                    Assert.Equal(expected[kind], string.Join(" ", Get<DataTable>(form, "dt_data").Rows.Cast<DataRow>().Select(r => r["CarCode"])));
                }
                // A range of yesterday alone finds only the moved record.
                Get<DateTimePicker>(form, "dtp_BeginTime").Value = DateTime.Now.Date.AddDays(-1);
                Get<DateTimePicker>(form, "dtp_EndTime").Value = DateTime.Now.Date.AddDays(-1);
                Handle(form, "Btn_Query_Click");
                Assert.Equal("京C33333", string.Join(" ", Get<DataTable>(form, "dt_data").Rows.Cast<DataRow>().Select(r => r["CarCode"])));
                Handle(form, "Btn_Reset_Click");
                // Reset brings back all three records, yesterday's included.
                Assert.Equal(3, Get<DataTable>(form, "dt_data").Rows.Count);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ARecordDoubleClickedInTheGridIsLoadedForItsSecondWeighingUnlessFinished()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                Weigh(form, "京A12345");
                Weigh(form, "京C22222");
                // Row 1 is the older, finished record, so the screen refuses it and loads nothing.
                var boxes = Modal(() => Call(form, "Gv_Weight_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1)));
                Assert.Equal(new[] { "友情提示|此为已完成记录，不可进行二次称重" }, boxes);
                Assert.Equal("", Text(form, "Txt_CarCode"));
                // Row 0 is the newest, open record, so it loads silently with its gross locked.
                Assert.Empty(Modal(() => Call(form, "Gv_Weight_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0))));
                Assert.Equal("京C22222", Text(form, "Txt_CarCode"));
                Assert.Equal("30000", Text(form, "FloatTxt_Gross"));
                Assert.False(Get<FloatTextBox>(form, "FloatTxt_Gross").Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ADeductRateGivesTheDeductWeightAndTheFinalNetFollows()
        {
            V_C_Weight form = OpenFixed();
            try
            {
                // Typing into the emptied price box, or a point first, gives the number typed.
                FloatTextBox price = Get<FloatTextBox>(form, "FloatTxt_Price");
                // Typing "5" into an emptied box gives "5", and typing it after a lone "." gives
                // "0.5".
                price.Text = "";
                price.SelectedText = "5";
                Assert.Equal("5", price.Text);
                price.Text = ".";
                price.SelectedText = "5";
                Assert.Equal("0.5", price.Text);
                price.Text = "2";
                Handle(form, "Btn_Gross_Click");
                Handle(form, "Btn_Tare_Click");
                // The form is activated, and the test pumps messages until the rate box reports
                // focus before its text is set.
                form.Activate();
                FloatTextBox rate = Get<FloatTextBox>(form, "FloatTxt_DeductRate");
                Assert.True(Wait(() => rate.Focus() && rate.Focused));
                rate.Text = "1.5";
                // 1.5% of net 20000 gives deduct 300, final net 19700, and money 19700 × 2 =
                // 39400.
                Assert.Equal("300", Text(form, "FloatTxt_DeductWei"));
                Assert.Equal("19700", Text(form, "FloatTxt_EndNet"));
                Assert.Equal(39400m, decimal.Parse(Text(form, "FloatTxt_Money")));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
