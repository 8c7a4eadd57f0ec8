namespace IXROTRO.AdminSoft.Article
{
    public partial class RecommandList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected global::IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
    }
}
