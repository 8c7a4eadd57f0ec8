namespace IXROTRO.ASPX
{
    public partial class Error
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
