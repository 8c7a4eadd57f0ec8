/*
 * Handles member actions posted by admin forms. The Action parameter, in any letter case, picks
 * the action, and each one answers with plain text "true" or "false". checkmemberuser tests a
 * username against existing members and the mem_lock list. memberadd and memberedit save a member
 * row, then write each active custom attribute into either the member or the member_value table.
 * setting changes one column for a list of user ids, and memberdel deletes a list of members.
 * memberedit, setting and memberdel check the member edit power first, and the four writing
 * actions log their result under the admin's name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Text.RegularExpressions;
using MySoft.Data;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Web;
using RALDENO.Common;

namespace IXROTRO.AdminSoft.User
{
    public class UserMemberSetting : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        GALVATRAMember bllMember = new GALVATRAMember();
        member modelMember = new member();
        /// <summary>
        /// Action is read before the postback check. A value that matches no case writes nothing.
        /// </summary>
        string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            Action = GALVATRAPage.GetString("Action");
            if (Page.IsPostBack == true)
            {
                return;
            }
            switch (Action.ToLower())
            {
                case "checkmemberuser":
                    string username = GALVATRAPage.GetString("username");
                    // "false" means the name is taken. That is the case when a member already has
                    // it or when it is a whole entry of the comma-separated mem_lock setting.
                    // Wrapping both sides in commas matches whole entries only. For example, with
                    // mem_lock "admin,root", the name "adm" is not blocked, because ",admin,root,"
                    // does not contain ",adm,".
                    if (bllMember.ExistUserName(username) == true || ("," + cms.GetValName("mem_lock") + ",").Contains("," + username + ","))
                    {
                        Response.Write("false");
                    }
                    else
                    {
                        Response.Write("true");
                    }
                    break;
                case "memberadd":
                    modelMember = new member();
                    modelMember.username = GALVATRAPage.GetString("username");
                    // The password goes through DESEncrypt.Encrypt with the same second argument,
                    // 1, that memberedit uses, so both store it the same way.
                    modelMember.password = DESEncrypt.Encrypt(GALVATRAPage.GetString("password"), 1);
                    modelMember.email = GALVATRAPage.GetString("email");
                    modelMember.question = GALVATRAPage.GetString("question");
                    modelMember.answer = GALVATRAPage.GetString("answer");
                    // mcid falls back to 1 when it is not posted.
                    modelMember.mcid = UrlOper.GetInt("mcid",1);
                    modelMember.alias = GALVATRAPage.GetString("alias");
                    modelMember.sex = UrlOper.GetInt("sex", 0);
                    string birthday = GALVATRAPage.GetString("birthday");
                    // An empty birthday leaves the field unset rather than parsing an empty
                    // string.
                    if (ExpandUtility.StrIsNullOrEmpty(birthday) == false)
                    {
                        modelMember.birthday = TypeCon.StrToDateTime(birthday);
                    }
                    // The form fields cityone, citytwo and citythree carry the country, province
                    // and city ids.
                    modelMember.country = UrlOper.GetInt("cityone", 0);
                    modelMember.province = UrlOper.GetInt("citytwo", 0);
                    modelMember.city = UrlOper.GetInt("citythree", 0);
                    modelMember.district = UrlOper.GetInt("district", 0);
                    modelMember.address = GALVATRAPage.GetString("address");
                    modelMember.zipcode = GALVATRAPage.GetString("zipcode");
                    modelMember.tel = GALVATRAPage.GetString("tel");
                    modelMember.mobile = GALVATRAPage.GetString("mobile");
                    string qq=GALVATRAPage.GetString("qq");
                    // qq is set only when the field is non-empty. Its value is still read through
                    // UrlOper.GetInt with a default of 0.
                    if (ExpandUtility.StrIsNullOrEmpty(qq) == false)
                    {
                        modelMember.qq = UrlOper.GetInt("qq", 0);
                    }
                    modelMember.msn = GALVATRAPage.GetString("msn");
                    modelMember.integral = UrlOper.GetInt("integral", 0);
                    modelMember.visitcount = UrlOper.GetInt("visitcount", 0);
                    modelMember.lastip = IPHelp.GetIPAddress();
                    modelMember.addtime = GALVATRAPage.Now();
                    modelMember.lasttime = GALVATRAPage.Now();
                    // Members added by an admin are saved with isclass 1, which the list page
                    // shows with the audit_ok mark.
                    modelMember.isclass = 1;
                    DbSession.Default.Save<member>(modelMember);
                    // Save must run first, because the new userid is read back from the model
                    // after the insert. That id keys the member_value row and every custom-field
                    // write below.
                    int userid = modelMember.userid;
                    member_value member_Value = new member_value();
                    member_Value.userid = userid;
                    // An empty member_value row is created for the new user, so the later updates
                    // to member_value find a row to change.
                    DbSession.Default.Save<member_value>(member_Value);
                    //修改自定义字段
                    var iscustoms = new GALVATRAMemberAtt().GetAll().FindAll(p => p.isclass == 1);
                    foreach (var rows in iscustoms)
                    {
                        var row = rows;
                        // Checkbox attributes are read from the attribute name with "[]" added.
                        // For example, an attribute named hobby is read from hobby[].
                        string strvalue = GALVATRAPage.GetString(row.inputtype == "checkbox" ? row.attrname + "[]" : row.attrname);
                        switch (row.inputtype)
                        {
                            case "htmltext":
                                // htmltext values pass through StringHelper.TextToHTML. Every
                                // other input type is stored as received.
                                strvalue = StringHelper.TextToHTML(strvalue);
                                break;
                            default:
                                break;
                        }
                        // An ExistField result of 0 sends the value to a column of member, and -1
                        // sends it to member_value. Any other result skips the attribute.
                        if (new GALVATRAMemberAtt().ExistField(row.attrname) == 0)
                        {
                            UpdateCreator updateCreator = UpdateCreator.NewCreator().From("member").AddUpdate(row.attrname, strvalue).AddWhere("userid", userid);
                            // If the update changes no member row, the request ends with "false".
                            // The member row and any attributes written before this one stay
                            // saved.
                            if (DbSession.Default.Execute(updateCreator) == 0)
                            {
                                Response.Write("false");
                                Response.End();
                            }
                        }
                        else if (new GALVATRAMemberAtt().ExistField(row.attrname) == -1)
                        {
                            UpdateCreator updateCreator = UpdateCreator.NewCreator().From("member_value").AddUpdate(row.attrname, strvalue).AddWhere("userid", userid);
                            // If no member_value row for the user changes, a row is inserted with
                            // this attribute and the userid.
                            if (DbSession.Default.Execute(updateCreator) == 0)
                            {
                                InsertCreator insertCreator = InsertCreator.NewCreator().From("member_value").AddInsert(row.attrname, strvalue).AddInsert("userid", userid);
                                DbSession.Default.Execute(insertCreator);
                            }
                        }
                    }
                    // "true" is written before the log entry, and Response.End then stops the
                    // page.
                    Response.Write("true");
                    bllLog.Add(AdminName, GetText("membermain_add_log"), GetText("log_extra_ok") + " userid=" + userid);
                    Response.End();
                    break;
                case "memberedit":
                    bllAdmin.CheckPower("member", "memberedit");
                    int useridedit = UrlOper.GetInt("userid", 0);
                    modelMember = new member();
                    // The model is built fresh from the posted fields and the userid. Unlike
                    // memberadd, it never sets username, addtime, lasttime, lastip, visitcount or
                    // isclass.
                    modelMember.userid = useridedit;
                    string password = GALVATRAPage.GetString("password");
                    // The password is set only when a new one is posted.
                    if (ExpandUtility.StrIsNullOrEmpty(password) == false)
                    {
                        modelMember.password = DESEncrypt.Encrypt(password, 1);
                    }
                    modelMember.email = GALVATRAPage.GetString("email");
                    modelMember.question = GALVATRAPage.GetString("question");
                    modelMember.answer = GALVATRAPage.GetString("answer");
                    modelMember.mcid = UrlOper.GetInt("mcid", 1);
                    modelMember.alias = GALVATRAPage.GetString("alias");
                    modelMember.sex = UrlOper.GetInt("sex", 0);
                    string birthdayedit = GALVATRAPage.GetString("birthday");
                    if (ExpandUtility.StrIsNullOrEmpty(birthdayedit) == false)
                    {
                        modelMember.birthday = TypeCon.StrToDateTime(birthdayedit);
                    }
                    modelMember.country = UrlOper.GetInt("cityone", 0);
                    modelMember.province = UrlOper.GetInt("citytwo", 0);
                    modelMember.city = UrlOper.GetInt("citythree", 0);
                    modelMember.district = UrlOper.GetInt("district", 0);
                    modelMember.address = GALVATRAPage.GetString("address");
                    modelMember.zipcode = GALVATRAPage.GetString("zipcode");
                    modelMember.tel = GALVATRAPage.GetString("tel");
                    modelMember.mobile = GALVATRAPage.GetString("mobile");
                    string qqedit = GALVATRAPage.GetString("qq");
                    if (ExpandUtility.StrIsNullOrEmpty(qqedit) == false)
                    {
                        modelMember.qq = UrlOper.GetInt("qq", 0);
                    }
                    modelMember.msn = GALVATRAPage.GetString("msn");
                    modelMember.integral = UrlOper.GetInt("integral", 0);
                    modelMember.Attach();
                    DbSession.Default.Save<member>(modelMember);
                    //修改自定义字段
                    var iscustomsedit = new GALVATRAMemberAtt().GetAll().FindAll(p => p.isclass == 1);
                    foreach (var rows in iscustomsedit)
                    {
                        var row = rows;
                        string strvalue = GALVATRAPage.GetString(row.inputtype == "checkbox" ? row.attrname + "[]" : row.attrname);
                        switch (row.inputtype)
                        {
                            case "htmltext":
                                strvalue = StringHelper.TextToHTML(strvalue);
                                break;
                            default:
                                break;
                        }
                        if (new GALVATRAMemberAtt().ExistField(row.attrname) == 0)
                        {
                            UpdateCreator updateCreator = UpdateCreator.NewCreator().From("member").AddUpdate(row.attrname, strvalue).AddWhere("userid", useridedit);
                            if (DbSession.Default.Execute(updateCreator) == 0)
                            {
                                Response.Write("false");
                                Response.End();
                            }
                        }
                        else if (new GALVATRAMemberAtt().ExistField(row.attrname) == -1)
                        {
                            UpdateCreator updateCreator = UpdateCreator.NewCreator().From("member_value").AddUpdate(row.attrname, strvalue).AddWhere("userid", useridedit);
                            // For a member with no member_value row yet, the insert below creates
                            // one.
                            if (DbSession.Default.Execute(updateCreator) == 0)
                            {
                                InsertCreator insertCreator = InsertCreator.NewCreator().From("member_value").AddInsert(row.attrname, strvalue).AddInsert("userid", useridedit);
                                DbSession.Default.Execute(insertCreator);
                            }
                        }
                    }
                    Response.Write("true");
                    bllLog.Add(AdminName, GetText("membermain_edit_log"), GetText("log_extra_ok") + " userid=" + useridedit);
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("member", "memberedit");
                    string memberselectinfoid=GALVATRAPage.GetString("memberselectinfoid");
                    // The trailing comma from the checkbox list is trimmed. For example, "3,7,"
                    // becomes "3,7" and splits into "3" and "7".
                    string useridlist = memberselectinfoid.TrimEnd(',');
                    string value=GALVATRAPage.GetString("value");
                    string dbname=GALVATRAPage.GetString("dbname");
                    string[] userids = StringArray.SplitString(useridlist, ",");
                    // The update runs only when dbname is non-null and has the identifier shape.
                    // It then sets that column to value for every listed id. "true" needs at least
                    // one changed row, so a bad column name or ids that match nothing give
                    // "false".
                    if (Regex.IsMatch(dbname ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<member>(new Field(dbname), value, member._.userid.In(userids)) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("membermain_setting_log"), GetText("log_extra_ok") + " userid=" + useridlist);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("membermain_setting_log"), GetText("log_extra_no") + " userid=" + useridlist);
                    }
                    Response.End();
                    break;
                case "memberdel":
                    bllAdmin.CheckPower("member", "memberedit");
                    string idarrayText = GALVATRAPage.GetString("memberselectinfoid");
                    string idarray = idarrayText.TrimEnd(',');
                    // The trimmed id list goes to Delete as one comma-separated string. A positive
                    // count means success. Both outcomes are logged with the article_del_log text.
                    if (bllMember.Delete(idarray) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("article_del_log"), GetText("log_extra_ok") + " did=" + idarray);
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("article_del_log"), GetText("log_extra_no") + " " + idarray);
                    }
                    Response.End();
                    break;
            }
        }
    }
}
