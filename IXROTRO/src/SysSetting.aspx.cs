/*
 * Builds the system settings form as raw HTML placed into Literal1, one table per configuration
 * group. Each group from 1 up to Keys minus 1 is loaded through GALVATRAConfig.FindByGroupId and
 * rendered as a tab panel whose id is tabcontentdiv plus the group number; only group 1 starts
 * visible. Each config row becomes either a section heading or a labelled input whose kind is
 * chosen by valtype, named after valname and filled with the stored value. Language choices come
 * from GALVATRALng, and the iframe size values from the request are handed on to the page
 * properties.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft
{
    public partial class SysSetting : AdminPage
    {
        #region 声明变量
        GALVATRALng bllLng = new GALVATRALng();
        private string iframewidth = string.Empty;
        private string iframeheight = string.Empty;
        #endregion
        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, but assigned to the page properties only on a first load.
            iframewidth = GALVATRAPage.GetString("iframewidthwindow");
            iframeheight = GALVATRAPage.GetString("iframeheightwindow");
            if (Page.IsPostBack) return;    
            IframeHeightWindow = iframeheight;
            IframeWidthWindow = iframewidth;

            //标签切换项
            GroupId = 1;
            //注入数据
            StringBuilder strhtml = new StringBuilder();
            // The loop runs for groups 1 to Keys - 1, so with Keys = 5 the panels are
            // tabcontentdiv1 to tabcontentdiv4; group Keys itself is not built.
            for (int i = 1; i < Keys; i++)
            {
                string divHide = string.Empty;
                if (i != GroupId)
                {
                    divHide = "displaynone";
                }
                strhtml.AppendLine("			<table class=\"formtable " + divHide + "\" id=\"tabcontentdiv" + i + "\">");
                // A new config object is made for each group, and rows are rendered in the order
                // FindByGroupId returns them.
                List<config> ConfigList = new GALVATRAConfig().FindByGroupId(i);
                foreach (config modelConfig in ConfigList)
                {
                    // isline 1 marks a heading row: its str becomes a full-width title and no
                    // input is built, which is why the loop continues right after it.
                    if (modelConfig.isline == 1)
                    {
                        strhtml.AppendLine("				<tr class=\"trstyle2\">");
                        strhtml.AppendLine("					<td class=\"trtitle03\" colspan=\"2\">" + modelConfig.str + "</td>");
                        strhtml.AppendLine("				</tr>");
                        // The mail heading also gets an extra row with a link that runs
                        // EMail/MailDemo.aspx with action=maildemo through submiturl.
                        if (modelConfig.valname == "title_mail")
                        {
                            strhtml.AppendLine("					<tr class=\"trstyle2\">");
                            strhtml.AppendLine("						<td class=\"trtitle01\"></td>");
                            strhtml.AppendLine("<td class=\"trtitle02\"><a class=\"infolink05\" onclick=\"javascript:submiturl('EMail/MailDemo.aspx?action=maildemo','Load.aspx?','" + GetText("run_ok") + "','" + GetText("run_no") + "',false,'','selectform','selectall','check_all')\" href=\"#body\" title=\"" + GetText("mailtemplatemain_send_demo") + "\" hidefocus=\"true\">" + GetText("mailtemplatemain_send_demo") + "</a> <span class=\"cautiontitle\">" + GetText("mailtemplatemain_send_demo_mess") + "</span></td>");
                            strhtml.AppendLine("					</tr>");
                        }
                        continue;
                    }
                    strhtml.AppendLine("				<tr class=\"trstyle2\">");
                    strhtml.AppendLine("					<td class=\"trtitle01\">" + modelConfig.content + "</td>");
                    strhtml.AppendLine("					<td class=\"trtitle02\">");
                    // The field's name is valname, so each value posts under its config key. A
                    // valtype that matches no case leaves the value cell holding only its help
                    // text.
                    switch (modelConfig.valtype)
                    {
                        case "string":
                            strhtml.AppendLine("						<input type=\"text\" name=\"" + modelConfig.valname + "\" size=\"50\" maxlength=\"250\" value=\"" + modelConfig.value + "\" class=\"infoInput\"/>");
                            break;
                        // password differs from string only in the input type.
                        case "password":
                            strhtml.AppendLine("						<input type=\"password\" name=\"" + modelConfig.valname + "\" size=\"50\" maxlength=\"250\" value=\"" + modelConfig.value + "\" class=\"infoInput\"/>");
                            break;
                        case "text":
                            strhtml.AppendLine("						<textarea name=\"" + modelConfig.valname + "\" cols=\"50\" rows=\"5\" class=\"smallInput\" style=\"width:98%;height:50px;\">" + modelConfig.value + "</textarea>");
                            break;
                        // editor adds an id equal to valname and uses a smaller textarea than
                        // text.
                        case "editor":
                            strhtml.AppendLine("						<textarea id=\"" + modelConfig.valname + "\" name=\"" + modelConfig.valname + "\" cols=\"30\" rows=\"3\" class=\"smallInput\" style=\"width:90%;height:30px;\">" + modelConfig.value + "</textarea>");
                            break;
                        case "font":
                            strhtml.AppendLine("						<input type=\"text\" name=\"" + modelConfig.valname + "\" size=\"30\" maxlength=\"250\" value=\"" + modelConfig.value + "\" class=\"infoInput\"/>");
                            break;
                        case "int":
                            strhtml.AppendLine("						<input type=\"text\" name=\"" + modelConfig.valname + "\" size=\"10\" maxlength=\"20\" value=\"" + modelConfig.value + "\" class=\"infoInput\"/>");
                            break;
                        // The radio with value 1 is checked only when the stored value is exactly
                        // "1"; any other value, including empty, checks the 0 radio. bottonname
                        // holds the two labels: "Yes,No" puts Yes beside 1 and No beside 0, so it
                        // needs at least two comma parts.
                        case "bool":
                            string checked1 = string.Empty;
                            string checked2 = string.Empty;
                            if (modelConfig.value == "1")
                            {
                                checked1 = " checked=\"checked\"";
                            }
                            else
                            {
                                checked2 = " checked=\"checked\"";
                            }
                            string[] displayradio = StringArray.SplitString(modelConfig.bottonname, ",");
                            strhtml.AppendLine("						<input type=\"radio\" value=\"1\" name=\"" + modelConfig.valname + "\"" + checked1 + "/> " + displayradio[0] + "&nbsp;");
                            strhtml.AppendLine("						       <input type=\"radio\" value=\"0\" name=\"" + modelConfig.valname + "\"" + checked2 + "/> " + displayradio[1]);
                            break;
                        // Options are all languages from bllLng, and the one whose LNG equals the
                        // stored value is marked selected.
                        case "select"://生成列表
                            strhtml.AppendLine("							<select size=\"1\" name=\"" + modelConfig.valname + "\" id=\"" + modelConfig.valname + "\">");
                            foreach (lng modelLng in bllLng.GetAll())
                            {
                                string selected = string.Empty;
                                if (modelConfig.value == modelLng.LNG)
                                {
                                    selected = "selected";
                                }
                                strhtml.AppendLine("<option " + selected + " value=\"" + modelLng.LNG + "\">" + modelLng.lngtitle + "</option>");
                            }
                            strhtml.AppendLine("							</select>");
                            break;
                        // bottonname lists value|label pairs split by commas. "a|Alpha,b|Beta"
                        // yields options a and b shown as Alpha and Beta, with the one equal to
                        // the stored value selected. Each pair needs its | part.
                        case "selectkey"://生成列表
                            strhtml.AppendLine("							<select size=\"1\" name=\"" + modelConfig.valname + "\" id=\"" + modelConfig.valname + "\">");
                            string[] keys = StringArray.SplitString(modelConfig.bottonname, ",");
                            foreach (string key in keys)
                            {
                                string[] vluKeys = StringArray.SplitString(key, "|");
                                string selected = string.Empty;
                                if (modelConfig.value == vluKeys[0])
                                {
                                    selected = "selected";
                                }
                                strhtml.AppendLine("<option " + selected + " value=\"" + vluKeys[0] + "\">" + vluKeys[1] + "</option>");
                            }
                            strhtml.AppendLine("							</select>");
                            break;
                    }
                    // The help text str goes inline after most inputs, but for text fields it
                    // moves to its own row under the textarea, further below.
                    if (!ExpandUtility.StrIsNullOrEmpty(modelConfig.str) && modelConfig.valtype != "text")
                    {
                        strhtml.AppendLine("						<span class=\"cautiontitle\">" + modelConfig.str + "</span>");
                    }
                    strhtml.AppendLine("					</td>");
                    strhtml.AppendLine("				</tr>");
                    if (!ExpandUtility.StrIsNullOrEmpty(modelConfig.str) && modelConfig.valtype == "text")
                    {
                        strhtml.AppendLine("					<tr class=\"trstyle2\">");
                        strhtml.AppendLine("						<td></td>");
                        strhtml.AppendLine("						<td class=\"trtitle02\"><span class=\"cautiontitle\">" + modelConfig.str + "</span></td>");
                        strhtml.AppendLine("					</tr>");
                    }
                }
                // An empty closing row ends each group table.
                strhtml.AppendLine("				<tr>");
                strhtml.AppendLine("					<td colspan=\"2\"></td>");
                strhtml.AppendLine("				</tr>");
                strhtml.AppendLine("			</table>");
            }
            // All panels are emitted together through the one Literal.
            Literal1.Text = strhtml.ToString();
        }
        #endregion
        #region 其它方法
        #endregion
    }
}
