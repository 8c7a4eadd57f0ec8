/*
 * Serves the admin forum post list in two modes, chosen by the request. Page_Load builds one
 * WhereClip from query values (type, language, title keyword, parent post, audit, pin and reply
 * filters) and counts the matching posts. A request with no form fields gets only that count back.
 * Otherwise the same filter is sorted and paged, and each post becomes an HTML row with a
 * checkbox, status icons and action links whose scripts call parent.onbotton with BbsUpdate,
 * BbsAdd or BbsMainList URLs. The markup is built in a StringBuilder and written straight to the
 * response.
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

using GALVATRA.Web;
using GALVATRA.Config;

using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

using MySoft.Data;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Bbs
{
    public class BbsMainListDP : AdminPage
    {
        /// <summary>
        /// bllAdmin does the login and permission checks; bllBbsTypeList loads the type record
        /// whose ispage flag decides whether a reply link is offered.
        /// </summary>
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRABbsTypeList bllBbsTypeList = new GALVATRABbsTypeList();
        /// <summary>
        /// Holds the current type record; it is loaded once for a btid filter, or reloaded for each
        /// post when no btid is given.
        /// </summary>
        bbs_typelist modelbbstypelist = new bbs_typelist();

        /// <summary>
        /// The default sort is btid descending; it is replaced only when both limitkey and
        /// limitclass arrive in the request.
        /// </summary>
        string limitkey = "btid";
        string limitclass = "desc";

        /// <summary>
        /// Page size and page index come from MaxPerPage and page_id and stay 0 when absent.
        /// </summary>
        int maxperpage = 0;
        int page_id = 0;

        /// <summary>
        /// These hold the query filters, and their initial values serve as UrlOper.GetInt
        /// fallbacks. upbid is always applied: its default 0 keeps the list to top-level posts,
        /// while a parent bid lists that post's replies.
        /// </summary>
        int btid = 0;
        int upbid = 0;
        int isclass = 0;
        int istop = 0;
        int noreply = 0;
        string lngs = string.Empty;
        string serchekey = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Login is checked first, and postbacks produce no further output.
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
                return;

            //预先设置起始条件为True，用于加载
            WhereClip where = WhereClip.None;

            //根据栏目ID加载信息
            btid = UrlOper.GetInt("btid", btid);
            // A btid of 0, the default, adds no type condition, so all types are listed.
            if (btid > 0)
            {
                //添加条件            
                where = where && bbs._.btid == btid;
            }

            //获取多语言
            lngs = GALVATRAPage.GetString("lng");
            // When no lng is given, the language falls back to the site default, so the list is
            // always limited to one language.
            if (ExpandUtility.StrIsNullOrEmpty(lngs))
            {
                lngs = GALVATRACommon.Lng;//语言
            }
            //添加条件
            where = where && bbs._.lng == lngs;

            //搜索关键词
            serchekey = GALVATRAPage.GetString("serchekey");
            if (!ExpandUtility.StrIsNullOrEmpty(serchekey))
            {
                where = where && bbs._.title.Contains(serchekey);
            }

            //信息状态筛选
            upbid = UrlOper.GetInt("upbid", upbid);
            where = where && bbs._.upbid == upbid;

            isclass = UrlOper.GetInt("isclass", isclass);
            // isclass, istop and noreply share one scheme: 1 and 2 select opposite states, and any
            // other value (including the default 0) adds no condition. Example: isclass=2 lists
            // only posts whose isclass is 0.
            switch (isclass)
            {
                case 1:
                    where = where && bbs._.isclass == 1;
                    break;
                case 2:
                    where = where && bbs._.isclass == 0;
                    break;
            }

            istop = UrlOper.GetInt("istop", istop);
            switch (istop)
            {
                case 1:
                    where = where && bbs._.istop == 1;
                    break;
                case 2:
                    where = where && bbs._.istop == 0;
                    break;
            }

            noreply = UrlOper.GetInt("noreply", noreply);
            // For noreply, 1 keeps posts with at least one reply and 2 keeps posts with none.
            switch (noreply)
            {
                case 1:
                    where = where && bbs._.replynum >= 1;
                    break;
                case 2:
                    where = where && bbs._.replynum == 0;
                    break;
            }

            // The count uses the full filter before paging, so it covers every matching post and
            // not just one page.
            int totalcount = DbSession.Default.Count<bbs>(where);//获取总数

            // A request without form fields is treated as a count query. It receives only the bare
            // number, and Response.End stops the page, so nothing below runs.
            if (Request.Form.Count == 0)
            {
                Response.Write(totalcount);
                Response.End();
            }

            StringBuilder sb = new StringBuilder();
            if (totalcount > 0)
            {
                //添加排序
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey"))
                    && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                // The key must look like a plain identifier and the direction must be asc or desc
                // in any case; anything else reverts to btid and desc respectively.
                if (!System.Text.RegularExpressions.Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    limitkey = "btid";
                if (!limitclass.Equals("asc", StringComparison.OrdinalIgnoreCase) && !limitclass.Equals("desc", StringComparison.OrdinalIgnoreCase))
                    limitclass = "desc";

                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);//每页显示条数

                page_id = UrlOper.GetInt("page_id", page_id);

                string order_by_string = limitkey + " " + limitclass;//拼合排序字符串
                OrderByClip order_by = new OrderByClip(order_by_string);//设置排序

                // The page is requested as page_id + 1, so a page_id of 0 asks for page 1, holding
                // up to maxperpage rows.
                SourceList<bbs> list = DbSession.Default.From<bbs>().Where(where).OrderBy(order_by).GetPage(maxperpage).ToList(page_id + 1);

                // With a btid filter, every listed row shares this one type record.
                modelbbstypelist = bllBbsTypeList.GetModel(btid);

                string onclickedit = string.Empty;
                foreach (bbs item in list)
                {
                    // Without a btid filter, rows may belong to different types, so each row loads
                    // its own type record before the reply-link check below.
                    if (btid == 0)
                    {
                        modelbbstypelist = bllBbsTypeList.GetModel(item.btid.Value);
                    }


                    //编辑框事件
                    onclickedit = string.Empty;
                    // Only admins with the communicate/bbsmainedit right get the double-click
                    // editor here and the action links further down; others get an empty action
                    // cell.
                    if (bllAdmin.powercheck("communicate", "bbsmainedit"))
                    {
                        onclickedit = " ondblClick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','Bbs/BbsUpdate.aspx?bid=" + item.bid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'bbsmainedit" + item.bid + "',self.frameElement.getAttribute('name'));\"";
                    }

                    ///输出主体部分
                    sb.AppendLine("<div class=\"infolist\"" + onclickedit + ">");
                    sb.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sb.AppendLine("		<tr>");
                    sb.AppendLine("			<td width=\"3%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + item.bid + "\"></td>");
                    sb.AppendLine("			<td width=\"7%\">" + item.bid + "</td>");
                    // The title is shortened with CutStrings at 35 and then HTML-encoded.
                    sb.AppendLine("			<td width=\"40%\" id=\"left\" class=\"padding-left3\">" + HttpUtility.HtmlEncode(StringHelper.CutStrings(item.title, 35)) + "</td>");
                    sb.AppendLine("			<td width=\"15%\">" + item.addtime + "</td>");
                    sb.AppendLine("			<td width=\"5%\">" + item.replynum + "</td>");
                    sb.AppendLine("			<td width=\"5%\" id=\"infotype\">");
                    sb.AppendLine("				<table>");
                    sb.AppendLine("					<tr>");
                    // Both status icons show the ok style only for the value 1 and the no style
                    // for any other value.
                    if (item.istop == 1)
                    {
                        sb.AppendLine("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        sb.AppendLine("						<td><span class=\"select_no\"></span></td>");
                    }
                    sb.AppendLine("					</tr>");
                    sb.AppendLine("				</table>");
                    sb.AppendLine("			</td>");
                    sb.AppendLine("			<td width=\"8%\" id=\"infotype\">");
                    sb.AppendLine("				<table>");
                    sb.AppendLine("					<tr>");
                    if (item.isclass == 1)
                    {
                        sb.AppendLine("						<td><span class=\"audit_ok\" title=\"" + GetText("article_audit_ok") + "\"></span></td>");
                    }
                    else
                    {
                        sb.AppendLine("						<td><span class=\"audit_no\" title=\"" + GetText("article_audit_no") + "\"></span></td>");
                    }
                    sb.AppendLine("					</tr>");
                    sb.AppendLine("				</table>");
                    sb.AppendLine("			</td>");
                    sb.AppendLine("			<td width=\"17%\" id=\"infotype\">");

                    if (bllAdmin.powercheck("communicate", "bbsmainedit"))
                    {
                        sb.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        sb.AppendLine("					<tr>");
                        //回复
                        if (modelbbstypelist.ispage == 1 && item.upbid == 0 && item.replynum == 0)
                        {
                            // The reply link appears only when the post's type has ispage 1, the
                            // post is top-level (upbid 0) and it has no replies yet.
                            sb.AppendLine("						<td><a class=\"setedit\" id=\"rebbsedit" + item.bid + "\" onclick=\"javascript:parent.onbotton('" + this.GetText("forummain_text_replynum") + "','Bbs/BbsAdd.aspx?bid=" + item.bid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'rebbsedit" + item.bid + "',self.frameElement.getAttribute('name'));\" href=\"#body\" title=\"" + this.GetText("forummain_text_replynum") + "\" hidefocus=\"true\">" + this.GetText("forummain_text_replynum") + "</a></td>");
                        }

                        //编辑
                        sb.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" id=\"bbsmainedit" + item.bid + "\" onclick=\"javascript:parent.onbotton('" + this.GetText("setedit_botton") + "','Bbs/BbsUpdate.aspx?bid=" + item.bid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'bbsmainedit" + item.bid + "',self.frameElement.getAttribute('name'));\" href=\"#body\" title=\"" + this.GetText("setedit_botton") + "\" hidefocus=\"true\">" + this.GetText("setedit_botton") + "</a></td>");

                        //回帖管理
                        if (item.replynum > 0)
                        {
                            // Reply management reopens BbsMainList with upbid set to this post's
                            // bid, and the upbid filter then lists that post's replies.
                            sb.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit2\" id=\"rebbsmanlist" + item.bid + "\" onclick=\"javascript:parent.onbotton('" + this.GetText("forummain_text_set_title") + "','Bbs/BbsMainList.aspx?loadfun=bbsmainlist&btid=" + item.btid + "&upbid=" + item.bid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'rebbsmanlist" + item.bid + "',self.frameElement.getAttribute('name'));\" href=\"#body\" title=\"" + this.GetText("forummain_text_set_title") + "\" hidefocus=\"true\">" + this.GetText("forummain_text_set_title") + "</a></td>");
                        }
                        sb.AppendLine("					</tr>");
                        sb.AppendLine("				</table>");
                    }
                    sb.AppendLine("			</td>");
                    sb.AppendLine("		</tr>");
                    sb.AppendLine("	</table>");
                    sb.AppendLine("</div>");
                }
            }
            else
            {
                // When nothing matches, a single placeholder row with the localized empty text is
                // written instead.
                sb.AppendLine("<div class=\"infolist\">");
                sb.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sb.AppendLine("		<tr>");
                sb.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sb.AppendLine("		</tr>");
                sb.AppendLine("	</table>");
                sb.AppendLine("</div>");
            }
            Response.Write(sb);
        }
    }
}
