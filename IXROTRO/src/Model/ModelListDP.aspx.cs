/*
 * Serves the model list behind the back-office grid. It reads nine yes/no filter flags from the
 * request, builds one MySoft.Data where clause from them, and counts the matching model rows. A
 * request with no form fields gets only that count as plain text. A posted request gets one sorted
 * page of rows as HTML fragments instead. Each row's edit and delete controls appear only when the
 * administrator holds the matching right, and they call ModelUpdate.aspx and ModelSetting.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Text.RegularExpressions;
using RALDENO.Common;
using System.Data;
using MySoft.Data;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Model
{
    public class ModelListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModel bllModel = new GALVATRAModel();
        /// <summary>
        /// Default sort column and direction. They are used when the request gives no sort, or
        /// gives one that fails the check below.
        /// </summary>
        string limitkey = "mid";
        string limitclass = "desc";
        /// <summary>
        /// Page size and page index. Both stay 0 unless the request supplies them.
        /// </summary>
        int maxperpage = 0;
        int page_id = 0;
        /// <summary>
        /// Filter flags read from the request. A value of 1 keeps rows whose column is 1, and 2
        /// keeps rows whose column is 0. Any other value, including the default 0, leaves that
        /// column unfiltered.
        /// </summary>
        int isclass = 0;
        int lockin = 0;
        int isbase = 0;
        int istsn = 0;
        int isalbum = 0;
        int isextid = 0;
        int issid = 0;
        int isfgid = 0;
        int islinkdid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Postbacks are ignored, so all output is produced on the first request.
            if (Page.IsPostBack)
            {
                return;
            }
            isclass = UrlOper.GetInt("isclass", isclass);
            lockin = UrlOper.GetInt("lockin", lockin);
            isbase = UrlOper.GetInt("isbase", isbase);
            istsn = UrlOper.GetInt("istsn", istsn);
            isalbum = UrlOper.GetInt("isalbum", isalbum);
            isextid = UrlOper.GetInt("isextid", isextid);
            issid = UrlOper.GetInt("issid", issid);
            isfgid = UrlOper.GetInt("isfgid", isfgid);
            islinkdid = UrlOper.GetInt("islinkdid", islinkdid);

            // Starts from WhereClip.None and ANDs one condition for each active flag, so with no
            // flags the count and page cover every model row. Example: isclass=2 and lockin=1 give
            // isclass == 0 AND lockin == 1, and the other seven columns add nothing.
            WhereClip where = WhereClip.None;
            switch (isclass)
            {
                case 1:
                    where = where && model._.isclass == 1;
                    break;
                case 2:
                    where = where && model._.isclass == 0;
                    break;
                default:
                    break;
            }
            switch (lockin)
            {
                case 1:
                    where = where && model._.lockin == 1;
                    break;
                case 2:
                    where = where && model._.lockin == 0;
                    break;
                default:
                    break;
            }
            switch (isbase)
            {
                case 1:
                    where = where && model._.isbase == 1;
                    break;
                case 2:
                    where = where && model._.isbase == 0;
                    break;
                default:
                    break;
            }
            switch (istsn)
            {
                case 1:
                    where = where && model._.istsn == 1;
                    break;
                case 2:
                    where = where && model._.istsn == 0;
                    break;
                default:
                    break;
            }
            switch (isalbum)
            {
                case 1:
                    where = where && model._.isalbum == 1;
                    break;
                case 2:
                    where = where && model._.isalbum == 0;
                    break;
                default:
                    break;
            }
            switch (isextid)
            {
                case 1:
                    where = where && model._.isextid == 1;
                    break;
                case 2:
                    where = where && model._.isextid == 0;
                    break;
                default:
                    break;
            }
            switch (issid)
            {
                case 1:
                    where = where && model._.issid == 1;
                    break;
                case 2:
                    where = where && model._.issid == 0;
                    break;
                default:
                    break;
            }
            switch (isfgid)
            {
                case 1:
                    where = where && model._.isfgid == 1;
                    break;
                case 2:
                    where = where && model._.isfgid == 0;
                    break;
                default:
                    break;
            }
            switch (islinkdid)
            {
                case 1:
                    where = where && model._.islinkdid == 1;
                    break;
                case 2:
                    where = where && model._.islinkdid == 0;
                    break;
                default:
                    break;
            }
            // The same where clause feeds both this count and the page query below, so the count
            // matches the rows that paging walks through.
            int counts = DbSession.Default.Count<model>(where);

            // With no posted form fields the reply is only the count. Response.End stops the
            // request there, so none of the HTML below is written.
            if (Request.Form.Count == 0)
            {
                Response.Write(counts);
                Response.End();
            }

            //用类StringBuilder 效率高
            StringBuilder sblist = new StringBuilder();

            if (counts > 0)
            {
                // The sort from the request replaces the default only when both limitkey and
                // limitclass are present. One without the other leaves mid desc.
                if (!GALVATRAPage.GetString("limitkey").StrIsNullOrEmpty() && !GALVATRAPage.GetString("limitclass").StrIsNullOrEmpty())
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                // Both values are joined into the ORDER BY text, so the column must look like an
                // identifier and the direction must be asc or desc in any letter case. If either
                // fails, both fall back together. Example: limitkey=addtime with limitclass=ASC
                // passes, while limitkey=mid;x fails and gives mid desc.
                if (!Regex.IsMatch(limitkey, "^[A-Za-z_][A-Za-z0-9_]*$") || !Regex.IsMatch(limitclass, "^(?i:asc|desc)$"))
                {
                    limitkey = "mid";
                    limitclass = "desc";
                }
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);


                // page_id is passed on as page_id + 1, so page_id=0 asks ToList for page 1 of
                // maxperpage rows.
                SourceList<model> models = DbSession.Default.From<model>().Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);

                string odbtDH;
                foreach (model model in models)
                {
                    odbtDH = string.Empty;
                    string jsName = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(model.modelname));
                    string htmlName = HttpUtility.HtmlEncode(model.modelname);
                    // Double-clicking a row opens the same edit tab as the edit link below. It is
                    // wired only for administrators with the modeledit right.
                    if (bllAdmin.powercheck("article", "modeledit"))
                    {
                        odbtDH = " ondblClick=\"javascript:parent.onbotton('" + jsName + GetText("modelmanage_edit_title") + "','Model/ModelUpdate.aspx?id=" + model.mid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'midedit" + model.mid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    sblist.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + htmlName + "\"" + odbtDH + ">");
                    sblist.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sblist.AppendLine("		<tr>");
                    // The checkbox value is the model id. The checked ids are what the batch
                    // setting action in ModelSetting.aspx receives as selectinfoid.
                    sblist.AppendLine("			<td width=\"10%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + model.mid + "\"></td>");
                    sblist.AppendLine("			<td width=\"10%\">" + model.mid + "</td>");
                    sblist.AppendLine("			<td width=\"50%\">" + htmlName + "</td>");
                    sblist.AppendLine("			<td width=\"10%\" id=\"infotype\">");
                    sblist.AppendLine("				<table>");
                    sblist.AppendLine("					<tr>");
                    // Only lockin == 1 shows the locked icon, and any other value shows unlocked.
                    // isclass is treated the same way just below.
                    if (model.lockin == 1)
                    {
                        sblist.AppendLine("						<td><span class=\"system_ok\" title=\"" + GetText("modelmanage_lockin_ok") + "\"></span></td>");
                    }
                    else
                    {
                        sblist.AppendLine("						<td><span class=\"system_no\" title=\"" + GetText("modelmanage_lockin_no") + "\"></span></td>");
                    }
                    if (model.isclass == 1)
                    {
                        sblist.AppendLine("						<td><span class=\"audit_ok\" title=\"" + GetText("open_botton_title") + "\"></span></td>");
                    }
                    else
                    {
                        sblist.AppendLine("						<td><span class=\"audit_no\" title=\"" + GetText("close_botton_title") + "\"></span></td>");
                    }
                    sblist.AppendLine("					</tr>");
                    sblist.AppendLine("				</table>");
                    sblist.AppendLine("			</td>");
                    sblist.AppendLine("			<td width=\"20%\" id=\"infotype\">");
                    sblist.AppendLine("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    sblist.AppendLine("					<tr>");
                    // The attribute list link is shown to every administrator who reaches this
                    // page, with no rights check.
                    sblist.AppendLine("						<td><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("modelmanage_text_attlist_title") + "','Model/ModelAttList.aspx?mid=" + model.mid + "&loadfun=modelattlist&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'attlist" + model.mid + "',self.frameElement.getAttribute('name'));\" id=\"attlist" + model.mid + "\" href=\"#body\" title=\"" + GetText("modelmanage_text_attlist_title") + "\" hidefocus=\"true\">" + GetText("viewmodeatt_botton") + "</a></td>");
                    if (bllAdmin.powercheck("article", "modeledit"))
                    {
                        sblist.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + jsName + GetText("modelmanage_edit_title") + "','Model/ModelUpdate.aspx?id=" + model.mid + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'midedit" + model.mid + "',self.frameElement.getAttribute('name'));\" id=\"midedit" + model.mid + "\" href=\"#body\" title=\"" + htmlName + GetText("modelmanage_edit_title") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                    }
                    // Delete needs the delmodel right and is never offered for a locked model
                    // (lockin == 1).
                    if (bllAdmin.powercheck("article", "delmodel"))
                    {
                        if (model.lockin != 1)
                        {
                            // The delete link posts to ModelSetting.aspx with Action=delmodel and
                            // this model's id. Math.random() in freshid makes each request URL
                            // different.
                            sblist.AppendLine("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('ModelSetting.aspx?Action=delmodel&id=" + model.mid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',true,'" + GetText("del_messok") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
                        }
                    }
                    sblist.AppendLine("					</tr>");
                    sblist.AppendLine("				</table>");
                    sblist.AppendLine("			</td>");
                    sblist.AppendLine("		</tr>");
                    sblist.AppendLine("	</table>");
                    sblist.AppendLine("</div>");
                }
            }
            else
            {
                // When no rows match, a single centered message row replaces the list.
                sblist.AppendLine("<div class=\"infolist\">");
                sblist.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                sblist.AppendLine("		<tr>");
                sblist.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                sblist.AppendLine("		</tr>");
                sblist.AppendLine("	</table>");
                sblist.AppendLine("</div>");
            }
            Response.Write(sblist);
        }
    }
}
