/*
 * Handles administrator actions on comments, chosen by the Action query value on a first load:
 * deleting comments by a comma-separated id list, setting one named column to a value for several
 * comments, or saving a reply to one comment. Each branch writes "true" or "false" as the whole
 * response, records the outcome through bllLog under the admin name, and ends the response.
 * Postbacks and unknown actions fall through to normal page rendering.
 */
using System;
using System.Text;
using GALVATRA.Web;

namespace IXROTRO.AdminSoft.Article
{
    /// <summary>
    /// 评论设置
    /// </summary>
    public class ArticleMessageSetting : GALVATRA.Web.AdminPage
    {
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        String Action = String.Empty;
        GALVATRA.Web.GALVATRADocumentMessage bllDocumentMessage = new GALVATRA.Web.GALVATRADocumentMessage();
        /// <summary>
        /// Shared model instance; the infosave branch replaces it with a fresh one before filling
        /// it.
        /// </summary>
        GALVATRA.Model.document_message modelDocumentMessage = new GALVATRA.Model.document_message();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before any action, including on postbacks.
            bllAdmin.CheckIsLogin();
            Action = GALVATRA.Pager.GALVATRAPage.GetString("Action");
            // Actions run only on a first request; a postback skips the switch entirely.
            if (Page.IsPostBack) return;
            switch (Action.ToLower())
            { 
                case "acmessagedel":
                    bllAdmin.CheckPower("article", "acmessagere");
                    // The trailing comma from the client list is dropped, so "3,7," becomes "3,7",
                    // and that string goes to Delete as is; a count above zero counts as success.
                    string inss = GALVATRA.Pager.GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    if (bllDocumentMessage.Delete(inss) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("acmessagelmain_del_log"), GetText("log_extra_ok") + " kid=" + inss);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("acmessagelmain_del_log"), GetText("log_extra_no") + " " + inss);
                    }
                    // Ending here means only "true" or "false" is sent, with no page markup after
                    // it.
                    Response.End();
                    break;
                case "setting"://设置
                    bllAdmin.CheckPower("article", "acmessagere");
                    string dbname = GALVATRA.Pager.GALVATRAPage.GetString("dbname");
                    string id = GALVATRA.Pager.GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string value = GALVATRA.Pager.GALVATRAPage.GetString("value");
                    // The same ids are split into an array for the In condition on dmid.
                    string[] nIds = RALDENO.Common.StringArray.SplitString(id, ",");
                    // dbname becomes a column name, so it must be a plain identifier such as
                    // "isshow"; a name like "a b" fails the pattern, the && skips the update and
                    // "false" is written.
                    if (System.Text.RegularExpressions.Regex.IsMatch(dbname ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$")
                        && MySoft.Data.DbSession.Default.Update<GALVATRA.Model.document_message>(new MySoft.Data.Field(dbname), value, GALVATRA.Model.document_message._.dmid.In(nIds)) > 0)
                    {
                        // The update went through DbSession.Default rather than
                        // bllDocumentMessage, so that object's cache is cleared after a successful
                        // one.
                        bllDocumentMessage.ClearCache();
                        Response.Write("true");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("acmessagelmain_setting_log"), GetText("log_extra_ok") + " id=" + id);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("acmessagelmain_setting_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "infosave":
                    bllAdmin.CheckPower("article", "acmessagere");
                    // A missing or unreadable dmid falls back to the default 0 passed here.
                    int dmid = RALDENO.Common.UrlOper.GetInt("dmid", 0);
                    string recontent = GALVATRA.Pager.GALVATRAPage.GetString("recontent");
                    // Only the reply text, isreply, reply time and key are set on this model
                    // before Update.
                    modelDocumentMessage = new GALVATRA.Model.document_message();
                    modelDocumentMessage.recontent = recontent;
                    modelDocumentMessage.isreply = 1;
                    modelDocumentMessage.retime = GALVATRA.Pager.GALVATRAPage.Now();
                    modelDocumentMessage.dmid = dmid;
                    if (bllDocumentMessage.Update(modelDocumentMessage) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("acmessagelmain_edit_log"), GetText("log_extra_ok") + " id=" + dmid);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(GALVATRA.Web.AdminPage.AdminName, GetText("acmessagelmain_edit_log"), GetText("log_extra_no") + " id=" + dmid);
                    }
                    Response.End();
                    break;
            }
        }
    }
}
