/*
 * Serves the attribute list for one model to an admin list frame. Page_Load turns the query-string
 * filters into one where clause. A request with no form fields gets back only the matching row
 * count, and the page ends there. A request that posts form fields gets one HTML block per row of
 * the requested page, ordered by a checked sort key and direction, or a single "nothing" row when
 * the count is zero. The edit controls in each row are emitted only when bllAdmin's powercheck for
 * "article"/"modeledit" passes.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Data.SqlClient;
using GALVATRA.Model;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Model
{
    /// <summary>
    /// 属性列表
    /// </summary>
    public class ModelAttListDP : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModel bllModel = new GALVATRAModel();
        /// <summary>
        /// The default sort is aid descending. A request can replace both key and direction only by
        /// passing the checks in IsSortField and IsSortDirection.
        /// </summary>
        private string limitkey = "aid";
        private string limitclass = "desc";
        private int maxperpage = 0;
        private int page_id = 0;
        private int mid = 0;
        /// <summary>
        /// These filter values default to 0 and are read from the query string on each first load.
        /// For isclass, isvalidate and issearch, 1 selects rows with the flag at 1, 2 selects rows
        /// with the flag at 0, and any other value adds no filter.
        /// </summary>
        private int isclass = 0;
        private int isvalidate = 0;
        private int issearch = 0;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The login check runs before any query or output.
            bllAdmin.CheckIsLogin();
            if (!Page.IsPostBack)
            {
                isclass = UrlOper.GetInt("isclass", isclass);
                mid = UrlOper.GetInt("mid", mid);
                isvalidate = UrlOper.GetInt("isvalidate", isvalidate);
                issearch = UrlOper.GetInt("issearch", issearch);
                // Starts from WhereClip.None, and each step below ANDs one more condition onto it.
                WhereClip where = WhereClip.None;

                switch (isclass)
                {
                    case 1:
                        where = where & model_att._.isclass == 1;
                        break;
                    case 2:
                        where = where & model_att._.isclass == 0;
                        break;
                }

                // mid 0 and mid 1 both fall to the else branch. Only values above 1 filter on mid
                // alone.
                if (mid > 1)
                {
                    where = where & model_att._.mid == mid;
                }
                else
                {
                    where = where & model_att._.mid == mid || model_att._.mid == 0 & model_att._.aid <= 7;
                }

                switch (isvalidate)
                {
                    case 1:
                        where = where & model_att._.isvalidate == 1;
                        break;
                    case 2:
                        where = where & model_att._.isvalidate == 0;
                        break;
                }

                switch (issearch)
                {
                    case 1:
                        where = where & model_att._.issearch == 1;
                        break;
                    case 2:
                        where = where & model_att._.issearch == 0;
                        break;
                }

                // The count uses the full filter before any paging, so it is the total across all
                // pages.
                int count = DbSession.Default.Count<model_att>(where);
                // A request with no form fields is answered with the bare count. Response.End then
                // stops the page, so nothing below runs for it.
                if (base.Request.Form.Count == 0)
                {
                    base.Response.Write(count);
                    base.Response.End();
                }
                StringBuilder stringBuilder = new StringBuilder();

                // When the count is zero, sorting and paging are skipped and one placeholder row
                // is written instead.
                if (count > 0)
                {
                    // Both limitkey and limitclass must be present to be considered. If either
                    // fails its check, both keep their defaults, so a requested key is never
                    // paired with the default direction.
                    if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                    {
                        string requestKey = GALVATRAPage.GetString("limitkey").Trim();
                        string requestClass = GALVATRAPage.GetString("limitclass").Trim();
                        if (IsSortField(requestKey) && IsSortDirection(requestClass))
                        {
                            limitkey = requestKey;
                            limitclass = requestClass;
                        }
                    }
                    maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                    page_id = UrlOper.GetInt("page_id", page_id);
                    // The order text joins key and direction, for example "typename asc". page_id
                    // from the request is passed plus one, so page_id 0 asks ToList for page 1.
                    // MaxPerPage sets the page size given to GetPage.
                    SourceList<model_att> sourceList = DbSession.Default.From<model_att>().Where(where).OrderBy(new OrderByClip(limitkey + " " + limitclass)).GetPage(maxperpage).ToList(page_id + 1);
                    foreach (model_att modelAtt in sourceList)
                    {
                        string strDblclick = string.Empty;
                        // The double-click handler opens the edit page with the row's own mid. The
                        // edit link further down uses the page's mid filter instead.
                        if (bllAdmin.powercheck("article", "modeledit"))
                        {
                            strDblclick = " ondblClick=\"javascript:parent.onbotton('" + modelAtt.typename + base.GetText("modelmanage_attr_edit") + "','Model/ModelAttrEdit.aspx?action=modelattredit&aid=" + modelAtt.aid.ToString() + "&mid=" + modelAtt.mid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'attedit" + modelAtt.aid.ToString() + "',self.frameElement.getAttribute('name'));\"";
                        }

                        // The tooltip shows typename and typeremark joined by a hyphen.
                        stringBuilder.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + modelAtt.typename + "-" + modelAtt.typeremark + "\"" + strDblclick + ">");
                        stringBuilder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        stringBuilder.AppendLine("		<tr>");
                        stringBuilder.AppendLine("			<td width=\"5%\">");

                        // Only rows with islockin 1 get a selection checkbox. Its field name,
                        // selectinfoid, is the one the delattr action in ModelAttSetting reads.
                        if (modelAtt.islockin == 1)
                        {
                            stringBuilder.AppendLine("				<input type=\"checkbox\" name=\"selectinfoid\" value=\"" + modelAtt.aid + "\">");
                        }

                        stringBuilder.AppendLine("			</td>");
                        stringBuilder.AppendLine("			<td width=\"6%\">");
                        // The hidden infoid and the editable pid box repeat in every row. Together
                        // they form the parallel infoid and pid lists that the attrsort action in
                        // ModelAttSetting pairs by position.
                        stringBuilder.AppendLine("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + modelAtt.aid + "\">");
                        // Clicking clears the box while it still shows the stored pid, and leaving
                        // it empty restores that value, so an untouched row posts its original
                        // pid.
                        stringBuilder.AppendLine("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + modelAtt.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + modelAtt.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + modelAtt.pid + "';}\">");
                        stringBuilder.AppendLine("			</td>");
                        stringBuilder.AppendLine("			<td width=\"6%\">" + modelAtt.aid + "</td>");
                        stringBuilder.AppendLine("			<td width=\"18%\">" + modelAtt.typename + "</td>");
                        stringBuilder.AppendLine("			<td width=\"17%\">" + modelAtt.attrname + "</td>");
                        stringBuilder.AppendLine("			<td width=\"12%\">" + modelAtt.inputtype + "</td>");
                        stringBuilder.AppendLine("			<td width=\"7%\" id=\"infotype\">");
                        stringBuilder.AppendLine("				<table>");
                        stringBuilder.AppendLine("					<tr>");

                        // The next four cells show issearch, isvalidate, islockin and isclass as
                        // on/off icons.
                        if (modelAtt.issearch == 1)
                        {
                            stringBuilder.AppendLine("						<td><span class=\"select_ok\" title=\"" + base.GetText("open_botton_title") + "\"></span></td>");
                        }
                        else
                        {
                            stringBuilder.AppendLine("						<td><span class=\"select_no\" title=\"" + base.GetText("close_botton_title") + "\"></span></td>");
                        }

                        stringBuilder.AppendLine("					</tr>");
                        stringBuilder.AppendLine("				</table>");
                        stringBuilder.AppendLine("			</td>");
                        stringBuilder.AppendLine("			<td width=\"7%\" id=\"infotype\">");
                        stringBuilder.AppendLine("				<table>");
                        stringBuilder.AppendLine("					<tr>");

                        if (modelAtt.isvalidate == 1)
                        {
                            stringBuilder.AppendLine("						<td><span class=\"select_ok\" title=\"" + base.GetText("open_botton_title") + "\"></span></td>");
                        }
                        else
                        {
                            stringBuilder.AppendLine("						<td><span class=\"select_no\" title=\"" + base.GetText("close_botton_title") + "\"></span></td>");
                        }

                        stringBuilder.AppendLine("					</tr>");
                        stringBuilder.AppendLine("				</table>");
                        stringBuilder.AppendLine("			</td>");
                        stringBuilder.AppendLine("			<td width=\"7%\" id=\"infotype\">");
                        stringBuilder.AppendLine("				<table>");
                        stringBuilder.AppendLine("					<tr>");

                        // This column is inverted: islockin 0 shows the select_ok icon and
                        // islockin 1 shows select_no.
                        if (modelAtt.islockin == 0)
                        {
                            stringBuilder.AppendLine("						<td><span class=\"select_ok\" title=\"" + base.GetText("open_botton_title") + "\"></span></td>");
                        }
                        else
                        {
                            stringBuilder.AppendLine("						<td><span class=\"select_no\" title=\"" + base.GetText("close_botton_title") + "\"></span></td>");
                        }

                        stringBuilder.AppendLine("					</tr>");
                        stringBuilder.AppendLine("				</table>");
                        stringBuilder.AppendLine("			</td>");
                        stringBuilder.AppendLine("			<td width=\"7%\" id=\"infotype\">");
                        stringBuilder.AppendLine("				<table>");
                        stringBuilder.AppendLine("					<tr>");

                        // isclass uses the audit_ok/audit_no classes rather than the select_
                        // classes used by the other flags.
                        if (modelAtt.isclass == 1)
                        {
                            stringBuilder.AppendLine("						<td><span class=\"audit_ok\" title=\"" + base.GetText("open_botton_title") + "\"></span></td>");
                        }
                        else
                        {
                            stringBuilder.AppendLine("						<td><span class=\"audit_no\" title=\"" + base.GetText("close_botton_title") + "\"></span></td>");
                        }

                        stringBuilder.AppendLine("					</tr>");
                        stringBuilder.AppendLine("				</table>");
                        stringBuilder.AppendLine("			</td>");
                        stringBuilder.AppendLine("			<td width=\"10%\" id=\"infotype\">");

                        // Without modeledit power, the last cell is still emitted but left empty,
                        // which keeps the column layout.
                        if (bllAdmin.powercheck("article", "modeledit"))
                        {
                            stringBuilder.AppendLine("				<table>");
                            stringBuilder.AppendLine("					<tr>");
                            stringBuilder.AppendLine("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + modelAtt.typename + base.GetText("modelmanage_attr_edit") + "','Model/ModelAttrEdit.aspx?action=modelattredit&aid=" + modelAtt.aid.ToString() + "&mid=" + mid.ToString() + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'attedit" + modelAtt.aid.ToString() + "',self.frameElement.getAttribute('name'));\" id=\"attedit" + modelAtt.aid + "\" href=\"#body\" title=\"" + base.GetText("modelmanage_attr_edit") + "\" hidefocus=\"true\">" + base.GetText("setedit_botton") + "</a></td>");
                            stringBuilder.AppendLine("					</tr>");
                            stringBuilder.AppendLine("				</table>");
                        }

                        stringBuilder.AppendLine("			</td>");
                        stringBuilder.AppendLine("		</tr>");
                        stringBuilder.AppendLine("	</table>");
                        stringBuilder.AppendLine("</div>");
                    }
                }
                else
                {
                    stringBuilder.AppendLine("<div class=\"infolist\">");
                    stringBuilder.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    stringBuilder.AppendLine("		<tr>");
                    stringBuilder.AppendLine("			<td align=\"center\">" + base.GetText("list_nothing_title") + "</td>");
                    stringBuilder.AppendLine("		</tr>");
                    stringBuilder.AppendLine("	</table>");
                    stringBuilder.AppendLine("</div>");
                }

                // The whole list is written in one call, after every row has been built.
                base.Response.Write(stringBuilder);
            }
        }

        /// <summary>
        /// Accepts only ASCII letters, digits and underscores that do not start with a digit. For
        /// example, "aid" and "type_name" pass, while "2aid", "aid desc" and an empty string fail.
        /// </summary>
        private static bool IsSortField(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>
        /// This is a case-insensitive match on "asc" or "desc" only. Null fails both comparisons
        /// and returns false.
        /// </summary>
        private static bool IsSortDirection(string direction)
        {
            return string.Equals(direction, "asc", StringComparison.OrdinalIgnoreCase)
                || string.Equals(direction, "desc", StringComparison.OrdinalIgnoreCase);
        }
    }
}
