namespace IXROTRO.AdminSoft
{
    public partial class SysSetting
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
