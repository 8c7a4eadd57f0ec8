/*
 * Serves the admin member list in two steps that share one filter. A request with no form fields
 * gets back only the number of members that match the query-string filters. A request with form
 * fields gets back HTML rows for one page of those members. The filters isclass, mcid and the
 * region ids are joined into one WhereClip, which feeds both the count and the paged query. The
 * sort column and direction come from the request only when both are given and both pass checks.
 * Edit links and double-click handlers appear only when the admin holds the member edit power.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using MySoft.Data;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    public class UserMemberListDP : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();

        /// <summary>
        /// Default sort, used when the request gives no sort or gives one that fails the checks at
        /// 97.
        /// </summary>
        string limitkey = "userid";
        string limitclass = "desc";
        int maxperpage = 0;
        /// <summary>
        /// Zero-based page index from the request. The query at 106 adds one to it.
        /// </summary>
        int page_id = 0;
        /// <summary>
        /// For these filter fields, 0 means no filter. Only values above zero narrow the list, and
        /// for isclass only the values 1 and 2 do.
        /// </summary>
        int isclass = 0;
        int mcid = 0;
        int country = 0;
        int province = 0;
        int city = 0;
        int district = 0;
        string keyname = string.Empty;
        string serchekey = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before anything else, including the early return on postback.
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack == true)
            {
                return;
            }
            // Each value falls back to the field's current value, so a missing parameter leaves
            // the filter at 0.
            isclass = UrlOper.GetInt("isclass", isclass);
            mcid = UrlOper.GetInt("mcid", mcid);
            country = UrlOper.GetInt("country", country);
            province = UrlOper.GetInt("province", province);
            city = UrlOper.GetInt("city", city);
            district = UrlOper.GetInt("district", district);
            //定义条件
            WhereClip wc = WhereClip.None;
            // An isclass of 1 keeps rows whose isclass column is 1, and 2 keeps rows whose column
            // is 0. Any other value adds no condition, so the default 0 lists both kinds.
            switch (isclass)
            {
                case 1://已认证会员
                    wc &= GALVATRA.Model.member._.isclass == 1;
                    break;
                case 2://新注册未认证会员
                    wc &= GALVATRA.Model.member._.isclass == 0;
                    break;
            }
            // Each filter is joined with AND. For example, province=5 with city=0 adds only
            // province == 5.
            if (mcid > 0)
            {
                wc &= GALVATRA.Model.member._.mcid == mcid;
            }
            if (country > 0)
            {
                wc &= GALVATRA.Model.member._.country == country;
            }
            if (province > 0)
            {
                wc &= GALVATRA.Model.member._.province == province;
            }
            if (city > 0)
            {
                wc &= GALVATRA.Model.member._.city == city;
            }
            if (district > 0)
            {
                wc &= GALVATRA.Model.member._.district == district;
            }
            if (!ExpandUtility.StrIsNullOrEmpty(serchekey))
            {
                wc &= new WhereClip(keyname + "='" + serchekey + "'");
            }
            // The count runs on every request, because the count-only branch below needs it.
            int total = DbSession.Default.Count<member>(wc);
            // A request without form fields is treated as a count probe. It gets just the number,
            // for example "42", and Response.End stops the page so no HTML follows.
            if (this.Request.Form.Count == 0)
            {
                Response.Write(total);
                Response.End();
            }
            StringBuilder html = new StringBuilder();
            if (total > 0)
            {
                // A custom sort applies only when both limitkey and limitclass are non-empty. If
                // just one is sent, userid desc stays.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                    // limitkey must start with a letter or underscore and contain only letters,
                    // digits and underscores. limitclass must be asc or desc in any letter case.
                    // If either check fails, both values reset together, so a valid key with a bad
                    // direction still sorts by userid desc.
                    if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$") || (limitclass.ToLower() != "asc" && limitclass.ToLower() != "desc"))
                    {
                        limitkey = "userid";
                        limitclass = "desc";
                    }
                }
                // Paging values are read only when at least one member matches.
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);
                //列表
                var list = DbSession.Default.From<member>().Where(wc).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);

                foreach (member row in list)
                {
                    string dbclick = string.Empty;
                    // The power check runs for every row, here and again at 140.
                    if(bllAdmin.powercheck("member","memberedit"))
                    {
                        // Double-clicking a row opens the edit page in the parent frame through
                        // parent.onbotton. The call passes the edit URL with a random freshid and
                        // the current iframe's name. Its id argument "memberedit" + userid matches
                        // the id of the edit link written at 144.
                        dbclick = " ondblClick=\"javascript:parent.onbotton('" + GetText("membermain_edit_title") + "','User/UserMemberEdit.aspx?action=memberedit&userid=" + row.userid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'memberedit" + row.userid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    // The tooltip joins the encoded username, the member class name, the add time
                    // and the last visit time.
                    html.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlEncode(row.username) + " - " + bllMemberClass.GetMemberType((int)row.mcid) + "-" + row.addtime + " - " + GetText("membermain_text_lasttime") + row.lasttime + "\"" + dbclick + ">");
                    html.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    html.AppendLine("\t\t<tr>");
                    // The checkboxes share the name memberselectinfoid. UserMemberSetting reads
                    // that field as a comma-separated id list for its setting and memberdel
                    // actions.
                    html.AppendLine("\t\t\t<td width=\"4%\"><input type=\"checkbox\" name=\"memberselectinfoid\" value=\"" + row.userid + "\"></td>");
                    html.AppendLine("\t\t\t<td width=\"8%\">" + row.userid + "</td>");
                    html.AppendLine("\t\t\t<td width=\"20%\">" + HttpUtility.HtmlEncode(row.username) + "</td>");
                    html.AppendLine("\t\t\t<td width=\"15%\">" + bllMemberClass.GetMemberType((int)row.mcid) + "</td>");
                    html.AppendLine("\t\t\t<td width=\"25%\">" + HttpUtility.HtmlEncode(row.email) + "</td>");
                    html.AppendLine("\t\t\t<td width=\"8%\">" + row.integral + "</td>");
                    html.AppendLine("\t\t\t<td width=\"8%\">" + row.visitcount + "</td>");
                    html.AppendLine("\t\t\t<td width=\"5%\" id=\"infotype\">");
                    html.AppendLine("\t\t\t\t<table>");
                    html.AppendLine("\t\t\t\t\t<tr>");
                    // Only isclass 1 shows the audit_ok mark. Any other value, including 0, shows
                    // audit_no.
                    if (row.isclass == 1)
                    {
                        html.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_ok\" title=\"" + GetText("membermain_text_class1") + "\"></span></td>");
                    }
                    else
                    {
                        html.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_no\" title=\"" + GetText("membermain_text_class2") + "\"></span></td>");
                    }
                    html.AppendLine("\t\t\t\t\t</tr>");
                    html.AppendLine("\t\t\t\t</table>");
                    html.AppendLine("\t\t\t</td>");
                    html.AppendLine("\t\t\t<td width=\"7%\" id=\"infotype\">");
                    // Without the edit power, the last cell is written empty, so the column layout
                    // stays the same.
                    if (bllAdmin.powercheck("member", "memberedit"))
                    {
                        html.AppendLine("\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        html.AppendLine("\t\t\t\t\t<tr>");
                        html.AppendLine("\t\t\t\t\t\t<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("membermain_edit_title") + "','User/UserMemberEdit.aspx?action=memberedit&userid=" + row.userid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'memberedit" + row.userid + "',self.frameElement.getAttribute('name'));\" id=\"memberedit" + row.userid + "\" href=\"#body\" title=\"" + HttpUtility.HtmlEncode(row.username) + GetText("membermain_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        html.AppendLine("\t\t\t\t\t</tr>");
                        html.AppendLine("\t\t\t\t</table>");
                    }
                    html.AppendLine("\t\t\t</td>");
                    html.AppendLine("\t\t</tr>");
                    html.AppendLine("\t</table>");
                    html.AppendLine("</div>");
                }
            }
            else
            {
                // When no member matches, a single row with the list_nothing_title text takes the
                // place of the list.
                html.AppendLine("<div class=\"infolist\">");
                html.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                html.AppendLine("\t\t<tr>");
                html.AppendLine("\t\t\t<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                html.AppendLine("\t\t</tr>");
                html.AppendLine("\t</table>");
                html.AppendLine("</div>");
            }
            Response.Write(html);
        }
    }
}
