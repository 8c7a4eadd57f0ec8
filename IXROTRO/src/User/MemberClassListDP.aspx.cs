/*
 * Produces the member class rows for the list page as an HTML fragment. Page_Load loads all
 * classes through bllMemberClass and narrows them by the isinter and isclass query codes. When no
 * form fields were posted it answers with just the count; otherwise it sorts the classes by mcid
 * descending, cuts one page out with MinPageid and MaxPerPage, and writes one div per class. Edit
 * links and double-click handlers appear only for admins with the member/classedit power.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using MySoft;
using MySoft.Data;

using GALVATRA.Caches;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Config;
using GALVATRA.Pager;

using RALDENO.Common;
using IXROTRO.AdminSoft.Control;

namespace IXROTRO.AdminSoft.User
{
   public class MemberClassListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMemberClass bllMemberClass = new GALVATRAMemberClass();
        /// <summary>
        /// Paging defaults. With no MaxPerPage in the query, maxperpage stays 0 and the page range
        /// is empty.
        /// </summary>
        int maxperpage = 0;
        int minpageid = 0;
        /// <summary>
        /// Filter codes, used for both isinter and isclass: 1 keeps rows whose flag is 1, 2 keeps
        /// rows whose flag is 0, and any other value, 0 included, keeps all rows.
        /// </summary>
        int isinter = 0;
        int isclass = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;
            isinter = UrlOper.GetInt("isinter", isinter);
            isclass = UrlOper.GetInt("isclass", isclass);

            SourceList<member_class> getModelList = bllMemberClass.GetAll();
            switch (isinter)
            {
                case 1:
                    getModelList = getModelList.FindAll(p => p.isinter == 1);
                    break;
                case 2:
                    getModelList = getModelList.FindAll(p => p.isinter == 0);
                    break;
            }

            // The isclass filter runs on what the isinter filter left, so both narrow the same
            // list.
            switch (isclass)
            {
                case 1:
                    getModelList = getModelList.FindAll(p => p.isclass == 1);
                    break;
                case 2:
                    getModelList = getModelList.FindAll(p => p.isclass == 0);
                    break;
            }
            #region 加载数据
            // A request with no posted form fields gets only the filtered count, for example "12",
            // and ends here; only a form post gets the rows. The count is taken before paging, so
            // it covers every filtered class.
            if (Request.Form.Count == 0)
            {
                Response.Write(getModelList.Count);
                Response.End();
            }
            StringBuilder str = new StringBuilder();
            if (getModelList.Count > 0)
            {
                SortProperty sp = null;
                sp = new SortProperty("mcid").Desc;
                SortComparer<member_class> comparer = new SortComparer<member_class>(sp);
                // After sorting, the highest mcid comes first.
                getModelList = getModelList.Sort(comparer);
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                minpageid = UrlOper.GetInt("MinPageid", minpageid);
                // start is clamped to the count and the length to what remains, so the range never
                // passes the end. With 25 classes, MinPageid=20 and MaxPerPage=10 give start 20
                // and 5 rows; MinPageid=30 gives start 25 and 0 rows.
                int start = Math.Min(minpageid, getModelList.Count);
                foreach (member_class model in getModelList.GetRange(start, Math.Min(maxperpage, getModelList.Count - start)))
                {
                    string ondblClick = string.Empty;
                    // The edit power is checked for each row, both here and again for the edit
                    // link further down.
                    if (bllAdmin.powercheck("member", "classedit"))
                    {
                        // A double-click opens MemberClassUpdate.aspx for this mcid through the
                        // parent's onbotton, passing a random freshid and this frame's name as
                        // iframename.
                        ondblClick = " ondblClick=\"javascript:parent.onbotton('"+GetText("memclassmanage_edit_title")+"','User/MemberClassUpdate.aspx?mcid=" + model.mcid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'memberclassedit" + model.mcid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    // rankname is HTML-encoded both in this title and in its table cell.
                    str.AppendLine(@"<div class=""infolist"" onselectstart=""return false;"" title=""" + System.Web.HttpUtility.HtmlEncode(model.rankname) + @"""" + ondblClick + ">");
                    str.AppendLine(@"	<table border=""0"" style=""border-collapse:collapse"" width=""100%"" bordercolor=""#FFFFFF"">");
                    str.AppendLine(@"		<tr>");
                    // Only classes with lockin 0 get a selectinfoid checkbox; a locked class shows
                    // an empty cell instead.
                    if (model.lockin == 0)
                    {
                        str.AppendLine(@"			<td width=""10%""><input type=""checkbox"" name=""selectinfoid"" value=""" + model.mcid + @"""></td>");
                    }
                    else
                    {
                        str.AppendLine(@"			<td width=""10%""></td>");
                    }

                    str.AppendLine(@"			<td width=""10%"">" + model.mcid + @"</td>");

                    str.AppendLine(@"			<td width=""40%"">" + System.Web.HttpUtility.HtmlEncode(model.rankname) + @"</td>");
                    str.AppendLine(@"			<td width=""10%"">" + model.integra + @"</td>");

                    str.AppendLine(@"			<td width=""10%"" id=""infotype"">");
                    str.AppendLine(@"				<table>");
                    str.AppendLine(@"					<tr>");
                    // isinter shows as an icon span: select_ok for 1 and select_no for any other
                    // value.
                    if (model.isinter == 1)
                    {
                        str.AppendLine(@"						<td><span class=""select_ok""></span></td>");
                    }
                    else
                    {
                        str.AppendLine(@"						<td><span class=""select_no""></span></td>");
                    }
                    str.AppendLine(@"					</tr>");
                    str.AppendLine(@"				</table>");
                    str.AppendLine(@"			</td>");

                    str.AppendLine(@"			<td width=""10%"" id=""infotype"">");
                    str.AppendLine(@"				<table>");
                    str.AppendLine(@"					<tr>");
                    // isclass 1 shows the open text; any other value shows the close text.
                    if (model.isclass == 1)
                    {
                        str.AppendLine(@"						<td><font class=""colorthree strong"">" + GetText("open_botton_title") + "</font></td>");
                    }
                    else
                    {
                        str.AppendLine(@"						<td><font class=""colorgreg strong"">" + GetText("close_botton_title") + "</font></td>");
                    }
                    str.AppendLine(@"					</tr>");
                    str.AppendLine(@"				</table>");
                    str.AppendLine(@"			</td>");

                    str.AppendLine(@"			<td width=""10%"" id=""infotype"">");
                    // Without the edit power, the last cell is left empty.
                    if (bllAdmin.powercheck("member", "classedit"))
                    {
                        str.AppendLine(@"				<table border=""0"" style=""border-collapse:collapse"" bordercolor=""#FFFFFF"">");
                        str.AppendLine(@"					<tr>");
                        str.AppendLine(@"						<td><a class=""setedit"" onclick=""javascript:parent.onbotton('" + GetText("memclassmanage_edit_title") + "','User/MemberClassUpdate.aspx?mcid=" + model.mcid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'memberclassedit" + model.mcid + "',self.frameElement.getAttribute('name'));\" id=\"memberclassedit" + model.mcid + "\" href=\"#body\" title=\"" + model.rankname + "" + GetText("memclassmanage_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        str.AppendLine(@"					</tr>");
                        str.AppendLine(@"				</table>");
                    }
                    str.AppendLine(@"			</td>");
                    str.AppendLine(@"		</tr>");
                    str.AppendLine(@"	</table>");
                    str.AppendLine(@"</div>");
                }
            }
            else
            {
                // This branch is reached only for a form post whose filters leave no classes.
                str.AppendLine(@"<div class=""infolist"">");
                str.AppendLine(@"<table border=""0"" style=""border-collapse:collapse"" width=""100%"" bordercolor=""#FFFFFF"">");
                str.AppendLine(@"	<tr>");
                str.AppendLine(@"	    <td align=""center"">" + GetText("list_nothing_title") + "</td>");
                str.AppendLine(@"	</tr>");
                str.AppendLine(@"</table>");
                str.AppendLine(@"</div>");
            }
            #endregion
            Response.Write(str);
        }
    }
}
