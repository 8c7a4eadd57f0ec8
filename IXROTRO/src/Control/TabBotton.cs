namespace IXROTRO.AdminSoft.Control
{
    #region 命名空间

    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Text;
    using BLL = GALVATRA.Web;
    using MySoft;
    using MySoft.Data;
    using GALVATRA.Model;
    using GALVATRA.Web;
    using RALDENO.Common;

    #endregion

    public class TabBotton : System.Web.UI.UserControl
    {
        #region [ 控件 ]

        protected Literal Literal1;
        protected Literal Literal2;
        protected Literal Literal3;
        protected Literal Literal4;
        protected Literal Literal5;
        protected Literal Literal6;
        protected Literal Literal7;
        protected Literal Literal8;
        protected Literal Literal9;

        #endregion

        #region [ 成员变量 ]

        /// <summary>
        /// bllAdmin 对象
        /// </summary>
        protected BLL.GALVATRAAdmin bllAdmin = new BLL.GALVATRAAdmin();

        #endregion
        public string loadfun
        {
            get { return loadfunvar; }
            set { loadfunvar = value; }
        }
        #region [ Page_Load ]

        /// <summary>
        /// Page_Load 页加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (this.Page.IsPostBack)
            {
                return;

            }
            StringBuilder strB = new StringBuilder();
            switch (loadfun)
            {
                case "menulinkclist":
                    SourceList<menulink> menulinks = new GALVATRA.Web.GALVATRAMenuLink().GetAll().FindAll(p => p.topmlid == 0);
                    foreach (menulink item in menulinks)
                    {
                        if (UrlOper.GetInt("mlid", 0) == item.mlid)
                        {
                            strB.AppendLine("\t\t\t\t<li><b>" + item.menuname + "</b></li>");
                        }
                        else
                        {
                            strB.AppendLine("\t\t\t\t<li><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + DataSecurity.UrlEncodes(item.menuname) + "&menuid=8&mlid=" + item.mlid + "\" title=\"" + item.menuname + "\">" + item.menuname + "</a></li>");
                        }
                    }
                    Literal1.Text = strB.ToString();
                    break;
                case "typelist":
                case "subjectlist":
                case "recomlist":
                    SourceList<model> models = new GALVATRAModel().GetAll();
                    foreach (model m in models)
                    {
                        if (UrlOper.GetInt("mid", 0) == m.mid)
                        {
                            strB.AppendLine("\t\t\t\t<li><b>" + System.Web.HttpUtility.HtmlEncode(m.modelname) + "</b></li>");
                        }
                        else
                        {
                            strB.AppendLine("\t\t\t\t<li><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + DataSecurity.UrlEncodes(UrlOper.GetString("menuname_title")) + "&menuid=1&mid=" + m.mid + "\" title=\"" + m.modelname + "\">" + m.modelname + "</a></li>");
                        }
                    }
                    Literal2.Text = strB.ToString();
                    break;
                case "seolinklist":
                case "seolinktypelist":
                    models = new GALVATRAModel().GetAll();
                    foreach (model m in models)
                    {
                        if (UrlOper.GetInt("mid", 0) == m.mid)
                        {
                            strB.AppendLine("\t\t\t\t<li><b>" + System.Web.HttpUtility.HtmlEncode(m.modelname) + "</b></li>");
                        }
                        else
                        {
                            strB.AppendLine("\t\t\t\t<li><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + DataSecurity.UrlEncodes(UrlOper.GetString("menuname_title")) + "&menuid=7&mid=" + m.mid + "\" title=\"" + m.modelname + "\">" + m.modelname + "</a></li>");
                        }
                    }
                    Literal3.Text = strB.ToString();
                    strB = new StringBuilder();
                    DataTable table = new GALVATRATypeList().GetList(0);
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];

                        if (UrlOper.GetInt("tid", 0) == TypeCon.StrToInt(row["tid"].ToString()))
                        {
                            strB.AppendLine("\t\t\t\t<li Class=\"" + row["class"] + "\"><b>" + row["typename"] + "</b></li>");
                        }
                        else
                        {
                            strB.AppendLine("\t\t\t\t<li Class=\"" + row["class"] + "\"><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + DataSecurity.UrlEncodes(UrlOper.GetString("menuname_title")) + "&menuid=7&tid=" + row["tid"] + "&mid=" + row["mid"] + "\" title=\"" + row["typename"] + "\">" + row["typename"] + "</a></li>");
                        }
                    }
                    Literal4.Text = strB.ToString();
                    break;
                case "articlelist":
                    models = new GALVATRAModel().GetAll().FindAll(p => p.isbase == 0);
                    foreach (model m in models)
                    {
                        if (UrlOper.GetInt("mid", 0) == m.mid)
                        {
                            strB.AppendLine("\t\t\t\t<li><b>" + System.Web.HttpUtility.HtmlEncode(m.modelname) + "</b></li>");
                        }
                        else
                        {
                            strB.AppendLine("\t\t\t\t<li><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + System.Web.HttpUtility.UrlEncode(m.modelname) + "&menuid=1&mid=" + m.mid + "\" title=\"" + System.Web.HttpUtility.HtmlEncode(m.modelname) + "\">" + System.Web.HttpUtility.HtmlEncode(m.modelname) + "</a></li>");
                        }
                    }
                    Literal5.Text = strB.ToString();
                    strB = new StringBuilder();
                    table = new GALVATRATypeList().GetList(0);
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        if (UrlOper.GetInt("tid", 0) == TypeCon.StrToInt(row["tid"].ToString()))
                        {
                            strB.AppendLine("\t\t\t\t<li Class=\"" + row["class"] + "\"><b>" + row["typename"] + "</b></li>");
                        }
                        else
                        {
                            if (TypeCon.ToInt(row["styleid"].ToString()) == 4)
                            {
                                strB.AppendLine("\t\t\t\t<li Class=\"" + row["class"] + "\"><p class=\"tabclick\" datatype=\"iframe\" datalink=\"Article/ArticleUpdate.aspx?action=docedit&did=" + row["linkid"] + "&tid=" + row["tid"] + "&mid=" + row["mid"] + "&iframename=jerichotabiframe_0\" iconimg=\"../images/tab.gif\" jerichotabindex=\"10000\"><a href=\"#body\" class=\"tabclicklink\" hidefocus=\"true\">" + row["typename"] + "</a></p></li>");
                            }
                            else
                            {
                                strB.AppendLine("\t\t\t\t<li Class=\"" + row["class"] + "\"><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + row["typename"] + "&menuid=1&tid=" + row["tid"] + "&mid=" + row["mid"] + "\" title=\"" + row["typename"] + "\">" + row["typename"] + "</a></li>");
                            }
                        }
                    }
                    Literal6.Text = strB.ToString();
                    break;
                case "advertlist":
                    strB = new StringBuilder();
                    SourceList<advert_type> list = new GALVATRAAdvertType().GetAll().FindAll(p => p.lng == GALVATRACommon.Lng);
                    SortComparer<advert_type> comparer = new SortComparer<advert_type>(new SortProperty("atid").Asc);
                    list = list.Sort(comparer);
                    foreach (advert_type item in list)
                    {
                        if (UrlOper.GetInt("atid", 0) == item.atid)
                        {
                            strB.AppendLine("\t\t\t\t<li><b>" + item.adtypename + "</b></li>");
                        }
                        else
                        {
                            strB.AppendLine("\t\t\t\t<li><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + DataSecurity.UrlEncodes(UrlOper.GetString("menuname_title")) + "&menuid=5&atid=" + item.atid + "\" title=\"" + item.adtypename + "\">" + item.adtypename + "</a></li>");
                        }
                    }
                    Literal7.Text = strB.ToString();
                    break;
                case "seospider":
                    break;
                case "memberlist":
                    strB = new StringBuilder();
                    SourceList<member_class> collection = new GALVATRAMemberClass().GetAll();
                    foreach (member_class item in collection)
                    {
                        if (item.mcid == UrlOper.GetInt("mcid", 0))
                        {
                            strB.AppendLine("\t\t\t\t<li><b>" + System.Web.HttpUtility.HtmlEncode(item.rankname) + "</b></li>");
                        }
                        else
                        {
                            strB.AppendLine("\t\t\t\t<li><a href=\"/adminsoft/index.aspx?loadfun=" + loadfun + "&menuname_title=" + DataSecurity.UrlEncodes(UrlOper.GetString("menuname_title")) + "&menuid=2&mcid=" + item.mcid + "\" title=\"" + item.rankname + "\">" + item.rankname + "</a></li>");
                        }
                    }
                    Literal9.Text = strB.ToString();
                    break;
            }

        }

        #endregion
        private string loadfunvar = string.Empty;
    }
}
