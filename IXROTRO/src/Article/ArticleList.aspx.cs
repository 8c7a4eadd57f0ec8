/*
 * Host page for the document list. It builds LoadUrl for ArticleListDP.aspx from sid, mid and tid
 * (0 when missing), with isbase=2, other filters empty, and order pid ascending.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft.Article
{
    /// <summary>
    /// 文档管理
    /// </summary>
    public partial class ArticleList : AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            IframeHeightWindow = GetString("iframeheightwindow");//框架高度调整，用于子窗口调用父窗口本窗体调用
            //默认加载文档
            LoadUrl = "ArticleListDP.aspx?sid=" + UrlOper.GetInt("sid", 0) + "&mid=" + UrlOper.GetInt("mid", 0) + "&tid=" + UrlOper.GetInt("tid", 0) + "&isbase=2&aid=&isclass=&islink=&ishtml=&ismess=&isorder=&purview=&limitkey=pid&limitclass=asc&dlid=";
        }
    }
}
