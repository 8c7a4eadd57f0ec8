/*
 * Manages administrator accounts for the admin area: it reads the login cookie, matches it against
 * admin_member rows, checks permission lists from the member's power group, and records login and
 * logout. SetLoginState writes the cookie that GetLoginModel, CheckIsLogin, powercheck and
 * CheckPower read back on later requests, so the cookie values and their encoding order must stay
 * in step on both sides. Password updates, saves, bulk deletes and the username availability check
 * go straight to the database through DbSession.Default, with no caching.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;
using GALVATRA.Config;
using System.Data;
using GALVATRA.Pager;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRAAdmin : GALVATRABase
    {
        #region 查询数据列表

        #region 查询单个实体类==========================================
        /// <summary>
        /// 获得登陆管理员的信息(指定列返回)
        /// </summary>
        /// <returns></returns>
        public admin_member GetLoginModel(params Field[] fields)
        {

            // Decrypts first and URL-decodes second, the reverse of SetLoginState, which
            // URL-encodes and then encrypts; changing one side without the other makes every
            // lookup return null.
            string username = DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "UserName")));
            string password = DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "PassWord")));
            // Both cookie values must match one row exactly, so changing the username or password
            // in the database makes this return null on the next request.
            return GetModel(username, password, fields);
        }
        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public admin_member GetModel(int id, params Field[] fields)
        {
            return DbSession.Default.From<admin_member>().Where(admin_member._.id == id).Select(fields).ToSingle();
        }
        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public admin_member GetModel(string userName, params Field[] fields)
        {
            return DbSession.Default.From<admin_member>().Where(admin_member._.username == userName).Select(fields).ToSingle();
        }
        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public admin_member GetModel(string userName, string passWord, params Field[] fields)
        {
            // Matches on both columns at once, so callers get null when either one differs.
            return DbSession.Default.From<admin_member>().Where(admin_member._.username == userName & admin_member._.password == passWord).Select(fields).ToSingle();
        }
        /// <summary>
        /// 得到一个实体类（是否超级管理员）
        /// </summary>
        public admin_member GetModelC(string userName, string passWord, params Field[] fields)
        {
            // Adds isclass == 1 to the username and password match, so correct credentials for a
            // member without that flag still give null.
            return DbSession.Default.From<admin_member>().Where(admin_member._.username == userName & admin_member._.password == passWord & admin_member._.isclass == 1).Select(fields).ToSingle();
        }

        #endregion==========================================
        #endregion

        #region 检查是否登陆
        /// <summary>
        /// 检查是否登陆
        /// </summary>
        public admin_member CheckIsLogin()
        {
            // With no Admin cookie at all, the user is sent to the login page and null is returned
            // without touching the database.
            if (CookieHelper.GetCookies("Admin") == null)
            {
                MessageBox.JsExe("登录过期或者未登录", BaseConfigs.InstallDir + "adminsoft/Login.aspx", 1);
                return null;
            }
            admin_member model = GetLoginModel();
            // A cookie whose values no longer match a row also triggers the redirect script, but
            // the null model is still returned, so callers must check for null.
            if (model == null)
            {
                MessageBox.JsExe("登录错误，返回重新登录", BaseConfigs.InstallDir + "adminsoft/Login.aspx", 1);
            }
            return model;
        }
        #endregion

        #region 权限检查
        /// <summary>
        /// 权限检查
        /// </summary>
        public bool powercheck(string type, string powerName)
        {
            if (CookieHelper.GetCookies("Admin") != null)
            {
                admin_member model = GetLoginModel();
                if (model != null)
                {
                    int gid = (int)model.powergroup;
                    GALVATRAPowerGroup GALVATRABll = new GALVATRAPowerGroup();
                    admin_powergroup modelcl = GALVATRABll.GetModel(gid);
                    if (modelcl != null)
                    {
                        // The literal powerlist value all grants every permission and skips the
                        // list matching below.
                        if (modelcl.powerlist == "all")//超级管理员
                        {
                            return true;
                        }
                        if (ExpandUtility.StrIsNullOrEmpty(modelcl.powerlist))
                        {
                            return false;
                        }
                        // Wrapping the list in pipes lets the first and last entries match as
                        // whole names; e.g. news|news_add becomes |news|news_add|, so type news
                        // and powerName news_add both match, while news_a matches neither.
                        string pstrq = "|" + modelcl.powerlist + "|";
                        // type and powerName are looked up in the same flat list, and both must be
                        // present for true; every other path falls through to false.
                        if (pstrq.Contains("|" + type + "|"))
                        {
                            if (pstrq.Contains("|" + powerName + "|"))
                            {
                                return true;
                            }
                        }
                    }
                }

            }

            return false;

        }

        /// <summary>
        /// 权限检查，无此权限时输出 false 并结束请求
        /// </summary>
        public void CheckPower(string type, string powerName)
        {
            if (!powercheck(type, powerName))
            {
                // The client receives the literal text false, and Response.End stops the rest of
                // the request, so code after a failed CheckPower call does not run.
                System.Web.HttpContext.Current.Response.Write("false");
                System.Web.HttpContext.Current.Response.End();
            }
        }
        #endregion

        #region 登陆相关操作
        /// <summary>
        /// 设置登陆状态
        /// </summary>
        public void SetLoginState(admin_member model)
        {
            var sets = new Dictionary<Field, object>();
            sets[admin_member._.intime] = DateTime.Now;
            sets[admin_member._.ipadd] = IPHelp.GetIPAddress();
            // The value is an expression on the column, so the increment is done by the update
            // statement itself rather than from a value read earlier.
            sets[admin_member._.hit] = admin_member._.hit + 1;
            // Rows are matched by the model's username and password, so the model must carry the
            // password exactly as it is stored.
            DbSession.Default.Update<admin_member>(new FieldValueCollection<admin_member>(sets).ToList(), (admin_member._.username == model.username & admin_member._.password == model.password));
            
            //添加日志
            var BllLog = new GALVATRALog();
            // Each value is URL-encoded and then encrypted, the order GetLoginModel reverses; Lngs
            // holds the site's default_lng setting.
            CookieHelper.AddCookie(new System.Web.HttpCookie(BaseConfigs.CookieKey("Admin"))
            {
                Values =
                {
                    { "AdminId", model.id.ToString() },
                    { "UserName", GALVATRAPage.EncryptK(DataSecurity.UrlEncodes(model.username)) },
                    { "Name", GALVATRAPage.EncryptK(DataSecurity.UrlEncodes(model.name)) },
                    { "PassWord", GALVATRAPage.EncryptK(DataSecurity.UrlEncodes(model.password)) },
                     { "Lngs",GALVATRAPage.EncryptK(GALVATRABase.Cms.GetValName("default_lng")) }
                }
            });
            // The log is written before the redirect because Response.Redirect with a single
            // argument ends the response, so nothing after it runs.
            BllLog.Add(model.username, GALVATRACommon.GetText("adminuser_login_log_action"),
                GALVATRACommon.GetText("log_extra_ok") + " user=" + model.username);
            System.Web.HttpContext.Current.Response.Redirect(BaseConfigs.InstallDir + "adminsoft/Index.aspx");
        }

        /// <summary>
        /// 退出清除Cookie
        /// </summary>
        public void ClearCookie()
        {
            // Both the logout time and the log entry read the cookie, so they must run before the
            // cookie is rewritten below.
            DbSession.Default.Update<admin_member>(admin_member._.outtime, DateTime.Now, (admin_member._.id == CookieHelper.GetCookie("Admin", "AdminId")));
            //添加日志
            var BllLog = new GALVATRALog();
            BllLog.Add(DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "UserName"))),
                GALVATRACommon.GetText("adminuser_login_log_onloing_out"), GALVATRACommon.GetText("log_extra_ok"));
            // The cookie is rewritten with a time one day in the past.
            CookieHelper.SetCookie1("Admin", DateTime.Now.AddDays(-1));
        }

        #region 更新密码
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(string username, string oldpassword, string newpassword, string name, string sex)
        {

            var sets = new Dictionary<Field, object>();
            // The new password goes through the same DESEncrypt call that is applied to the old
            // password in the match below, so stored values stay comparable.
            sets[admin_member._.password] = DESEncrypt.Encrypt(newpassword.Trim(), 1);
            sets[admin_member._.name] = name;
            sets[admin_member._.sex] = sex;
            // Returns the number of rows changed: 0 when the username or old password does not
            // match, and in that case name and sex are left unchanged too.
            int res = DbSession.Default.Update<admin_member>(new FieldValueCollection<admin_member>(sets).ToList(), (admin_member._.username == username & admin_member._.password == DESEncrypt.Encrypt(oldpassword.Trim(), 1)));
            return res;
        }
        #endregion
        #endregion

        #region 增、删、改
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(admin_member model)
        {

            // Attach is the only difference from Add, which passes the model to Save without it.
            model.Attach();
            int res = DbSession.Default.Save(model);
            return res;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(admin_member model)
        {
            int res = DbSession.Default.Save(model);
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // ids is a comma-separated list; e.g. 3,7,9 deletes three rows in one statement.
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<admin_member>(admin_member._.id.In(id));
            return res;
        }
        #endregion

        #region 检查用户名是否已存在
        /// <summary>
        /// 检查用户名是否已存在
        /// </summary>
        public string ExistUser(string userName)
        {
            // Returns true when no row has this username, meaning the name is free, and false when
            // it is already taken.
            return DbSession.Default.Count<admin_member>(admin_member._.username == userName) > 0 ? "false" : "true";
        }

        #endregion
    }
}
