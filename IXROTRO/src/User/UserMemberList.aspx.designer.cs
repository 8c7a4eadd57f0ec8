namespace IXROTRO.AdminSoft.User
{
    public partial class UserMemberList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::IXROTRO.AdminSoft.Control.MenuBotton MenuBotton1;

        protected global::IXROTRO.AdminSoft.Control.TabLabel TabLabel1;
    }
}
