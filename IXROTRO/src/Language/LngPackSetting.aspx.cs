/*
 * Handles admin actions on language packs, chosen by the Action parameter. Each action answers
 * with plain true or false text and ends the response right after writing it. codedb checks
 * whether a key code is already used for a language, add inserts a new pack, update changes an
 * existing one, and dellngpack removes several by id. Add, update and delete outcomes are written
 * to the admin log under the acting admin's name.
 */
using System;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Language
{
    /// <summary>
    ///Language 主页面代码。
    /// </summary>
    public class LngPackSetting : AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
			bllAdmin.CheckIsLogin();

			string lng = GALVATRAPage.GetString("lng");
			// Action is read before the postback check; a value that matches no case writes
			// nothing.
			Action = GALVATRAPage.GetString("Action");

            if (Page.IsPostBack) { return; }

            switch (Action.ToLower())
            {
            	case "codedb"://编码判断
					{

						string codename = GALVATRAPage.GetString("codename");

						// Answers false when the code is already taken for this language and true
						// when it is free. Response.End stops the page, so only one answer is
						// written.
						if (bllLngPack.Exists(codename,lng)) { Response.Write("false"); Response.End(); }

						Response.Write("true"); Response.End();

                    }
                    break;
                case "add":
                    {

						modelLngPack = new GALVATRA.Model.lngpack();

						// New packs get pid 50 and lockin 0, so the list page shows them as
						// unlocked and selectable.
						modelLngPack.typeid=UrlOper.GetInt("typeid", 0);

						modelLngPack.pid=50;

						modelLngPack.lng=lng;

						modelLngPack.title=GALVATRAPage.GetString("title");

						modelLngPack.keycode=GALVATRAPage.GetString("keycode");

						modelLngPack.langstr=GALVATRAPage.GetString("langstr");

						modelLngPack.lockin=0;


						if (bllLngPack.Add(modelLngPack) > 0) 
						{
						    bllLog.Add(AdminName, GetText("languagepack_add_log"), GetText("log_extra_ok") + " title=" + modelLngPack.title);
							Response.Write("true"); Response.End();
						}

						bllLog.Add(AdminName, GetText("languagepack_add_log"), GetText("log_extra_no") + " title=" + modelLngPack.title);

						Response.Write("false"); Response.End();

                    }
                    break;
                case "update":
                    {

						// Update and delete require the lanpackedit right, while add and codedb
						// check only the login.
						bllAdmin.CheckPower("system", "lanpackedit");
						modelLngPack = new GALVATRA.Model.lngpack();

						// Only typeid, title, langstr and lpid are set on the model; keycode and
						// lng are not read from the request here.
						modelLngPack.typeid=UrlOper.GetInt("typeid", 0);

						modelLngPack.title=GALVATRAPage.GetString("title");

						modelLngPack.langstr=GALVATRAPage.GetString("langstr");

						modelLngPack.lpid=UrlOper.GetInt("lpid", 0);



						if (bllLngPack.Update(modelLngPack) > 0) 
						{
						    bllLog.Add(AdminName, GetText("languagepack_edit_log"), GetText("log_extra_ok") + " title=" + modelLngPack.title);
							Response.Write("true"); Response.End();
						}

						bllLog.Add(AdminName, GetText("languagepack_edit_log"), GetText("log_extra_no") + " title=" + modelLngPack.title);

						Response.Write("false"); Response.End();


						
					}
					break;
                case "dellngpack":
                    {

						bllAdmin.CheckPower("system", "lanpackedit");
						// selectinfoid is a comma-separated id list whose trailing comma is
						// trimmed, so 3,7, becomes 3,7 before Delete.
						string lpids = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');


						if (bllLngPack.Delete(lpids) > 0) 
						{
                            // The success log entry is written after the response text but before
                            // Response.End stops the page.
                            Response.Write("true");
						    bllLog.Add(AdminName, GetText("languagepack_del_log"), GetText("log_extra_ok") + " id=" + lpids);
                            Response.End();

						}

                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("languagepack_del_log"), GetText("log_extra_no"));
                        Response.End();

                    }
                    break;
            }
        }
        readonly GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        readonly GALVATRALngPack bllLngPack = new GALVATRALngPack();
        GALVATRA.Model.lngpack modelLngPack = new GALVATRA.Model.lngpack();
		string Action = string.Empty;
    }
}
