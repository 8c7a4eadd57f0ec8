namespace IXROTRO.AdminSoft.Form
{
    public partial class MessRead
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
