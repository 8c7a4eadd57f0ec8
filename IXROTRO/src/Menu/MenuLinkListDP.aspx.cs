/*
 * Serves one admin menu-link list request in one of two modes: a bare count, or a page of HTML
 * rows. Page_Load reads the filters from the query and picks the matching links from the full link
 * set. If the request has no form fields, it writes only how many links matched and ends.
 * Otherwise it sorts the matches, cuts out one page and writes each link as a row. Each row
 * carries a checkbox, a sort-order box, a status icon and, with edit permission, edit buttons.
 */
using System;
using System.Data;
using System.Web;
using MySoft.Data;
using GALVATRA.Web;
using MySoft;
using System.Text;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Pager;


namespace IXROTRO.AdminSoft.Menu
{
    public class MenuLinkListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Sort column used unless the request gives both limitkey and limitclass.
        /// </summary>
        string limitkey = "pid";
        /// <summary>
        /// Only the exact value "asc" sorts ascending; any other value sorts descending.
        /// </summary>
        string limitclass = "asc";

        /// <summary>
        /// Page size and offset stay 0 unless MaxPerPage and MinPageid are given, and a page size
        /// of 0 renders no rows.
        /// </summary>
        int maxperpage = 0;
        int minpageid = 0;
        /// <summary>
        /// Status filter: 0 means all, 1 enabled only, 2 disabled only; any other value leaves the
        /// list empty.
        /// </summary>
        int isshow = 0;
        /// <summary>
        /// Parent id to filter by; 0 together with a non-"type" actype means every child link.
        /// </summary>
        int mlid = 0;
        string actype = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            isshow = UrlOper.GetInt("isshow", isshow);
            mlid = UrlOper.GetInt("mlid", mlid);
            actype = GALVATRAPage.GetString("actype");

