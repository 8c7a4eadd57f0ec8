/*
 * Handles the recommendation label's script actions, chosen by the Action request value in any
 * letter case: deleting selected labels, adding one and renaming one. Each action writes the plain
 * text "true" or "false" for the caller, logs the outcome under the admin's name and ends the
 * response. An unknown action writes nothing.
 */
using System;
using System.Data;
using System.Text;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Web;
using GALVATRA.Model;

namespace IXROTRO.AdminSoft.Article
{
    public partial class RecommandSetting : GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        //系统变量
        string Action = string.Empty;
        GALVATRADocumentLabel bllDocumentLabel = new GALVATRADocumentLabel();
        document_label modelDocumentLabel = new document_label();

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();

            // Action is read before the postback test, but the switch runs only on the first
            // request.
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack == true)
                return;

            switch (Action.ToLower())
            {
                case ("delrecomm"):
                    bllAdmin.CheckPower("article", "recomedit");
                    // Trailing commas are trimmed from the selected id list before it goes to
                    // Delete and to the log, so "3,5," becomes "3,5".
                    var selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    // Any count above 0 is reported as "true"; 0 is reported as "false".
                    if (bllDocumentLabel.Delete(selectinfoid) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("recommanage_del_log"), GetText("log_extra_ok") + " kid=" + selectinfoid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("recommanage_del_log"), GetText("log_extra_no") + " " + selectinfoid);
                    }
                    // Response.End stops the page here, so nothing after the switch writes to the
                    // output.
                    Response.End();
                    break;
                case ("recomadd"):
                    // Language, model id and name all come from the request, and mid becomes 0
                    // when it is absent.
                    modelDocumentLabel = new document_label();
                    modelDocumentLabel.lng = GALVATRAPage.GetString("lng");
                    modelDocumentLabel.mid = UrlOper.GetInt("mid", 0);
                    modelDocumentLabel.labelname = GALVATRAPage.GetString("labelname");

                    if (bllDocumentLabel.Add(modelDocumentLabel) > 0)
                    {
                        Response.Write("true");
                        // Only a successful add records the label name in the log; a failed add
                        // logs the failure text alone.
                        bllLog.Add(AdminName, GetText("recommanage_add_log"), GetText("log_extra_ok") + " labelname=" + modelDocumentLabel.labelname);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("recommanage_add_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case ("recomupdate"):
                    bllAdmin.CheckPower("article", "recomedit");
                    // A fresh model holding only labelname and dlid is what gets passed to Update;
                    // dlid is 0 when the request lacks it.
                    modelDocumentLabel = new document_label();
                    modelDocumentLabel.labelname = GALVATRAPage.GetString("labelname");
                    modelDocumentLabel.dlid = UrlOper.GetInt("dlid", 0);

                    if (bllDocumentLabel.Update(modelDocumentLabel) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("recommanage_edit_log"), GetText("log_extra_ok") + " labelname=" + modelDocumentLabel.labelname);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("recommanage_edit_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
            }
        }
    }
}
