/*
 * Runs SQL against a SQLite file whose path is read again from the Config ini on every call.
 * Query, Execute and Scalar each open their own connection through Open and bind name/value pairs
 * through AddParams. Each then runs its command and disposes the connection before returning, so
 * no connection or transaction outlives a single call.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace WELSATRA.DAL
{
    /// <summary>
    /// 数据库访问：每次调用打开 Config.dll 中 [systemconfig] database 指定的账套文件（SQLite）
    /// </summary>
    public class DataBase
    {
        #region 连接
        /// <summary>
        /// 账套文件路径：“:\”在第 1 位或以“/”开头为绝对路径，否则接在程序目录之后
        /// </summary>
        public static string DataFile
        {
            get
            {
                string value = new WELSATRA.BLL.PublicFun.IniFile(WELSATRA.BLL.PublicFun.FilePath.Config).IniReadValue("systemconfig", "database");
                string path;
                // A drive path such as C:\data\a.db matches IndexOf(":\\") == 1. A relative value
                // such as \data\a.db is appended to StartupPath with no separator inserted, so the
                // stored value must begin with one.
                if (value.IndexOf(":\\") == 1 || value.StartsWith("/"))
                    path = value;
                else
                    path = Application.StartupPath + value;
                // Backslashes become the platform separator, so a Windows-style value also
                // resolves on Unix.
                return path.Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        /// <summary>
        /// 打开连接，文件不存在时失败
        /// </summary>
        private static SqliteConnection Open()
        {
            // FailIfMissing makes Open throw when the file is absent instead of creating an empty
            // database.
            SqliteConnection conn = new SqliteConnection("Data Source=" + DataFile + ";Version=3;FailIfMissing=True");
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 按“参数名, 参数值, ...”成对添加参数
        /// </summary>
        private static void AddParams(SqliteCommand cmd, object[] args)
        {
            if (args == null) return;
            // Items are read two at a time. A trailing name with no value is skipped: with three
            // items, only the first pair binds.
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                object value = args[i + 1];
                // 小数按不随区域变化的文本传入，由列的数值类型转换
                if (value is decimal)
                    value = ((decimal)value).ToString(CultureInfo.InvariantCulture);
                // A null value becomes DBNull, so the parameter binds as SQL NULL.
                if (value == null)
                    value = DBNull.Value;
                cmd.Parameters.Add(new SqliteParameter(args[i].ToString(), value));
            }
        }
        #endregion

        #region 执行
        /// <summary>
        /// 查询，返回数据集（一张表）
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        /// <param name="args">参数名与参数值成对给出，如 "@Code", code</param>
        public static DataSet Query(string sql, params object[] args)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                AddParams(cmd, args);
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                {
                    // Fill puts a single SELECT's rows into one table, which callers read as
                    // Tables[0].
                    da.Fill(ds);
                }
            }
            return ds;
        }

        /// <summary>
        /// 执行增删改，返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        /// <param name="args">参数名与参数值成对给出</param>
        public static int Execute(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                AddParams(cmd, args);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询第一行第一列，没有时返回 null
        /// </summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                AddParams(cmd, args);
                object value = cmd.ExecuteScalar();
                // Callers get null both when there is no row and when the first cell is NULL.
                return value == DBNull.Value ? null : value;
            }
        }
        #endregion
    }
}
