/*
 * Handles member records and cookie-based login. Members are read, deleted and updated through
 * DbSession.Default, and the login state lives in a "Member" cookie whose username and password
 * are URL-encoded and then encrypted with EncryptK. SetLoginState writes that cookie.
 * GetLoginModel and CheckLogin reverse the encoding and query the member again by username and
 * password. ClearCookie ends the login by expiring the cookie.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using MySoft.Data;
using GALVATRA.Model;
namespace GALVATRA.Web
{
    /// <summary>
    /// 会员
    /// </summary>
    public class GALVATRAMember : GALVATRABase
    {
        /// <summary>
        /// 根据编号获取model
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GALVATRA.Model.member GetModel(int id)
        {
            // ToSingle yields null when no member has this userid.
            return DbSession.Default.From<GALVATRA.Model.member>().Where(member._.userid == id).ToSingle();
        }

        /// <summary>
        /// 会员是否有登录
        /// </summary>
        /// <returns></returns>
        public bool CheckLogin()
        {
            // A missing cookie ends the check at once. Otherwise the cookie's credentials must
            // still match a member row, so a changed username or password makes an old cookie
            // fail.
            if (GALVATRA.Caches.CookieHelper.GetCookies("Member") == null)
            {
                return false;
            }
            else
            {
                if (GetLoginModel() == null)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// 根据Cookie获取登录model
        /// </summary>
        /// <returns></returns>
        public GALVATRA.Model.member GetLoginModel()
        {
            // Decoding runs in the reverse order of SetLoginState: DecryptK first, then
            // UrlDecodes.
            string userName = RALDENO.Common.DataSecurity.UrlDecodes(GALVATRA.Pager.GALVATRAPage.DecryptK(GALVATRA.Caches.CookieHelper.GetCookie("Member", "UserName")));
            string passWord = RALDENO.Common.DataSecurity.UrlDecodes(GALVATRA.Pager.GALVATRAPage.DecryptK(GALVATRA.Caches.CookieHelper.GetCookie("Member", "PassWord")));
            return GetModel(userName, passWord);
        }

        /// <summary>
        /// 根据Cookie获取登录
        /// </summary>
        /// <returns></returns>
        public MySoft.Data.SourceTable GetLoginModelTable()
        {
            // Needs a logged-in member, because model.userid is read below without a null check.
            GALVATRA.Model.member model = GetLoginModel();
            // Joins the member row to its member_value rows on userid and selects all columns of
            // both tables, limited to the logged-in user.
            QueryCreator creator = QueryCreator.NewCreator()
                .From("member")
                .Join("member_value", "member.userid = member_value.userid")
                .AddField("member", "*")
                .AddField("member_value", "*")
                .AddWhere(GALVATRA.Model.member._.userid == model.userid);
            return DbSession.Default.From(creator).ToTable();
        }

        /// <summary>
        /// 根据用户名和密码获取model
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <returns>用户model</returns>
        public GALVATRA.Model.member GetModel(string userName, string passWord)
        {
            // Both values are compared with the stored columns exactly as passed in.
            return DbSession.Default.From<GALVATRA.Model.member>().Where(member._.username == userName && member._.password == passWord).ToSingle();
        }
        //根据email匹配用户
        public GALVATRA.Model.member GetModelE(string userName, string email)
        {
            // Matches on username plus email instead of password.
            return DbSession.Default.From<GALVATRA.Model.member>().Where(member._.username == userName && member._.email == email).ToSingle();
        }

        /// <summary>
        /// 根据用户名和密码获取指定字段值
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <param name="fields">Field集合</param>
        /// <returns>用户model</returns>
        public GALVATRA.Model.member GetModelC(string userName, string passWord, params Field[] fields)
        {
            // Only the columns listed in fields are selected, so the rest of the returned model is
            // not loaded from the row.
            return DbSession.Default.From<GALVATRA.Model.member>().Where(member._.username == userName && member._.password == passWord).Select(fields).ToSingle();
        }

        /// <summary>
        /// 用户名是否存在
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <returns>返回bool,是否存在</returns>
        public bool ExistUserName(string UserName)
        {
            return DbSession.Default.Exists<GALVATRA.Model.member>(member._.username == UserName);
        }

        /// <summary>
        /// 根据编号删除model
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>影响的行数</returns>
        public int Delete(int id)
        {
            // member_value rows go first, then the member row; the returned count covers only the
            // member table.
            var cmd1 = DeleteCreator.NewCreator()
            .From("member_value")
            .AddWhere("userid", id);
            DbSession.Default.Execute(cmd1);

            int l = DbSession.Default.Delete<GALVATRA.Model.member>(member._.userid == id);
            return l;

        }

        /// <summary>
        /// 根据编号组删除model
        /// </summary>
        /// <param name="ids">编号组，逗号组合起来</param>
        /// <returns>影响的行数</returns>
        public int Delete(string ids)
        {
            // Ids that match no member are ignored, and the result counts members found and passed
            // to Delete(int), not rows removed.
            string[] id = RALDENO.Common.StringArray.SplitString(ids, ",");
            SourceList<member> arts = DbSession.Default.From<GALVATRA.Model.member>().Where(member._.userid.In(id)).ToList();
            int l = 0;
            foreach (member list in arts)
            {
                Delete(list.userid);
                l++;
            }
            return l;
        }

        /// <summary>
        /// 根据用户model设置登录状态
        /// </summary>
        /// <param name="model">用户model</param>
        public void SetLoginState(GALVATRA.Model.member model)
        {
            IDictionary<Field, object> dict = new Dictionary<Field, object>();
            dict[member._.lastip] = RALDENO.Common.IPHelp.GetIPAddress();
            // The increment is built from the visitcount column itself, not from model.visitcount,
            // so the stored count goes up by one.
            dict[member._.visitcount] = member._.visitcount + 1;
            dict[member._.lasttime] = DateTime.Now;

            // Rows are picked by username and password, so model must carry the stored password.
            DbSession.Default.Update<GALVATRA.Model.member>(new FieldValueCollection<GALVATRA.Model.member>(dict).ToList(), member._.username == model.username && member._.password == model.password); 
            GALVATRALog ybblog = new GALVATRALog();
            // UserId is stored as plain text, while UserName, Name and PassWord are URL-encoded
            // and then encrypted, which is what GetLoginModel decodes.
            GALVATRA.Caches.CookieHelper.AddCookie(new HttpCookie(GALVATRA.Config.BaseConfigs.CookieKey("Member"))
            {
                Values = { { "UserId", model.userid.ToString() }, { "UserName", GALVATRA.Pager.GALVATRAPage.EncryptK(RALDENO.Common.DataSecurity.UrlEncodes(model.username)) }, { "Name", GALVATRA.Pager.GALVATRAPage.EncryptK(RALDENO.Common.DataSecurity.UrlEncodes(model.alias)) }, { "PassWord", GALVATRA.Pager.GALVATRAPage.EncryptK(RALDENO.Common.DataSecurity.UrlEncodes(model.password)) } }
            });
        }

        /// <summary>
        /// 会员退出，清除Cookie
        /// </summary>
        public void ClearCookie()
        {
            // Setting the expiry to yesterday makes the browser drop the cookie.
            GALVATRA.Caches.CookieHelper.SetCookie1("Member", DateTime.Now.AddDays(-1));
            
        }
    }
}
