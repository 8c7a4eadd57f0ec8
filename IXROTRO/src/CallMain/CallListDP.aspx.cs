/*
 * Serves the call list in two steps that use the same filters. A request with no form fields gets
 * back only the number of matching records. A request with form fields gets an HTML fragment for
 * one page of those records. Records are limited to the current language, optionally filtered on
 * isclass, sorted by a requested field and direction, then sliced by MinPageid and MaxPerPage.
 * Edit links and double-click handlers appear only when the admin holds the communicate/calledit
 * power.
 */
using System;
using System.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;
using System.Data;
using MySoft.Data;

namespace IXROTRO.AdminSoft.CallMain
{
    public partial class CallListDP : GALVATRA.Web.AdminPage
    {
        private GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        private GALVATRA.Web.GALVATRACalling bllCalling = new GALVATRA.Web.GALVATRACalling();

        /// <summary>
        /// The default sort is cid descending. It is replaced only when both limitkey and
        /// limitclass are present in the request.
        /// </summary>
        private string limitkey = "cid";
        private string limitclass = "desc";
        /// <summary>
        /// Both paging values default to 0, so a request without MaxPerPage yields an empty slice,
        /// because the length is Math.Min(0, ...) = 0.
        /// </summary>
        private int maxperpage = 0;
        private int minpageid = 0;
        private int isclass = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
                return;

            SourceList<calling> modelAll = bllCalling.GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
            isclass = UrlOper.GetInt("isclass", isclass);
            // isclass 1 keeps records with isclass == 1, 2 keeps records with isclass == 0, and
            // any other value, including the default 0, keeps all.
            switch (isclass)
            {
                case 1:
                    modelAll = modelAll.FindAll(p => p.isclass == 1);
                    break;
                case 2:
                    modelAll = modelAll.FindAll(p => p.isclass == 0);
                    break;
            }
            int count = modelAll.Count;
            // With no posted form fields only the filtered count is written, and Response.End
            // stops the page there, so no HTML follows.
            if (Request.Form.Count == 0)
            {
                //返回执行条数
                Response.Write(count);
                Response.End();
            }

            System.Text.StringBuilder sbAll = new System.Text.StringBuilder();
            if (count > 0)
            {
                if (GALVATRAPage.GetString("limitkey").StrIsNullOrEmpty() == false)
                {
                    // The inner test also requires limitclass, so a key sent without a direction
                    // leaves both defaults in place.
                    if (GALVATRAPage.GetString("limitkey").StrIsNullOrEmpty() == false && GALVATRAPage.GetString("limitclass").StrIsNullOrEmpty() == false)
                    {
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }
                }
                MySoft.SortProperty sp = null;
                // Any direction other than exactly "asc" sorts descending.
                if (limitclass == "asc")
                    sp = new MySoft.SortProperty(limitkey).Asc;
                else
                    sp = new MySoft.SortProperty(limitkey).Desc;
                MySoft.SortComparer<calling> comparer = new MySoft.SortComparer<calling>(sp);
                modelAll = modelAll.Sort(comparer);

                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                minpageid = UrlOper.GetInt("MinPageid", minpageid);

                // Clamping start keeps GetRange in range. With 25 records, MinPageid 20 and
                // MaxPerPage 10, start is 20 and the length is Math.Min(10, 5) = 5. With MinPageid
                // 40, start is 25 and the length is Math.Min(10, 0) = 0, giving an empty page.
                int start = Math.Min(minpageid, modelAll.Count);
                foreach (calling model in modelAll.GetRange(start, Math.Min(maxperpage, modelAll.Count - start)))
                {
                    //双击调用编辑,单击编辑
                    string changeclass = string.Empty;
                    // The double-click handler opens the same CallUpdate tab as the edit link
                    // further down, with a random freshid and the current iframe name. It differs
                    // only in passing true where the link passes false.
                    if (bllAdmin.powercheck("communicate", "calledit"))
                        changeclass = " ondblClick=\"javascript:parent.onbotton('" + GetText("callmain_edit_title") + "','CallMain/CallUpdate.aspx?cid=" + model.cid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'calledit" + model.cid + "',self.frameElement.getAttribute('name'));\"";

                    // The title joins the attribute-encoded name and the type name. model.type
                    // must have a value, because .Value is read here and again in the type column.
                    sbAll.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlAttributeEncode(model.name) + "-" + bllCalling.GetTypeName(model.type.Value) + "\"" + changeclass + ">");
                    sbAll.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sbAll.AppendLine("		<tr>");
                    // Each row posts its cid as a selectinfoid checkbox and a hidden infoid, next
                    // to a pid text box, so the form carries ids and pid values in matching order.
                    sbAll.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.cid + "\"></td>");
                    sbAll.AppendLine("			<td width=\"10%\">");
                    sbAll.AppendLine("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + model.cid + "\">");
                    // Clicking the pid box clears it while it still holds the stored pid and
                    // otherwise selects its text. Leaving it empty restores the stored pid.
                    sbAll.AppendLine("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + model.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + model.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + model.pid + "';}\">");
                    sbAll.AppendLine("			</td>");
                    sbAll.AppendLine("			<td width=\"10%\">" + model.cid + "</td>");
                    sbAll.AppendLine("			<td width=\"30%\">" + HttpUtility.HtmlEncode(model.name) + "</td>");
                    sbAll.AppendLine("			<td width=\"20%\">" + bllCalling.GetTypeName(model.type.Value) + "</td>");
                    sbAll.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    sbAll.AppendLine("				<table>");
                    sbAll.AppendLine("					<tr>");
                    // isclass 1 shows the audit-ok text; any other value shows the audit-no text.
                    if (model.isclass == 1)
                        sbAll.AppendLine("						<td><font class=\"colorthree strong\">" + GetText("callmain_audit_ok") + "</td>");
                    else
                        sbAll.AppendLine("						<td><font class=\"colorgreg strong\">" + GetText("callmain_audit_no") + "</td>");
                    sbAll.AppendLine("					</tr>");
                    sbAll.AppendLine("				</table>");
                    sbAll.AppendLine("			</td>");
                    sbAll.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    if (bllAdmin.powercheck("communicate", "calledit"))
                    {
                        sbAll.AppendLine("				<table>");
                        sbAll.AppendLine("					<tr>");
                        sbAll.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("callmain_edit_title") + "','CallMain/CallUpdate.aspx?cid=" + model.cid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'calledit" + model.cid + "',self.frameElement.getAttribute('name'));\" id=\"calledit" + model.cid + "\" href=\"#body\" title=\"" + GetText("callmain_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        sbAll.AppendLine("					</tr>");
                        sbAll.AppendLine("				</table>");
                    }
                    sbAll.AppendLine("			</td>");
                    sbAll.AppendLine("		</tr>");
                    sbAll.AppendLine("	</table>");
                    sbAll.AppendLine("</div>");
                }
            }
            else
            {
                // When no record matches, a single centred placeholder row is written instead of
                // the list.
                sbAll.AppendLine("<div class=\"infolist\">");
                sbAll.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sbAll.AppendLine("		<tr>");
                sbAll.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sbAll.AppendLine("		</tr>");
                sbAll.AppendLine("	</table>");
                sbAll.AppendLine("</div>");
            }
            Response.Write(sbAll);
        }
    }
}
