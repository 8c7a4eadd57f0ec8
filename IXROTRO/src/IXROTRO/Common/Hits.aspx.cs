/*
 * Returns an article's click count as a JavaScript document.write statement. Only ac=article with
 * at=read gets an answer; id, ac and at are read from the request when the page object is created,
 * before Page_Load.
 */
using System;
using System.Text;
using System.Web;
using BasePage = GALVATRA.Pager.GALVATRAPage;
using GALVATRA.Model;

using GALVATRA.Config;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.Common
{
    public class Hits : GALVATRA.Web.BasicPage
    {
        private int id = UrlOper.GetInt("did", 0);
        private string ac = BasePage.GetString("ac");
        private string at = BasePage.GetString("at");

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack) { return; }
            switch (ac.ToLower())
            {
                case "article":
                    if (at.ToLower() == "read")
                    {
                        GALVATRA.Model.document modDoc = new GALVATRADocument().GetModel(id);
                        // A missing document writes 0 instead of a count.
                        if (modDoc != null)
                        {
                            Response.Write("document.write('" + modDoc.click + "')");
                        }
                        else
                        {
                            Response.Write("document.write('0')");
                        }
                    }
                    break;
            }
        }
    }
}
