/*
 * Serves the subject list to an admin page in one of two modes. A request with no form fields gets
 * just the count of subjectlist rows that match the query filters. A request with form fields gets
 * one sorted page of those rows as HTML, each row with an order box, status icons and action
 * links. Model, audit, recommend and generate filters are combined with AND. Every row gets the
 * view link, while the edit and delete links depend on the admin's subedit and subdel rights.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;
using MySoft.Data;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Article
{
    public partial class SubjectListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRASubjectList bllSubjectList = new GALVATRASubjectList();
        GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();

        /// <summary>
        /// Default sort, sid descending, used whenever the request gives no valid sort pair.
        /// </summary>
        string limitkey = "sid";
        string limitclass = "desc";
        int maxperpage = 0;
        int page_id = 0;
        int mid = 0;
        int isclass = 0;//1审核2未审核
        int ismenu = 0;//1设置2未设置
        int iswap = 0;//1推荐2未推荐
        int ishtml = 0;//1生成2不生成

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the postback test, so postbacks are checked as well.
            bllAdmin.CheckIsLogin();
            //判读是否有其它页面跳入
            if (Page.IsPostBack == true)
                return;

            //显示信息列表
            mid = UrlOper.GetInt("mid", mid);
            isclass = UrlOper.GetInt("isclass", isclass);
            ismenu = UrlOper.GetInt("ismenu", ismenu);
            iswap = UrlOper.GetInt("iswap", iswap);
            ishtml = UrlOper.GetInt("ishtml", ishtml);
            // The clause starts empty and each active filter is ANDed onto it. No language
            // condition is added, so with no filters every subject in every language is counted
            // and listed.
            WhereClip where = WhereClip.None;

            if (mid > 0)
            {
                where &= subjectlist._.mid == mid;//栏目编号
            }
            // isclass, iswap and ishtml each map 0 to no condition, 1 to the field equal to 1 and
            // 2 to the field equal to 0; any other value adds nothing. Example: isclass=2 with
            // iswap=1 gives isclass == 0 AND iswap == 1.
            switch (isclass)
            {
                case 1://审核
                    where &= subjectlist._.isclass == 1;
                    break;
                case 2://未审核
                    where &= subjectlist._.isclass == 0;
                    break;
            }
            switch (iswap)
            {
                case 1://推荐
                    where &= subjectlist._.iswap == 1;
                    break;
                case 2://未推荐
                    where &= subjectlist._.iswap == 0;
                    break;
            }
            switch (ishtml)
            {
                case 1://生成
                    where &= subjectlist._.ishtml == 1;
                    break;
                case 2://不生成
                    where &= subjectlist._.ishtml == 0;
                    break;
            }

            int ifcount = DbSession.Default.Count<subjectlist>(where);

            // A request without posted fields only wants the total: it is written as the whole
            // response and Response.End stops the page. Example: 8 matching subjects give "8".
            if (this.Request.Form.Count == 0)
            {
                Response.Write(ifcount);
                Response.End();
            }

            StringBuilder strTemp = new StringBuilder();
            if (ifcount > 0)
            {
                // The request's sort is used only when both parts are given, the key matches the
                // identifier pattern, and the direction is asc or desc in any case; otherwise it
                // falls back to sid desc. Example: "pid" with "asc" is kept, while "pid desc" with
                // "asc" resets.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                    if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$") || (limitclass.ToLower() != "asc" && limitclass.ToLower() != "desc"))
                    {
                        limitkey = "sid";
                        limitclass = "desc";
                    }
                }

                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);//page_id为从0开始计算

                // page_id is zero-based but ToList takes a one-based page. Example: page_id 2 with
                // MaxPerPage 15 returns rows 31 to 45.
                var dt = DbSession.Default.From<subjectlist>()
                                           .Where(where)
                                           .OrderBy(new OrderByClip(limitkey + " " + limitclass))
                                           .GetPage(maxperpage)
                                           .ToList(page_id + 1);

                //循环输出
                foreach (subjectlist model in dt)
                {
                    string ondblClick = string.Empty;
                    // Double-clicking opens the same SubjectUpdate tab as the edit link, since
                    // both use the tab id "subjectedit" plus sid. It is attached only for admins
                    // holding subedit.
                    if (bllAdmin.powercheck("article", "subedit"))
                    {
                        ondblClick = " ondblClick=\"javascript:parent.onbotton('" + GetText("subjectmanage_edit_title") + "','Article/SubjectUpdate.aspx?action=subedit&sid=" + model.sid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'subjectedit" + model.sid + "',self.frameElement.getAttribute('name'));\"";
                    }

                        strTemp.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + model.subjectname + "\"" + ondblClick + ">");
                        strTemp.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        strTemp.AppendLine("		<tr>");
                        strTemp.AppendLine("			<td width=\"4%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.sid + "\"></td>");
                        strTemp.AppendLine("			<td width=\"8%\">");
                        // The hidden infoid carries the sid beside the editable pid box, so
                        // posting the form sends each row's sid together with its pid value.
                        strTemp.AppendLine("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + model.sid + "\">");
                        // A click clears the box while it still shows the stored pid and otherwise
                        // selects its text. Leaving it empty restores the stored value on blur.
                        // Example: with pid 5, a click clears the box, and a blur with nothing
                        // typed puts 5 back.
                        strTemp.AppendLine("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + model.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + model.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + model.pid + "';}\">");
                        strTemp.AppendLine("			</td>");
                        strTemp.AppendLine("			<td width=\"8%\">" + model.sid + "</td>");//编号编号
                        strTemp.AppendLine("			<td width=\"6%\">" + model.lng + "</td>");//语言
                        // The subject name links to its public list page, built from the fixed
                        // "special" type, the row's language and its sid.
                        strTemp.AppendLine("			<td width=\"34%\"><a target=\"_blank\" class=\"infolink04\" href=\"" + UrlLinkHelp.GetSpecialListLink("special", model.lng, model.sid) + "\">" + model.subjectname + "</a></td>");//专题名称
                        strTemp.AppendLine("			<td width=\"10%\">" + bllMemberClass.GetMemberType(model.purview) + "</td>");//访问权限
                        strTemp.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                        strTemp.AppendLine("				<table>");
                        strTemp.AppendLine("					<tr>");
                        // Three status icons follow in fixed order. The picture icon is positive
                        // when subpic is non-empty, the recommend icon when iswap is 1, and the
                        // audit icon when isclass is 1; any other value shows the negative icon.
                        if (!ExpandUtility.StrIsNullOrEmpty(model.subpic))
                        {
                            strTemp.AppendLine("						<td><span class=\"pic_ok\" title=\"" + GetText("article_pic_ok") + "\"></span></td>");
                        }
                        else
                        {
                            strTemp.AppendLine("						<td><span class=\"pic_no\" title=\"" + GetText("article_pic_no") + "\"></span></td>");
                        }
                        if (Convert.ToInt32(model.iswap) == 1)
                        {
                            strTemp.AppendLine("						<td><span class=\"iswap_ok\" title=\"" + GetText("open_botton_title") + "\"></span></td>");
                        }
                        else
                        {
                            strTemp.AppendLine("						<td><span class=\"iswap_no\" title=\"" + GetText("close_botton_title") + "\"></span></td>");
                        }
                        if (Convert.ToInt32(model.isclass) == 1)
                        {
                            strTemp.AppendLine("						<td><span class=\"audit_ok\" title=\"" + GetText("infooktype_botton") + "\"></span></td>");
                        }
                        else
                        {
                            strTemp.AppendLine("						<td><span class=\"audit_no\" title=\"" + GetText("lockoktype_botton") + "\"></span></td>");
                        }
                        strTemp.AppendLine("					</tr>");
                        strTemp.AppendLine("				</table>");
                        strTemp.AppendLine("			</td>");
                        strTemp.AppendLine("			<td width=\"20%\" id=\"infotype\">");
                        strTemp.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        strTemp.AppendLine("					<tr>");
                        // Every row gets this view link, whatever the admin's rights; it opens
                        // ArticleList filtered by this subject's sid and mid.
                        strTemp.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("subjectmanage_text_infolist_title") + "','Article/ArticleList.aspx?loadfun=articlelist&sid=" + model.sid + "&mid=" + model.mid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'subjectlist" + model.sid + "',self.frameElement.getAttribute('name'));\" id=\"subjectlist" + model.sid + "\" href=\"#body\" title=\"" + GetText("subjectmanage_text_infolist_title") + "\" hidefocus=\"true\">" + GetText("viewfield_botton") + "</a></td>");//浏览内容
                    if (bllAdmin.powercheck("article", "subedit"))
                    {
                        strTemp.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("subjectmanage_edit_title") + "','Article/SubjectUpdate.aspx?action=subedit&sid=" + model.sid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'subjectedit" + model.sid + "',self.frameElement.getAttribute('name'));\" id=\"subjectedit" + model.sid + "\" href=\"#body\" title=\"" + model.subjectname + GetText("subjectmanage_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                    }
                    if (bllAdmin.powercheck("article", "subdel"))
                    {
                        // Delete sends action subdel with this sid to SubjectSetting.aspx through
                        // submiturl. It passes the localized success, failure and confirm texts
                        // along with the strings selectform, selectall and check_all.
                        strTemp.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('SubjectSetting.aspx?action=subdel&sid=" + model.sid + "&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("del_messok") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
                    }
                        strTemp.AppendLine("					</tr>");
                        strTemp.AppendLine("				</table>");
                        strTemp.AppendLine("			</td>");
                        strTemp.AppendLine("		</tr>");
                        strTemp.AppendLine("	</table>");
                        strTemp.AppendLine("</div>");
                }
            }
            else
            {
                // When nothing matches, a single placeholder row is written instead of the list.
                strTemp.AppendLine("<div class=\"infolist\">");
                strTemp.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strTemp.AppendLine("		<tr>");
                strTemp.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                strTemp.AppendLine("		</tr>");
                strTemp.AppendLine("	</table>");
                strTemp.AppendLine("</div>");
            }
            Response.Write(strTemp);
        }
    }
}
