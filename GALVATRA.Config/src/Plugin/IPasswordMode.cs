/*
 * Contract of a password-mode plug-in (GALVATRA.Plugin.PasswordMode.ThirdPartMode implements it):
 * checks a posted password against a user's stored one and creates or saves a user.
 */
using GALVATRA.Model;

namespace GALVATRA.Plugin
{
    public interface IPasswordMode
    {
        /// <summary>
        /// 检测登录名和登录密码
        /// </summary>
        bool CheckPassword(UserInfo userInfo, string postpassword);

        int CreateUserInfo(UserInfo userInfo);

        UserInfo SaveUserInfo(UserInfo userInfo);
    }
}