            if (!Page.IsPostBack)
            {
                SourceList<menulink> newList = new SourceList<menulink>();

                // With actype "type", links are filtered by parent even when mlid is 0, so mlid=0
                // here gives the top-level links (topmlid 0) rather than the children.
                if (!ExpandUtility.StrIsNullOrEmpty(actype) && actype == "type")
                {
                    switch (isshow)
                    {
                        case 0: //全部
                            newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid == mlid);
                            break;
                        case 1://启用
                            newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid == mlid && p.isshow == 1);
                            break;
                        case 2://禁用
                            newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid == mlid && p.isshow == 0);
                            break;
                    }
                }
                else
                {
                    // mlid 0 outside "type" mode selects every link that has a parent, e.g.
                    // isshow=1 gives all enabled child links of every menu.
                    if (mlid == 0)
                    {
                        switch (isshow)
                        {
                            case 0: //全部
                                newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid != 0);
                                break;
                            case 1://启用
                                newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid != 0 && p.isshow == 1);
                                break;
                            case 2://禁用
                                newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid != 0 && p.isshow == 0);
                                break;
                        }
                    }
                    else
                    {
                        switch (isshow)
                        {
                            case 0: //全部
                                newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid == mlid);
                                break;
                            case 1://启用
                                newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid == mlid && p.isshow == 1);
                                break;
                            case 2://禁用
                                newList = new GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid == mlid && p.isshow == 0);
                                break;
                        }
                    }
                }

                // A request with no form fields receives only the match count, and Response.End
                // stops the request so no HTML is built.
                if (Request.Form.Count == 0)
                {
                    Response.Write(newList.Count);
                    Response.End();
                }

                StringBuilder listHTML = new StringBuilder();

                if (newList.Count > 0)
                {
                    // Both keys must be present to override the defaults; supplying just one keeps
                    // the default sort.
                    if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                    {
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }

                    SortProperty sp1 = null;

                    if (limitclass == "asc")
                    {
                        sp1 = new SortProperty(limitkey).Asc;
                    }
                    else
                    {
                        sp1 = new SortProperty(limitkey).Desc;
                    }

                    // mlid is the secondary key, so rows with equal values in the chosen column
                    // keep a stable order by id.
                    SortProperty sp2 = new SortProperty("mlid").Asc;

                    SortComparer<menulink> sort = new SortComparer<menulink>(sp1, sp2);
                    newList = newList.Sort(sort);

                    maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                    minpageid = UrlOper.GetInt("MinPageid", minpageid);

                    // Clamping the offset to the list length keeps GetRange in bounds: with 25
                    // matches, MinPageid 20 and MaxPerPage 10 the page is items 20–24. MinPageid
                    // 30 gives start 25 and count 0, an empty page with no "nothing" row.
                    int start = Math.Min(minpageid, newList.Count);
                    foreach (var model in newList.GetRange(start, Math.Min(maxperpage, newList.Count - start)))
                    {
                        string dblClick = string.Empty;
                        // The HTML-encoded name is used in the title attribute and the name cell.
                        string menuNameHtml = HttpUtility.HtmlEncode(model.menuname);
                        // The name goes inside a JavaScript string within an HTML attribute, so it
                        // is JavaScript-encoded first and then attribute-encoded.
                        string menuNameJs = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(model.menuname));

                        // Without edit permission, double-clicking a row does nothing.
                        if (bllAdmin.powercheck("system", "menulinkedit"))
                        {
                            dblClick = "ondblClick=\"javascript:parent.onbotton('" + menuNameJs + "-" + GetText("setedit_botton") + "','Menu/MenuLinkUpdate.aspx?Id=" + model.mlid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + model.mlid + "',self.frameElement.getAttribute('name'));\"";
                        }

                        listHTML.AppendLine("<div class=\"infolist\" title=\"" + menuNameHtml + "\" onselectstart=\"return false;\" " + dblClick + ">");
                        listHTML.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        listHTML.AppendLine("		<tr>");
                        // The checkbox name selectinfoid matches the field read by the Setting
                        // page's showhide and del actions.
                        listHTML.AppendLine("			<td width=\"3%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.mlid + "\"></td>");
                        // The hidden infoid and the pid box pair up by position for the Setting
                        // page's sort action. Clicking clears the box while it still holds the
                        // stored pid, and leaving it blank restores that value.
                        listHTML.AppendLine("			<td width=\"6%\"><input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + model.mlid + "\"><input type=\"text\" name=\"pid\" size=\"1\" value=\"" + model.pid + "\" class=\"infoInput\" style=\"width:25px;\"  onclick=\"if(this.value=='" + model.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + model.pid + "';}\"></td>");
                        listHTML.AppendLine("			<td width=\"6%\">" + model.mlid + "</td>");
                        listHTML.AppendLine("			<td width=\"30%\">" + menuNameHtml + "</td>");
                        listHTML.AppendLine("			<td width=\"25%\">" + HttpUtility.HtmlEncode(model.loadfun) + "</td>");
                        listHTML.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                        listHTML.AppendLine("				<table>");
                        listHTML.AppendLine("					<tr>");
                        listHTML.Append("						<td>");
                        // Only isshow 1 shows the enabled icon; every other value shows the
                        // disabled one.
                        if (model.isshow == 1)
                        {
                            listHTML.Append("<span class=\"audit_ok\" title=\"" + GetText("article_audit_ok") + "\"></span>");
                        }
                        else
                        {
                            listHTML.Append("<span class=\"audit_no\" title=\"" + GetText("article_audit_no") + "\"></span>");
                        }
                        listHTML.AppendLine("</td>");
                        listHTML.AppendLine("					</tr>");
                        listHTML.AppendLine("				</table>");
                        listHTML.AppendLine("			</td>");
                        listHTML.AppendLine("			<td width=\"20%\" id=\"infotype\">");

                        if (bllAdmin.powercheck("system", "menulinkedit"))
                        {
                            listHTML.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                            listHTML.AppendLine("					<tr>");

                            // The view-fields button appears only when the caller passes
                            // loadfun=menulinklist.
                            if (GALVATRAPage.GetString("loadfun") == "menulinklist")
                            {
                                listHTML.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + menuNameJs + GetText("viewfield_botton") + "','Menu/MenuLinkCList.aspx?loadfun=menulinkclist&mlid=" + model.mlid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'typelist" + model.mlid + "',self.frameElement.getAttribute('name'));\" id=\"typelist" + model.mlid + "\" href=\"#body\" title=\"" + GetText("viewfield_botton") + "\" hidefocus=\"true\">" + GetText("viewfield_botton") + "</a></td>");
                            }
                            listHTML.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + menuNameJs + "-" + GetText("setedit_botton") + "','Menu/MenuLinkUpdate.aspx?Id=" + model.mlid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + model.mlid + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + model.mlid + "\" href=\"#body\" title=\"" + menuNameHtml + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        }
                        listHTML.AppendLine("					</tr>");
                        listHTML.AppendLine("			     </table>");
                        listHTML.AppendLine("			</td>");
                        listHTML.AppendLine("		</tr>");
                        listHTML.AppendLine("	</table>");
                        listHTML.AppendLine("</div>");
                    }
                }
                else
                {
                    // Shown only when nothing matched; a page past the end of a non-empty list
                    // produces no rows.
                    listHTML.AppendLine("<div class=\"infolist\">");
                    listHTML.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    listHTML.AppendLine("		<tr>");
                    listHTML.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                    listHTML.AppendLine("		</tr>");
                    listHTML.AppendLine("	</table>");
                    listHTML.AppendLine("</div>");
                }

                Response.Write(listHTML);
            }
        }
    }
}
