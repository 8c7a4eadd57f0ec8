/*
 * Prepares the add form for keyword links under one model. After the login check it reads mid,
 * looks up the model's name, and fills Literal1 with one option per type returned by
 * BllTypeList.GetList(mid, 1).
 */
using System;
using System.Web;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.SEO
{
    /// <summary>
    /// 设置关键字链接添加
    /// </summary>
    public class SEOLinkAdd : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAModel bllModel = new GALVATRAModel();
        GALVATRATypeList BllTypeList = new GALVATRATypeList();
        protected int mid = 0;
        protected string ModelName = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // mid is read before the postback check, so it is set on every request. A missing
            // value gives 0.
            mid = UrlOper.GetInt("mid", 0);
            if (Page.IsPostBack)
            {
                
            }
            else
            {
                IframeName = GALVATRA.Pager.GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");

                Tab = "true";
                ReFalse = 1;

                ModelName = bllModel.GetModelName(mid);

                System.Data.DataTable typeteam = BllTypeList.GetList(mid, 1);
                System.Text.StringBuilder typelist = new System.Text.StringBuilder();
                for (int i = 0; i < typeteam.Rows.Count; i++)
                {
                    System.Data.DataRow typerow = typeteam.Rows[i];
                    // Each option's value is the type's tid. Its text is the class column, a
                    // space, then typename.
                    typelist.AppendLine("<option value=\"" + typerow["tid"] + "\">" + typerow["class"] + " " + typerow["typename"] + "</option>");
                }
                Literal1.Text = typelist.ToString();
            }
        }
    }
}
