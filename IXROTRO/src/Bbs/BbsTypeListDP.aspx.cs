/*
 * Serves the admin forum-category list in two modes from one query. With no form fields posted, it
 * writes only the number of matching categories and stops. When a form is posted, it writes HTML
 * rows for one page of them. The filter is built once from the isclass query value and the current
 * language, so the count and the rows use the same conditions. Sort column and direction come from
 * the request but fall back to btid descending unless both pass a name and direction check. Each
 * row carries the form fields and script calls that BbsTypeSetting.aspx and BbsTypeListUpdate.aspx
 * read, and its edit, delete and post-list links appear only for admins holding the matching
 * permission.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RALDENO.Common;
using GALVATRA.Web;
using GALVATRA.Pager;
using MySoft.Data;
using GALVATRA.Model;
using System.Text;
using System.Text.RegularExpressions;
namespace IXROTRO.AdminSoft.Bbs
{
    public partial class BbsTypeListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRABbsTypeList bllBbsTypeList = new GALVATRABbsTypeList();
        bbs_typelist modelbbstypelist = new bbs_typelist();
        GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();
        /// <summary>
        /// Default ordering, used when the request gives no sort values or gives values that fail
        /// the check below.
        /// </summary>
        string limitkey = "btid";
        string limitclass = "desc";
        /// <summary>
        /// maxperpage and page_id stay 0 unless the query string supplies them.
        /// </summary>
        int maxperpage = 0;
        int page_id = 0;
        int isclass = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Login is checked first; a postback then returns without writing anything.
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
                return;
            WhereClip wc = WhereClip.None;
            
            // isclass selects the filter: 1 keeps categories whose isclass is 1, 2 keeps those
            // whose isclass is 0, and 0 or any other value adds no isclass condition.
            isclass = UrlOper.GetInt("isclass", isclass);
            switch (isclass)
            { 
                case 1:
                    wc &= bbs_typelist._.isclass == 1;
                    break;
                case 2:
                    wc &= bbs_typelist._.isclass == 0;
                    break;
            }

            // The language condition is always added, so only categories of the current
            // GALVATRACommon.Lng are counted or listed.
            wc &= bbs_typelist._.lng == GALVATRA.Web.GALVATRACommon.Lng;
            int num = DbSession.Default.Count<bbs_typelist>(wc);
            StringBuilder strHTML = new StringBuilder();
            // A request with no form fields gets just the count, for example "12", and
            // Response.End stops the page there. The row HTML below is therefore built only for
            // requests that post a form.
            if (Request.Form.Count == 0)
            {
                Response.Write(num);
                Response.End();
            }

            if (num > 0)
            {
                // Both sort values must be present to replace the defaults; supplying only one
                // leaves btid desc in place.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                // limitkey and limitclass are joined into the ORDER BY text. The key must
                // therefore look like a plain identifier, and the direction must be asc or desc in
                // any letter case; if either fails, both go back to btid desc. For example,
                // limitkey=pid with limitclass=ASC is kept, while limitkey="pid desc" resets to
                // the default.
                if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$") || (limitclass.ToLower() != "asc" && limitclass.ToLower() != "desc"))
                {
                    limitkey = "btid";
                    limitclass = "desc";
                }
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);
                // page_id is passed to ToList plus one, so page_id=0 asks for the first page;
                // maxperpage sets the page size.
                SourceList<bbs_typelist> bbstypelist = DbSession.Default.From<bbs_typelist>().Where(wc).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);
                string oncontextmenu;
                foreach (bbs_typelist model in bbstypelist)
                {
                    // Reset for each row so one category's double-click handler never carries over
                    // to the next.
                    oncontextmenu = string.Empty;
                    if (bllAdmin.powercheck("communicate", "bbstypeedit"))
                    {
                        // Double-click opens the edit page through the parent frame. freshid gets
                        // a new Math.random value on each call, so every opened URL differs. This
                        // iframe's name is passed as iframename, which BbsTypeListUpdate reads.
                        oncontextmenu = " ondblClick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','Bbs/BbsTypeListUpdate.aspx?btid=" + model.btid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'ifrmatlistedit" + model.btid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    // typename is attribute-encoded for the title here and HTML-encoded in its
                    // cell below, so quotes or angle brackets in a name cannot break the markup.
                    strHTML.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlAttributeEncode(model.typename) + "\"" + oncontextmenu + ">");
                    strHTML.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strHTML.AppendLine("		<tr>");
                    // The checkbox value is the btid; BbsTypeSetting's setting action reads
                    // selectinfoid as a comma list of these ids.
                    strHTML.AppendLine("			<td width=\"4%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.btid + "\"></td>");
                    strHTML.AppendLine("			<td width=\"7%\">");
                    // Each hidden infoid is followed by its pid box. BbsTypeSetting's sort action
                    // splits infoid and pid on commas and pairs them by position, so every row
                    // must keep exactly one of each.
                    strHTML.AppendLine("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + model.btid + "\">");
                    // Clicking the sort box clears it while it still holds the stored pid and
                    // otherwise selects its text; leaving it empty restores the stored pid.
                    strHTML.AppendLine("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + model.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + model.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + model.pid + "';}\">");
                    strHTML.AppendLine("			</td>");
                    strHTML.AppendLine("			<td width=\"7%\">" + model.btid + "</td>");
                    strHTML.AppendLine("			<td width=\"6%\">" + model.lng + "</td>");
                    strHTML.AppendLine("			<td width=\"30%\">" + HttpUtility.HtmlEncode(model.typename) + "</td>");
                    strHTML.AppendLine("			<td width=\"10%\">" + bllMemberClass.GetMemberType(model.purview) + "</td>");
                    strHTML.AppendLine("			<td width=\"7%\" id=\"infotype\">");
                    strHTML.AppendLine("				<table>");
                    strHTML.AppendLine("					<tr>");
                    // Each flag in this and the next cell shows the ok style only when it equals
                    // 1; 0 or any other value shows the no style.
                    if (model.ismenu == 1)
                    {
                        strHTML.AppendLine("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        strHTML.AppendLine("						<td><span class=\"select_no\"></span></td>");
                    }
                    strHTML.AppendLine("					</tr>");
                    strHTML.AppendLine("				</table>");
                    strHTML.AppendLine("			</td>");
                    strHTML.AppendLine("			<td width=\"11%\" id=\"infotype\">");
                    strHTML.AppendLine("				<table>");
                    strHTML.AppendLine("					<tr>");
                    if (model.isseccode == 1)
                    {
                        strHTML.AppendLine("						<td><span class=\"isseccode_ok\" title=\"" + GetText("formmain_isseccode_ok") + "\"></span></td>");
                    }
                    else
                    {
                        strHTML.AppendLine("						<td><span class=\"isseccode_no\" title=\"" + GetText("formmain_isseccode_no") + "\"></span></td>");
                    }
                    if (model.iswap == 1)
                    {
                        strHTML.AppendLine("						<td><span class=\"iswap_ok\" title=\"" + GetText("open_botton_title") + "\"></span></td>");
                    }
                    else
                    {
                        strHTML.AppendLine("						<td><span class=\"iswap_no\" title=\"" + GetText("close_botton_title") + "\"></span></td>");
                    }
                    if (model.isclass == 1)
                    {
                        strHTML.AppendLine("						<td><span class=\"audit_ok\" title=\"" + GetText("open_botton_title") + "\"></span></td>");
                    }
                    else
                    {
                        strHTML.AppendLine("						<td><span class=\"audit_no\" title=\"" + GetText("close_botton_title") + "\"></span></td>");
                    }
                    strHTML.AppendLine("					</tr>");
                    strHTML.AppendLine("				</table>");
                    strHTML.AppendLine("			</td>");
                    strHTML.AppendLine("			<td width=\"18%\" id=\"infotype\">");
                    strHTML.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    strHTML.AppendLine("					<tr>");
                    // Each action link is added only if the admin holds that permission, so this
                    // cell can end up with no links.
                    if (bllAdmin.powercheck("communicate", "bbsmainlist"))
                    {
                        strHTML.AppendLine("						<td><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("forumtype_text_infolist_title") + "','Bbs/BbsMainList.aspx?loadfun=bbsmainlist&btid=" + model.btid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'bbsmainlist" + model.btid + "',self.frameElement.getAttribute('name'));\" id=\"bbsmainlist" + model.btid + "\" href=\"#body\" title=\"" + GetText("forumtype_text_infolist_title") + "\" hidefocus=\"true\">" + GetText("forumtype_text_infolist_title") + "</a></td>");
                    }
                    if (bllAdmin.powercheck("communicate", "bbstypeedit"))
                    {
                        strHTML.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','Bbs/BbsTypeListUpdate.aspx?btid=" + model.btid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'ifrmatlistedit" + model.btid + "',self.frameElement.getAttribute('name'));\" id=\"ifrmatlistedit" + model.btid + "\"  href=\"#body\" title=\"" + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                    }
                    if (bllAdmin.powercheck("communicate", "bbstypeedit"))
                    {
                        // Delete posts to BbsTypeSetting's bbstypedel action with this row's btid;
                        // the remaining arguments are text keys and form names handed to the
                        // client-side submiturl script.
                        strHTML.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('BbsTypeSetting.aspx?action=bbstypedel&btid=" + model.btid + "&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("del_messok") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
                    }
                    strHTML.AppendLine("					</tr>");
                    strHTML.AppendLine("				</table>");
                    strHTML.AppendLine("			</td>");
                    strHTML.AppendLine("		</tr>");
                    strHTML.AppendLine("	</table>");
                    strHTML.AppendLine("</div>");
                }
            }
            else
            {
                // With no matching categories, a single centred message row is written instead.
                strHTML.AppendLine("<div class=\"infolist\">");
                strHTML.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strHTML.AppendLine("		<tr>");
                strHTML.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                strHTML.AppendLine("		</tr>");
                strHTML.AppendLine("	</table>");
                strHTML.AppendLine("</div>");
            }

            // The list HTML goes straight into the response rather than into a page control.
            Response.Write(strHTML);
        }
    }
}
