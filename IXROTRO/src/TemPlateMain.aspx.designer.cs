namespace IXROTRO.AdminSoft
{
    public partial class TemPlateMain
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
