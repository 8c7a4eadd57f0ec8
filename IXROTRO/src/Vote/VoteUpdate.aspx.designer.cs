namespace IXROTRO.AdminSoft.Vote
{
    public partial class VoteUpdate
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
