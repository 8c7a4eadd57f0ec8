/*
 * Builds the admin view of one submitted form entry, chosen by the fvid query value. On first load
 * it fetches the entry, its form group and its linked document. It renders the group's non-line
 * attributes as table rows into Literal1. It fills ArticleUrl from the document and sendemail from
 * the submitting member for use by the page markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.Form
{
    public partial class MessRead : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRAFormValue bllFormValue = new GALVATRAFormValue();
        public form_value modelformvalue = new form_value();
        public form_group modelformgroup = new form_group();
        private GALVATRAFormGroup bllFormGroup = new GALVATRAFormGroup();
        public document modelDocument = new document();
        public member modelmember = new member();
        protected string ArticleUrl = string.Empty;
        private int Id = 0;
        protected string sendemail = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Id is read before the postback check, so it is set on every request.
            this.Id = UrlOper.GetInt("fvid", Id);
            if (this.Page.IsPostBack)
            {
                return;
            }
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";
            this.modelformvalue = bllFormValue.GetModel(Id);
            // fgid, did and userid are read with .Value, so the entry must have each of them set.
            this.modelformgroup = bllFormGroup.GetModel(modelformvalue.fgid.Value);
            this.modelDocument = new GALVATRADocument().GetModel(modelformvalue.did.Value);
            StringBuilder strformvalue = new StringBuilder();
            var listformattr = new GALVATRAFormAttr().GetAll();
            foreach (form_attr modelformattr in listformattr)
            {
                // All attributes are fetched and filtered here; those with isline equal to 1 or
                // belonging to another group are skipped.
                if (modelformattr.isline != 1 && modelformattr.fgid == modelformvalue.fgid)
                {
                    strformvalue.AppendLine("					<tr class=\"trstyle2\">");
                    strformvalue.AppendLine("						<td class=\"trtitle01\">" + modelformattr.typename + "</td>");
                    strformvalue.AppendLine("						<td class=\"trtitle02\">");
                    strformvalue.AppendLine("							" + modelformattr.attrvalue + "");
                    strformvalue.AppendLine("						</td>");
                    strformvalue.AppendLine("					</tr>");
                }
            }
            Literal1.Text = strformvalue.ToString();
            // ArticleUrl stays empty when no document is found for did.
            if (modelDocument != null)
            {
                this.ArticleUrl = UrlLinkHelp.GetArticleReadLink("article", modelDocument.lng, modelDocument.did);
            }
            this.modelmember = new GALVATRAMember().GetModel(modelformvalue.userid.Value);
            // sendemail stays empty when no member matches userid.
            if (modelmember != null)
            {
                sendemail = modelmember.email;
            }
        }
    }
}
