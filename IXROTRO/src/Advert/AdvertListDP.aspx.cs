/*
 * Serves advert list data for one filter in two steps. A request with no form fields gets only the
 * number of matching adverts. A request with form fields gets one page of HTML rows. The filter
 * combines the language, an optional ad type, and the enable and time flags. The sort key and
 * direction come from limitkey and limitclass only when IsSafeOrder accepts both. Edit and copy
 * controls appear only for admins holding the advertedit right. All output is written straight to
 * the response.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Caches;
using GALVATRA.Model;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    ///添加:2011年06月08日
    /// 说明:分页获取广告
    /// </summary>
    public class AdvertListDP :GALVATRA.Web.AdminPage
    {
        /// <summary>
        /// Used here only for the per-row advertedit permission checks.
        /// </summary>
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        /// <summary>
        /// Turns each row's atid into the type name shown in its own column.
        /// </summary>
        GALVATRAAdvertType bllAdvertType = new GALVATRAAdvertType();

        /// <summary>
        /// The default order is adid descending, so the newest adverts come first. It is replaced
        /// only when both request values pass IsSafeOrder.
        /// </summary>
        private string limitkey = "adid";
        private string limitclass = "desc";
        /// <summary>
        /// Both start at 0 and are overwritten from MaxPerPage and page_id just before the page
        /// query.
        /// </summary>
        private int maxperpage = 0;
        private int page_id = 0;

        private int atid = 0;
        /// <summary>
        /// isclass and istime are three-way codes: 1 matches flag 1, 2 matches flag 0, and any
        /// other value adds no condition.
        /// </summary>
        private int isclass = 0;
        private int istime = 0;

        /// <summary>
        /// The key must start with a letter or underscore and contain only letters, digits and
        /// underscores. The direction must be asc or desc in any letter case. For example, "pid"
        /// with "DESC" passes, while "pid desc" or "up" fails. Both strings are joined verbatim
        /// into the OrderByClip text below.
        /// </summary>
        private static bool IsSafeOrder(string key, string cls)
        {
            return Regex.IsMatch(key, "^[A-Za-z_][A-Za-z0-9_]*$")
                && (string.Equals(cls, "asc", StringComparison.OrdinalIgnoreCase) || string.Equals(cls, "desc", StringComparison.OrdinalIgnoreCase));
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (!IsPostBack)
            {
                isclass = UrlOper.GetInt("isclass", isclass);
                istime = UrlOper.GetInt("istime", istime);
                atid = UrlOper.GetInt("atid", atid);

                // The language condition is always present, and each later test ANDs one more
                // condition onto it.
                var where = advert._.lng == GALVATRACommon.Lng;
                // An atid of 0 or less means adverts of every type.
                if (atid > 0)
                {
                    where = where && advert._.atid == atid;
                }

                // For example, isclass=2 adds isclass == 0, which lists only disabled adverts.
                switch (isclass)
                {
                    case 1:
                        where = where && advert._.isclass == 1;
                        break;
                    case 2:
                        where = where && advert._.isclass == 0;
                        break;
                }

                switch (istime)
                {
                    case 1:
                        where = where && advert._.istime == 1;
                        break;
                    case 2:
                        where = where && advert._.istime == 0;
                        break;
                }

                // The count uses the same where as the page query, so the reported total agrees
                // with the rows served.
                int num = DbSession.Default.Count<advert>(where);
                // A request without form fields is the count probe: only the number is written,
                // and Response.End stops the request there.
                if (Request.Form.Count == 0)
                {
                    Response.Write(num);
                    Response.End();
                }

                StringBuilder sb = new StringBuilder();
                // With no matches, no page query runs and a single centred row with the
                // list_nothing_title text is sent.
                if (num > 0)
                {
                    // Both values must be non-empty and pass IsSafeOrder, otherwise adid desc
                    // stays in force.
                    if (!GALVATRAPage.GetString("limitkey").StrIsNullOrEmpty() && !GALVATRAPage.GetString("limitclass").StrIsNullOrEmpty()
                        && IsSafeOrder(GALVATRAPage.GetString("limitkey"), GALVATRAPage.GetString("limitclass")))
                    {
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }
                    maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                    // The request's page_id is passed to ToList plus one, so page_id 0 asks for
                    // page 1, holding the first maxperpage rows.
                    page_id = UrlOper.GetInt("page_id", page_id);

                    var list = DbSession.Default.From<advert>()
                        .Where(where)
                        .OrderBy(new OrderByClip(limitkey + " " + limitclass))
                        .GetPage(maxperpage)
                        .ToList(page_id + 1);

                    
                    foreach (advert item in list)
                    {
                        string strAction = string.Empty;
                        // With the advertedit right, double-clicking the row opens
                        // AdvertUpdate.aspx in edit mode through parent.onbotton. A random freshid
                        // and the current frame name are appended to the URL.
                        if (bllAdmin.powercheck("communicate", "advertedit"))
                        {
                            strAction = " ondblClick=\"javascript:parent.onbotton('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(item.title)) + "-" + GetText("setedit_botton") + "','Advert/AdvertUpdate.aspx?adid=" + item.adid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.adid + "',self.frameElement.getAttribute('name'));\"";
                        }
                        sb.AppendLine("<div class=\"infolist\" title=\"" + HttpUtility.HtmlAttributeEncode(item.title) + " - " + item.addtime + "\" onselectstart=\"return false;\"" + strAction + ">");
                        sb.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        sb.AppendLine("		<tr>");
                        sb.AppendLine("			<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + item.adid + "\"></td>");
                        // The hidden infoid and the pid box (read by AdvertSetting sort) hold each row's id and sort value
                        // side by side. The box is cleared on click while it still shows the
                        // stored pid, and that pid is restored if the box is left empty.
                        sb.AppendLine("			<td width=\"8%\"><input type=\"hidden\" name=\"infoid\" value=\"" + item.adid + "\"><input type=\"text\" name=\"pid\" size=\"3\" value=\"" + item.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + item.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + item.pid + "';}\"></td>");
                        sb.AppendLine("			<td width=\"8%\">" + item.adid + "</td>");
                        sb.AppendLine("			<td width=\"38%\">" + HttpUtility.HtmlEncode(item.title) + "</td>");
                        // .Value reads the nullable atid, so every listed advert is expected to
                        // have a type.
                        sb.AppendLine("			<td width=\"20%\">" + bllAdvertType.GetTypeName(item.atid.Value) + "</td>");
                        sb.AppendLine("			<td width=\"8%\" id=\"infotype\">");
                        sb.AppendLine("				<table>");
                        sb.AppendLine("					<tr>");
                        // Only isclass 1 shows the audit_ok icon; any other value shows audit_no.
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
                        sb.AppendLine("			<td width=\"13%\" id=\"infotype\">");
                        // Edit and copy both open AdvertUpdate.aspx and differ only in type=edit
                        // versus type=add.
                        if (bllAdmin.powercheck("communicate", "advertedit"))
                        {
                            sb.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                            sb.AppendLine("					<tr>");
                            sb.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(item.title)) + "-" + GetText("setedit_botton") + "','Advert/AdvertUpdate.aspx?adid=" + item.adid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.adid + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + item.adid + "\" href=\"#body\" title=\"" + HttpUtility.HtmlAttributeEncode(item.title) + GetText("setedit_botton") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                            sb.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(item.title)) + "-" + GetText("setcopy_botton") + "','Advert/AdvertUpdate.aspx?adid=" + item.adid + "&type=add&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.adid + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + item.adid + "\" href=\"#body\" title=\"" + HttpUtility.HtmlAttributeEncode(item.title) + GetText("setcopy_botton") + "\" hidefocus=\"true\">" + GetText("setcopy_botton") + "</a></td>");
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
