/*
 * Returns member attributes for the current language to a list page, either as a count or as HTML
 * rows. The lng filter is narrowed by isclass, isvalidate and isline. For each, 1 requires the
 * flag to be 1, 2 requires it to be 0, and any other value adds nothing. Without form fields only
 * the count is written. With form fields the rows are sorted, paged and rendered with a checkbox,
 * an editable pid and status icons. Admins who pass the member/memattedit powercheck also get an
 * edit link and a double-click handler.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.User
{
    public class MemberAttListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// These are the default sort column and direction. They are replaced only when the request
        /// supplies both limitkey and limitclass.
        /// </summary>
        string limitkey = "maid";
        string limitclass = "desc";
        int maxperpage = 0;
        int page_id = 0;
        int isline = 0;
        int isvalidate = 0;
        int isclass = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            isclass = UrlOper.GetInt("isclass", isclass);
            isline = UrlOper.GetInt("isline", isline);
            isvalidate = UrlOper.GetInt("isvalidate", isvalidate);
            WhereClip where = member_attr._.lng == GALVATRACommon.Lng;
            // For example, isclass=2 adds isclass == 0, so only attributes with isclass 0 remain.
            // isclass=0 or a missing value (which falls back to 0) leaves all rows.
            switch (isclass)
            {
                case 1: where &= member_attr._.isclass == 1; break;
                case 2: where &= member_attr._.isclass == 0; break;
            }
            switch (isvalidate)
            {
                case 1: where &= member_attr._.isvalidate == 1; break;
                case 2: where &= member_attr._.isvalidate == 0; break;
            }
            switch (isline)
            {
                case 1: where &= member_attr._.isline == 1; break;
                case 2: where &= member_attr._.isline == 0; break;
                default: break;
            }
            // The count is taken before the form check, so the count reply and the choice between
            // rows and the empty message use the same filtered total.
            int itemcount = DbSession.Default.Count<member_attr>(where);
            if (Request.Form.Count == 0)
            {
                Response.Write(itemcount);
                Response.End();
            }
            System.Text.StringBuilder StrBuilder = new System.Text.StringBuilder();
            if (itemcount > 0)
            {
                // Both values must be present: sending only limitkey=pid keeps "maid desc".
                if (!string.IsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !string.IsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                // limitkey is joined into the order text, so it must look like an identifier: a
                // letter or underscore, then letters, digits or underscores. Anything else falls
                // back to maid.
                if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$"))
                {
                    limitkey = "maid";
                }
                // The direction is checked without regard to case but kept as sent, so "ASC" stays
                // "ASC". Any other word becomes desc.
                if (limitclass.ToLower() != "asc" && limitclass.ToLower() != "desc")
                {
                    limitclass = "desc";
                }
                maxperpage = UrlOper.GetInt("MaxPerPage", 0);
                page_id = UrlOper.GetInt("page_id", 0);
                // The order clause is plain text, for example "pid asc". page_id is zero-based, so
                // page_id=1 with MaxPerPage=10 gives rows 11 to 20.
                SourceList<member_attr> modelMemberAtt = DbSession.Default.From<member_attr>()
                    .Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass))
                    .GetPage(maxperpage).ToList(page_id + 1);
                string ondblclick = string.Empty;
                foreach (member_attr item in modelMemberAtt)
                {
                    ondblclick = string.Empty;
                    // powercheck runs for each item here and again for the edit link. Both results
                    // decide only whether the edit actions are rendered.
                    if (bllAdmin.powercheck("member", "memattedit"))
                    {
                        // Double-clicking opens MemberAttEdit in a parent tab with the id attedit
                        // plus maid. Math.random adds a fresh freshid value each time, and the
                        // frame's own name is passed as iframename.
                        ondblclick = " ondblclick=\"javascript:parent.onbotton('" + GetText("memattmanage_edit") + "','User/MemberAttEdit.aspx?action=memattedit&maid=" + item.maid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'attedit" + item.maid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    StrBuilder.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + item.typename + "-" + item.attrname + "\"" + ondblclick + ">");
                    StrBuilder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    StrBuilder.AppendLine("		<tr>");
                    // Each row carries its maid in the selectinfoid checkbox and in the hidden
                    // infoid field next to its pid box.
                    StrBuilder.AppendLine("			<td width=\"4%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + item.maid + "\"></td>");
                    StrBuilder.AppendLine("			<td width=\"8%\">");
                    StrBuilder.AppendLine("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + item.maid + "\">");
                    // The pid box clears itself on click while it still shows the stored value,
                    // and selects its text otherwise. If left empty, it restores the stored value
                    // on blur.
                    StrBuilder.AppendLine("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + item.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + item.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + item.pid + "';}\">");
                    StrBuilder.AppendLine("			</td>");
                    StrBuilder.AppendLine("			<td width=\"8%\">" + item.maid + "</td>");
                    StrBuilder.AppendLine("			<td width=\"20%\">" + item.typename + "</td>");
                    StrBuilder.AppendLine("			<td width=\"20%\">" + item.attrname + "</td>");
                    StrBuilder.AppendLine("			<td width=\"14%\">" + item.inputtype + "</td>");
                    StrBuilder.AppendLine("			<td width=\"8%\" id=\"infotype\">");
                    StrBuilder.AppendLine("				<table>");
                    StrBuilder.AppendLine("					<tr>");
                    // isvalidate 1 shows select_ok and any other value shows select_no. isclass
                    // below works the same way with audit_ok and audit_no plus localized titles.
                    if (item.isvalidate == 1)
                    {
                        StrBuilder.AppendLine("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        StrBuilder.AppendLine("						<td><span class=\"select_no\"></span></td>");
                    }
                    StrBuilder.AppendLine("					</tr>");
                    StrBuilder.AppendLine("				</table>");
                    StrBuilder.AppendLine("			</td>");
                    StrBuilder.AppendLine("			<td width=\"8%\" id=\"infotype\">");
                    StrBuilder.AppendLine("				<table>");
                    StrBuilder.AppendLine("					<tr>");
                    if (item.isclass == 1)
                    {
                        StrBuilder.AppendLine("						<td><span class=\"audit_ok\" title=\"" + GetText("modelmanage_audit_ok") + "\"></span></td>");
                    }
                    else
                    {
                        StrBuilder.AppendLine("						<td><span class=\"audit_no\" title=\"" + GetText("modelmanage_audit_no") + "\"></span></td>");
                    }
                    StrBuilder.AppendLine("					</tr>");
                    StrBuilder.AppendLine("				</table>");
                    StrBuilder.AppendLine("			</td>");
                    StrBuilder.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    if (bllAdmin.powercheck("member", "memattedit"))
                    {
                        StrBuilder.AppendLine("				<table>");
                        StrBuilder.AppendLine("					<tr>");
                        // The link opens the same edit URL as the double-click. Its tab id is
                        // attedit plus maid plus the modelmanage_audit_no text, and the same
                        // string is used as the element id.
                        StrBuilder.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("memattmanage_edit") + "','User/MemberAttEdit.aspx?action=memattedit&maid=" + item.maid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'attedit" + item.maid + GetText("modelmanage_audit_no") + "',self.frameElement.getAttribute('name'));\" id=\"attedit" + item.maid + GetText("modelmanage_audit_no") + "\" href=\"#body\" title=\"" + GetText("memattmanage_edit") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        StrBuilder.AppendLine("					</tr>");
                        StrBuilder.AppendLine("				</table>");
                    }
                    StrBuilder.AppendLine("			</td>");
                    StrBuilder.AppendLine("		</tr>");
                    StrBuilder.AppendLine("	</table>");
                    StrBuilder.AppendLine("</div>");
                }
            }
            else
            {
                StrBuilder.AppendLine("<div class=\"infolist\">");
                StrBuilder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                StrBuilder.AppendLine("		<tr>");
                StrBuilder.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                StrBuilder.AppendLine("		</tr>");
                StrBuilder.AppendLine("	</table>");
                StrBuilder.AppendLine("</div>");
            }
            Response.Write(StrBuilder);
        }
    }
}
