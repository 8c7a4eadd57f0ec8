/*
 * Handles admin maintenance requests chosen by "Action": clearing caches, reporting folder checks
 * as JSON, deleting logs, and saving configuration from posted form fields. Some actions just
 * return an empty body. Each handled action writes a short reply and ends the response. Action is
 * read before the postback check, but postbacks return before any action runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using RALDENO.Common;
using IXROTRO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;
using MySoft.Data;

namespace IXROTRO.AdminSoft
{
    public class Setting : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private string Action = string.Empty;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();//判断管理是否登录
            Action = GALVATRAPage.GetString("Action");
            if (this.Page.IsPostBack) return ;
            switch (Action)
            {
                case "clearcache":
                    // cleartype goes straight to ClearCache. For 1 and 3, InitData is also run
                    // afterwards.
                    int ct = UrlOper.GetInt("cleartype");
                    GALVATRACommon.ClearCache(ct);
                    if (ct == 1 || ct == 3)
                    {
                        new IXROTRO.Common.Default().InitData();
                    }
                    Response.Write("true");
                    Response.End();
                    break;
                case "filecheck":
                    // The JSON is built by hand. Each check appends a "name":"true" or "false"
                    // pair with a trailing comma, and the fixed cachedirkey pair comes last
                    // without one, so the braces close a valid object.
                    StringBuilder sbfilecheck = new StringBuilder();
                    // The HTML and upload folder paths come from configuration values under the
                    // application root. The sitemap, backup and cache paths are fixed.
                    if (GALVATRAPage.SystemFolderCheck(Utils.ApplicationRootPath + "/" + cms.GetValName("file_htmldir")))
                    {
                        sbfilecheck.Append("\"htmldir\":\"true\",");
                    }
                    else {
                        sbfilecheck.Append("\"htmldir\":\"false\",");
                    }
                    if (GALVATRAPage.SystemFolderCheck(Utils.ApplicationRootPath + "/sitemap/"))
                    {
                        sbfilecheck.Append("\"sitemapdir\":\"true\",");
                    }
                    else {
                        sbfilecheck.Append("\"sitemapdir\":\"false\",");
                    }
                    if (GALVATRAPage.SystemFolderCheck(Utils.ApplicationRootPath + "/App_Data/BackUp/"))
                    {
                        sbfilecheck.Append("\"sqlbakdir\":\"true\",");
                    }
                    else
                    {
                        sbfilecheck.Append("\"sqlbakdir\":\"false\",");
                    }
                    if (GALVATRAPage.SystemFolderCheck(Utils.ApplicationRootPath + "/" + cms.GetValName("upfile_dir")))
                    {
                        sbfilecheck.Append("\"upfiledir\":\"true\",");
                    }
                    else {
                        sbfilecheck.Append("\"upfiledir\":\"false\",");
                    }
                    if (GALVATRAPage.SystemFolderCheck(Utils.ApplicationRootPath + "/Cache/"))
                    {
                        sbfilecheck.Append("\"cachedir\":\"true\",");
                    }
                    else {
                        sbfilecheck.Append("\"cachedir\":\"false\",");
                    }
                    sbfilecheck.Append("\"cachedirkey\":\"111111\"");
                    Response.Write("{"+sbfilecheck+"}");
                    Response.End();
                    break;
                case "clearlog":
                    // A deltype of "0" limits deletion to the given username's logs. Any other
                    // value leaves the filter with no condition.
                    var searchksql = WhereClip.None;
                    if(GALVATRAPage.GetString("deltype")=="0"){
                        searchksql = GALVATRA.Model.logs._.username == GALVATRAPage.GetString("username");
                    }
                    // "true" is written only when at least one row was deleted. Zero deleted rows
                    // logs the failure text and returns "false", even when there was nothing to
                    // delete.
                    if (bllLog.Delete(searchksql)>0)
                    {
                        bllLog.Add(AdminName, GetText("clear_log_del_log"), GetText("log_extra_ok"));
                        Response.Write("true");
                        Response.End();
                    }
                    else
                    {
                        bllLog.Add(AdminName, GetText("clear_log_del_log"), GetText("log_extra_no"));
                        Response.Write("false");
                        Response.End();
                    }
                    break;
                case "checkeck":
                    checkfile(UrlOper.GetString("key1"), UrlOper.GetString("key2"));
                    break;
                case "softkey":
                    Response.Write(string.Empty);
                    Response.End();
                    break;
                case "softupdate":
                    Response.Write("");
                    Response.End();
                    break;
                case "setsave":
                    var g = new GALVATRAConfig();
                    // Walks config groups 1 through Keys - 1. For each item whose isline is not 1,
                    // it reads the form field named after valname and writes it only when it
                    // differs. For example, a stored "A" and a posted "B" gets updated; a posted
                    // "A" is skipped.
                    for (int i = 1; i < Keys; i++)
                    {
                        var gl = g.FindByGroupId(i);
                            foreach (var gm in gl)
                            {
                                if (gm.isline != 1)
                                {
                                    string pvalue = UrlOper.GetFormString(gm.valname);
                                    if (gm.value != pvalue)
                                    {
                                        g.UpdateconfigInfo(pvalue, gm.valname);
                                    }
                                }
                            }
                    }
                    // The config cache is cleared once after all updates, then "true" is written
                    // whether or not anything changed.
                    g.ClearCache();
                    Response.Write("true");
                    Response.End();
                    break;
                default:
                    break;
            }
        }
    }
}
