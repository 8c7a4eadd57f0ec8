/*
 * Renders one form's fields as HTML rows for an admin list that script loads. Query-string flags
 * filter the form_attr rows of form fgid. A request with no posted form fields gets only the
 * matching count and stops there. Otherwise the rows are sorted in memory by a posted key and
 * direction, and a slice is cut by MinPageid and MaxPerPage. Each field becomes a row whose
 * checkbox, hidden infoid and pid inputs feed the sort, flag and delete actions of
 * FormAttrSetting. Edit controls appear only when the admin passes the formattredit check.
 */
using System;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Config;
using GALVATRA.Caches;
using GALVATRA.Pager;
using MySoft;
using MySoft.Data;
using GALVATRA.Model;
using System.Text;
using System.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.Form
{
    #region 标题
	///<summary>
	///表单属性信息显示界面
	///</summary>
	#endregion
    public partial class ForMattListDP : GALVATRA.Web.AdminPage
	{
		#region 初始化模块常量
		//内容中心模块静态数据
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAFormAttr bllFormAttr = new GALVATRAFormAttr();
        /// <summary>
        /// The default sort is faid descending. Both values are replaced only when limitkey and
        /// limitclass are both posted non-empty.
        /// </summary>
        private string limitkey = "faid";
        private string limitclass = "desc";
        /// <summary>
        /// Start index and row count of the page slice. Both stay 0 unless MinPageid and MaxPerPage
        /// are sent.
        /// </summary>
        private int maxperpage = 0;
        private int minpageid = 0;
        private int fgid = RALDENO.Common.UrlOper.GetInt("fgid", 0);
        /// <summary>
        /// Filter flags for isclass, isvalidate and isline: 1 keeps rows whose flag is 1, 2 keeps
        /// rows whose flag is 0, and any other value (including the default 0) adds no condition.
        /// </summary>
        private int isclass = RALDENO.Common.UrlOper.GetInt("isclass", 0);
        private int isvalidate = RALDENO.Common.UrlOper.GetInt("isvalidate", 0);
        private int isline = RALDENO.Common.UrlOper.GetInt("isline", 0);
		#endregion
        #region 模块私有成员方法
        /// <summary>
        /// The value is JavaScript-escaped first and then HTML-attribute-encoded, because it sits
        /// in a JS string literal inside an onclick or ondblclick attribute. The browser removes
        /// the attribute encoding before it runs the script, so the encodings are undone in the
        /// reverse order of how they are applied.
        /// </summary>
        private static string JsAttr(string value)
        {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
        }
		protected void Page_Load(object sender, System.EventArgs e)
		{
			bllAdmin.CheckIsLogin();
			// Postbacks produce no output; all the work happens on the first request.
			if (this.Page.IsPostBack)
			{
				return;
			}
			// Every query is limited to the form given by fgid, which is 0 when the parameter is
			// missing.
			WhereClip wc =   form_attr._.fgid == fgid;
			switch(isclass)
			{
			    case 1:
                    wc &= (form_attr._.isclass == 1);
					break;
			    case 2:
                    wc &= (form_attr._.isclass == 0);
					break;
		    }
            switch (isvalidate)
            {
                case 1:
                    wc &= (form_attr._.isvalidate == 1);
                    break;
                case 2:
                    wc &= (form_attr._.isvalidate == 0);
                    break;
            }
            switch (isline)
            {
                case 1:
                    wc &= (form_attr._.isline == 1);
                    break;
                case 2:
                    wc &= (form_attr._.isline == 0);
                    break;
            }
            // All matching rows are loaded here; the sorting and paging below run in memory, not
            // in SQL.
            SourceList<form_attr> data = DbSession.Default.From<form_attr>().Where(wc).ToList();

            int intcount = data.Count;
            // With no posted fields, the caller gets just the total count as text, and
            // Response.End stops the page. The HTML below is therefore built only for posted
            // requests. Example: a request matching 12 fields returns "12".
            if (base.Request.Form.Count == 0)
            {
                Response.Write(intcount);
                Response.End();
            }
			StringBuilder resultList = new StringBuilder();
			if (intcount > 0)
			{
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                SortProperty sort = null;
                // Only the exact value "asc" sorts ascending; any other value, including "ASC",
                // sorts descending.
                if (limitclass == "asc")
                {
                    sort = new SortProperty(limitkey).Asc;
                }
                else
                {
                    sort = new SortProperty(limitkey).Desc;
                }
                // The comparer sorts by the form_attr property named in limitkey.
                SortComparer<form_attr> scontent = new SortComparer<form_attr>(sort);
                data = data.Sort(scontent);
                maxperpage = RALDENO.Common.UrlOper.GetInt("MaxPerPage", maxperpage);
                minpageid = RALDENO.Common.UrlOper.GetInt("MinPageid", minpageid);
                string barcolor = string.Empty;

                // GetRange takes a start index and a count, so MinPageid 20 with MaxPerPage 10
                // gives the 21st to 30th rows of the sorted list.
                int start = Math.Min(minpageid, data.Count);
                foreach (form_attr model in data.GetRange(start, Math.Min(maxperpage, data.Count - start)))
                {
                    barcolor = string.Empty;
                    // A double-click on the row opens the edit tab through the parent frame's
                    // onbotton. Math.random in freshid makes each opened URL different, and the
                    // frame name is passed so the edit page can refer back to this list.
                    if (bllAdmin.powercheck("communicate", "formattredit"))
                    {
                        barcolor = " ondblClick=\"javascript:parent.onbotton('" + JsAttr(model.attrname) + GetText("formmain_attr_edit") + "','Form/FormAttEdit.aspx?archive=formmain&action=formattredit&faid=" + model.faid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'attedit" + model.faid + "',self.frameElement.getAttribute('name'));\"";
                    }
                    // The tooltip joins type name and field name with a dash, encoded for the
                    // attribute.
                    resultList.Append("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + HttpUtility.HtmlAttributeEncode(model.typename + "-" + model.attrname) + "\"" + barcolor + ">");
                    resultList.Append("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    resultList.Append("		<tr>");
                    // The checkbox value is faid; the checked ids are what FormAttrSetting
                    // receives as attrselectinfoid for flag changes and deletion.
                    resultList.Append("			<td width=\"4%\"><input type=\"checkbox\" name=\"attrselectinfoid\" value=\"" + model.faid + "\"></td>");
                    resultList.Append("			<td width=\"8%\">");
                    // The hidden infoid and the text pid appear once per row in the same order.
                    // Posting the form therefore yields two comma lists whose items pair up by
                    // position for the attrsort action.
                    resultList.Append("				<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + model.faid + "\">");
                    // A click clears the box only while it still holds the stored sort value;
                    // otherwise it selects the text. Leaving the box empty restores the stored
                    // value, so an untouched box always posts its number.
                    resultList.Append("				<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + model.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + model.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + model.pid + "';}\">");
                    resultList.Append("			</td>");
                    resultList.Append("			<td width=\"8%\">" + model.faid + "</td>");
                    resultList.Append("			<td width=\"20%\">" + HttpUtility.HtmlEncode(model.typename) + "</td>");
                    resultList.Append("			<td width=\"17%\">" + HttpUtility.HtmlEncode(model.attrname) + "</td>");
                    resultList.Append("			<td width=\"12%\">" + HttpUtility.HtmlEncode(model.inputtype) + "</td>");
                    resultList.Append("			<td width=\"7%\" id=\"infotype\">");
                    resultList.Append("				<table>");
                    resultList.Append("					<tr>");
                    // isline and isvalidate show a tick or cross icon; only the value 1 counts as
                    // set.
                    if (model.isline == 1)
                    {
                        resultList.Append("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        resultList.Append("						<td><span class=\"select_no\"></span></td>");
                    }
                    resultList.Append("					</tr>");
                    resultList.Append("				</table>");
                    resultList.Append("			</td>");
                    resultList.Append("			<td width=\"7%\" id=\"infotype\">");
                    resultList.Append("				<table>");
                    resultList.Append("					<tr>");
                    if (model.isvalidate == 1)
                    {
                        resultList.Append("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        resultList.Append("						<td><span class=\"select_no\"></span></td>");
                    }
                    resultList.Append("					</tr>");
                    resultList.Append("				</table>");
                    resultList.Append("			</td>");
                    resultList.Append("			<td width=\"7%\" id=\"infotype\">");
                    resultList.Append("				<table>");
                    resultList.Append("					<tr>");
                    // isclass uses the audit icons with localized titles instead of the plain tick
                    // and cross.
                    if (model.isclass == 1)
                    {
                        resultList.Append("						<td><span class=\"audit_ok\" title=\"" + GetText("modelmanage_audit_ok") + "\"></span></td>");
                    }
                    else
                    {
                        resultList.Append("						<td><span class=\"audit_no\" title=\"" + GetText("modelmanage_audit_no") + "\"></span></td>");
                    }
                    resultList.Append("					</tr>");
                    resultList.Append("				</table>");
                    resultList.Append("			</td>");
                    resultList.Append("			<td width=\"10%\" id=\"infotype\">");
                    // The edit link repeats the double-click action with false as the third
                    // argument. Its id is attedit plus faid, the same key that is passed to
                    // onbotton.
                    if (bllAdmin.powercheck("communicate", "formattredit"))
                    {
                        resultList.Append("				<table>");
                        resultList.Append("					<tr>");
                        resultList.Append("						<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + JsAttr(model.attrname) + GetText("formmain_attr_edit") + "','Form/FormAttEdit.aspx?archive=formmain&action=formattredit&faid=" + model.faid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'attedit" + model.faid + "',self.frameElement.getAttribute('name'));\" id=\"attedit" + model.faid + "\" href=\"#body\" title=\"" + GetText("formmain_attr_edit") + "\" hidefocus=\"true\">" + GetText("setedit_botton") + "</a></td>");
                        resultList.Append("					</tr>");
                        resultList.Append("				</table>");
                    }
                    resultList.Append("			</td>");
                    resultList.Append("		</tr>");
                    resultList.Append("	</table>");
                    resultList.Append("</div>");
                }
			}
			else
			{
                // With no matching fields, a single centred message row is written instead.
                resultList.AppendLine("<div class=\"infolist\">");
                resultList.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                resultList.AppendLine("		<tr>");
                resultList.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                resultList.AppendLine("		</tr>");
                resultList.AppendLine("	</table>");
                resultList.AppendLine("</div>");
			}
			Response.Write(resultList);
        }
        #endregion
    }
}
