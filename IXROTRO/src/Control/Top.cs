namespace IXROTRO.AdminSoft.Control
{
    #region 命名空间

    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using BLL = GALVATRA.Web;
    using MySoft.Data;
    using System.Text;
    using GALVATRA.Model;
    using RALDENO.Common;

    #endregion

    public class Top : System.Web.UI.UserControl
    {
        #region [ 控件 ]

        protected Literal Literal2;
        protected Literal Literal1;

        #endregion

        #region [ 成员变量 ]

        /// <summary>
        /// bllAdmin 对象
        /// </summary>
        public BLL.GALVATRAAdmin bllAdmin = new BLL.GALVATRAAdmin();

        /// <summary>
        /// bllLng 对象
        /// </summary>
        private BLL.GALVATRALng bllLng = new BLL.GALVATRALng();

        /// <summary>
        /// bllMenuLink 对象
        /// </summary>
        private BLL.GALVATRAMenuLink bllMenuLink = new BLL.GALVATRAMenuLink();

        /// <summary>
        /// 一级菜单IDS
        /// </summary>
        private int menuid = 0;
        private string loadfun = string.Empty;
        #endregion

        #region [ Page_Load ]

        /// <summary>
        /// Page_Load 页加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            menuid = UrlOper.GetInt("menuid", this.menuid);
            this.loadfun = UrlOper.GetString("loadfun");
            if (this.Page.IsPostBack)
            {
                return;
            }
            SourceList<lng> lngs = this.bllLng.GetAll().FindAll(p => p.isuptype == 0 && p.isopen == 1);
            StringBuilder stringBuilder = new StringBuilder();
            foreach (lng l in lngs)
            {
                if (l.LNG == BLL.GALVATRACommon.Lng)
                {
                    stringBuilder.AppendLine("\t\t\t <li><a class=\"hover\" title=\"" + l.lngtitle + "\">" + l.lngtitle + "</a></li>");
                }
                else
                {
                    stringBuilder.AppendLine("\t\t\t <li><a href=\"LanguageChange.aspx?lng=" + l.LNG + "\" title=\"" + l.lngtitle + "\">" + l.lngtitle + "</a></li>");
                }
            }
            Literal1.Text = stringBuilder.ToString();

            StringBuilder strbuilder = new StringBuilder();
            SourceList<menulink> upmenulinks = bllMenuLink.GetAll().FindAll(p => p.topmlid == 0);
            string bgclass = string.Empty;
            foreach (menulink row in upmenulinks)
            {
                bgclass = string.Empty;
                if (row.mlid == menuid)
                {
                    bgclass = " class=\"bgmenuhove\"";
                }
                strbuilder.AppendLine("\t<li><span" + bgclass + ">" + row.menuname + "</span>");
                strbuilder.AppendLine("\t\t<ul class=\"subnav\">");
                SourceList<menulink> downmenulinks = bllMenuLink.GetAll().FindAll(p => p.topmlid == row.mlid);
                foreach (menulink row2 in downmenulinks)
                {
                    if (row2.loadfun == this.loadfun)
                    {
                        strbuilder.AppendLine("\t\t\t<li><a class=\"hover\" title=\"" + row2.menuname + "\">" + row2.menuname + "</a></li>");
                    }
                    else
                    {
                        strbuilder.AppendLine("\t\t\t<li><a title=\"" + row2.menuname + "\" href=\"" + row2.linkurl + "&menuname_title=" + DataSecurity.UrlEncodes(row2.menuname) + "&menuid=" + row2.topmlid + "\">" + row2.menuname + "</a></li>");
                    }
                }
                strbuilder.AppendLine("\t\t</ul>");
                strbuilder.AppendLine("\t</li>");
            }
            Literal2.Text = strbuilder.ToString();
        }

        #endregion
    }
}
