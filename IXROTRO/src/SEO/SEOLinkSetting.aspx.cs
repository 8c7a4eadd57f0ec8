/*
 * Handles the keyword-link write actions posted from the list pages: add, update, setting, keysort
 * and delkey, chosen by the Action parameter. Each action writes "true" or "false" as the whole
 * response, records an entry through bllLog and ends the request; an unknown Action writes
 * nothing. The setting and keysort branches update rows directly through DbSession and then call
 * ClearCache on bllKeyLink.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.SEO
{
    public class SEOLinkSetting : AdminPage
    {
		GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
		string Action = string.Empty;
		GALVATRAKeyLink bllKeyLink = new GALVATRAKeyLink();
		keylink modelKeyLink = new keylink();
		
        protected void Page_Load(object sender, EventArgs e)
        {
		    bllAdmin.CheckIsLogin();
			// Action is read before the postback check, and the ToLower below makes the case match
			// ignore letter case.
			Action = GALVATRAPage.GetString("Action");
			if (this.Page.IsPostBack) return;
			switch (Action.ToLower())
			{
                case "add":
					// New links get sort order 50, zero hits, isclass 1 and isreplace 0. Their
					// mid, tid, islink and istop come from the request.
					modelKeyLink = new keylink();
					modelKeyLink.lng = GALVATRACommon.Lng;
					modelKeyLink.pid = 50;
					modelKeyLink.mid = UrlOper.GetInt("mid");
					modelKeyLink.tid = UrlOper.GetInt("tid");
					modelKeyLink.hit = 0;
					modelKeyLink.keywordname = GALVATRAPage.GetString("keywordname");
					modelKeyLink.linkurl = GALVATRAPage.GetString("linkurl");
					modelKeyLink.islink = UrlOper.GetInt("islink");
					modelKeyLink.istop = UrlOper.GetInt("istop");
					modelKeyLink.isclass = 1;
					modelKeyLink.isreplace = 0;
					// An Add result above zero counts as success, and only then does the log text
					// include the keyword name.
					if (bllKeyLink.Add(modelKeyLink) > 0)
					{
						Response.Write("true");
						bllLog.Add(AdminName, GetText("seomanage_add_log"), GetText("log_extra_ok")+" keywordname=" + modelKeyLink.keywordname);
					}else{
						Response.Write("false");
						bllLog.Add(AdminName, GetText("seomanage_add_log"), GetText("log_extra_no"));
					}
					Response.End();
					break;
                case "update":
					// CheckPower guards this branch and each later one with the
					// marketing/keylinkedit permission.
					bllAdmin.CheckPower("marketing", "keylinkedit");
					// The entity is built from request values rather than loaded. Only
					// keywordname, tid, istop, islink and linkurl are set, and kid, taken from the
					// id parameter, names the row.
					modelKeyLink = new keylink();
					modelKeyLink.keywordname = GALVATRAPage.GetString("keywordname");
					modelKeyLink.tid = UrlOper.GetInt("tid");
					modelKeyLink.istop = UrlOper.GetInt("istop");
					modelKeyLink.islink = UrlOper.GetInt("islink");
					modelKeyLink.linkurl =GALVATRAPage.GetString("linkurl");
					modelKeyLink.Attach();
					modelKeyLink.kid = UrlOper.GetInt("id");
					if (bllKeyLink.Update(modelKeyLink) > 0)
					{
						Response.Write("true");
						bllLog.Add(AdminName, GetText("seomanage_edit_log"), GetText("log_extra_ok")+" keywordname=" + modelKeyLink.keywordname);
					}else{
						Response.Write("false");
						bllLog.Add(AdminName, GetText("seomanage_edit_log"), GetText("log_extra_no"));
					}
					Response.End();
					break;
                case "setting":
					bllAdmin.CheckPower("marketing", "keylinkedit");
					string db_field = GALVATRAPage.GetString("dbname");
					// The trailing comma is trimmed before splitting, so "3,7," yields kids 3 and
					// 7.
					string infoid = (GALVATRAPage.GetString("selectinfoid")).TrimEnd(',');
					String db_value = GALVATRAPage.GetString("value");
					string[] inforid = StringArray.SplitString(infoid, ",");
					// dbname is used as a column name and must match the identifier pattern.
					// Because of the &&, a name that fails the pattern skips the update and writes
					// "false". The cache is cleared only when at least one row changed.
					if (Regex.IsMatch(db_field ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<keylink>(new Field(db_field), db_value, keylink._.kid.In((Object[])inforid)) > 0)
					{
						bllKeyLink.ClearCache();
						Response.Write("true");
						bllLog.Add(AdminName, GetText("seomanage_log_istype"), GetText("log_extra_ok")+" id="+infoid);
					}
					else
					{
						Response.Write("false");
						bllLog.Add(AdminName, GetText("seomanage_log_istype"), GetText("log_extra_no"));
					}
					Response.End();
					break;
                case "keysort":
					bllAdmin.CheckPower("marketing", "keylinkedit");
					string infoids = (GALVATRAPage.GetString("infoid")).TrimEnd(',');
					string pid = (GALVATRAPage.GetString("pid")).TrimEnd(',');
					// infoid and pid arrive from the list page as parallel lists and are paired by
					// position. For example, infoid "5,9," with pid "50,10," sets kid 5 to 50 and
					// kid 9 to 10. pid needs at least as many entries as infoid, or pidNum[n]
					// throws.
					string[] infoidNum = StringArray.SplitString(infoids, ",");
					string[] pidNum = StringArray.SplitString(pid, ",");
					for (int n = 0; n < infoidNum.Length; n++)
					{
					    DbSession.Default.Update<keylink>(keylink._.pid, pidNum[n], keylink._.kid == infoidNum[n]);
					}
					// This branch writes "true" without checking how many rows each update
					// changed.
					bllKeyLink.ClearCache();
					bllLog.Add(AdminName, GetText("seomanage_log_sort"), GetText("log_extra_ok"));
					Response.Write("true");
					Response.End();
					break;
                case "delkey":
					bllAdmin.CheckPower("marketing", "keylinkedit");
					// The comma-separated id list goes to Delete as one string, and a result above
					// zero writes "true".
					string ids = (GALVATRAPage.GetString("selectinfoid")).TrimEnd(',');
					if (bllKeyLink.Delete(ids) > 0)
					{
						Response.Write("true");
						bllLog.Add(AdminName, GetText("seomanage_del_log"), GetText("log_extra_ok")+" kid="+ids);
					}
					else
					{
						Response.Write("false");
						bllLog.Add(AdminName, GetText("seomanage_del_log"), GetText("log_extra_no")+" "+ids);
					}
					Response.End();
					break;
			}
        }
    }
}
