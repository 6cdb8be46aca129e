/*
 * Maps a base-data name back to its code, so card weighing can store codes instead of names.
 */
using WELSATRA.DAL;

namespace WELSATRA.BLL.Weight
{
    /// <summary>
    /// 刷卡称重：名称换回编码
    /// </summary>
    public class CardBLL
    {
        /// <summary>
        /// 名称对应的基础资料编码，没有时返回原文字
        /// </summary>
        public string Back_Code(string text)
        {
            // Searches names across every Flag. When several rows share the name, the lowest Id
            // wins. When the query yields null, the text is returned unchanged.
            object value = DataBase.Scalar("select Code from BaseData where Name = @Name order by Id limit 1", "@Name", text ?? "");
            return value == null ? text : value.ToString();
        }
    }
}
