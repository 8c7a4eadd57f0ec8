/*
 * Serves album list data to the list shell in two modes. It builds a filter from isclass and istop
 * and counts the matching album_images rows. A request with no form fields gets only that count
 * and ends; a request carrying form fields gets HTML rows for one sorted page. Each row holds a
 * checkbox, the id, the encoded title, the add time and an audit icon taken from isclass. For
 * admins with the albumedit power, each row also gets actions that call parent.onbotton to open
 * AlbumUpdate.aspx or AlbumFileList.aspx. No matching rows yields a single nothing-found row.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Pager;
using MySoft;
using MySoft.Data;

namespace IXROTRO.AdminSoft.File
{
    public class AlbuMadminListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Default sort is amid descending; it is replaced only when the request supplies a valid
        /// key and direction pair.
        /// </summary>
        string limitkey = "amid";
        string limitclass = "desc";
        /// <summary>
        /// Stays 0 unless MaxPerPage is sent. page_id is zero-based here, and the pager receives
        /// page_id + 1.
        /// </summary>
        int maxperpage = 0;
        int page_id = 0;
        int isclass = 0;
        int istop = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (!IsPostBack)
            {
                isclass = UrlOper.GetInt("isclass", isclass);
                istop = UrlOper.GetInt("istop", istop);
                // Starts from no condition, so each switch below can AND on its own clause.
                var where = WhereClip.None;
                // Filter codes: 1 keeps rows whose flag is 1, 2 keeps rows whose flag is 0, and
                // any other value, including the default 0, leaves that flag unfiltered. For
                // example, isclass=2&istop=1 selects albums with isclass 0 and istop 1.
                switch (isclass)
                {
                    case 1: where &= album_images._.isclass == 1; break;
                    case 2: where &= album_images._.isclass == 0; break;
                }
                switch (istop)
                {
                    case 1: where &= album_images._.istop == 1; break;
                    case 2: where &= album_images._.istop == 0; break;
                }
                // The count uses the same filter as the page query below, so the total the client
                // pages by matches the rows it receives.
                int total = DbSession.Default.Count<album_images>(where);

                // A request without form fields is the count probe: only the number is written,
                // and the response ends here, so nothing below runs.
                if (Request.Form.Count == 0)
                {
                    Response.Write(total);
                    Response.End();
                }

                StringBuilder sb = new StringBuilder();
                if (total > 0)
                {
                    //默认排序
                    if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass"))
                        && Regex.IsMatch(GALVATRAPage.GetString("limitkey"), "^[A-Za-z_][A-Za-z0-9_]*$") && Regex.IsMatch(GALVATRAPage.GetString("limitclass"), "^(?i:asc|desc)$"))
                    {
                        // Both values must be present and valid, or both defaults stay. limitkey
                        // must be a bare identifier and limitclass must be asc or desc in any
                        // case, because the two are joined into the ORDER BY text. For example,
                        // title with ASC sorts by title, while "title desc" as a key is rejected
                        // and amid desc is kept.
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }
                    maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                    page_id = UrlOper.GetInt("page_id", page_id);
                    // Fetches one page of the filtered, sorted set: MaxPerPage=20 with page_id=2
                    // asks the pager for page 3, which is rows 41 to 60.
                    var list = DbSession.Default.From<album_images>().Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);

                    foreach (album_images model in list)
                    {
                        // Stays empty for admins without the albumedit power, so their rows get no
                        // double-click editing.
                        string mloaction = string.Empty;

                        if (bllAdmin.powercheck("communicate", "albumedit"))
                        {
                            // Double-clicking opens AlbumUpdate.aspx through the parent frame's
                            // onbotton, using the tab name articleeditbotton plus amid, the same
                            // id the edit link below carries. freshid=Math.random() makes each
                            // load's URL distinct.
                            mloaction = " ondblClick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','File/AlbumUpdate.aspx?amid=" + model.amid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'articleeditbotton" + model.amid + "',self.frameElement.getAttribute('name'));\"";
                        }

                        // The title is HTML-encoded both in the tooltip attribute and in its cell.
                        sb.AppendLine("<div class=\"infolist\" title=\"" + HttpUtility.HtmlEncode(model.title) + "\" onselectstart=\"return false;\"" + mloaction + ">");
                        sb.AppendLine("     <table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        sb.AppendLine("		<tr>");
                        sb.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.amid + "\"></td>");
                        sb.AppendLine("			<td width=\"10%\">" + model.amid + "</td>");
                        sb.AppendLine("			<td width=\"40%\">" + HttpUtility.HtmlEncode(model.title) + "</td>");
                        sb.AppendLine("			<td width=\"15%\">" + model.addtime + "</td>");

                        sb.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                        sb.AppendLine("				<table>");
                        sb.AppendLine("					<tr>");
                        // isclass 1 shows the audit_ok icon; any other value shows audit_no.
                        if (model.isclass == 1)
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

                        sb.AppendLine("			<td width=\"20%\" id=\"infotype\">");
                        // The action cell is always written, but its links appear only for
                        // albumedit holders.
                        if (bllAdmin.powercheck("communicate", "albumedit"))
                        {
                            sb.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                            sb.AppendLine("					<tr>");
                            // The view link opens AlbumFileList.aspx for this album, with
                            // loadfun=albumfilelist.
                            sb.AppendLine("						<td><a class=\"setedit3\" onclick=\"javascript:parent.onbotton('" + GetText("albummain_botton_view") + "','File/AlbumFileList.aspx?loadfun=albumfilelist&amid=" + model.amid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'typelist" + model.amid + "',self.frameElement.getAttribute('name'));\" id=\"typelist" + model.amid + "\" href=\"#body\" title=\"" + GetText("albummain_botton_view") + "\" hidefocus=\"true\">" + GetText("albummain_botton_view") + "</a></td>");
                            sb.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','File/AlbumUpdate.aspx?amid=" + model.amid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'articleeditbotton" + model.amid + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + model.amid + "\" href=\"#body\" title=\"" + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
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
                    // Empty result: one centered row with the localized nothing-found text
                    // replaces the list.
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
}
