/*
 * On first load, finds one keyword-link record by the "id" query value and fills Literal1 with the
 * category options of that record's model. The record's current category is preselected. Postbacks
 * return right after the login check and the id read.
 */
using System;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.SEO
{
public class SEOLinkUpdate : AdminPage
{
    protected System.Web.UI.WebControls.Literal Literal1;
    private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
    private GALVATRAKeyLink bllKeyLink = new GALVATRAKeyLink();
    protected GALVATRA.Model.keylink modelKeyLink = new GALVATRA.Model.keylink();
    private GALVATRAModel bllModel = new GALVATRAModel();
    private GALVATRATypeList BllTypeList = new GALVATRATypeList();
    
    /// <summary>
    /// Id from the "id" query value, 0 when absent. It is read before the postback check, so
    /// postbacks set it too.
    /// </summary>
    protected int mid = 0;
    protected string ModelName = string.Empty;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        bllAdmin.CheckIsLogin();//判断管理是否登录
        mid = UrlOper.GetInt("id", 0);
        if (this.Page.IsPostBack) return ;
        IframeName 			= GALVATRAPage.GetString("iframename");				//iframe名称
		IframeHeightWindow 	= GALVATRAPage.GetString("iframeheightwindow");		//iframe高度值
         
        modelKeyLink = bllKeyLink.GetModel(mid);
        ModelName = bllModel.GetModelName(modelKeyLink.mid.Value);
        // The categories come from the link's own mid, so the list matches the model whose name is
        // shown.
        var dt = BllTypeList.GetList(modelKeyLink.mid.Value, (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            var dr = dt.Rows[i];
            string selectinfotype = string.Empty;
            // Compared as int, so a row tid "5" matches a link tid of 5 and only that option gets
            // " selected".
            if (TypeCon.StrToInt(dr["tid"].ToString()) == modelKeyLink.tid)
            {
                selectinfotype = " selected";
            }
            sb.AppendLine("<option" + selectinfotype + " value=\"" + dr["tid"] + "\">" + dr["class"] + " " + dr["typename"] + "</option>");
        }
        Literal1.Text = sb.ToString();
    }
}
}
