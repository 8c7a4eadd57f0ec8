/*
 * Serves the admin message list for one form group as HTML fragments. A request that posts no form
 * fields gets only the count of matching entries, while a request with posted fields gets one
 * window of rows. Entries are loaded for the fgid query value and filtered by reply state. They
 * are then sorted by a requested or default key and cut to the item window given by MinPageid and
 * MaxPerPage. Each row is written as markup straight to the response.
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
using GALVATRA.Model;
using MySoft;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Form
{
    public partial class MessListDP : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAFormValue bllFormValue = new GALVATRAFormValue();
        /// <summary>
        /// Default sort column and direction, used unless both limitkey and limitclass come with
        /// the request.
        /// </summary>
        private string limitkey = "fvid";
        private string limitclass = "desc";
        /// <summary>
        /// Rows per window; it stays 0, and so no rows are written, unless the MaxPerPage query
        /// value is given.
        /// </summary>
        private int maxperpage = 0;
        /// <summary>
        /// Zero-based offset of the first entry shown, not a page number; it comes from MinPageid.
        /// </summary>
        private int minpageid = 0;
        /// <summary>
        /// Reply filter: 1 keeps replied entries, 2 keeps unreplied ones, and any other value keeps
        /// all.
        /// </summary>
        private int isreply = 0;
        /// <summary>
        /// Read once when the page object is built; it is 0 when the query string lacks fgid, and
        /// only entries whose fgid equals this value are listed.
        /// </summary>
        private int fgid = UrlOper.GetInt("fgid", 0);
        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
            {
                return;
            }

            // Every entry of the group is fetched and then filtered, sorted and paged in memory,
            // so the total below reflects the reply filter but not the page window.
            var listvalue = DbSession.Default.From<form_value>().Where(form_value._.fgid == fgid).ToList();
            this.isreply = UrlOper.GetInt("isreply", isreply);
            switch (isreply)
            {
                case 1:
                    listvalue = listvalue.FindAll(p => p.isreply == 1); break;
                case 2:
                    listvalue = listvalue.FindAll(p => p.isreply == 0); break;
            }

            int totalcount = listvalue.Count;
            // A request with no posted form fields gets the bare total as the whole body, and the
            // response ends here, so nothing below runs for it.
            if (Request.Form.Count == 0) { Response.Write(totalcount); Response.End(); }
            StringBuilder strBuilder = new StringBuilder();
            if (totalcount > 0)
            {
                //检查是否有排序数据
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    // Both values must be non-empty to take effect; if either is empty, the
                    // fvid/desc defaults stay in force.
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                SortProperty sortProperty = null;
                // Only the exact string "asc" sorts ascending; any other limitclass, including
                // "ASC", sorts descending.
                if (limitclass == "asc")
                {
                    sortProperty = new SortProperty(limitkey).Asc;
                }
                else
                {
                    sortProperty = new SortProperty(limitkey).Desc;
                }
                SortComparer<form_value> comparer = new SortComparer<form_value>(new SortProperty[] { sortProperty });
                listvalue = listvalue.Sort(comparer);
                //根据页码取当前页数据
                this.maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                this.minpageid = UrlOper.GetInt("MinPageid", minpageid);
                // Clamping keeps GetRange in bounds. With 25 entries, MinPageid 20 and MaxPerPage
                // 10, start is 20 and min(10, 5) yields entries 20 to 24. With MinPageid 30, start
                // becomes 25 and the count 0, so no rows are written.
                int start = Math.Min(minpageid, listvalue.Count);
                foreach (form_value modelllistvalue in listvalue.GetRange(start, Math.Min(maxperpage, listvalue.Count - start)))
                {
                    // Double-clicking a row opens MessRead for its fvid through the parent frame's
                    // onbotton, passing the current iframe name; the random freshid makes each
                    // opened URL distinct.
                    strBuilder.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" ondblClick=\"javascript:parent.onbotton('" + GetText("formmessmain_text_set_botton") + "','Form/MessRead.aspx?fvid=" + modelllistvalue.fvid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'messageedit" + modelllistvalue.fvid + "',self.frameElement.getAttribute('name'));\">");
                    strBuilder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strBuilder.AppendLine("		<tr>");
                    // The checkbox value carries the entry's fvid, so selected rows are identified
                    // by id.
                    strBuilder.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"messselectinfoid\" value=\"" + modelllistvalue.fvid + "\"></td>");
                    strBuilder.AppendLine("			<td width=\"10%\">" + modelllistvalue.fvid + "</td>");
                    strBuilder.AppendLine("			<td width=\"60%\">" + modelllistvalue.addtime + "</td>");
                    strBuilder.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    strBuilder.AppendLine("				<table>");
                    strBuilder.AppendLine("					<tr>");
                    // Only isreply 1 shows the ok marker; 0 or any other value shows the
                    // not-replied marker.
                    if (modelllistvalue.isreply == 1)
                    {
                        strBuilder.AppendLine("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        strBuilder.AppendLine("						<td><span class=\"select_no\"></span></td>");
                    }
                    strBuilder.AppendLine("					</tr>");
                    strBuilder.AppendLine("				</table>");
                    strBuilder.AppendLine("			</td>");
                    strBuilder.AppendLine("			<td width=\"15%\" id=\"infotype\">");
                    strBuilder.AppendLine("				<table>");
                    strBuilder.AppendLine("					<tr>");
                    // The link's element id equals the messageedit name passed to onbotton, and
                    // the link passes false where the row double-click passes true.
                    strBuilder.AppendLine("						<td><a class=\"setedit3\" onclick=\"javascript:parent.onbotton('" + GetText("formmessmain_text_set_botton") + "','Form/MessRead.aspx?archive=formmessmain&action=read&fvid=" + modelllistvalue.fvid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'messageedit" + modelllistvalue.fvid + "',self.frameElement.getAttribute('name'));\" id=\"messageedit" + modelllistvalue.fvid + "\" href=\"#body\" title=\"" + GetText("formmessmain_text_set_botton") + "\" hidefocus=\"true\">" + GetText("formmessmain_text_set_botton") + "</a></td>");
                    strBuilder.AppendLine("					</tr>");
                    strBuilder.AppendLine("				</table>");
                    strBuilder.AppendLine("			</td>");
                    strBuilder.AppendLine("		</tr>");
                    strBuilder.AppendLine("	</table>");
                    strBuilder.AppendLine("</div>");
                }
            }
            else
            {
                // When no entries remain after filtering, a single row with the localized
                // nothing-to-list text stands in for the list.
                strBuilder.AppendLine("<div class=\"infolist\">");
                strBuilder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strBuilder.AppendLine("		<tr>");
                strBuilder.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                strBuilder.AppendLine("		</tr>");
                strBuilder.AppendLine("	</table>");
                strBuilder.AppendLine("</div>");
            }
            Response.Write(strBuilder);
        }
    }
}
