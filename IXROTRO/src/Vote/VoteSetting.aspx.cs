/*
 * Serves the vote admin's background requests: Page_Load reads an Action parameter and, on a
 * non-postback request, runs the matching branch. The branches add, bulk-edit, delete or update
 * vote_info records, delete vote results, or build the option input rows for the vote form. Each
 * data branch writes the plain text "true" or "false", records the outcome through bllLog, and
 * then ends the response. The login check runs before any branch. All branches except add and the
 * option-building one also require a permission in the "communicate" group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using MySoft.Data;
using GALVATRA.Model;
namespace IXROTRO.AdminSoft.Vote
{
    /// <summary>
    /// 网站调查的按钮处理
    /// </summary>
    public partial class VoteSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Holds the request's Action value; it is read on every load but acted on only when the
        /// request is not a postback.
        /// </summary>
        private string Action = string.Empty;
        GALVATRAVoteInfo bllVoteInfo = new GALVATRAVoteInfo();
        GALVATRAVoteResult bllVoteResult = new GALVATRAVoteResult();
        /// <summary>
        /// Working model that the add, update and onchangenum branches each replace before they use
        /// it.
        /// </summary>
        private vote_info modelvoteinfo = new vote_info();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs first, so no branch below executes before the login check.
            bllAdmin.CheckIsLogin();
            this.Action = GALVATRAPage.GetString("Action");
            if (!this.Page.IsPostBack)
            {

                // Matching is case-insensitive, so "Add" and "ADD" both take the add branch; an
                // unknown action falls to default and this code writes nothing.
                switch (Action.ToLower())
                {
                    #region 新增网站调查
                    // Creates a vote from request fields with isclass fixed at 1; votecount is
                    // read with 4 as its default, and vtid and Y with 0.
                    case "add":
                        modelvoteinfo = new vote_info();
                        modelvoteinfo.votename = GALVATRAPage.GetString("votename");
                        modelvoteinfo.votecount = UrlOper.GetInt("votecount", 4);
                        modelvoteinfo.vtid = UrlOper.GetInt("vtid", 0);
                        modelvoteinfo.voteoption1 = GALVATRAPage.GetString("voteoption1");
                        modelvoteinfo.voteoption2 = GALVATRAPage.GetString("voteoption2");
                        modelvoteinfo.voteoption3 = GALVATRAPage.GetString("voteoption3");
                        modelvoteinfo.voteoption4 = GALVATRAPage.GetString("voteoption4");
                        modelvoteinfo.voteoption5 = GALVATRAPage.GetString("voteoption5");
                        modelvoteinfo.voteoption6 = GALVATRAPage.GetString("voteoption6");
                        modelvoteinfo.voteoption7 = GALVATRAPage.GetString("voteoption7");
                        modelvoteinfo.voteoption8 = GALVATRAPage.GetString("voteoption8");
                        modelvoteinfo.voteoption9 = GALVATRAPage.GetString("voteoption9");
                        modelvoteinfo.voteoption10 = GALVATRAPage.GetString("voteoption10");
                        modelvoteinfo.Y = UrlOper.GetInt("Y",0);
                        modelvoteinfo.isclass = 1;
                        modelvoteinfo.lng = GALVATRAPage.GetString("lng");
                        // A positive return from Add counts as success, and the log then records
                        // the model's viid.
                        if (bllVoteInfo.Add(modelvoteinfo) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("votemain_add_log"), GetText("log_extra_ok") + " viid=" + modelvoteinfo.viid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("votemain_add_log"), GetText("log_extra_no"));
                        }
                        // Response.End stops the request here, so the client receives only the
                        // "true" or "false" text.
                        Response.End();
                        break;
                    #endregion
                    #region 设置常规
                    // Sets one column on several votes at once: dbname names the column, value is
                    // the new value, and selectinfoid lists the viid keys.
                    case "setting":
                        bllAdmin.CheckPower("communicate", "votemainedit");
                        // A trailing comma is trimmed before splitting, so "3,5,7," becomes the
                        // three keys "3", "5" and "7".
                        string selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        string value = GALVATRAPage.GetString("value");
                        string dbname = GALVATRAPage.GetString("dbname");
                        string[] selectstr = StringArray.SplitString(selectinfoid, ",");
                        // dbname must consist of word characters only, so "isclass" passes and "is
                        // class" fails; because of &&, a failed match skips the update and the
                        // branch answers "false". Otherwise the branch succeeds only if at least
                        // one row whose viid is in the list is updated.
                        if (Regex.IsMatch(dbname, "^\\w+$") && DbSession.Default.Update<GALVATRA.Model.vote_info>(new MySoft.Data.Field(dbname), value, GALVATRA.Model.vote_info._.viid.In(selectstr)) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("votemain_class_log"), GetText("log_extra_ok") + " viid=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("votemain_class_log"), GetText("log_extra_no") + " viid=" + selectinfoid);
                        }
                        Response.End();
                        break;
                    #endregion
                    #region 批量删除
                    // Deletes the votes listed in selectinfoid; the trimmed comma list is passed
                    // to Delete without splitting, and a positive count means success.
                    case "votemaindel":
                        bllAdmin.CheckPower("communicate", "votemainedit");
                        string selectdelinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        if (bllVoteInfo.Delete(selectdelinfoid) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("votemain_del_log"), GetText("log_extra_ok") + " viid=" + selectdelinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("votemain_del_log"), GetText("log_extra_no") + " " + selectdelinfoid);
                        }
                        Response.End();
                        break;
                    #endregion
                    #region 更新
                    // Rebuilds the vote from request fields and saves it under the viid from the
                    // request, which defaults to 0; unlike add, this branch does not read vtid,
                    // isclass or lng.
                    case "update":
                        bllAdmin.CheckPower("communicate", "votemainedit");
                        modelvoteinfo = new vote_info();
                        modelvoteinfo.votename = GALVATRAPage.GetString("votename");
                        modelvoteinfo.votecount = UrlOper.GetInt("votecount", 4);
                        modelvoteinfo.voteoption1 = GALVATRAPage.GetString("voteoption1");
                        modelvoteinfo.voteoption2 = GALVATRAPage.GetString("voteoption2");
                        modelvoteinfo.voteoption3 = GALVATRAPage.GetString("voteoption3");
                        modelvoteinfo.voteoption4 = GALVATRAPage.GetString("voteoption4");
                        modelvoteinfo.voteoption5 = GALVATRAPage.GetString("voteoption5");
                        modelvoteinfo.voteoption6 = GALVATRAPage.GetString("voteoption6");
                        modelvoteinfo.voteoption7 = GALVATRAPage.GetString("voteoption7");
                        modelvoteinfo.voteoption8 = GALVATRAPage.GetString("voteoption8");
                        modelvoteinfo.voteoption9 = GALVATRAPage.GetString("voteoption9");
                        modelvoteinfo.voteoption10 = GALVATRAPage.GetString("voteoption10");
                        modelvoteinfo.Y = UrlOper.GetInt("Y", 0);
                        modelvoteinfo.viid = UrlOper.GetInt("viid", 0);
                        if (bllVoteInfo.Update(modelvoteinfo) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("votemain_edit_log"), GetText("log_extra_ok") + " viid=" + modelvoteinfo.viid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("votemain_edit_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    #endregion
                    #region 选项
                    // Returns an HTML fragment with votecount option rows, each holding an input
                    // named voteoption1, voteoption2 and so on; votecount=3 yields three rows, and
                    // 0 or a negative count yields an empty reply.
                    case "onchangenum":
                        int selectnum = UrlOper.GetInt("votecount", 0);
                        string selecttype = GALVATRAPage.GetString("type");
                        int selectviid = UrlOper.GetInt("viid", 0);
                        StringBuilder strbStatus = new StringBuilder();
                        switch (selecttype)
                        {
                            // In update mode the rows are prefilled from the stored vote with the
                            // given viid; if GetModel finds no vote, no rows are produced.
                            case "update":
                                modelvoteinfo = bllVoteInfo.GetModel(selectviid);
                                if (modelvoteinfo != null)
                                {
                                    // The entity is turned into a name-to-value dictionary, so the
                                    // option for index i can be looked up by the key "voteoption"
                                    // + i.
                                    IDictionary<string, object> dic = modelvoteinfo.As<IEntityBase>().ToDictionary();
                                    for (int i = 1; i <= selectnum; i++)
                                    {
                                        // If the lookup or conversion throws, for example when no
                                        // key exists for that index, the catch writes the same row
                                        // with an empty value.
                                        try
                                        {
                                            // Stored option text is attribute-encoded, so quotes
                                            // or angle brackets in an option do not end the value
                                            // attribute.
                                            strbStatus.Append("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\"><tr class=\"trstyle2\"><td class=\"trtitle01\">" + GetText("votemain_add_Option") + i + "</td><td class=\"trtitle02\"><input type=\"text\" id=\"voteoption" + i + "\" name=\"voteoption" + i + "\" size=\"60\" maxlength=\"80\" value=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(dic["voteoption" + i])) + "\" class=\"infoInput\"/></td></tr></table>");
                                        }
                                        catch
                                        {
                                            strbStatus.Append("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\"><tr class=\"trstyle2\"><td class=\"trtitle01\">" + GetText("votemain_add_Option") + i + "</td><td class=\"trtitle02\"><input type=\"text\" id=\"voteoption" + i + "\" name=\"voteoption" + i + "\" size=\"60\" maxlength=\"80\" value=\"\" class=\"infoInput\"/></td></tr></table>");
                                        }
                                    }
                                }
                                break;
                            // Any other type value, including none, produces blank inputs.
                            default:
                                for (int i = 1; i <= selectnum; i++)
                                {
                                    strbStatus.Append("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\"><tr class=\"trstyle2\"><td class=\"trtitle01\">" + GetText("votemain_add_Option") + i + "</td><td class=\"trtitle02\"><input type=\"text\" id=\"voteoption" + i + "\" name=\"voteoption" + i + "\" size=\"60\" maxlength=\"80\" value=\"\" class=\"infoInput\"/></td></tr></table>");
                                }
                                break;
                        }
                        Response.Write(strbStatus.ToString());
                        Response.End();
                        break;
                    #endregion

                    #region 调查结果删除
                    // Deletes vote results rather than votes, and checks the voteresultlist
                    // permission instead of votemainedit; the ids here are vrid values.
                    case "voteresultdel":
                        bllAdmin.CheckPower("communicate", "voteresultlist");
                        string selectdelvrid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        if (bllVoteResult.Delete(selectdelvrid) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("voteresult_del_log"), GetText("log_extra_ok") + " vrid=" + selectdelvrid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("voteresult_del_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    #endregion 
                    default:
                        break;
                }
            }
        }
    }
}
