using System.Data;
using WELSATRA.DAL;

namespace WELSATRA.BLL.SysInfo
{
    /// <summary>
    /// 单位信息
    /// </summary>
    public class BaseInfoBLL
    {
        /// <summary>
        /// select * from BaseInfo 加上给出的条件文字（如 " where Id=1"）
        /// </summary>
        public static DataSet SelectAll(string strWhere)
        {
            return DataBase.Query("select * from BaseInfo" + strWhere);
        }
    }
}
