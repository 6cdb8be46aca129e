/*
 * Checks whether the operator logged in as LUser.Code has a given power through the role assigned
 * in UserInfo.
 */
using System;
using WELSATRA.DAL;
using WELSATRA.Model.User;

namespace WELSATRA.BLL.User
{
    /// <summary>
    /// 角色权限
    /// </summary>
    public class RoleBLL
    {
        /// <summary>
        /// 当前操作员（LUser.Code）的角色有此权限时返回 true
        /// </summary>
        public static bool CheckRolePower(string power)
        {
            // The join counts the RolePower rows for the user's role with this power. Any count
            // above zero grants it. A null operator code or power is sent as "".
            object value = DataBase.Scalar("select count(*) from UserInfo u join RolePower r on r.Role = u.Role where u.Code = @User and r.Power = @Power",
                "@User", LUser.Code ?? "", "@Power", power ?? "");
            return Convert.ToInt32(value) > 0;
        }
    }
}
