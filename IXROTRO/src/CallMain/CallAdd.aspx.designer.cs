namespace IXROTRO.AdminSoft.CallMain
{
    public partial class CallAdd
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
