/*
 * Builds the parent-category choices for moving a category under another parent. Page_Load checks
 * the administrator login and reads styleid and tid from the query string. On a first request
 * only, it loads the category record and its model name. It then turns the top-level category list
 * into option tags in Literal1, with the current parent preselected.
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
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;
namespace IXROTRO.AdminSoft.Class
{
    /// <summary>
    /// 二级从属级别变更
    /// </summary>
    public partial class TypeShift : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;

        #region 初始化对象
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRATypeList bllTypeList = new GALVATRATypeList();
        protected GALVATRA.Model.typelist typeread = new GALVATRA.Model.typelist();
        GALVATRAModel bllModel = new GALVATRAModel();
        #endregion

        //普通属性
        protected int styleid = 0;
        protected int tid = 0;
        protected string ModelName = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            //验证管理员基本信息
            bllAdmin.CheckIsLogin();

            //接收基本参数
            styleid = UrlOper.GetInt("styleid", styleid);//栏目样式
            // Each field's current value of 0 is passed to UrlOper.GetInt as the fallback for a
            // missing parameter.
            tid = UrlOper.GetInt("tid", tid);//分类id

            // On a postback the record is not reloaded, the iframe parameters are not set and
            // Literal1 is not rebuilt.
            if (base.IsPostBack == true)
            {
                return;
            }

            //基础参数
            AdminPage.IframeName = GALVATRAPage.GetString("iframename");
            AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            //独有的获取页面参数

            typeread = bllTypeList.GetModel(tid);
            ModelName = bllModel.GetModelName((int)typeread.mid);//模型名称

            //取从属栏目列表
            StringBuilder strDrop = new StringBuilder();

            DataTable dt1 = new GALVATRATypeList().GetList(0, 1);//父类列表
            // upid is nullable. A null value's ToString gives an empty string, so no row matches
            // and no option is preselected.
            int? tmpupid = typeread.upid;//复选
            foreach (DataRow r in dt1.Rows)
            {
                // Rows whose styleid is above 2 are skipped. For example, a parent with styleid 3
                // is not offered, but 0, 1 and 2 are.
                if ((TypeCon.StrToInt((r["styleid"]).ToString()) > 2))
                {
                    continue;
                }
                string select = string.Empty;
                if (r["tid"].ToString() == tmpupid.ToString())
                {
                    select = " selected";
                }
                // The class column is written as it stands in front of the HTML-encoded typename,
                // and tid serves as both the option value and the key for preselection.
                strDrop.Append("<option" + select + " value=\"" + r["tid"] + "\">" + r["class"] + HttpUtility.HtmlEncode(r["typename"].ToString()) + "</option>");
            }
            Literal1.Text = strDrop.ToString();//绑定从属级别
        }
    }
}
