using System;
using System.Text;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Model;
using GALVATRA.Web;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Article
{
    public partial class InfoLinkedDP : GALVATRA.Web.AdminPage
    {
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        GALVATRA.Web.GALVATRADocument bllDocument = new GALVATRA.Web.GALVATRADocument();
        GALVATRA.Web.GALVATRATypeList bllTypeList = new GALVATRA.Web.GALVATRATypeList();
        string limitkey = "did", limitclass = "desc";
        int maxperpage = 0, page_id = 0;
        string lngs = string.Empty;
        int mid = 0, aid = 0, tid = 0, sid = 0, isclass = 0, isbase = 0, islink = 0, ismess = 0, isorder = 0, purview = 0, eqid = 0;
        string ordersearch = string.Empty, serchekey = string.Empty;

        #region 页面加载
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            if (this.Page.IsPostBack)
            {
                return;
            }

            lngs = GALVATRAPage.GetString("lng");
            mid = UrlOper.GetInt("mid", mid);
            aid = UrlOper.GetInt("aid", aid);
            tid = UrlOper.GetInt("tid", tid);
            sid = UrlOper.GetInt("sid", sid);
            isclass = UrlOper.GetInt("isclass", isclass);
            isbase = UrlOper.GetInt("isbase", isbase);
            islink = UrlOper.GetInt("islink", islink);
            ismess = UrlOper.GetInt("ismess", ismess);
            isorder = UrlOper.GetInt("isorder", isorder);
            purview = UrlOper.GetInt("purview", purview);
            eqid = UrlOper.GetInt("eqid", eqid);
            ordersearch = GALVATRAPage.GetString("ordersearch");
            serchekey = GALVATRAPage.GetString("serchekey");
                        
            var where = WhereClip.None;

            #region 条件判断
            where &= document._.lng == lngs;
            if (mid > 0)
            {
                where &= document._.mid == mid;
            }
            if (aid > 0)
            {                
                where &= document._.aid == aid;
            }
            if (tid > 0)
            {
                where &= document._.tid.In(StringArray.SplitString(bllTypeList.GetChildStr(tid, true), ","));
            }
            if (sid > 0)
            {                
                where &= document._.sid == sid;
            }
            switch (isclass)
            { 
                case 1:
                    where &= document._.isclass==1;
                    break;
                case 2:
                    where &= document._.isclass == 0;
                    break;
            }
            where &= document._.isbase == isbase;
            switch (islink)
            { 
                case 1:
                    where &= document._.islink == 1;
                    break;
                case 2:
                    where &= document._.islink == 0;
                    break;
            }
            switch (ismess)
            { 
                case 1:
                    where &= document._.ismess == 1;
                    break;
                case 2:
                    where &= document._.ismess == 0;
                    break;
            }
            if (isorder > 0)
            {
                where &= document._.isorder == isorder;
            }
            if (purview > 0)
            {
                where &= document._.purview == purview;
            }
            if (!ExpandUtility.StrIsNullOrEmpty(serchekey))
            {
                where &= document._.title.Contains(serchekey);
            }
            #endregion

            int c = DbSession.Default.Count<document>(where);
            if (Request.Form.Count == 0)
            { 
                Response.Write(c);
                Response.End();
            }

            #region 输出列表样式
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<div id=\"listitle\" class=\"listitle2\">");
            sb.AppendLine("<table border=\"0\" width=\"100%\" bordercolor=\"#FFFFFF\">");
            sb.AppendLine("	<tr>");
            sb.AppendLine("		<td width=\"4%\"><input type=\"checkbox\" name=\"check_all\" id=\"check_all\" value=\"1\" onClick=\"select_ok('selectform','selectall','check_all');\"/></td>");
            sb.AppendLine("		<td width=\"12%\">ID</td>");
            sb.AppendLine("		<td width=\"84%\">产品名称</td>");
            sb.AppendLine("	</tr>");
            sb.AppendLine("</table>");
            sb.AppendLine("</div>");
            #endregion
            
            if (c > 0)
            { 
                if (!ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey")) && !ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))
                { 
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                page_id = UrlOper.GetInt("page_id", page_id);
                var dt = DbSession.Default.From<document>().Where(where).OrderBy(new OrderByClip(limitkey+ " " + limitclass)).GetPage(maxperpage).ToList( page_id + 1);

                foreach (var dr in dt)
                {
                    #region 输出
                    sb.AppendLine("<div class=\"infolist\" title=\"" + dr.title + " - " + dr.addtime + "\">");
                    sb.AppendLine("	<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    sb.AppendLine("		<tr>");
                    sb.AppendLine("			<td width=\"4%\"><input type=\"checkbox\" name=\"articleselectinfoid\" value=\"" + dr.did + "\"></td>");
                    sb.AppendLine("			<td width=\"12%\">" + dr.did + "</td>");
                    sb.AppendLine("			<td width=\"84%\" id=\"left\" class=\"padding-left3\"><a target=\"_blank\" href=\"" + UrlLinkHelp.GetArticleReadLink("article", lngs, dr.did) + "\">" + dr.title + "</a></td>");
                    sb.AppendLine("		</tr>");
                    sb.AppendLine("	</table>");
                    sb.AppendLine("</div>");
                    #endregion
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
        #endregion
    }
}
