/*
 * Prepares a page for one category, taken from tid in the query. On the first load it fetches that
 * category, looks up its model's name and renders one language option per eligible language into
 * Literal1. The typeread and ModelName fields are protected so the page markup can show them.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Config;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.TemplateEngine;
using GALVATRA.VModel;
using GALVATRA.Web;
using RALDENO.Common;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Class
{
    public class Synchro : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;

        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRATypeList bllTypeList = new GALVATRATypeList();
        protected typelist typeread = new typelist();
        GALVATRAModel bllModel = new GALVATRAModel();

        protected int tid = 0;
        protected string ModelName = string.Empty;    

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            tid = RALDENO.Common.UrlOper.GetInt("tid", tid);            
            if (!this.Page.IsPostBack)
            {
                // iframename is filled in by the list page's synchro link with that page's own
                // frame name.
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                typeread = bllTypeList.GetModel(tid);
                ModelName = bllModel.GetModelName(typeread.mid.Value);
                // Only languages with isuptype 0 and isopen 1 are listed, and the admin's current
                // language is left out: with cn, en and jp open and cn current, the options are en
                // and jp.
                SourceList<GALVATRA.Model.lng> lngList = new GALVATRA.Web.GALVATRALng().GetAll().FindAll(p => p.isuptype == 0 && p.isopen == 1 && p.LNG != GALVATRACommon.Lng);
                StringBuilder StrOption = new StringBuilder();
                foreach (var model in lngList)
                {
                    StrOption.AppendLine("<option value=\"" + model.LNG + "\">"+model.lngtitle+"</option>");
                }
                this.Literal1.Text = StrOption.ToString();
            }
        }
    }
}
