/*
 * Serves the recommendation label list to an admin page in one of two modes, chosen by the
 * request. A request with no form fields gets only the number of document_label rows that match
 * the current language and the optional mid filter. A request with form fields gets one page of
 * those rows as HTML fragments. Sort order, page size and page number come from the request, and
 * edit controls are added only when the admin holds the article recomedit right.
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
    public partial class RecommandListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRADocumentLabel bllDocumentLabel = new GALVATRADocumentLabel();
        GALVATRAModel bllModel = new GALVATRAModel();

        /// <summary>
        /// Default sort column and direction, used when the request gives no sort pair or an
        /// invalid one.
        /// </summary>
        string limitkey = "dlid";
        string limitclass = "desc";
        int maxperpage = 0;
        /// <summary>
        /// Zero-based page number as sent by the client; the query below turns it into a one-based
        /// page.
        /// </summary>
        int page_id = 0;
        int mid = 0;//模型编号

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the postback test, so every request, postbacks included, goes through
            // the login check.
            bllAdmin.CheckIsLogin();
            //判读是否有其它页面跳入
            if (Page.IsPostBack == true)
                return;

            //显示信息列表
            mid = UrlOper.GetInt("mid", 0);
            
            // Rows are always limited to the current language; a mid above 0 narrows them further
            // to one model.
            WhereClip where = document_label._.lng == GALVATRACommon.Lng;

            if (mid > 0)
            {
                where &= document_label._.mid == mid;//栏目编号
            }

            // The same where clause feeds both this count and the page query, so the reported
            // total matches the listed rows.
            int ifcount = DbSession.Default.Count<document_label>(where);

            // A request without posted fields is a count query: the bare total is written and
            // Response.End stops the page, so no HTML follows. Example: 12 matching labels give
            // the response body "12".
            if (this.Request.Form.Count == 0)
            {
                Response.Write(ifcount);
                Response.End();
            }

            StringBuilder strTemp = new StringBuilder();
            if (ifcount > 0)
            {
                // The requested sort replaces the default only when both key and direction are
                // given. The key must look like an identifier and the direction must be asc or
                // desc in any letter case; otherwise both fall back to dlid desc. Example:
                // "labelname" with "ASC" is kept, while "labelname" with "desc;x" resets to dlid
                // desc.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                    if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$") || (limitclass.ToLower() != "asc" && limitclass.ToLower() != "desc"))
                    {
                        limitkey = "dlid";
                        limitclass = "desc";
                    }
                }

                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);//page_id为从0开始计算
                // GetPage sets the page size and ToList takes a one-based page number, hence
                // page_id + 1. Example: page_id 0 with MaxPerPage 20 returns rows 1 to 20.
                var dt = DbSession.Default.From<document_label>()
                                           .Where(where)
                                           .OrderBy(new OrderByClip(limitkey + " " + limitclass))
                                           .GetPage(maxperpage)
                                           .ToList(page_id + 1);

                //循环输出
                foreach (document_label model in dt)
                {
                    string ondblClick = string.Empty;
                    // The double-click handler and the edit link below build the same
                    // parent.onbotton call, so both open RecommandUpdate under the tab id
                    // "recommedit" plus dlid. The quotes around Math.random() and
                    // self.frameElement close the JavaScript string, so those expressions are
                    // evaluated in the browser.
                    if (bllAdmin.powercheck("article", "recomedit"))
                    {
                        ondblClick = " ondblClick=\"javascript:parent.onbotton('" + model.labelname + GetText("recommanage_edit_title") + "','Article/RecommandUpdate.aspx?action=recomedit&dlid=" + model.dlid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'recommedit" + model.dlid + "',self.frameElement.getAttribute('name'));\"";
                    }

                    strTemp.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + model.labelname + "\"" + ondblClick + ">");
                    strTemp.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strTemp.AppendLine("		<tr>");
                    // The checkbox value is the dlid, so checked rows can be gathered under the
                    // selectinfoid name.
                    strTemp.AppendLine("			<td width=\"8%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.dlid + "\"></td>");
                    strTemp.AppendLine("			<td width=\"10%\">" + model.dlid + "</td>");//编号编号
                    strTemp.AppendLine("			<td width=\"12%\">" + model.lng + "</td>");//语言
                    strTemp.AppendLine("			<td width=\"40%\">" + model.labelname + "</td>");//推荐名称
                    // The model name is looked up separately for each row from that row's mid.
                    strTemp.AppendLine("			<td width=\"20%\">" + bllModel.GetModelName(model.mid.Value) + "</td>");//模型分类
                    strTemp.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    if (bllAdmin.powercheck("article", "recomedit"))
                    {
                        strTemp.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        strTemp.AppendLine("					<tr>");
                        strTemp.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + model.labelname + GetText("recommanage_edit_title") + "','Article/RecommandUpdate.aspx?action=recomedit&dlid=" + model.dlid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'recommedit" + model.dlid + "',self.frameElement.getAttribute('name'));\" id=\"recommedit" + model.dlid + "\" href=\"#body\" title=\"" + model.labelname + GetText("recommanage_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        strTemp.AppendLine("					</tr>");
                        strTemp.AppendLine("				</table>");
                    }
                    strTemp.AppendLine("			</td>");
                    strTemp.AppendLine("		</tr>");
                    strTemp.AppendLine("	</table>");
                    strTemp.AppendLine("</div>");
                }
            }
            else
            {
                // With no matching rows, a single centred placeholder row is written instead of
                // the list.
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
