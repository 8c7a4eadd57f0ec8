/*
 * Answers a request for the child cities of parentid with a bare list of option elements, marking
 * as selected the one whose id equals verid. It then ends the response, so only those options are
 * returned.
 */
using System;
using System.Linq;
using System.Web;
using GALVATRA.Web;
using RALDENO.Common;
namespace IXROTRO.AdminSoft
{
    public partial class City : AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack)
                return;
            GALVATRA.Web.GALVATRACity ybbcity = new GALVATRA.Web.GALVATRACity();
            int parentid = UrlOper.GetInt("parentid", 0);
            int verid = UrlOper.GetInt("verid", 0);
            MySoft.Data.SourceList<GALVATRA.Model.city> citylist = ybbcity.GetList(parentid);
            MyStringBuilder strHTML = new MyStringBuilder();
            string chk;
            foreach (var model in citylist)
            {
                chk = string.Empty;
                // Only an option whose id equals verid is selected; when verid is absent it is 0.
                if (model.id == verid)
                {
                    chk = " selected";
                }
                strHTML.Append("<option" + chk + " value=\"" + model.id + "\">" + HttpUtility.HtmlEncode(model.cityname) + "</option>");
            }
            Response.Write(strHTML);
            Response.End();
        }
    }
}
