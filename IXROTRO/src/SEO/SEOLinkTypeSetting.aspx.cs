/*
 * Handles the keyword-link-type write actions add, update and delkeytype, chosen by the Action
 * parameter. Each one writes "true" or "false" as the whole response, logs through bllLog and ends
 * the request; any other Action writes nothing. Update and delete require
 * marketing/keylinktypeedit.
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
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.SEO
{
    public class SEOLinkTypeSetting : AdminPage 
    {
		GALVATRAAdmin bllAdmin = new GALVATRAAdmin();	
		string Action = string.Empty;
		GALVATRAKeyLinkType bllKeyLinkType = new GALVATRAKeyLinkType();
		keylink_type modelkeylinktype = new keylink_type();
		
        protected void Page_Load(object sender, EventArgs e)
        {
		    bllAdmin.CheckIsLogin();
			Action = GALVATRAPage.GetString("Action");
			if (this.Page.IsPostBack) return;
			switch (Action.ToLower())
			{
				case "add":
					int mid = UrlOper.GetInt("mid");
					string keytypename = GALVATRAPage.GetString("keytypename");
					string keyworklist = GALVATRAPage.GetString("keyworklist");
					string description = GALVATRAPage.GetString("description");
					int tid = UrlOper.GetInt("tid");
					modelkeylinktype = new keylink_type();
					// New types take the current language from GALVATRACommon.Lng and get isclass
					// 1.
					modelkeylinktype.lng = GALVATRACommon.Lng;
					modelkeylinktype.mid = mid;
					modelkeylinktype.tid = tid;
					modelkeylinktype.keytypename = keytypename;
					modelkeylinktype.keyworklist = keyworklist;
					modelkeylinktype.description = description;
					modelkeylinktype.isclass = 1;
					// Success means an Add result above zero, and only then does the log include
					// the type name.
					if (bllKeyLinkType.Add(modelkeylinktype) > 0)
					{
						Response.Write("true");
						bllLog.Add(AdminName, GetText("seomanage_type_add_log"), GetText("log_extra_ok")+" keytypename=" + modelkeylinktype.keytypename);
					}else{
						Response.Write("false");
						bllLog.Add(AdminName, GetText("seomanage_type_add_log"), GetText("log_extra_no"));
					}
					Response.End();
					break;
                case "update":
					bllAdmin.CheckPower("marketing", "keylinktypeedit");
					modelkeylinktype = new keylink_type();
					// These locals are declared in the add case, and C# switch sections share one
					// scope, so they are assigned here rather than redeclared. Removing or
					// renaming them in the add case breaks this branch.
					keytypename = GALVATRAPage.GetString("keytypename");
					keyworklist = GALVATRAPage.GetString("keyworklist");
					description = GALVATRAPage.GetString("description");
					tid = UrlOper.GetInt("tid");
					// The entity is built from request values rather than loaded; the row id comes
					// from the Id parameter into ktid, while mid, lng and isclass stay unset.
					int kid = UrlOper.GetInt("Id");
					modelkeylinktype.tid = tid;
					modelkeylinktype.keytypename = keytypename;
					modelkeylinktype.keyworklist = keyworklist;
					modelkeylinktype.description = description;
					modelkeylinktype.ktid = kid;
					if (bllKeyLinkType.Update(modelkeylinktype) > 0)
					{
						Response.Write("true");
						bllLog.Add(AdminName, GetText("seomanage_type_edit_log"), GetText("log_extra_ok")+" keytypename=" + modelkeylinktype.keytypename);
					}else{
						Response.Write("false");
						bllLog.Add(AdminName, GetText("seomanage_type_edit_log"), GetText("log_extra_no"));
					}
					Response.End();
					break;
                case "delkeytype":
					bllAdmin.CheckPower("marketing", "keylinktypeedit");
					// The trailing comma is trimmed, so "4,8," is passed to Delete as "4,8".
					string ids = (GALVATRAPage.GetString("selectinfoid")).TrimEnd(',');
					if (bllKeyLinkType.Delete(ids) > 0)
					{
						Response.Write("true");
						bllLog.Add(AdminName, GetText("seomanage_type_del_log"), GetText("log_extra_ok")+" ktid="+ids);
					}
					else
					{
						Response.Write("false");
						bllLog.Add(AdminName, GetText("seomanage_type_del_log"), GetText("log_extra_no")+" "+ids);
					}
					Response.End();
					break;
			}
        }
    }
}
