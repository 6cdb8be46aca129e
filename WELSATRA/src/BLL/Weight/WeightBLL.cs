/*
 * Reads and writes weighing records in WeightRecord and its view V_WeightRecord, and looks up base
 * data, cars and cards. Lookups fill a WeightModel through FillRecord and the Str/Dec helpers,
 * which turn database nulls into "" and 0. Saving builds a column-to-value dictionary (BaseValues,
 * FirstValues or SecondValues plus the weight fields) and passes it to Insert, which adds a
 * record, or Update, which completes the open record (State 0) with the same Code. A two-pass
 * weighing is therefore an Insert that leaves State 0, then later an Update keyed on model.Code,
 * which SelectCarCode or SelectByCarCode loads back. FieldSet rows drive field captions and
 * visibility.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WELSATRA.DAL;
using WELSATRA.Model.User;
using WELSATRA.Model.Weight;

namespace WELSATRA.BLL.Weight
{
    /// <summary>
    /// 称重业务：称重记录的查询与保存、基础资料查找、字段设置、单号生成
    /// </summary>
    public class WeightBLL
    {
        #region 查询称重记录
        /// <summary>
        /// 交易类型（按编码排序）
        /// </summary>
        public static DataSet SelectType()
        {
            return DataBase.Query("select Code, Name from WeightType order by Code");
        }

        /// <summary>
        /// 全部称重记录（视图，最新的在前）
        /// </summary>
        public static DataSet SelectALL()
        {
            return DataBase.Query("select * from V_WeightRecord order by Id desc");
        }

        /// <summary>
        /// 按称重日期查询（含起止两天）：SelectAllByTime 全部，SelectAllByTime1 已完成，SelectAllByTime2 未完成
        /// </summary>
        /// <param name="begin">开始日期</param>
        /// <param name="end">结束日期</param>
        /// <param name="name">查询名称</param>
        public static DataSet SelectAllByTime(DateTime begin, DateTime end, string name)
        {
            // Dates are compared as "yyyy-MM-dd" text, the same shape BaseValues stores in W_Date.
            // That makes both bounds inclusive whole days.
            string sql = "select * from V_WeightRecord where W_Date >= @Begin and W_Date <= @End";
            // Any other name adds no State filter and returns records of every state.
            if (name == "SelectAllByTime1")
                sql += " and State = 1";
            else if (name == "SelectAllByTime2")
                sql += " and State = 0";
            sql += " order by Id desc";
            return DataBase.Query(sql, "@Begin", begin.ToString("yyyy-MM-dd"), "@End", end.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// 车号有未完成记录（取最新一条）时返回 true，并以名称填充模型
        /// </summary>
        public static bool SelectCarCode(string carCode, WeightModel model)
        {
            // The view gives names for coded fields. If a car has several open records, only the
            // highest Id is loaded, and its Code becomes model.Code for the later Update.
            DataSet ds = DataBase.Query("select * from V_WeightRecord where CarCode = @CarCode and State = 0 order by Id desc limit 1", "@CarCode", carCode);
            if (ds.Tables[0].Rows.Count < 1) return false;
            FillRecord(ds.Tables[0].Rows[0], model);
            return true;
        }

        /// <summary>
        /// 同 SelectCarCode，但货名等字段填充编码
        /// </summary>
        public static bool SelectByCarCode(string carCode, WeightModel model)
        {
            // Reads the base table rather than the view, so Item, Send and similar fields hold
            // stored codes instead of names.
            DataSet ds = DataBase.Query("select * from WeightRecord where CarCode = @CarCode and State = 0 order by Id desc limit 1", "@CarCode", carCode);
            if (ds.Tables[0].Rows.Count < 1) return false;
            FillRecord(ds.Tables[0].Rows[0], model);
            return true;
        }

        /// <summary>
        /// 车辆档案中有此车号时返回 true，填充车号、司机名称与预存皮重
        /// </summary>
        public static bool SelectCarCode1(string carCode, WeightModel model)
        {
            // NameOf turns the stored driver code into its name, or "" when unknown. Tare is the
            // car's stored tare, and a null tare becomes 0.
            DataSet ds = DataBase.Query("select c.CarCode, " + NameOf("Driver", "c.Driver") + " as Driver, c.Tare from CarInfo c where c.CarCode = @CarCode", "@CarCode", carCode);
            if (ds.Tables[0].Rows.Count < 1) return false;
            DataRow dr = ds.Tables[0].Rows[0];
            model.Txt.CarCode = Str(dr, "CarCode");
            model.Txt.Driver = Str(dr, "Driver");
            model.Float.Tare = Dec(dr, "Tare");
            return true;
        }
        #endregion

        #region 基础资料
        /// <summary>
        /// 按名称或编码查找某类基础资料，找到时填充 Name、IdCard（编码）、Rank（单价）
        /// </summary>
        /// <param name="flag">种类，如 Item</param>
        /// <param name="text">名称或编码</param>
        public static bool SelectName(string flag, string text, WeightModel model)
        {
            // (Name = @Text) desc puts a name match before a code match. For example, if row 5 has
            // Code "A1" and row 3 has Name "A1", row 3 is chosen. Ties go to the lowest Id.
            DataSet ds = DataBase.Query("select Code, Name, Rank from BaseData where Flag = @Flag and (Name = @Text or Code = @Text) order by (Name = @Text) desc, Id limit 1",
                "@Flag", flag, "@Text", text ?? "");
            if (ds.Tables[0].Rows.Count < 1) return false;
            DataRow dr = ds.Tables[0].Rows[0];
            model.Txt.Name = Str(dr, "Name");
            model.Txt.IdCard = Str(dr, "Code");
            // Rank is stored as decimal text, and a null rank becomes "0".
            model.Txt.Rank = Dec(dr, "Rank").ToString();
            return true;
        }

        /// <summary>
        /// 某类基础资料的全部名称（输入提示）
        /// </summary>
        public static string[] SelectData1(string flag)
        {
            // Names come in Id order. Null names become "", so the array has one entry per row.
            DataSet ds = DataBase.Query("select Name from BaseData where Flag = @Flag order by Id", "@Flag", flag);
            List<string> list = new List<string>();
            foreach (DataRow dr in ds.Tables[0].Rows)
                list.Add(Str(dr, "Name"));
            return list.ToArray();
        }

        /// <summary>
        /// 选择窗口数据：某类基础资料中名称或编码包含过滤文字的行（Code, Name, Rank）
        /// </summary>
        public static DataSet Data_Operate(string flag, string filter)
        {
            // instr(...) > 0 keeps rows whose name or code contains the filter text anywhere.
            return DataBase.Query("select Code, Name, Rank from BaseData where Flag = @Flag and (instr(Name, @Filter) > 0 or instr(Code, @Filter) > 0) order by Id",
                "@Flag", flag, "@Filter", filter ?? "");
        }
        #endregion

        #region 车辆
        /// <summary>
        /// 车辆档案中包含过滤文字的车号
        /// </summary>
        public static DataSet SelectCar(string filter)
        {
            return DataBase.Query("select CarCode from CarInfo where instr(CarCode, @Filter) > 0 order by CarCode", "@Filter", filter ?? "");
        }

        /// <summary>
        /// 登记新车号（已有时不变），登记了返回 true
        /// </summary>
        public static bool AddCar(string carCode)
        {
            // The insert ... select ... where not exists form adds the car only when it is absent,
            // with an empty driver and zero tare. An existing car affects no rows, so the method
            // returns false.
            return DataBase.Execute("insert into CarInfo (CarCode, Driver, Tare) select @CarCode, '', 0 where not exists (select 1 from CarInfo where CarCode = @CarCode)",
                "@CarCode", carCode) > 0;
        }
        #endregion

        #region 刷卡
        /// <summary>
        /// 卡号已登记时返回 true
        /// </summary>
        public static bool SelectState(string card)
        {
            // A null card is sent as "", and the method is true only when at least one CardInfo
            // row matches.
            return Convert.ToInt32(DataBase.Scalar("select count(*) from CardInfo where Card = @Card", "@Card", card ?? "")) > 0;
        }

        /// <summary>
        /// 卡号已登记时返回 true，并以名称填充模型（车号、类型、货名等、预存皮重）
        /// </summary>
        public static bool SelectCard(string card, WeightModel model)
        {
            // Shapes the card row like a weighing record so FillRecord can read it. Type becomes
            // the WeightType name, or the raw value when no type matches. The coded fields become
            // base-data names. The constant Code '', Price 0 and Gross 0 columns must be present
            // because FillRecord reads them, and they clear those model fields.
            string sql = "select c.CarCode, "
                + "coalesce((select t.Name from WeightType t where t.Code = c.Type), c.Type) as Type, "
                + NameOf("Item", "c.Item") + " as Item, "
                + NameOf("Specs", "c.Specs") + " as Specs, "
                + NameOf("Place", "c.Place") + " as Place, "
                + NameOf("Send", "c.Send") + " as Send, "
                + NameOf("Accept", "c.Accept") + " as Accept, "
                + NameOf("Carry", "c.Carry") + " as Carry, "
                + NameOf("Model", "c.Model") + " as Model, "
                + NameOf("Driver", "c.Driver") + " as Driver, "
                + "c.Spare, c.TxtBy2, c.NumBy1, c.NumBy2, c.Tare, '' as Code, 0 as Price, 0 as Gross from CardInfo c where c.Card = @Card";
            DataSet ds = DataBase.Query(sql, "@Card", card ?? "");
            if (ds.Tables[0].Rows.Count < 1) return false;
            FillRecord(ds.Tables[0].Rows[0], model);
            return true;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 两次称重保存：InsertSaverM 新增毛重记录，InsertSaverP 新增皮重记录；
        /// UpdateSaverP 补皮重完成记录，UpdateSaverM 补毛重完成记录
        /// </summary>
        public static bool Save_Data(string sql, bool retselectflag, WeightModel model)
        {
            // Each case builds a fresh dictionary. The Insert cases open a record with one weight
            // and State 0. The Update cases add the other weight, operator and time to complete
            // it. An unknown name returns false without touching the database.
            Dictionary<string, object> v;
            switch (sql)
            {
                case "InsertSaverM":
                    v = FirstValues(model);
                    v["Gross"] = model.Float.Gross;
                    v["G_Time"] = model.StateFun.G_Time;
                    v["G_Oper"] = LUser.Code;
                    v["State"] = 0;
                    return Insert(v);
                case "InsertSaverP":
                    v = FirstValues(model);
                    v["Tare"] = model.Float.Tare;
                    v["T_Time"] = model.StateFun.T_Time;
                    v["T_Oper"] = LUser.Code;
                    v["State"] = 0;
                    return Insert(v);
                case "UpdateSaverP":
                    v = SecondValues(model);
                    v["Tare"] = model.Float.Tare;
                    v["T_Time"] = model.StateFun.T_Time;
                    v["T_Oper"] = LUser.Code;
                    // Update matches model.Code with State 0 only. A record already completed, or
                    // a code with no open record, gives false.
                    return Update(model.Code, v);
                case "UpdateSaverM":
                    v = SecondValues(model);
                    v["Gross"] = model.Float.Gross;
                    v["G_Time"] = model.StateFun.G_Time;
                    v["G_Oper"] = LUser.Code;
                    return Update(model.Code, v);
                default:
                    return false;
            }
        }

        /// <summary>
        /// 对外称重保存：InsertSaverM1 新增一次称重的完成记录（重量、数量），其它同 Save_Data
        /// </summary>
        public static bool Save_Data1(string sql, bool retselectflag, WeightModel model)
        {
            // Only InsertSaverM1 is handled here. Every other name takes the two-pass path
            // unchanged.
            if (sql != "InsertSaverM1") return Save_Data(sql, retselectflag, model);
            Dictionary<string, object> v = BaseValues(model);
            v["TxtBy2"] = model.Txt.TxtBy2;
            v["NumBy1"] = model.Float.NumBy1;
            v["NumBy2"] = model.Float.NumBy2;
            v["Gross"] = model.Float.Gross;
            v["G_Time"] = model.StateFun.G_Time;
            v["G_Oper"] = LUser.Code;
            // State 1 closes the record in one weighing. Tare, Net and the deduction fields are
            // not written.
            v["State"] = 1;
            return Insert(v);
        }

        /// <summary>
        /// 一次完成的保存：yucun 预存皮重（皮重 = 毛重 - 净重），IdCard 刷卡称重
        /// </summary>
        public static bool Save_Data(string sql, WeightModel model)
        {
            // Both modes write a complete record (State 1) in one step, with all three times and
            // the current operator as both gross and tare operator.
            Dictionary<string, object> v = BaseValues(model);
            if (sql == "yucun")
            {
                v["TxtBy2"] = model.Txt.TxtBy2;
                v["NumBy1"] = model.Float.NumBy1;
                v["NumBy2"] = model.Float.NumBy2;
                v["InhereWei"] = model.Float.InhereWei;
                v["DifferWei"] = model.Float.DifferWei;
                v["DeductWei"] = model.Float.DeductWei;
                v["DeductRate"] = model.Float.DeductRate;
                v["Impurity"] = model.Float.Impurity;
                v["ImpurityRate"] = model.Float.ImpurityRate;
                // Tare is derived from the model's weights: Gross 30.5 and Net 20 store Tare 10.5.
                v["Tare"] = model.Float.Gross - model.Float.Net;
            }
            else if (sql == "IdCard")
            {
                v["Card"] = model.Txt.Card;
                v["Tare"] = model.Float.Tare;
            }
            else
            {
                // An unknown mode returns false before any insert. BaseValues has already run, and
                // when the model has no code it queries for one.
                return false;
            }
            v["Gross"] = model.Float.Gross;
            v["Net"] = model.Float.Net;
            v["EndNet"] = model.Float.EndNet;
            v["Price"] = model.Float.Price;
            v["Money"] = model.Float.Money;
            v["G_Time"] = model.StateFun.G_Time;
            v["T_Time"] = model.StateFun.T_Time;
            v["N_Time"] = model.StateFun.N_Time;
            v["G_Oper"] = LUser.Code;
            v["T_Oper"] = LUser.Code;
            v["State"] = 1;
            return Insert(v);
        }

        /// <summary>
        /// 记录仪表读数
        /// </summary>
        public static bool WeightLog(WeightModel model, float value, string time)
        {
            // The float reading is converted to decimal for the parameter. This conversion keeps
            // at most seven significant digits.
            return DataBase.Execute("insert into WeightLog (CarCode, Value, Time) values (@CarCode, @Value, @Time)",
                "@CarCode", model.Txt.CarCode, "@Value", Convert.ToDecimal(value), "@Time", time) > 0;
        }
        #endregion

        #region 界面设置
        /// <summary>
        /// 字段标题非空时设置标签文字并显示标签与输入框，否则隐藏
        /// </summary>
        public void element(string field, System.Windows.Forms.Control lab, System.Windows.Forms.Control box)
        {
            element(field, lab, box, null);
        }

        /// <summary>
        /// 字段标题非空时设置标签文字并显示标签、输入框与附加控件（按钮、图片、标签），否则隐藏
        /// </summary>
        public void element(string field, System.Windows.Forms.Control lab, System.Windows.Forms.Control box, System.Windows.Forms.Control extra)
        {
            // A field with no FieldSet row, or an empty caption, hides the label, the box and any
            // extra control together.
            string caption = ColElement(field);
            bool show = caption != "";
            // A hidden field keeps its previous label text.
            if (show) lab.Text = caption;
            lab.Visible = show;
            box.Visible = show;
            if (extra != null) extra.Visible = show;
        }

        /// <summary>
        /// 字段标题，没有时为空串
        /// </summary>
        public string ColElement(string field)
        {
            // A null field name is sent as "", and a null result becomes "".
            object value = DataBase.Scalar("select Caption from FieldSet where Field = @Field", "@Field", field ?? "");
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// 下一个单号：yyyyMMdd + 当天最大序号加一（4 位）
        /// </summary>
        public string CodeFun()
        {
            // Codes have 12 characters: today's yyyyMMdd and a four-digit serial. The highest
            // serial today, for example "0042", gives "0043".
            string prefix = DateTime.Now.ToString("yyyyMMdd");
            object value = DataBase.Scalar("select max(Code) from WeightRecord where Code like @Prefix and length(Code) = 12", "@Prefix", prefix + "%");
            int serial = 0;
            // Substring(8) drops the date part. When the query yields null, serial stays 0 and the
            // first code of the day ends in 0001.
            if (value != null) int.TryParse(value.ToString().Substring(8), out serial);
            return prefix + (serial + 1).ToString("0000");
        }

        /// <summary>
        /// 控件是否保留上一车的值，未设置时为 false
        /// </summary>
        public bool retretainflag(string ctrl)
        {
            // Retain must convert to bool. A control with no FieldSet row does not retain its
            // value.
            object value = DataBase.Scalar("select Retain from FieldSet where Ctrl = @Ctrl", "@Ctrl", ctrl ?? "");
            return value != null && Convert.ToBoolean(value);
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 基础资料名称表达式（找不到时为空）
        /// </summary>
        private static string NameOf(string flag, string column)
        {
            // Returns SQL text for a correlated subquery, not a value. The flag is placed inside
            // quotes and the column expression is inserted as given. coalesce turns an unmatched
            // code into ''.
            return "coalesce((select b.Name from BaseData b where b.Flag = '" + flag + "' and b.Code = " + column + "), '')";
        }

        /// <summary>
        /// Database null becomes "". Every other value uses its ToString().
        /// </summary>
        private static string Str(DataRow dr, string column)
        {
            return dr[column] == DBNull.Value ? "" : dr[column].ToString();
        }

        /// <summary>
        /// Database null becomes 0. Every other value goes through Convert.ToDecimal.
        /// </summary>
        private static decimal Dec(DataRow dr, string column)
        {
            return dr[column] == DBNull.Value ? 0 : Convert.ToDecimal(dr[column]);
        }

        /// <summary>
        /// 记录行填充模型
        /// </summary>
        private static void FillRecord(DataRow dr, WeightModel model)
        {
            // The row must contain every column read here, or the DataRow indexer throws. This is
            // why SelectCard supplies constant Code, Price and Gross columns.
            model.Code = Str(dr, "Code");
            model.Txt.CarCode = Str(dr, "CarCode");
            model.Txt.Type = Str(dr, "Type");
            model.Txt.Item = Str(dr, "Item");
            model.Txt.Specs = Str(dr, "Specs");
            model.Txt.Place = Str(dr, "Place");
            model.Txt.Send = Str(dr, "Send");
            model.Txt.Accept = Str(dr, "Accept");
            model.Txt.Carry = Str(dr, "Carry");
            model.Txt.Model = Str(dr, "Model");
            model.Txt.Driver = Str(dr, "Driver");
            model.Txt.Spare = Str(dr, "Spare");
            model.Txt.TxtBy2 = Str(dr, "TxtBy2");
            model.Float.NumBy1 = Dec(dr, "NumBy1");
            model.Float.NumBy2 = Dec(dr, "NumBy2");
            model.Float.Price = Dec(dr, "Price");
            model.Float.Gross = Dec(dr, "Gross");
            model.Float.Tare = Dec(dr, "Tare");
        }

        /// <summary>
        /// 新增记录的公共字段；单号为空时生成
        /// </summary>
        private static Dictionary<string, object> BaseValues(WeightModel model)
        {
            Dictionary<string, object> v = new Dictionary<string, object>();
            // CodeFun is an instance method, so a throwaway WeightBLL produces the next code when
            // the model has none.
            v["Code"] = string.IsNullOrEmpty(model.Code) ? new WeightBLL().CodeFun() : model.Code;
            v["CarCode"] = model.Txt.CarCode;
            v["Type"] = model.Txt.Type;
            v["Item"] = model.Txt.Item;
            v["Specs"] = model.Txt.Specs;
            v["Place"] = model.Txt.Place;
            v["Send"] = model.Txt.Send;
            v["Accept"] = model.Txt.Accept;
            v["Carry"] = model.Txt.Carry;
            v["Model"] = model.Txt.Model;
            v["Driver"] = model.Txt.Driver;
            v["Spare"] = model.Txt.Spare;
            // Stores today's date as "yyyy-MM-dd" text, the format SelectAllByTime compares
            // against.
            v["W_Date"] = DateTime.Now.ToString("yyyy-MM-dd");
            return v;
        }

        /// <summary>
        /// 第一次称重新增记录的字段（不含重量）
        /// </summary>
        private static Dictionary<string, object> FirstValues(WeightModel model)
        {
            Dictionary<string, object> v = BaseValues(model);
            v["TxtBy2"] = model.Txt.TxtBy2;
            v["NumBy1"] = model.Float.NumBy1;
            v["NumBy2"] = model.Float.NumBy2;
            v["Price"] = model.Float.Price;
            v["InhereWei"] = model.Float.InhereWei;
            return v;
        }

        /// <summary>
        /// 第二次称重完成记录的字段（不含重量）
        /// </summary>
        private static Dictionary<string, object> SecondValues(WeightModel model)
        {
            // Starts from an empty dictionary rather than BaseValues, so completing a record
            // leaves its first-pass fields (code, car, goods, date) unchanged.
            Dictionary<string, object> v = new Dictionary<string, object>();
            v["Net"] = model.Float.Net;
            v["EndNet"] = model.Float.EndNet;
            v["Price"] = model.Float.Price;
            v["Money"] = model.Float.Money;
            v["DeductWei"] = model.Float.DeductWei;
            v["DeductRate"] = model.Float.DeductRate;
            v["Impurity"] = model.Float.Impurity;
            v["ImpurityRate"] = model.Float.ImpurityRate;
            v["InhereWei"] = model.Float.InhereWei;
            v["DifferWei"] = model.Float.DifferWei;
            v["N_Time"] = model.StateFun.N_Time;
            v["State"] = 1;
            return v;
        }

        /// <summary>
        /// 新增一条称重记录，列名取自字典的键
        /// </summary>
        private static bool Insert(Dictionary<string, object> v)
        {
            // Column names come straight from the dictionary keys. Each value is bound as a
            // parameter named "@" plus its key. args is a flat list of alternating names and
            // values, the same shape the other DataBase calls pass.
            List<string> columns = new List<string>();
            List<string> names = new List<string>();
            List<object> args = new List<object>();
            foreach (KeyValuePair<string, object> kv in v)
            {
                columns.Add(kv.Key);
                names.Add("@" + kv.Key);
                args.Add("@" + kv.Key);
                args.Add(kv.Value);
            }
            // For keys Code and Gross this gives "insert into WeightRecord (Code, Gross) values
            // (@Code, @Gross)". Success means at least one row was affected.
            string sql = "insert into WeightRecord (" + string.Join(", ", columns.ToArray()) + ") values (" + string.Join(", ", names.ToArray()) + ")";
            return DataBase.Execute(sql, args.ToArray()) > 0;
        }

        /// <summary>
        /// 完成单号对应的未完成记录
        /// </summary>
        private static bool Update(string code, Dictionary<string, object> v)
        {
            List<string> sets = new List<string>();
            List<object> args = new List<object>();
            foreach (KeyValuePair<string, object> kv in v)
            {
                sets.Add(kv.Key + " = @" + kv.Key);
                args.Add("@" + kv.Key);
                args.Add(kv.Value);
            }
            // The where-clause parameter has its own name, so it cannot collide with a set entry
            // such as @Code. A null code is sent as "".
            args.Add("@WhereCode");
            args.Add(code ?? "");
            // The State = 0 condition keeps completed records from being overwritten.
            string sql = "update WeightRecord set " + string.Join(", ", sets.ToArray()) + " where Code = @WhereCode and State = 0";
            return DataBase.Execute(sql, args.ToArray()) > 0;
        }
        #endregion
    }
}
