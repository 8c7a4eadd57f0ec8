namespace IXROTRO.AdminSoft.Article
{
    public partial class BatchUpFile
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
