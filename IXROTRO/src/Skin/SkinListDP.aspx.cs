/*
 * Serves the admin skin list to an in-page script in two modes. A request with no form fields gets
 * only the number of skins left after the lockin filter. A request with form fields gets the HTML
 * rows for one page of that list. Both modes load all skins and filter them by the lockin query
 * value. The response then either ends with the count, or the list is sliced by MinPageid and
 * MaxPerPage and one div is written per skin, with action links that call Skinsetting.aspx with
 * that row's skid.
 */
using System;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;
using System.Text;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Skin
{
    public partial class SkinListDP : AdminPage
    {
        #region 声明变量
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRASkin bllSkin = new GALVATRASkin();
        private string limitkey= "skid";
        private string limitclass= "desc";
        /// <summary>
        /// Stays 0 when MaxPerPage is absent, and a 0 here makes the page slice empty even when
        /// skins exist.
        /// </summary>
        private int maxperpage = 0;
        private int minpageid = 0;
        private int lockin= 0;
        #endregion
        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack) return;     
            // lockin 1 keeps skins with lockin == 1, 2 keeps those with lockin == 0, and any other
            // value, including the default 0, keeps all of them.
            lockin = UrlOper.GetInt("lockin",lockin);

            //查询添加
            var list = bllSkin.GetAll();
            switch (lockin)
            {
                case 1: //已生效
                    list = list.FindAll(p => p.lockin == 1);
                    break;
                case 2://未生效
                    list = list.FindAll(p => p.lockin == 0);
                    break;
            }
            int counts = list.Count;
            //此处判断是否是刷新数量,或是完全刷新数据
            if (Request.Form.Count == 0)
            {
                Response.Write(counts);
                Response.End();
            }
            StringBuilder strhtml = new StringBuilder();
            //循环数据源 输出数据
            if (counts > 0)
            {
                // The defaults skid and desc are replaced only when both limitkey and limitclass
                // are non-empty.
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }

                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                minpageid = UrlOper.GetInt("MinPageid", minpageid);
                // Clamping keeps GetRange inside the list: with 25 skins, MinPageid 20 and
                // MaxPerPage 10, the slice is items 20 to 24 (5 rows), and MinPageid 30 gives
                // start 25 and an empty slice.
                int start = Math.Min(minpageid, list.Count);
                foreach (var modelSkin in list.GetRange(start, Math.Min(maxperpage, list.Count - start)))
                {
                    // Name and code are HTML-encoded before they go into the title attribute and
                    // the cells.
                    strhtml.Append("<div class=\"infolist\" title=\"" + System.Web.HttpUtility.HtmlAttributeEncode(modelSkin.name) + "\">");
                    strhtml.Append("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strhtml.Append("		<tr>");
                    strhtml.Append("			<td width=\"10%\">" + modelSkin.skid + "</td>");
                    strhtml.Append("			<td width=\"35%\">" + System.Web.HttpUtility.HtmlEncode(modelSkin.name) + "</td>");
                    strhtml.Append("			<td width=\"15%\">" + System.Web.HttpUtility.HtmlEncode(modelSkin.code) + "</td>");
                    strhtml.Append("			<td width=\"10%\" id=\"infotype\">");
                    strhtml.Append("				<table>");
                    strhtml.Append("					<tr>");
                    // Status column: select_ok when lockin is 1, and select_no for any other
                    // value.
                    if (modelSkin.lockin == 1)
                    {
                        strhtml.Append("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        strhtml.Append("						<td><span class=\"select_no\"></span></td>");
                    }
                    strhtml.Append("					</tr>");
                    strhtml.Append("				</table>");
                    strhtml.Append("			</td>");
                    strhtml.Append("			<td width=\"10%\" id=\"infotype\">");
                    strhtml.Append("				<table>");
                    strhtml.Append("					<tr>");

                    // Same icon rule for isclass, the flag that the setting action in SkinSetting
                    // moves to a single skin.
                    if (modelSkin.isclass == 1)
                    {
                        strhtml.Append("						<td><span class=\"select_ok\"></span></td>");
                    }
                    else
                    {
                        strhtml.Append("						<td><span class=\"select_no\"></span></td>");
                    }
                    strhtml.Append("					</tr>");
                    strhtml.Append("				</table>");
                    strhtml.Append("			</td>");
                    strhtml.Append("			<td width=\"20%\" id=\"infotype\">");
                    strhtml.Append("				<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                    strhtml.Append("					<tr>");

                    // The make-default link appears only with the templates/setting power and only
                    // for a skin whose isclass is 0; the skin that already has isclass 1 gets a
                    // plain label instead. The random freshid makes every call URL different.
                    if (bllAdmin.powercheck("templates","setting"))
                    {
                        strhtml.Append("						<td>");
                        if (modelSkin.isclass == 0)
                        {
                            strhtml.Append("							<a class=\"setedit\" onclick=\"javascript:submiturl('Skinsetting.aspx?action=setting&skid=" + modelSkin.skid + "&code=" + modelSkin.code + "&isclass=1&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("skinmain_class_log_mess") + "',true,'" + GetText("skinmain_isclass_mess") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setedit_userok") + "</a>");
                        }
                        else
                        {
                            strhtml.Append("							<a class=\"setedit4\" href=\"#body\" title=\"" + GetText("setedit_userclose") + "\" hidefocus=\"true\">" + GetText("setedit_userclose") + "</a>");
                        }
                        strhtml.Append("						</td>");
                    }
                    // Delete is offered only with the templates/delskin power and only for skins
                    // with lockin 0; SkinSetting also refuses to delete the skin whose isclass is
                    // 1.
                    if (bllAdmin.powercheck("templates", "delskin")&& modelSkin.lockin == 0)
                    {
                        strhtml.Append("						<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:submiturl('Skinsetting.aspx?Action=delskin&skid=" + modelSkin.skid + "&isclass=" + modelSkin.isclass + "&freshid='+Math.random(),'Load.aspx?','" + GetText("run_ok") + "','" + GetText("skinmain_del_log_mess") + "',true,'" + GetText("del_messok") + "','selectform','selectall','check_all');\" href=\"#body\" title=\"" + GetText("setdel_botton") + "\" hidefocus=\"true\">" + GetText("setdel_botton") + "</a></td>");
                    }
                    strhtml.Append("					</tr>");
                    strhtml.Append("				</table>");
                    strhtml.Append("			</td>");
                    strhtml.Append("		</tr>");
                    strhtml.Append("	</table>");
                    strhtml.Append("</div>");
                }
            }
            else
            {
                // Reached when the filter leaves no skins; a single message row replaces the list.
                strhtml.AppendLine("<div class=\"infolist\">");
                strhtml.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strhtml.AppendLine("		<tr>");
                strhtml.AppendLine("			<td align=\"center\">" + GetText("list_nothing_title") + "</td>");
                strhtml.AppendLine("		</tr>");
                strhtml.AppendLine("	</table>");
                strhtml.AppendLine("</div>");
            }
            Response.Write(strhtml);
        }
        #endregion
        #region 其它方法
        #endregion
    }
}
