namespace IXROTRO.AdminSoft.Article
{
    public partial class ArticleAdd
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;

        protected global::System.Web.UI.WebControls.Literal Literal2;

        protected global::System.Web.UI.WebControls.Literal Literal3;

        protected global::System.Web.UI.WebControls.Literal Literal4;

        protected global::System.Web.UI.WebControls.Literal Literal5;

        protected global::System.Web.UI.WebControls.Literal Literal6;

        protected global::System.Web.UI.WebControls.Literal Literal7;
    }
}
