/*
 * On first load, builds two option lists for a selection dialog. Literal1 gets every model, and
 * Literal2 gets the categories of the model given by "mid"; the entries matching the "mid" and
 * "tid" query values are preselected. The other query values go into protected fields and
 * DigHeight for the page markup. Postbacks return after the login check and build nothing.
 */
using System;
using System.Linq;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.SEO
{
public class SEOSelect : AdminPage
{
    protected System.Web.UI.WebControls.Literal Literal1;
    protected System.Web.UI.WebControls.Literal Literal2;
    private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
    private GALVATRAModel bllModel = new GALVATRAModel();
    private GALVATRATypeList bllTypeList = new GALVATRATypeList();
    protected string inputtext = string.Empty;
    protected string listfunction = string.Empty;
    protected string checkfrom = string.Empty;
    protected string getbyid = string.Empty;
    /// <summary>
    /// Both mid and tid default to 0. With mid 0 the category list is still requested, for model 0,
    /// and no model option is preselected unless a model has mid 0.
    /// </summary>
    private int mid = 0;
    private int tid = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        bllAdmin.CheckIsLogin();//判断管理是否登录
        if (this.Page.IsPostBack) return ;
        IframeName 			= GALVATRAPage.GetString("iframename");				//iframe名称
		IframeHeightWindow 	= GALVATRAPage.GetString("iframeheightwindow");		//iframe高度值
         
        inputtext = GALVATRAPage.GetString("inputtext");
        listfunction = GALVATRAPage.GetString("listfunction");
        checkfrom = GALVATRAPage.GetString("checkfrom");
        DigHeight = UrlOper.GetInt("digheight", 0);
        getbyid = GALVATRAPage.GetString("getbyid");
        mid = UrlOper.GetInt("mid", 0);
        tid = UrlOper.GetInt("tid", 0);
        var dt = bllModel.GetAll();
        {
            StringBuilder sb = new StringBuilder();
            foreach (GALVATRA.Model.model m in dt)
            {
                string selectinfotype = string.Empty;
                if (m.mid == mid)
                {
                    selectinfotype = " selected";
                }
                // Model names are HTML-encoded before they go into the option text. The numeric
                // mid is written as is.
                sb.Append("<option" + selectinfotype + " value=\"" + m.mid + "\">" + System.Web.HttpUtility.HtmlEncode(m.modelname) + "</option>");
            }
            Literal1.Text = sb.ToString();
        }
        {
            StringBuilder sb = new StringBuilder();
            // Categories are filtered by the query mid, not by a stored record, so changing the
            // model in the dialog needs a new request with a new "mid".
            var dtTypeList = bllTypeList.GetList(mid, (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes);
            for (int i = 0; i < dtTypeList.Rows.Count; i++)
            {
                var dr = dtTypeList.Rows[i];
                string selectinfotype = string.Empty;
                // Compared as strings. For example, tid 7 becomes "7" and matches a row whose tid
                // prints as "7".
                if (dr["tid"].ToString() == tid.ToString())
                {
                    selectinfotype = " selected";
                }
                // Class and typename are joined here with no space between them.
                sb.Append("<option" + selectinfotype + " value=\"" + dr["tid"] + "\">" + dr["class"] + dr["typename"] + "</option>");
            }
            Literal2.Text = sb.ToString();
        }
    }
}
}
