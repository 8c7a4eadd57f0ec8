/*
 * Prepares the ad edit form by loading the advert named by adid and filling two drop-downs with
 * its current values preselected. Literal1 gets the ad slot types of the current language, sorted
 * by atid ascending. Literal2 gets the entries of the JSON list from GALVATRACommon.BannType, read as
 * rows with key and name columns.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using MySoft;
using MySoft.Data;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;

using RALDENO.Common;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    /// AdvertUpdate添加和修改
    /// </summary>
    public class AdvertUpdate : AdminPage
    {
        protected Literal Literal1;
        protected Literal Literal2;

        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAAdvert bllAdvert = new GALVATRAAdvert();
        /// <summary>
        /// Public so the page markup can read the loaded advert's fields.
        /// </summary>
        public advert modeladvert = new advert();
        private GALVATRAAdvertType bllAdvertType = new GALVATRAAdvertType();
        private advert_type modeladverttype = new advert_type();

        private int Id = 0;
        protected string type = string.Empty;
        /// <summary>
        /// The loaded advert's language, kept for the markup.
        /// </summary>
        protected string lngs = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            //ID
            Id = UrlOper.GetInt("adid", Id);

            //类型
            type = GALVATRAPage.GetString("type");

            if (Page.IsPostBack == true)
            {
                return;
            }

            //检测是否为跨意框架加载页面
            IframeName = GALVATRAPage.GetString("iframename");

            //取得弹窗的高度
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");

            //操作成功后关闭弹出框刷新iframename
            Tab = "true";

            modeladvert = bllAdvert.GetModel(Id);

            // lngs comes from the advert, while the type list below is filtered by GALVATRACommon.Lng.
            lngs = modeladvert.lng;

            // The types are filtered in memory from GetAll, then sorted so the options appear in
            // ascending atid order.
            SourceList<advert_type> moduleList = bllAdvertType.GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
            moduleList = moduleList.Sort(new SortComparer<advert_type>(new SortProperty("atid").Asc));

            StringBuilder builder = new StringBuilder();

            foreach (advert_type modelAdvert_type in moduleList)
            {
                string selected = string.Empty;
                // An option is preselected when its atid equals the advert's atid; with no match,
                // no option is selected.
                if (modeladvert.atid == modelAdvert_type.atid)
                {
                    selected = " selected";
                }
                builder.AppendLine("<option" + selected + " value=\"" + modelAdvert_type.atid + "\">" + HttpUtility.HtmlEncode(modelAdvert_type.adtypename) + "</option>");
            }
            Literal1.Text = builder.ToString();

            builder = new StringBuilder();

            DataTable typeList = GALVATRAJson.Json2Dtb(GALVATRACommon.BannType());
            for (int i = 0; i < typeList.Rows.Count; i++)
            {
                DataRow typeRow = typeList.Rows[i];

                string selected = string.Empty;
                // Both sides are compared as strings, so a numeric adtype matches a key stored as
                // text in the JSON.
                if (modeladvert.adtype.ToString() == typeRow["key"].ToString())
                {
                    selected = " selected";
                }
                builder.AppendLine("<option" + selected + " value=\"" + typeRow["key"] + "\">" + typeRow["name"] + "</option>");
            }
            Literal2.Text = builder.ToString();
        }
    }
}
