namespace IXROTRO.AdminSoft.CallMain
{
    public partial class CallList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;
        protected global::IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
    }
}
