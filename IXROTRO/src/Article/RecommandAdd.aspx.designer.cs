namespace IXROTRO.AdminSoft.Article
{
    public partial class RecommandAdd
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
