/*
 * Prepares the edit form for one subject chosen by the sid query value. It loads the subject and
 * its model name, then builds two HTML fragments. Literal1 gets the purview checkboxes, ticked
 * from the stored comma-wrapped id list. Literal2 gets the file-name-style options, with the
 * stored style selected. If no subject is found, an empty model is used and neither fragment is
 * built.
 */
namespace IXROTRO.AdminSoft.Article
{
    using MySoft.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using GALVATRA.Caches;
    using GALVATRA.Model;
    using GALVATRA.Pager;
    using GALVATRA.TemplateEngine;
    using GALVATRA.Web;
    using RALDENO.Common;

    public class SubjectUpdate : AdminPage
    {
        /// <summary>
        /// Read from the query on every load, defaulting to 0.
        /// </summary>
        protected int sid = 0;
        protected string ModelName = string.Empty;
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRASubjectList bllSubjectList = new GALVATRASubjectList();
        protected subjectlist modelSubjectList = new subjectlist();
        protected Literal Literal1;
        protected Literal Literal2;
        private GALVATRAModel bllModel = new GALVATRAModel();

        protected void Page_Load(object sender, EventArgs e)
        {
            this.bllAdmin.CheckIsLogin();
            this.sid = UrlOper.GetInt("sid", 0);
            if (!this.Page.IsPostBack)
            {
                // Copies the iframe name and height-window query values into AdminPage's
                // type-level members.
                AdminPage.IframeName = GALVATRAPage.GetString("iframename");
                AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
                this.modelSubjectList = this.bllSubjectList.GetModel(this.sid);
                // When GetModel finds nothing, an empty model is kept and the method returns,
                // leaving both literals unset.
                if (this.modelSubjectList == null)
                {
                    this.modelSubjectList = new subjectlist();
                    return;
                }
                this.ModelName = this.bllModel.GetModelName(this.modelSubjectList.mid.Value);
                StringBuilder builder = new StringBuilder();
                List<member_class> memberClasses = new GALVATRAMemberClass().GetAll();
                // Purview is stored comma-wrapped, e.g. ",0,3,", so the "0" box is ticked only
                // when ",0," is present.
                if (this.modelSubjectList.purview.Contains(",0,"))
                {
                    builder.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + base.GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
                }
                else
                {
                    builder.AppendLine("                            <input type=\"checkbox\" value=\"0\" name=\"purview\"/> " + base.GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
                }
                foreach (member_class class2 in memberClasses)
                {
                    string str = string.Empty;
                    // Matching on ",mcid," keeps ids from matching inside longer ids: with
                    // ",0,13," class 13 is ticked but class 1 and class 3 are not.
                    if (this.modelSubjectList.purview.Contains("," + class2.mcid + ","))
                    {
                        str = " checked";
                    }
                    // The rank name is HTML-encoded before being placed in the label.
                    builder.Append("<input type=\"checkbox\" " + str + " value=\"" + class2.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(class2.rankname) + "&nbsp;");
                }
                this.Literal1.Text = builder.ToString();
                builder = new StringBuilder();
                // TypeUrlList returns JSON that is turned into a table with Id and Name columns,
                // one option per row.
                DataTable table = GALVATRAJson.Json2Dtb(GALVATRACommon.TypeUrlList());
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = table.Rows[i];
                    string str2 = string.Empty;
                    // Selection compares the row Id as text with the stored filenamestyle.
                    if (row["Id"].ToString() == this.modelSubjectList.filenamestyle)
                    {
                        str2 = " selected";
                    }
                    builder.AppendLine("\t\t\t\t\t\t\t\t<option" + str2 + " value=\"" + row["Id"] + "\">" + row["Name"] + "." + base.Ext() + "</option>");
                }
                this.Literal2.Text = builder.ToString();
            }
        }
    }
}
