/*
 * Serves category list data for TypeList in two kinds of request. A request with no form fields
 * gets only the number of categories in the admin's current language, narrowed to model mid when
 * mid > 0, and the response ends there. A request carrying form fields gets HTML instead. That is
 * one infolist block per category from GetList, ordered by limitkey and limitclass, with a
 * selection checkbox, a sort-order box, and action links shown according to the admin's article
 * powers and the row's styleid. When the count is zero, the HTML is a single "nothing" row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Config.Other;
using GALVATRA.Pager;
using GALVATRA.VModel;
using GALVATRA.Web;
using RALDENO.Common;
using MySoft.Data;
using System.Collections.Generic;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Class
{
    public class TypeListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRATypeList bllTypeList = new GALVATRATypeList();
        string limitkey = "pid";
        string limitclass = "asc";
        int mid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            mid = RALDENO.Common.UrlOper.GetInt("mid", 0);   
            if (!this.Page.IsPostBack)
            {
                // Categories are filtered to the admin's current language first, then to model mid
                // if one was given.
                var typelist = bllTypeList.GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);                
                if (mid > 0)
                {
                    typelist = typelist.FindAll(p=>p.mid==mid);                
                }                
                // Response.End stops the page here, so a request without form fields receives just
                // the bare count, such as 7, and none of the HTML below.
                if (Request.Form.Count == 0)
                {
                    Response.Write(typelist.Count);
                    Response.End();
                }
                System.Text.StringBuilder StrInfo = new System.Text.StringBuilder();
                // The count above decides between rows and the empty message; the rows themselves
                // come from GetList.
                if (typelist.Count > 0)
                {
                    // The sort key and direction are replaced only when both limitkey and
                    // limitclass are non-empty; one alone leaves pid ascending.
                    if (!RALDENO.Common.ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !RALDENO.Common.ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                    {
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }
                    List<v_typelist>  pageList = bllTypeList.GetList(limitkey, limitclass, mid);
                    foreach (var model in pageList)
                    {
                        string StrClass = string.Empty;
                        string htmlName = HttpUtility.HtmlEncode(model.typename);
                        // jsName sits in a single-quoted JavaScript string inside an onclick
                        // attribute, so it is JS-escaped first and then HTML-encoded; an
                        // apostrophe in a name therefore cannot end the string or the attribute.
                        string jsName = HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(model.typename));
                        // Rows with styleid 3 get no tooltip; other rows show the name, the
                        // current language and the HTML-encoded dirpath.
                        if (model.styleid != 3)
                        { StrClass = " title=\"" + htmlName + " - " + GALVATRACommon.Lng + "/" + HttpUtility.HtmlEncode(model.dirpath) + "\""; }
                        StrInfo.AppendLine("\t<div class=\"infolist\" onselectstart=\"return false;\""+StrClass+">");
						StrClass = string.Empty;
						// StrClass is reused for the table attribute, so double-clicking a row
						// opens the edit page only for admins with the typeedit power.
						if (bllAdmin.powercheck("article", "typeedit"))
                        {
                            // freshid=Math.random() makes each opened URL unique, and iframename
                            // hands this frame's name to the opened page, which TypeAdd and
                            // Synchro read into IframeName.
                            StrClass = " ondblClick=\"javascript:parent.onbotton('"+jsName+GetText("typemanage_edit_title")+"','Class/TypeUpdate.aspx?tid="+model.tid+"&styleid="+model.styleid+"&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'typeedit"+model.tid+"',self.frameElement.getAttribute('name'));\"";
                        }
                        StrInfo.AppendLine("\t\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\""+StrClass+">");
                        StrInfo.AppendLine("\t\t\t<tr>");					
                        // The selectinfoid boxes mark rows for the form's bulk actions; each row's
                        // hidden infoid comes just before its pid box, so both post one value per
                        // row in the same document order.
                        StrInfo.AppendLine("\t\t\t\t<td width=\"3%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.tid + "\"></td>");
                        StrInfo.AppendLine("\t\t\t\t<td width=\"6%\">");
                        StrInfo.AppendLine("\t\t\t\t\t<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + model.tid + "\">");
						// Clicking the order box clears it while it still holds the saved pid, and
						// otherwise selects its text; leaving it empty restores the saved pid on
						// blur.
						StrInfo.AppendLine("\t\t\t\t\t<input type=\"text\" name=\"pid\" size=\"1\" value=\"" + model.pid + "\" class=\"infoInput\" style=\"width:25px;\"  onclick=\"if(this.value=='" + model.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + model.pid + "';}\">");
						StrInfo.AppendLine("\t\t\t\t</td>");
					    StrInfo.AppendLine("\t\t\t\t<td width=\"5%\">" + model.tid + "</td>");
						StrInfo.AppendLine("\t\t\t\t<td width=\"22%\" id=\"left\" class=\"padding-left3\">");
						// model.level is written as is before the link, and an empty level
						// switches the link to class infolink04b.
						StrInfo.AppendLine(model.level);
						if (RALDENO.Common.ExpandUtility.StrIsNullOrEmpty(model.level))
                        {
							StrInfo.AppendLine("<a target=\"_blank\" class=\"infolink04b\" href=\"" + model.glink + "\">" + htmlName + "</a></td>");
						}
						else
                        {
							StrInfo.AppendLine("<a target=\"_blank\" class=\"infolink04\" href=\"" + model.glink + "\">" + htmlName + "</a></td>");
						}
						StrInfo.AppendLine("\t\t\t\t<td width=\"8%\">" + model.stylename + "</td>");
						StrInfo.AppendLine("\t\t\t\t<td width=\"56%\" id=\"infotype\">");
						StrInfo.AppendLine("\t\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
						StrInfo.AppendLine("\t\t\t\t\t\t<tr>");
                        // Only styleid values below 3 get the article-list link, as they do the
                        // shift and synchro links further down.
                        if (RALDENO.Common.TypeCon.StrToInt(model.styleid.ToString()) < 3)
                        {
							  StrInfo.AppendLine("\t\t\t\t\t\t\t<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("typemanage_text_infolist_title") + "','Article/ArticleList.aspx?loadfun=articlelist&tid=" + model.tid + "&mid=" + model.mid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'typelist" + model.tid + "',self.frameElement.getAttribute('name'));\" id=\"typelist" + model.tid + "\" href=\"#body\" title=\"" + GetText("typemanage_text_infolist_title") + "\" hidefocus=\"true\">" + GetText("viewfield_botton") + "</a></td>");
                        }
						// The three add links differ only in styleid 1, 4 and 3, which TypeAdd
						// maps to models with isbase 0, isbase 1 and all models; each passes this
						// row's tid as upid.
						if (bllAdmin.powercheck("article", "typeadd"))
						{
							StrInfo.AppendLine("\t\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("typemanage_add_title") + "','Class/TypeAdd.aspx?upid=" + model.tid + "&lng="+model.lng+"&topid=" + model.topid + "&styleid=1&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'typeadd" + model.tid + "',self.frameElement.getAttribute('name'));\" id=\"typeadd" + model.tid + "\" href=\"#body\" title=\"" + htmlName + GetText("typemanage_add_title") + "\" hidefocus=\"true\">" + GetText("typemanage_add_title") + "</a></td>");
							StrInfo.AppendLine("\t\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("typemanage_add_title") + "','Class/TypeAdd.aspx?upid=" + model.tid + "&lng=" + model.lng + "&topid=" + model.topid + "&styleid=4&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'typeadd" + model.tid + "',self.frameElement.getAttribute('name'));\" id=\"typeadd" + model.tid + "\" href=\"#body\" title=\"" + htmlName + GetText("typemanage_add_title") + "\" hidefocus=\"true\">" + GetText("typemanage_add_title2") + "</a></td>");
							StrInfo.AppendLine("\t\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("typemanage_add_title") + "','Class/TypeAdd.aspx?upid=" + model.tid + "&lng=" + model.lng + "&topid=" + model.topid + "&styleid=3&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'typeadd" + model.tid + "',self.frameElement.getAttribute('name'));\" id=\"typeadd" + model.tid + "\" href=\"#body\" title=\"" + htmlName + GetText("typemanage_add_title") + "\" hidefocus=\"true\">" + GetText("typemanage_add_title3") + "</a></td>");
						}
						if (bllAdmin.powercheck("article", "typeedit"))
						{
							 StrInfo.AppendLine("\t\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("typemanage_edit_title") + "','Class/TypeUpdate.aspx?tid=" + model.tid + "&styleid=" + model.styleid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'typeedit" + model.tid + "',self.frameElement.getAttribute('name'));\" id=\"typeedit" + model.tid + "\"  href=\"#body\" title=\"" + htmlName + GetText("typemanage_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
							  if (RALDENO.Common.TypeCon.StrToInt(model.styleid.ToString()) < 3)
							  {
								  StrInfo.AppendLine("\t\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("typeshift_botton") + "','Class/TypeShift.aspx?tid=" + model.tid + "&styleid=" + model.styleid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false);\" href=\"#body\" title=\"" + htmlName + GetText("typeshift_botton") + "\" hidefocus=\"true\">" + GetText("typeshift_botton") + "</a></td>");
							  }
						}
						if (bllAdmin.powercheck("article","synchro") && RALDENO.Common.TypeCon.StrToInt(model.styleid.ToString()) < 3)
						{
							StrInfo.AppendLine("\t\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("botton_synchro") + "','Class/Synchro.aspx?tid=" + model.tid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false);\" href=\"#body\" title=\"" + GetText("botton_synchro") + "\" hidefocus=\"true\">" + GetText("botton_synchro") + "</a></td>");
						}
						if (bllAdmin.powercheck("article", "deltype"))
						{
							 // Deletion goes through submiturl with
							 // TypeSetting.aspx?Action=deltype and this tid, along with the
							 // localized result and confirm texts and the form and checkbox names.
							 StrInfo.AppendLine("\t\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('TypeSetting.aspx?Action=deltype&tid=" + model.tid + "&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("del_messok") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" +GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
						}
						StrInfo.AppendLine("\t\t\t\t\t\t</tr>");
						StrInfo.AppendLine("\t\t\t\t\t</table>");
						StrInfo.AppendLine("\t\t\t\t</td>");
						StrInfo.AppendLine("\t\t\t</tr>");
						StrInfo.AppendLine("\t\t</table>");
						StrInfo.AppendLine("\t</div>");
                    }
                }
                else
                {
                    // With zero matching categories, a single centred row carries the
                    // list_nothing_title text.
                    StrInfo.AppendLine("<div class=\"infolist\">");
					StrInfo.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
					StrInfo.AppendLine("\t\t<tr>");
					StrInfo.AppendLine("\t\t\t<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
					StrInfo.AppendLine("\t\t</tr>");
					StrInfo.AppendLine("\t</table>");
				    StrInfo.AppendLine("</div>");
                }
                // Response.Write takes the StringBuilder as an object and sends its ToString text.
                Response.Write(StrInfo);
            }  
        }
    }
}
