/*
 * Answers admin requests about skins, choosing the work by the Action request value compared in
 * lower case, and replying with plain text before ending the response. checkcode echoes
 * bllSkin.CheckCode for a code. add inserts a skin that starts with lockin and isclass 0. delskin
 * removes a skin unless it is the one marked isclass 1. setting makes one skin the only one with
 * isclass 1, after checking that its template folder holds entries. The outcomes of add, delete
 * and setting are written to the admin log.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using MySoft.Data;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Skin
{
    public partial class SkinSetting : AdminPage
    {
        #region 声明变量
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRASkin bllSkin = new GALVATRASkin();
        skin modelSkin = new skin();
        string Action = string.Empty;
        #endregion
        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack) return;
            // An empty or unknown Action matches no case, and nothing is written.
            switch (Action.ToLower())
            {
                case "checkcode"://检查标签
                    Response.Write(bllSkin.CheckCode(GALVATRAPage.GetString("code")));
                    Response.End();
                    break;
                case "add":
                    modelSkin = new skin();
                    modelSkin.name = GALVATRAPage.GetString("name");
                    modelSkin.code = GALVATRAPage.GetString("code");
                    // New skins start with lockin 0 and isclass 0, which is why SkinListDP offers
                    // them the delete link.
                    modelSkin.lockin =0;
                    modelSkin.isclass =0;
                    modelSkin.addtime=GALVATRAPage.Now();
                    // Success means Add returned a positive value; the reply is the literal text
                    // true or false.
                    if (bllSkin.Add(modelSkin) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("skinmain_add_log"), GetText("log_extra_ok") + " name=" + modelSkin.name);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("skinmain_add_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "delskin":
                    bllAdmin.CheckPower("templates", "delskin");
                    int skid = UrlOper.GetInt("skid", 0);
                    // Counts rows that match both the skid and isclass 1, so the result is 1 only
                    // when the requested skin is the current default; that skin gets false, and
                    // Response.End stops before Delete runs.
                    int isclass = DbSession.Default.From<skin>().Where(skin._.skid == skid & skin._.isclass == 1).Count() > 0 ? 1 : 0;
                    if (isclass == 1)
                    {
                        Response.Write("false");
                        Response.End();
                    }
                    if (bllSkin.Delete(skid) > 0)
                    {
                        Response.Write("true");
                        
                        bllLog.Add(AdminName, GetText("skinmain_del_log"), GetText("log_extra_ok") + " id=" + skid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("skinmain_del_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("templates", "setting");
                    string code = GALVATRAPage.GetString("code");
                    
                    // The folder is the install path plus templateDIR plus the code, e.g. code
                    // blue gives a folder named blue. A missing folder, or one with no entries,
                    // answers false and leaves every flag untouched.
                    if (!(FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + templateDIR + "/" + code), FsoMethod.Folder)))
                    {
                        Response.Write("false");
                        Response.End();
                        break;
                    }
                    DataTable dt =FileSystemObject.GetDirectoryInfos(bci.InstallPath + templateDIR + "/" + code,FsoMethod.All);
                    if (dt.Rows.Count == 0)
                    {
                        Response.Write("false");
                        Response.End();
                        break;
                    }
                    // Order matters: every row is first set to isclass 0, then only the chosen
                    // skid is set to 1, so no other skin keeps the mark. Reversing the two updates
                    // would clear the new mark too.
                    DbSession.Default.Update<skin>(skin._.isclass, 0, WhereClip.None);
                    DbSession.Default.Update<skin>(skin._.isclass, 1, skin._.skid == UrlOper.GetInt("skid", 0));
                    // Runs after both updates, so the cache is cleared only once the flags are
                    // final.
                    bllSkin.ClearCache();
                    Response.Write("true");
                    bllLog.Add(AdminName, GetText("skinmain_class_log"), GetText("log_extra_ok") + " id=" + UrlOper.GetInt("skid", 0));
                    Response.End();
                    break;
            }
        }
        #endregion
        #region 其它方法
        #endregion
    }
}
