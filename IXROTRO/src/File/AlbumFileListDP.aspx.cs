/*
 * Serves the files of one album to the file list shell. It counts album_file rows whose amid
 * matches the request. A request with no form fields gets just that count, while one with form
 * fields gets HTML rows for one sorted page. Each row shows a checkbox, the id, the encoded title
 * and file name, the add time and a view link to the stored file. For admins with the
 * albumfileedit power, each row also gets an edit action that opens AlbumFileUpdate.aspx through
 * the parent frame. No matching rows yields a single nothing-found row.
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
using GALVATRA.Pager;
using RALDENO.Common;
using MySoft;
using MySoft.Data;

namespace IXROTRO.AdminSoft.File
{
    public class AlbumFileListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Default sort is afid descending; it is overridden only by a valid limitkey and
        /// limitclass pair.
        /// </summary>
        string limitkey = "afid";
        string limitclass = "desc";
        int maxperpage = 0;
        int page_id = 0;
        int amid = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (!IsPostBack)
            {
                // Without amid, the filter uses 0, so only files whose amid is 0 are counted and
                // listed.
                amid = UrlOper.GetInt("amid", amid);
                var where = WhereClip.None;
                where &= album_file._.amid == amid;
                int total = DbSession.Default.Count<album_file>(where);

                // Count probe: without form fields, only the total is written and the response
                // ends.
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
                        // Accepted only when limitkey is a bare identifier and limitclass is asc
                        // or desc in any case. For example, filetitle with asc sorts by title
                        // ascending; otherwise afid desc remains.
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }
                    maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                    page_id = UrlOper.GetInt("page_id", page_id);
                    // page_id is zero-based: page_id=0 with MaxPerPage=10 asks for page 1, the
                    // first ten rows.
                    var list = DbSession.Default.From<album_file>().Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);

                    foreach (album_file model in list)
                    {
                        string mloaction = string.Empty;

                        // Without albumfileedit, the row gets no double-click edit.
                        if (bllAdmin.powercheck("communicate", "albumfileedit"))
                        {
                            mloaction = " ondblClick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','File/AlbumFileUpdate.aspx?afid=" + model.afid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'albumafileedit" + model.afid + "',self.frameElement.getAttribute('name'));\"";
                        }

                        // The title and the file name are HTML-encoded before output.
                        sb.AppendLine("<div class=\"infolist\" title=\"" + HttpUtility.HtmlEncode(model.filetitle) + "\" onselectstart=\"return false;\"" + mloaction + ">");
                        sb.AppendLine("     <table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        sb.AppendLine("		<tr>");
                        sb.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.afid + "\"></td>");
                        sb.AppendLine("			<td width=\"8%\">" + model.afid + "</td>");
                        sb.AppendLine("			<td width=\"40%\">" + HttpUtility.HtmlEncode(model.filetitle) + "</td>");
                        sb.AppendLine("			<td width=\"20%\">" + HttpUtility.HtmlEncode(model.filename) + "</td>");
                        sb.AppendLine("			<td width=\"14%\">" + model.addtime + "</td>");
                        sb.AppendLine("			<td width=\"13%\" id=\"infotype\">");
                        sb.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                        sb.AppendLine("					<tr>");
                        sb.AppendLine("						<td>");
                        // The view URL is AdminUrl, filepath and filename joined by plain
                        // concatenation, with no separator added. The whole URL is
                        // attribute-encoded and opens in a new window.
                        sb.AppendLine("							<a class=\"setedit\" target=\"_blank\" href=\"" + HttpUtility.HtmlAttributeEncode(GALVATRACommon.AdminUrl() + model.filepath + model.filename) + "\" hidefocus=\"true\">" + GetText("filemanage_view_botton") + "</a>");
                        sb.AppendLine("						</td>");
                        // The edit link's id, albumafileedit plus afid, is the same name the
                        // double-click handler gives its tab.
                        if (bllAdmin.powercheck("communicate", "albumfileedit"))
                        {
                            sb.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + GetText("setedit_botton") + "','File/AlbumFileUpdate.aspx?afid=" + model.afid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'albumafileedit" + model.afid + "',self.frameElement.getAttribute('name'));\" id=\"albumafileedit" + model.afid + "\" href=\"#body\" title=\"" + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        }
                        sb.AppendLine("					</tr>");
                        sb.AppendLine("				</table>");
                        sb.AppendLine("			</td>");
                        sb.AppendLine("		</tr>");
                        sb.AppendLine("	</table>");
                        sb.AppendLine("</div>");
                    }
                }
                else
                {
                    // Empty result: one centered row with the localized nothing-found text.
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
