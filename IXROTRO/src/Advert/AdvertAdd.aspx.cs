/*
 * Prepares the add-advert form. Every request first passes the login check and reads an optional
 * atid. On first load the page sets the shared frame properties and fills two option lists into
 * literals. The first list holds the ad types of the current language, sorted by atid, with the
 * type matching atid preselected. The second holds the display forms, parsed from a JSON list into
 * a table.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using GALVATRA.Model;
using MySoft;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft.Advert
{
	/// <summary>
	///添加:2011年06月08日
	///说明:添加广告
	/// </summary>
    public class AdvertAdd :GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal2;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        GALVATRAAdvertType bllAdvertType = new GALVATRAAdvertType();

        advert_type modeladverttype = new advert_type();

        int atid = 0;


        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs on every request, before any list is built.
            bllAdmin.CheckIsLogin();

            // atid is read on postbacks too. With the fallback 0, no option is preselected unless
            // some type has atid 0.
            atid = UrlOper.GetInt("atid", 0);
            if (!IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
                // Only types whose lng equals GALVATRACommon.Lng are kept. Sorting ascending by atid
                // fixes the option order, so types 3, 1, 2 are listed as 1, 2, 3.
                SourceList<advert_type> list = bllAdvertType.GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
                SortComparer<advert_type> compar1 = new SortComparer<advert_type>(new SortProperty[] { new SortProperty("atid").Asc });
                list = list.Sort(compar1);
                StringBuilder sb = new StringBuilder();
                string strOption = string.Empty;
                //广告类型
                foreach (advert_type item in list)
                {
                    // strOption is reset on every pass, so only the one type equal to atid carries
                    // " selected".
                    strOption = string.Empty;
                    if (atid == item.atid)
                    {
                        strOption = " selected";
                    }
                    sb.AppendLine("<option" + strOption + " value=\"" + item.atid + "\">" + item.adtypename + "</option>");
                }
                Literal1.Text = sb.ToString();

                //广告展示形式
                sb = new StringBuilder();
                // BannType's JSON becomes a DataTable whose rows must have "key" and "name"
                // columns. The key is the option value and the name is the visible text.
                DataTable dt = GALVATRAJson.Json2Dtb(GALVATRACommon.BannType());
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    sb.AppendLine("<option value=\"" + dr["key"] + "\">" + dr["name"] + "</option>");
                }
                Literal2.Text = sb.ToString();
            }
        }
    }
}
