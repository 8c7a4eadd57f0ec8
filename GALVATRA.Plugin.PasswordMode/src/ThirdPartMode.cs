/*
 * Checks a login by hashing the posted password with MD5, appending the user's salt, hashing again
 * and comparing to the stored value; creating and saving users do nothing here.
 */
using GALVATRA.Model;
using GALVATRA.Plugin;
using RALDENO.Common;
using System.Web;

namespace GALVATRA.Plugin.PasswordMode
{
    public class ThirdPartMode : IPasswordMode
    {

        /// <summary>
        /// 检测登录名和登录密码
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        /// <param name="postpassword">登录密码</param>
        /// <returns>密码和登录名是否正确</returns>
        public bool CheckPassword(UserInfo userInfo, string postpassword)
        {
            // A null user fails before its salt is read.
            if(userInfo==null)
                return false;
            string encryptedPassword = GetEncryptedPassword(userInfo, postpassword);
            //返回用户是否有效
            return encryptedPassword == userInfo.Password;
            
        }

        public int CreateUserInfo(UserInfo userInfo)
        {
            return 0;
        }
        public UserInfo SaveUserInfo(UserInfo userInfo)
        {
            return null;
        }

        private string GetEncryptedPassword(GALVATRA.Model.UserInfo userInfo,string unEncryptPassword)
        {
            // The salt is appended to the inner hash's text, not the raw password, so stored
            // values must be built the same way.
            return Utils.MD5(Utils.MD5(unEncryptPassword) + userInfo.Salt);
        }



    }
}
