/*
 * On a first, non-postback load by a logged-in admin, builds two XML image menus from documents of
 * type 6, writes them under /swf and then shows an alert. Both passes follow the same steps. They
 * fetch documents through GetTopListByDocument, emit one menu element per document linking to the
 * article list page for that document's tid, and write the finished text to a mapped file. The
 * first pass asks for 4 documents with "cn" links and writes images.xml; the second asks for 19
 * with "en" links and writes enimages.xml.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.VModel;
using GALVATRA.Web;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Class
{
    public class CreateXml : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRATypeList bllTypeList = new GALVATRATypeList();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // The files are regenerated only on the initial request; a postback of this page
            // writes nothing.
            if (!this.Page.IsPostBack)
            {
                System.Text.StringBuilder StrInfo = new System.Text.StringBuilder();
                GALVATRADocument bllDocument = new GALVATRADocument();
                int tid = 6;
                int number = 4;
                int orderid = 1;
                SourceList<GALVATRA.Model.document> pageList = bllDocument.GetTopListByDocument(number, tid, orderid, GALVATRA.Model.document._.tid, GALVATRA.Model.document._.pic);
                document model;
                StrInfo.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                StrInfo.AppendLine("<root imageWidth='208' imageHeight='118'>");
                foreach (var info in pageList)
                {
                    model = info;
                    // The leading slash makes pic root-relative, so a pic of upload/a.jpg yields
                    // imageUrl="/upload/a.jpg".
                    StrInfo.AppendLine("<menu url=\"" + GALVATRA.Web.UrlLinkHelp.GetArticleListLink("article", "cn", model.tid, "") + "\" frame=\"_blank\" imageUrl=\"/" + model.pic + "\"/>");
                }
                StrInfo.AppendLine("</root>");
                FileSystemObject.WriteFile(RALDENO.Common.UrlOper.GetMapPath("/swf/images.xml"), StrInfo.ToString());
                
                // A fresh builder is needed here, because reusing the old one would put the first
                // file's XML in front of the second.
                StrInfo = new System.Text.StringBuilder();
                bllDocument = new GALVATRADocument();
                tid = 6;
                number = 19;
                orderid = 1;
                pageList = bllDocument.GetTopListByDocument(number, tid, orderid, GALVATRA.Model.document._.tid, GALVATRA.Model.document._.pic);
                StrInfo.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                StrInfo.AppendLine("<root imageWidth='208' imageHeight='118'>");
                foreach (var info in pageList)
                {
                    model = info;
                    StrInfo.AppendLine("<menu url=\"" + GALVATRA.Web.UrlLinkHelp.GetArticleListLink("article", "en", model.tid, "") + "\" frame=\"_blank\" imageUrl=\"/" + model.pic + "\"/>");
                }
                StrInfo.AppendLine("</root>");
                FileSystemObject.WriteFile(RALDENO.Common.UrlOper.GetMapPath("/swf/enimages.xml"), StrInfo.ToString());
                MessageBox.Alert("已成功生成xml");
            }
        }
    }
}
