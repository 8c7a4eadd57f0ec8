/*
 * Renders the admin home page. After the login check it lists the titles of open languages and
 * builds the menu from links marked as menus, writing each result into its own Literal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using MySoft.Data;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;

namespace IXROTRO.AdminSoft
{
    /// <summary>
    /// 后台首页代码
    /// </summary>
    public partial class Home : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        public admin_member modelAdmin = new admin_member();
        public admin_powergroup modelPowerGroup = new admin_powergroup();
        private GALVATRAPowerGroup bllPowerGroup = new GALVATRAPowerGroup();
        private GALVATRAMenuLink bllMenuLink = new GALVATRAMenuLink();

        protected void Page_Load(object sender, EventArgs e)
        {
            this.modelAdmin = bllAdmin.CheckIsLogin();
            if (this.Page.IsPostBack) { return; }
            // Queues a script that calls sdmenuvol once the document is ready.
            JsStrList = "$(document).ready(function(){sdmenuvol();});";
            // The signed-in admin returned by CheckIsLogin selects the power group; its powergroup
            // is read with .Value, so it must be set.
            modelPowerGroup = bllPowerGroup.GetModel(modelAdmin.powergroup.Value);
            //输出已开启的语言
            StringBuilder strBuilder = new StringBuilder();
            // Only languages with isopen equal to 1 are listed, each title followed by a space, so
            // the text ends with a trailing space.
            var lnglist = new GALVATRALng().GetAll().FindAll(p => p.isopen == 1);
            foreach (lng modellllng in lnglist)
            {
                strBuilder.Append(modellllng.lngtitle + " ");
            }
            Literal1.Text = strBuilder.ToString();
            //输出栏目菜单
            strBuilder = new StringBuilder();
            var listmenulink = bllMenuLink.GetAll().FindAll(p => p.ismenu == 1);
            foreach (menulink modelmenulink in listmenulink)
            {
                // The menu name is URL-encoded for menuname_title, and topmlid is sent as menuid;
                // both are appended to linkurl with '&', while the class and title are written as
                // stored.
                strBuilder.Append("<li><a class=\"" + modelmenulink.classname + "\" target=\"_top\" title=\"" + modelmenulink.menuname + "\" href=\"" + modelmenulink.linkurl + "&menuname_title=" + DataSecurity.UrlEncodes(modelmenulink.menuname) + "&menuid=" + modelmenulink.topmlid + "\"></a></li>");
            }
            Literal2.Text = strBuilder.ToString();
        }
    }
}
