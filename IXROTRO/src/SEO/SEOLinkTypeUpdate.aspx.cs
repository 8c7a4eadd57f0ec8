/*
 * On first load, finds one keyword-link type record by the "id" query value and builds the
 * category options for its edit form. The option for the record's current category is marked as
 * selected, and the HTML goes into Literal1. On postback the page only checks the login and reads
 * the id, so the options are not rebuilt.
 */
using System;
using System.Text;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.SEO
{
public class SEOLinkTypeUpdate : AdminPage
{
   protected System.Web.UI.WebControls.Literal Literal1;
   private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
   private GALVATRAModel bllModel = new GALVATRAModel();
   private GALVATRATypeList BllTypeList = new GALVATRATypeList();
   private GALVATRAKeyLinkType bllKeyLinkType = new GALVATRAKeyLinkType();
   protected GALVATRA.Model.keylink_type modelkeylinktype = new GALVATRA.Model.keylink_type();
   /// <summary>
   /// Record id from the "id" query value, defaulting to 0. It is read before the postback check,
   /// so it is set on every request.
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
         
        modelkeylinktype = bllKeyLinkType.GetModel(mid);
        // Both the model name and the category list use the record's own mid, not the query id.
        // The options therefore belong to the same model as the record.
        ModelName = bllModel.GetModelName(modelkeylinktype.mid.Value);
        var dt = BllTypeList.GetList(modelkeylinktype.mid.Value, (int)GALVATRA.Model.GALVATRAConstClass.ConstIsClass.Yes);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            var dr = dt.Rows[i];
            string selectinfotype = string.Empty;
            // The row's tid is converted to int before the comparison. For example, a row tid of
            // "12" against a record tid of 12 gives " selected", so the browser shows that option
            // first.
            if (TypeCon.StrToInt(dr["tid"].ToString()) == modelkeylinktype.tid)
            {
                selectinfotype = " selected";
            }
            sb.AppendLine("<option" + selectinfotype + " value=\"" + dr["tid"] + "\">" + dr["class"] + " " + dr["typename"] + "</option>");
        }
        Literal1.Text = sb.ToString();
    }
}
}
