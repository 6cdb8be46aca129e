namespace WELSATRA.Model.User
{
    /// <summary>
    /// 当前登录的操作员
    /// </summary>
    public class LUser
    {
        public static string Code = "";
    }
}
