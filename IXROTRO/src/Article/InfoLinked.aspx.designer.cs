namespace IXROTRO.AdminSoft.Article
{
    public partial class InfoLinked
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
        protected global::System.Web.UI.WebControls.Literal Literal2;
        protected global::System.Web.UI.WebControls.Literal Literal3;
    }
}
