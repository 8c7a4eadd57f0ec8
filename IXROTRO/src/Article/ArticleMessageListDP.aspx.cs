using System;
using System.Web;
using System.Data;
using GALVATRA.Web;
using GALVATRA.Model;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using GALVATRA.Pager;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Article
{
    public class ArticleMessageListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRADocumentMessage bllDocumentMessage = new GALVATRADocumentMessage();
        GALVATRAModel bllModel = new GALVATRAModel();
        string limitkey = "dmid";//初始排序字符
        string limitclass = "desc";//初始排序类型
        int maxperpage = 0;  //定义一页多少条数据
        int page_id = 0;  //定义GridView数据分页当前页码

        int did = 0;  //定义文档编号
        int isclass = 0;  //定义是否审核
        int isreply = 0;  //定义是否回复

        private static bool IsSafeOrder(string key, string order)
        {
            return Regex.IsMatch(key, "^[A-Za-z0-9_.]+$")
                && (string.Equals(order, "asc", StringComparison.OrdinalIgnoreCase) || string.Equals(order, "desc", StringComparison.OrdinalIgnoreCase));
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (Page.IsPostBack)
            {
            }
            else
            {
                did = UrlOper.GetInt("did", 0);
                isclass = UrlOper.GetInt("isclass", 0);
                isreply = UrlOper.GetInt("isreply", 0);

                WhereClip whereClip = WhereClip.None;
                if (did > 0)
                {
                    whereClip &= document_message._.did == did;
                }
                switch (isclass)
                {
                    case 1:
                        whereClip &= document_message._.isclass == 1;
                        break;
                    case 2:
                        whereClip &= document_message._.isclass == 0;
                        break;
                }
                switch (isreply)
                {
                    case 1:
                        whereClip &= document_message._.isreply == 1;
                        break;
                    case 2:
                        whereClip &= document_message._.isreply == 0;
                        break;
                }
                int totalcount = DbSession.Default.Count<document_message>(whereClip);
                if (Request.Form.Count == 0)
                {
                    Response.Write(totalcount);
                    Response.End();
                }

                //无数据处理
                StringBuilder strListHtml = new StringBuilder();

                if (totalcount > 0)
                {
                    //自定义排序处理
                    if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass"))
                        && IsSafeOrder(GALVATRAPage.GetString("limitkey"), GALVATRAPage.GetString("limitclass")))
                    {
                        limitkey = GALVATRAPage.GetString("limitkey");
                        limitclass = GALVATRAPage.GetString("limitclass");
                    }

                    //自定义绑定数据量
                    maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);

                    //自定义GridView数据分页当前页码
                    page_id = UrlOper.GetInt("page_id", page_id);

                    var list = DbSession.Default.From<document_message>().Where(whereClip).OrderBy(new OrderByClip(limitkey + " " + limitclass))
                      .GetPage(maxperpage).ToList(page_id + 1);
                    foreach (var item in list)
                    {
                        string ondblClick = string.Empty;
                        if (bllAdmin.powercheck("article", "acmessagere"))
                        {
                            ondblClick = " ondblClick=\"javascript:parent.onbotton('" + this.GetText("viewfield_botton") + "','Article/ArticleMessageApply.aspx?action=acmessagere&dmid=" + item.dmid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.dmid + "',self.frameElement.getAttribute('name'));\"";
                        }
                        strListHtml.AppendLine("<div class=\"infolist\" onselectstart=\"return false;\"" + ondblClick + ">");
                        strListHtml.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        strListHtml.AppendLine("\t\t<tr>");
                        strListHtml.AppendLine("\t\t\t<td width=\"4%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + item.dmid + "\"></td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"7%\">" + item.dmid + "</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"14%\">" + HttpUtility.HtmlEncode(item.ipadd) + "</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"14%\">" + HttpUtility.HtmlEncode(item.name) + "</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"6%\">" + item.support + "</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"6%\">" + item.oppose + "</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"14%\">" + item.addtime + "</td>");
                        if (!PageValidator.IsNull(item.retime))
                        {
                            strListHtml.AppendLine("\t\t\t<td width=\"14%\">" + item.retime + "</td>");
                        }
                        else
                        {
                            strListHtml.AppendLine("\t\t\t<td width=\"14%\"><span class=\"strong colorgreg\">"+GetText("formmessmain_isreply_botton2")+"</span></td>");
                        }
                        strListHtml.AppendLine("\t\t\t<td width=\"6%\" id=\"infotype\">");
                        strListHtml.AppendLine("\t\t\t\t<table>");
                        strListHtml.AppendLine("\t\t\t\t\t<tr>");
                        if (item.isreply == 1)
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"select_ok\"></span></td>");
                        }
                        else
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"select_no\"></span></td>");
                        }
                        strListHtml.AppendLine("\t\t\t\t\t</tr>");
                        strListHtml.AppendLine("\t\t\t\t</table>");
                        strListHtml.AppendLine("\t\t\t</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"6%\" id=\"infotype\">");
                        strListHtml.AppendLine("\t\t\t\t<table>");
                        strListHtml.AppendLine("\t\t\t\t\t<tr>");
                        if (item.isclass == 1)
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"select_ok\"></span></td>");
                        }
                        else
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"select_no\"></span></td>");
                        }
                        strListHtml.AppendLine("\t\t\t\t\t</tr>");
                        strListHtml.AppendLine("\t\t\t\t</table>");
                        strListHtml.AppendLine("\t\t\t</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"9%\" id=\"infotype\">");
                        if (bllAdmin.powercheck("article", "acmessagere"))
                        {
                            strListHtml.AppendLine("\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                            strListHtml.AppendLine("\t\t\t\t\t<tr>");
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + this.GetText("viewfield_botton") + "','Article/ArticleMessageApply.aspx?action=acmessagere&dmid=" + item.dmid + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.dmid + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + item.dmid + "\" href=\"#body\" title=\"" + this.GetText("viewfield_botton") + "\" hidefocus=\"true\">" + this.GetText("viewfield_botton") + "</a></td>");
                            strListHtml.AppendLine("\t\t\t\t\t</tr>");
                            strListHtml.AppendLine("\t\t\t\t</table>");
                        }
                        strListHtml.AppendLine("\t\t\t</td>");
                        strListHtml.AppendLine("\t\t</tr>");
                        strListHtml.AppendLine("\t</table>");
                        strListHtml.AppendLine("</div>");
                    }
                }
                else
                {
                    strListHtml.AppendLine("<div class=\"infolist\">");
                    strListHtml.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strListHtml.AppendLine("\t\t<tr>");
                    strListHtml.AppendLine("\t\t\t<td align=\"center\">" + this.GetText("list_nothing_title") + "</td>");
                    strListHtml.AppendLine("\t\t</tr>");
                    strListHtml.AppendLine("\t</table>");
                    strListHtml.AppendLine("</div>");
                }
                Response.Write(strListHtml);
            }
        }
    }
}
