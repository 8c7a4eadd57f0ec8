/*
 * Loads the vote type named by vtid and rebuilds its purview checkbox group for the edit form,
 * ticking each box whose value appears in the stored purview list. The box with value 0 comes
 * first, then one box per member class, and the markup goes to Literal1 on the first request.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Model;
namespace IXROTRO.AdminSoft.Vote
{
    /// <summary>
    /// 网站调查的分类
    /// </summary>
    public partial class VoteTypeListUpdate : AdminPage
    {
        protected global::System.Web.UI.WebControls.Literal Literal1;
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAVoteTypeList bllVoteTypeList = new GALVATRAVoteTypeList();
        protected vote_typelist modelvotetypelist = new vote_typelist();
        int Id = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // vtid is read on every request, postbacks included; when the request has no vtid, Id
            // stays 0.
            this.Id = UrlOper.GetInt("vtid", Id);
            if (!this.Page.IsPostBack)
            {
                IframeName = GALVATRAPage.GetString("iframename");
                IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                Tab = "true";
                modelvotetypelist = bllVoteTypeList.GetModel(Id);
                StringBuilder sb = new StringBuilder();
                GALVATRAMemberClass memclass = new GALVATRAMemberClass();
                MySoft.Data.SourceList<GALVATRA.Model.member_class> memberclasslist = memclass.GetAll();
                // purview is matched as a list wrapped in commas, so the 0 box is checked only
                // when ",0," occurs, as in ",0,3,".
                if (modelvotetypelist.purview.Contains(",0,"))
                {
                    sb.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
                }
                else
                {
                    sb.AppendLine("                            <input type=\"checkbox\" value=\"0\" name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
                }
                foreach (GALVATRA.Model.member_class model in memberclasslist)
                {
                    string purviewid = string.Empty;
                    // The surrounding commas keep one id from matching inside another: ",13," does
                    // not contain ",3,", so class 3 stays unticked for that value.
                    if (modelvotetypelist.purview.Contains("," + model.mcid + ","))
                    {
                        purviewid = " checked";
                    }
                    sb.Append("<input type=\"checkbox\" " + purviewid + " value=\"" + model.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(model.rankname) + "&nbsp;");
                }
                Literal1.Text = sb.ToString();
            }
        }
    }
}
