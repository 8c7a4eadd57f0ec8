/*
 * Serves the mail template list data for the current language in two steps. A request with no form
 * fields gets only the count of matching templates as plain text. A request carrying form fields
 * gets one page of rows as HTML. Both steps use the same filter, built from the styleclass,
 * typeclass and lockin query values. Ordering and paging come from limitkey, limitclass,
 * MaxPerPage and page_id. The edit, copy and delete links in each row depend on the admin's powers
 * and the template's lockin flag.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Config;
using System.Text;
using System.Text.RegularExpressions;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Template
{
    /// <summary>
    /// EmailTemplateListDP 事件法则
    /// </summary>
    public class EmailTemplateListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRASkin bllSkin = new GALVATRASkin();
        GALVATRATemplates bllTemplates = new GALVATRATemplates();
        /// <summary>
        /// Default order is tmid descending; both values are replaced only when the request
        /// supplies both.
        /// </summary>
        string limitkey = "tmid";
        string limitclass = "desc";
        int maxperpage = 0;
        int page_id = 0;
        /// <summary>
        /// Default style filter is 3, the same style the checkcode action of EmailTemplateSetting
        /// tests; a query value of 0 or below removes the style filter.
        /// </summary>
        int styleclass = 3;
        string typeclass = string.Empty;
        /// <summary>
        /// 0 means no lockin filter; see the switch below.
        /// </summary>
        int lockin = 0;

        #region 初始加载处理
        protected void Page_Load(object sender, System.EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) { return; }

            #region 筛查模板
            // The language condition is always applied, and the filters below are ANDed onto it.
            WhereClip where = templates._.lng == GALVATRACommon.Lng;

            #region 判断
            styleclass = UrlOper.GetInt("styleclass", styleclass);
            if (styleclass > 0)
            {
                where &= templates._.styleclass == styleclass;
            }
            #endregion

            #region 模板分类
            typeclass = GALVATRAPage.GetString("typeclass");
            // An empty value and the string "0" both mean all types.
            if (!ExpandUtility.StrIsNullOrEmpty(typeclass) && typeclass != "0")
            {
                where &= templates._.typeclass == typeclass;
            }
            #endregion

            #region 是否内置
            lockin = UrlOper.GetInt("lockin", lockin);
            // 1 keeps templates with lockin 1, 2 keeps those with lockin 0, and any other value,
            // including the default 0, keeps both.
            switch (lockin)
            {
                case 1:
                    where &= templates._.lockin == 1;
                    break;
                case 2:
                    where &= templates._.lockin == 0;
                    break;
            }
            #endregion

            #endregion

            #region 信息统计分页
            int totalCount = DbSession.Default.Count<templates>(where);

            // A request without form fields is the count request: the total is written alone and
            // Response.End stops the page, so no row markup follows it.
            if (Request.Form.Count == 0)
            {
                Response.Write(totalCount);
                Response.End();
            }

            StringBuilder sbconent = new StringBuilder();
            // When nothing matches, the else branch writes a single placeholder row with the
            // localized list_nothing_title text.
            if (totalCount > 0)
            {
                #region 赋值处理
                // Both values must be present to override the defaults; each is then checked on
                // its own, so a bad key falls back to tmid while a good direction is kept.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey"))
                    && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                    // The key is joined into the ORDER BY text, so it must look like an
                    // identifier; "templatename" passes, while "templatename desc" fails on the
                    // space and becomes tmid.
                    if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$")) { limitkey = "tmid"; }
                    // Direction is compared lower-cased, so "ASC" is accepted and kept as given;
                    // anything else, such as "up", becomes desc.
                    if (limitclass.ToLower() != "asc" && limitclass.ToLower() != "desc") { limitclass = "desc"; }
                }
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                // page_id + 1 is what the list call below passes as the page number, so page_id 0
                // requests page 1 with maxperpage rows.
                page_id = UrlOper.GetInt("page_id", page_id);
                #endregion

                #region 列表获取循环处理
                SourceList<templates> templatesList = DbSession.Default.From<templates>()
                    .Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);
                foreach (templates model in templatesList)
                {
                    string eventdef = string.Empty;
                    // With edit power, double-clicking the row opens EmailTemplateEdit through the
                    // parent frame, passing the template id and this frame's name.
                    if (bllAdmin.powercheck("templates", "mailtemplateedit"))
                    {
                        eventdef = " ondblClick=\"javascript:parent.onbotton('" + GetText("mailtemplatemain_edit_title") + "','Template/EmailTemplateEdit.aspx?action=mailtemplateedit&tmid=" + model.tmid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'mailtempedit" + model.tmid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    sbconent.AppendLine("<div class=\"infolist\" title=\"" + model.templatename + " - " + model.title + "\"" + eventdef + ">");
                    sbconent.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sbconent.AppendLine("\t\t<tr>");
                    // Column widths 7+5+28+15+17+8+20 add up to 100%: id, language, name, code,
                    // type, lock mark and actions.
                    sbconent.AppendLine("\t\t\t<td width=\"7%\">" + model.tmid + "</td>");
                    sbconent.AppendLine("\t\t\t<td width=\"5%\">" + model.lng + "</td>");
                    sbconent.AppendLine("\t\t\t<td width=\"28%\">" + model.templatename + "</td>");
                    sbconent.AppendLine("\t\t\t<td width=\"15%\">" + model.templatecode + "</td>");
                    sbconent.AppendLine("\t\t\t<td width=\"17%\">" + model.typeclass + "</td>");
                    sbconent.AppendLine("\t\t\t<td width=\"8%\" id=\"infotype\">");
                    sbconent.AppendLine("\t\t\t\t<table>");
                    sbconent.AppendLine("\t\t\t\t\t<tr>");
                    // Lockin 1 shows the select_ok mark; any other value shows select_no.
                    if (model.lockin == 1)
                    {
                        sbconent.AppendLine("\t\t\t\t\t\t<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        sbconent.AppendLine("\t\t\t\t\t\t<td><span class=\"select_no\"></span></td>");
                    }
                    sbconent.AppendLine("\t\t\t\t\t</tr>");
                    sbconent.AppendLine("\t\t\t\t</table>");
                    sbconent.AppendLine("\t\t\t</td>");
                    sbconent.AppendLine("\t\t\t<td width=\"20%\" id=\"infotype\">");
                    sbconent.AppendLine("\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    sbconent.AppendLine("\t\t\t\t\t<tr>");
                    // The edit and copy links both require the edit power; the copy link opens
                    // EmailTemplateCopy with type=copy.
                    if (bllAdmin.powercheck("templates", "mailtemplateedit"))
                    {
                        sbconent.AppendLine("\t\t\t\t\t\t<td>");
                        sbconent.AppendLine("\t\t\t\t\t\t\t<a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("mailtemplatemain_edit_title") + "','Template/EmailTemplateEdit.aspx?action=mailtemplateedit&tmid=" + model.tmid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'mailtempedit" + model.tmid + "',self.frameElement.getAttribute('name'));\" id=\"mailtempedit" + model.tmid + "\" href=\"#body\" title=\"" + model.templatename + GetText("mailtemplatemain_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a>");
                        sbconent.AppendLine("\t\t\t\t\t\t</td>");
                        sbconent.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\">");
                        sbconent.AppendLine("\t\t\t\t\t\t\t<a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("mailtemplatemain_copy_title") + "','Template/EmailTemplateCopy.aspx?action=mailtemplateedit&tmid=" + model.tmid + "&type=copy&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'mailcopy" + model.tmid + "',self.frameElement.getAttribute('name'));\" id=\"mailcopy" + model.tmid + "\" href=\"#body\" title=\"" + model.templatename + GetText("mailtemplatemain_copy_title") + "\" hidefocus=\"true\">" + GetText("setcopy_botton") + "</a>");
                        sbconent.AppendLine("\t\t\t\t\t\t</td>");
                    }
                    // Delete is offered only for templates with lockin 0, and only to admins with
                    // the delete power, so lockin 1 rows can't be removed from this list.
                    if (bllAdmin.powercheck("templates", "mailtemplatedel") && model.lockin == 0)
                    {
                        // The link sends tmid, lng, styleclass and typeclass because the
                        // mailtemplatedel action of EmailTemplateSetting deletes only a row
                        // matching all four.
                        sbconent.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('EmailTemplateSetting.aspx?action=mailtemplatedel&tmid=" + model.tmid + "&lng=" + model.lng + "&styleclass=" + model.styleclass + "&typeclass=" + model.typeclass + "&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("mailtemplatemain_del_log_mess") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
                    }
                    sbconent.AppendLine("\t\t\t\t\t</tr>");
                    sbconent.AppendLine("\t\t\t\t</table>");
                    sbconent.AppendLine("\t\t\t</td>");
                    sbconent.AppendLine("\t\t</tr>");
                    sbconent.AppendLine("\t</table>");
                    sbconent.AppendLine("</div>");
                }
                #endregion
            }
            else
            {
                sbconent.AppendLine("<div class=\"infolist\">");
                sbconent.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sbconent.AppendLine("\t\t<tr>");
                sbconent.AppendLine("\t\t\t<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sbconent.AppendLine("\t\t</tr>");
                sbconent.AppendLine("\t</table>");
                sbconent.AppendLine("</div>");
            }
            // The rows or the placeholder make up the whole response body.
            Response.Write(sbconent);
            #endregion
        }
        #endregion
    }
}
