/*
 * Builds and sends a templated email. It looks up the template for the given code and language,
 * fills "[%...%]" tags in the body and title through two FastReplacer instances, and hands the
 * result to GALVATRASendMail. The tags come from the tag rows whose ClassType equals the
 * template's typeclass. The typeclass also picks the record that supplies the values, loaded by a
 * key taken from dict ("Id", "eid" or "userid"). Returns false when no template matches or the
 * looked-up record is missing, otherwise whatever SendMail returns.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace GALVATRA.Web
{
    /// <summary>
    /// 邮件发送
    /// </summary>
    public class GALVATRAMailSend : GALVATRABase
    {
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="mailcode">邮件代号</param>
        /// <param name="mail">邮箱</param>
        /// <param name="Lngs">语言包</param>
        /// <param name="dict">数据词典</param>
        /// <returns></returns>
        public bool MailSend(string mailcode, string mail, string Lngs, Dictionary<string, object> dict)
        {
            GALVATRASendMail _SendMail = new GALVATRASendMail();
            GALVATRATemplates _template = new GALVATRATemplates();

            //模板
            GALVATRA.Model.templates _template_model = _template.GetAll().Find(p => p.lng == Lngs && p.templatecode == mailcode);
             
            if(_template_model != null)
            {
                string _content = _template_model.templatecontent;
                string _title = _template_model.title;
                // Body and title get separate replacers so each typeclass can decide, tag by tag,
                // whether the title is filled too; a tag that is never replaced stays in the text
                // as written.
                Omega.Alpha.Common.FastReplacer _fastr = new Omega.Alpha.Common.FastReplacer("[%", "%]", true);
                Omega.Alpha.Common.FastReplacer _fasttitle = new Omega.Alpha.Common.FastReplacer("[%", "%]", true);
                _fastr.Append(_content);
                _fasttitle.Append(_title);
                //标签
                DataRow[] _rows = RALDENO.Common.GALVATRAJson.Json2Dtb(GALVATRACommon.MailTemplate()).Select(" ClassType = '" + (_template_model.typeclass ?? string.Empty).Replace("'", "''") + "'");
               
                // An unrecognised typeclass skips this switch, so only the [%nowtime%] and
                // [%sitename%] body tags below are replaced.
                switch (_template_model.typeclass)
                { 
                    case "mailbbs":
                        // The forum post is loaded by dict["Id"] and its fields turned into a
                        // name-to-value dictionary, so each tag row's Content column names the
                        // field to insert.
                        GALVATRA.Model.bbs mb = new GALVATRABbs().GetModel(RALDENO.Common.TypeCon.ObjectToInt(dict["Id"]));
                        if (mb == null) return false;
                        IDictionary<string, object> mbdict = mb.As<MySoft.Data.IEntityBase>().ToDictionary();
                        for (int i = 0; i < _rows.Length; i++)
                        {
                            DataRow dr = _rows[i];
                            switch (dr["Title"].ToString())
                            {
                                // The forum link is built from the id rather than from a post
                                // field; continue moves to the next tag row and skips the field
                                // lookup below.
                                case "[%forumlink%]":
                                    _fastr.Replace(dr["Title"].ToString(), UrlLinkHelp.GetMailForumLink(dict["Id"], Lngs));
                                    continue;
                            }
                            // A field that PageValidator.IsNull reports as empty replaces its tag
                            // with an empty string instead of leaving the tag. Only the body is
                            // filled for this typeclass.
                            if (!RALDENO.Common.PageValidator.IsNull(mbdict[dr["Content"].ToString()]))
                            {
                                _fastr.Replace(dr["Title"].ToString(), mbdict[dr["Content"].ToString()].ToString());
                            }
                            else
                            {
                                _fastr.Replace(dr["Title"].ToString(), string.Empty);
                            }
                        }
                        break;
                    case "mailshangjoin":
                        // Values come straight from dict, keyed by each row's Content column, with
                        // no record lookup, so the caller must supply every key these rows name
                        // with a non-null value.
                        for (int i = 0; i < _rows.Length; i++)
                        {
                            DataRow dr = _rows[i];

                            _fastr.Replace(dr["Title"].ToString(), dict[dr["Content"].ToString()].ToString());

                        }
                        break;
                    case "mailenquiry":
                        // Works like the forum case but keyed by dict["eid"], and each matching
                        // field is written into the title as well as the body.
                        GALVATRA.Model.enquiry en = new GALVATRAEnquiry().GetModel(RALDENO.Common.TypeCon.ObjectToInt(dict["eid"]));
                        if (en == null) return false;
                        IDictionary<string, object> endict = en.As<MySoft.Data.IEntityBase>().ToDictionary();
                        for (int i = 0; i < _rows.Length; i++)
                        {
                            DataRow dr = _rows[i];
                            switch (dr["Title"].ToString())
                            {
                                case "[%entime%]":
                                    // [%entime%] reads the addtime field directly and fills only
                                    // the body.
                                    _fastr.Replace(dr["Title"].ToString(), endict["addtime"].ToString());
                                    continue;
                            }
                            if (!RALDENO.Common.PageValidator.IsNull(endict[dr["Content"].ToString()]))
                            {
                                _fastr.Replace(dr["Title"].ToString(), endict[dr["Content"].ToString()].ToString());
                                _fasttitle.Replace(dr["Title"].ToString(), endict[dr["Content"].ToString()].ToString());
                            }
                            else
                            {
                                _fastr.Replace(dr["Title"].ToString(), string.Empty);
                                _fasttitle.Replace(dr["Title"].ToString(), string.Empty);
                            }
                        }
                        break;

                    case "mailmember":
                        // Member tags are handled only by the explicit cases below; a tag row
                        // whose Title has no case is left untouched. Here break leaves the inner
                        // switch, not the loop.
                        GALVATRA.Model.member mm = new GALVATRAMember().GetModel(RALDENO.Common.TypeCon.ObjectToInt(dict["userid"]));
                        if (mm == null) return false;
                        for (int i = 0; i < _rows.Length; i++)
                        {
                            DataRow dr = _rows[i];
                            switch (dr["Title"].ToString())
                            {
                                case "[%checklink%]":
                                    // The link carries two query values: the user id, and the
                                    // username and password joined by "|". Each is URL-encoded
                                    // with UrlEncodes and then passed through EncryptK.
                                    _fastr.Replace(dr["Title"].ToString(), UrlLinkHelp.GetMailPath(Lngs) + "Index.aspx?ac=member&at=emailmarketing&key=" + GALVATRA.Pager.GALVATRAPage.EncryptK(RALDENO.Common.DataSecurity.UrlEncodes(dict["userid"].ToString())) + "&code=" + GALVATRA.Pager.GALVATRAPage.EncryptK(RALDENO.Common.DataSecurity.UrlEncodes(mm.username + "|" + mm.password)));
                                    break;
                                case "[%m_username%]":
                                    _fastr.Replace(dr["Title"].ToString(), mm.username);
                                    // The username is the only member tag also written into the
                                    // title.
                                    _fasttitle.Replace(dr["Title"].ToString(), mm.username);
                                    break;
                                case "[%m_email%]":
                                    _fastr.Replace(dr["Title"].ToString(), mm.email);
                                    break;
                                case "[%question%]":
                                    _fastr.Replace(dr["Title"].ToString(), mm.question);
                                    break;
                                case "[%answer%]":
                                    _fastr.Replace(dr["Title"].ToString(), mm.answer);
                                    break;
                                case "[%m_time%]":
                                    _fastr.Replace(dr["Title"].ToString(), mm.addtime.ToString());
                                    break;
                                case "[%rankname%]":
                                    _fastr.Replace(dr["Title"].ToString(), new GALVATRAMemberClass().GetMemberName(mm.mcid.Value));
                                    break;
                                // newpassword exists only when the caller adds it to dict; the
                                // empty catch means a missing key leaves the tag in place instead
                                // of ending the send.
                                case "[%newpassword%]":
                                    try
                                    {
                                        _fastr.Replace(dr["Title"].ToString(), dict["newpassword"].ToString());
                                    }
                                    catch
                                    { }
                                    break;
                            }
                        }
                        break;
                    case "mailform":
                        // The submitted form value is loaded by dict["Id"], and its form group by
                        // the value's fgid.
                        GALVATRA.Model.form_value mf = new GALVATRAFormValue().GetModel(RALDENO.Common.TypeCon.ObjectToInt(dict["Id"]));
                        if (mf == null) return false;
                        GALVATRA.Model.form_group fg = new GALVATRAFormGroup().GetModel(mf.fgid.Value);
                        for (int i = 0; i < _rows.Length; i++)
                        {
                            DataRow dr = _rows[i];
                            switch(dr["Title"].ToString())
                            {
                                case "[%formgroupname%]":
                                    _fastr.Replace(dr["Title"].ToString(), fg.formgroupname);
                                    _fasttitle.Replace(dr["Title"].ToString(), fg.formgroupname);
                                    continue;
                                case "[%attrvalue%]":
                                    // Builds an HTML table with one two-cell row, name and value,
                                    // for each record GetAll returns that passes the isline test.
                                    RALDENO.Common.MyStringBuilder attrvalue = new RALDENO.Common.MyStringBuilder();
                                    MySoft.Data.SourceList<GALVATRA.Model.form_attr> attrlist = new GALVATRAFormAttr().GetAll();
                                    attrvalue.Append("<table width=\"100%\" border=\"0\">");
                                    foreach (GALVATRA.Model.form_attr list in attrlist)
                                    {
                                        // A null isline also counts as "not 1", so records are
                                        // skipped only when isline is exactly 1.
                                        if (list.isline != 1 || list.isline == null)
                                        {
                                            attrvalue.AppendLine("\t\t\t\t\t<tr class=\"trstyle2\">");
                                            attrvalue.AppendLine("\t\t\t\t\t\t<td class=\"trtitle01\">" + list.typename + "</td>");
                                            attrvalue.AppendLine("\t\t\t\t\t\t<td class=\"trtitle02\">");
                                            attrvalue.AppendLine("\t\t\t\t\t\t\t" + list.attrvalue);
                                            attrvalue.AppendLine("\t\t\t\t\t\t</td>");
                                            attrvalue.AppendLine("\t\t\t\t\t</tr>");
                                        }
                                    }
                                    attrvalue.Append("</table>");
                                    _fastr.Replace(dr["Title"].ToString(), attrvalue.ToString());
                                    continue;
                                case "[%recontent%]":
                                    _fastr.Replace(dr["Title"].ToString(), mf.recontent);
                                    continue;
                                case "[%f_time%]":
                                    _fastr.Replace(dr["Title"].ToString(), mf.addtime.ToString());
                                    continue;
                            }
                        }
                        
                        break;
                }
                // These two tags are replaced after the per-type tags and only in the body. The
                // time uses DateTime.Now in the current culture's default format.
                _fastr.Replace("[%nowtime%]", DateTime.Now.ToString());
                _fastr.Replace("[%sitename%]", Cms.GetValName("sitename"));
                // ToString on each replacer yields the finished text; the mail is sent to the
                // given address and SendMail's result is returned unchanged.
                return _SendMail.SendMail(mail, _fasttitle.ToString(), _fastr.ToString());
            }
            else
                return false;
        }
        
    }

}
