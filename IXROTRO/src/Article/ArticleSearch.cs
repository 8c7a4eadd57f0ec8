/*
 * Builds the option lists of an article search form on a first load, writing raw HTML into four
 * literals: content models, categories, subjects and special labels. The mid and tid query values
 * choose which model and category appear selected, and a positive mid also narrows the subject and
 * label lists to that model. Subjects and labels are further limited to the current
 * GALVATRACommon.Lng. Postbacks keep mid and tid but skip rebuilding the lists.
 */
using System;
using System.Linq;
using System.Text;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Article
{
    /// <summary>
    /// 查询
    /// </summary>
    public class ArticleSearch : GALVATRA.Web.AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;
        protected System.Web.UI.WebControls.Literal Literal2;
        protected System.Web.UI.WebControls.Literal Literal3;
        protected System.Web.UI.WebControls.Literal Literal4;
        protected GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        private int mid = 0;
        private int tid = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Read before the postback check so both values are set on every request, with 0 as
            // the default.
            mid = RALDENO.Common.UrlOper.GetInt("mid", 0);
            tid = RALDENO.Common.UrlOper.GetInt("tid", 0);
            if (Page.IsPostBack) return;
            //参数//
            IframeName = GALVATRA.Pager.GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRA.Pager.GALVATRAPage.GetString("iframeheightwindow");
            DigHeight = RALDENO.Common.UrlOper.GetInt("digheight", 0);
            StringBuilder sb = new StringBuilder();
            GALVATRA.Web.GALVATRAModel bllModel = new GALVATRA.Web.GALVATRAModel();
            // Only models whose isbase is 0 are offered.
            MySoft.Data.SourceList<GALVATRA.Model.model> models = bllModel.GetAll().FindAll(p => p.isbase == 0);
            foreach (GALVATRA.Model.model m in models)
            {
                string ical = string.Empty;
                if (m.mid == mid)
                {
                    ical = "selected";
                }
                // "selected" needs no leading space here because the text before it already ends
                // in one; the category loop below adds its own space instead.
                sb.AppendLine("\t\t\t\t\t\t\t\t<option " + ical + " value=\"" + m.mid + "\">" + m.modelname + "</option>");
            }
            Literal1.Text = sb.ToString();
            //栏目//
            sb = new StringBuilder();
            System.Data.DataTable dtType = new GALVATRA.Web.GALVATRATypeList().GetList(mid, 1);
            for (int i = 0; i < dtType.Rows.Count; i++)
            {
                System.Data.DataRow drType = dtType.Rows[i];
                // Rows whose styleid converts to more than 2 are left out, so styleid 3 is skipped
                // while 1 and 2 are listed.
                if (RALDENO.Common.TypeCon.StrToInt(drType["styleid"].ToString()) <= 2)
                {
                    string isSelect = string.Empty;
                    // Compared as text, so tid 5 selects the row whose tid reads "5"; the default
                    // 0 selects nothing unless a row has tid 0.
                    if (drType["tid"].ToString() == tid.ToString())
                    {
                        isSelect = " selected";
                    }
                    // The class text is placed directly before typename, with no separator.
                    sb.Append("<option" + isSelect + " value=\"" + drType["tid"] + "\">" + drType["class"] + drType["typename"] + "</option>");
                }
            }
            Literal2.Text = sb.ToString();
            //专题//
            sb = new StringBuilder();
            MySoft.Data.SourceList<GALVATRA.Model.subjectlist> lists = new MySoft.Data.SourceList<GALVATRA.Model.subjectlist>();
            // A positive mid narrows subjects to that model; 0 or less lists every subject in the
            // current language.
            if (mid > 0)
            {
                lists = new GALVATRASubjectList().GetAll().FindAll(p => p.mid == mid && p.lng == GALVATRA.Web.GALVATRACommon.Lng);
            }
            else
            {
                lists = new GALVATRASubjectList().GetAll().FindAll(p => p.lng == GALVATRA.Web.GALVATRACommon.Lng);
            }
            foreach (GALVATRA.Model.subjectlist m in lists)
            {
                // No subject is ever marked selected.
                sb.AppendLine("\t\t\t\t\t\t\t\t<option value=\"" + m.sid + "\">" + m.subjectname + "</option>");
            }
            Literal3.Text = sb.ToString();
            //特殊标记//
            sb = new StringBuilder();
            MySoft.Data.SourceList<GALVATRA.Model.document_label> labellists = new MySoft.Data.SourceList<GALVATRA.Model.document_label>();
            if (mid > 0)
            {
                labellists = new GALVATRA.Web.GALVATRADocumentLabel().GetAll().FindAll(p => p.mid == mid && p.lng == GALVATRA.Web.GALVATRACommon.Lng);
            }
            else
            {
                labellists = new GALVATRA.Web.GALVATRADocumentLabel().GetAll().FindAll(p => p.lng == GALVATRA.Web.GALVATRACommon.Lng);
            }
            // Counts labels written so far, for the line breaks below.
            int lblg = 0;
            foreach (GALVATRA.Model.document_label m in labellists)
            {
                lblg++;
                // All buttons share the name dlid, so only one label can be chosen.
                sb.AppendLine("\t\t\t\t\t\t\t\t<input type=\"radio\" name=\"dlid\" value=\"" + m.dlid + "\"/> " + m.labelname + "&nbsp;");
                // A break follows every fifth button, so 12 labels get breaks after the 5th and
                // 10th and none after the 12th.
                if (lblg % 5 == 0)
                    sb.AppendLine("\t\t\t\t\t\t\t\t<br />");
            }
            Literal4.Text = sb.ToString();
        }
    }
}
