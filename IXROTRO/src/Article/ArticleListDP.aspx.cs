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
    public class ArticleListDP : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRADocument bllDocument = new GALVATRADocument();
        GALVATRATypeList bllTypeList = new GALVATRATypeList();
        string limitkey = "did";//初始排序字符
        string limitclass = "desc";//初始排序类型
        int maxperpage = 0;  //定义一页多少条数据
        int page_id = 0;  //定义GridView数据分页当前页码

        int mid = 0;  //定义文档模型编号
        int sid = 0;  //定义文档副表编号
        int tid = 0;  //定义文档栏目编号
        int isbase = 0;  //定义是否显示隐藏栏目
        int aid = 0;  //定义文档区块编号
        int isclass = 0;  //定义是否审核
        int islink = 0;  //定义是否外链
        int ishtml = 0;  //定义是否生成
        int ismess = 0;  //定义是否开启留言
        int isorder = 0;  //定义是否置顶
        int dlid = 0;  //定义推荐箱编号
        string serchekey = string.Empty;  //定义搜索关键字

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
                //搜索处理
                serchekey = GALVATRA.Pager.GALVATRAPage.GetString("serchekey");


                WhereClip whereClip = WhereClip.None;
                if (!ExpandUtility.StrIsNullOrEmpty(serchekey))
                {
                    whereClip &= document._.title.Contains(serchekey);
                }
                //查询条件处理
                whereClip &= document._.lng == GALVATRACommon.Lng;

                dlid = UrlOper.GetInt("dlid", dlid);
                if (dlid > 0)
                {
                    whereClip &= document._.recommend.Contains("," + dlid + ",");
                }
                mid = UrlOper.GetInt("mid", mid);
                if (mid > 0)
                {
                    whereClip &= document._.mid == mid;
                }
                sid = UrlOper.GetInt("sid", sid);
                if (sid > 0)
                {
                    whereClip &= document._.sid == sid;
                }
                tid = UrlOper.GetInt("tid", tid);
                if (tid > 0)
                {
                    whereClip &= document._.tid.In(StringArray.SplitString(bllTypeList.GetChildStr(tid, true), ","));
                }
                aid = UrlOper.GetInt("aid", aid);
                if (aid > 0)
                {
                    whereClip &= document._.aid == aid;
                }
                ishtml = UrlOper.GetInt("ishtml", ishtml);
                switch (ishtml)
                {
                    case 1:
                        whereClip &= document._.ishtml == 1;
                        break;
                    case 2:
                        whereClip &= document._.ishtml == 0;
                        break;
                }
                isorder = UrlOper.GetInt("isorder", isorder);
                switch (isorder)
                {
                    case 1:
                        whereClip &= document._.isorder == 1;
                        break;
                    case 2:
                        whereClip &= document._.isorder == 0;
                        break;
                }
                islink = UrlOper.GetInt("islink", islink);
                switch (islink)
                {
                    case 1:
                        whereClip &= document._.islink == 1;
                        break;
                    case 2:
                        whereClip &= document._.islink == 0;
                        break;
                }
                isclass = UrlOper.GetInt("isclass", isclass);
                switch (isclass)
                {
                    case 1:
                        whereClip &= document._.isclass == 1;
                        break;
                    case 2:
                        whereClip &= document._.isclass == 0;
                        break;
                }
                isbase = UrlOper.GetInt("isbase", isbase);
                switch (isbase)
                {
                    case 1:
                        whereClip &= document._.isbase == 1;
                        break;
                    case 2:
                        whereClip &= document._.isbase == 0;
                        break;
                }
                ismess = UrlOper.GetInt("ismess", ismess);
                switch (ismess)
                {
                    case 1:
                        whereClip &= document._.ismess == 1;
                        break;
                    case 2:
                        whereClip &= document._.ismess == 0;
                        break;
                }

                int totalcount = DbSession.Default.Count<document>(whereClip);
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

                    var list = DbSession.Default.From<document>().Where(whereClip).OrderBy(new OrderByClip(limitkey + " " + limitclass))
                        .GetPage(maxperpage).ToList(page_id + 1);

                    foreach (var item in list)
                    {
                        string ondblClick = string.Empty;
                        if (bllAdmin.powercheck("article", "docedit"))
                        {
                            ondblClick = " ondblClick=\"javascript:parent.onbotton('" + ExpandUtility.GetReplace(item.title, "\"", "'").Replace("&#39;", " ").Replace("\r\n", "") + "-" + this.GetText("article_edit_title") + "','Article/ArticleUpdate.aspx?did=" + item.did + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.did + "',self.frameElement.getAttribute('name'));\"";
                        }
                        strListHtml.AppendLine("<div class=\"infolist\" title=\"" + ExpandUtility.GetReplace(item.title, "\"", "'") + " - " + item.addtime + "\" onselectstart=\"return false;\"" + ondblClick + ">");
                        strListHtml.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                        strListHtml.AppendLine("\t\t<tr>");
                        strListHtml.AppendLine("\t\t\t<td width=\"4%\"><input type=\"checkbox\" name=\"articleselectinfoid\" value=\"" + item.did + "\"></td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"7%\"><input type=\"hidden\" name=\"articleinfoid\" id=\"articleinfoid\" value=\"" + item.did + "\"><input type=\"text\" name=\"articlepid\" size=\"2\" value=\"" + item.pid + "\" class=\"infoInput\" onclick=\"if(this.value=='" + item.pid + "'){this.value = '';}else {this.select();}\" onblur=\"if(this.value ==''){this.value ='" + item.pid + "';}\"></td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"7%\">" + item.did + "</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"40%\" id=\"left\" class=\"padding-left3\">");
                        if (item.islink == 0)
                        {
                            strListHtml.AppendLine("\t\t\t\t<a target=\"_blank\" class=\"infolink04\" alt=\"" + item.title + "\" href=\"" + UrlLinkHelp.GetArticleReadLink("article", item.lng, item.did) + "\">" + StringHelper.CutStrByte(item.title, 40) + "</a>");
                        }
                        else
                        {
                            strListHtml.AppendLine(StringHelper.CutStrByte(item.title, 40));
                        }
                        strListHtml.AppendLine("\t\t\t</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"10%\">" + this.bllTypeList.GetName(item.tid.Value) + "</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"11%\" id=\"infotype\">");
                        strListHtml.AppendLine("\t\t\t\t<table>");
                        strListHtml.AppendLine("\t\t\t\t\t<tr>");
                        if (!ExpandUtility.StrIsNullOrEmpty(item.pic))
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"pic_ok\" title=\"" + GetText("article_pic_ok") + "\"></span></td>");
                        }
                        else
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"pic_no\" title=\"" + GetText("article_pic_no") + "\"></span></td>");
                        }
                        if (item.islink == 1)
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"iswindow_ok\" title=\"" + GetText("article_audit_ok") + "\"></span></td>");
                        }
                        else
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"iswindow_no\" title=\"" + GetText("article_audit_no") + "\"></span></td>");
                        }
                        if (item.isorder == 1)
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"order_ok\" title=\"" + GetText("article_audit_ok") + "\"></span></td>");
                        }
                        else
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"order_no\" title=\"" + GetText("article_audit_no") + "\"></span></td>");
                        }
                        if (item.isclass == 1)
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_ok\" title=\"" + GetText("article_audit_ok") + "\"></span></td>");
                        }
                        else
                        {
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><span class=\"audit_no\" title=\"" + GetText("article_audit_no") + "\"></span></td>");
                        }
                        strListHtml.AppendLine("\t\t\t\t\t</tr>");
                        strListHtml.AppendLine("\t\t\t\t</table>");
                        strListHtml.AppendLine("\t\t\t</td>");
                        strListHtml.AppendLine("\t\t\t<td width=\"20%\" id=\"infotype\">");
                        if (bllAdmin.powercheck("article", "docedit"))
                        {
                            strListHtml.AppendLine("\t\t\t\t<table border=\"0\" style=\"border-collapse:collapse\" bordercolor=\"#FFFFFF\">");
                            strListHtml.AppendLine("\t\t\t\t\t<tr>");
                            strListHtml.AppendLine("\t\t\t\t\t\t<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + ExpandUtility.GetReplace(item.title, "\"", "'").Replace("&#39;", " ") + "-" + this.GetText("article_edit_title") + "','Article/ArticleUpdate.aspx?did=" + item.did + "&type=edit&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.did + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + item.did + "\" href=\"#body\" title=\"" + ExpandUtility.GetReplace(item.title, "\"", "'").Replace("&#39;", " ") + this.GetText("article_edit_title") + "\" hidefocus=\"true\">" + this.GetText("setedit_botton") + "</a></td>");
                            strListHtml.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit\" onclick=\"javascript:parent.onbotton('" + ExpandUtility.GetReplace(item.title, "\"", "'").Replace("&#39;", " ") + "-" + this.GetText("setcopy_botton") + "','Article/ArticleUpdate.aspx?did=" + item.did + "&type=copy&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),false,'articleeditbotton" + item.did + "',self.frameElement.getAttribute('name'));\" id=\"articleeditbotton" + item.did + "\" href=\"#body\" title=\"" + ExpandUtility.GetReplace(item.title, "\"", "'").Replace("&#39;", " ") + GetText("setcopy_botton") + "\" hidefocus=\"true\">" + this.GetText("setcopy_botton") + "</a></td>");
                            if (item.ismess == 1 && bllAdmin.powercheck("article", "acmessagelist"))
                            {
								strListHtml.AppendLine("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit2\" onclick=\"javascript:parent.onbotton('" + GetText("botton_view_message") + "','Article/ArticleMessageList.aspx?loadfun=acmessagelist&did=" + item.did + "&freshid='+Math.random()+'&iframename='+self.frameElement.getAttribute('name'),true,'articlemessage" + item.did + "',self.frameElement.getAttribute('name'));\" id=\"articlemessage" + item.did + "\" href=\"#body\" title=\"" + GetText("botton_view_message") + "\" hidefocus=\"true\">" + GetText("botton_view_message") + "</a></td>");
                            }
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
