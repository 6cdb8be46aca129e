/*
 * Reads report data for one weighing slip and that slip's print settings for a trade type. Both
 * methods run parameterized queries, and a null argument is sent as an empty string.
 */
using System.Data;
using WELSATRA.DAL;

namespace WELSATRA.BLL.SysInfo
{
    /// <summary>
    /// 单据打印数据与打印参数
    /// </summary>
    public class BillInfoBLL
    {
        /// <summary>
        /// 单据数据：名为 table 的表，含该单号的称重记录（视图）与空的文本列 Unit、NetUpper、EndNetUpper、MoneyUpper、Title
        /// </summary>
        /// <param name="code">单号</param>
        /// <param name="table">表名（报表数据源名）</param>
        public static DataSet BillPrint(string code, string table)
        {
            // Only the newest row for the code is kept (highest Id), so a repeated code yields one
            // slip row.
            DataSet ds = DataBase.Query("select * from V_WeightRecord where Code = @Code order by Id desc limit 1", "@Code", code ?? "");
            DataTable dt = ds.Tables[0];
            // The table takes the report's data-source name so a report bound to that name finds
            // it. The five string columns are added empty, even when no row matched, and the
            // caller fills them.
            dt.TableName = table;
            foreach (string name in new string[] { "Unit", "NetUpper", "EndNetUpper", "MoneyUpper", "Title" })
                dt.Columns.Add(name, typeof(string));
            return ds;
        }

        /// <summary>
        /// 某交易类型（名称）的打印参数：BillName、PrintTitle、Preview
        /// </summary>
        public static DataSet PrintParam(string type)
        {
            return DataBase.Query("select * from BillParam where Type = @Type", "@Type", type ?? "");
        }
    }
}
