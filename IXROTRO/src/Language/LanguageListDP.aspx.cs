/*
 * Serves the admin language list as an HTML fragment rather than a full page. The isopen query
 * value selects all languages, only open ones or only closed ones. A request with no form fields
 * gets back just that count, while a posted request gets the rows. Rows are sorted by the posted
 * limitkey and limitclass, and a window of MaxPerPage rows starting at MinPageid is written as one
 * div per language. Edit, index-creation and pack-copy links are added to each row only for admins
 * holding the matching permission.
 */
using System;
using System.Data;
using System.Text;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using MySoft;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Language
{
    public class LanguageListDP : GALVATRA.Web.AdminPage
    {
        /// <summary>
        /// Admin helper used for the login check and for the per-row permission checks that decide
        /// which links are rendered.
        /// </summary>
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRALng bllLng = new GALVATRALng();
        /// <summary>
        /// Sort column and direction used unless both limitkey and limitclass are posted non-empty;
        /// the default is highest id first.
        /// </summary>
        private string limitkey = "id";
        private string limitclass = "desc";
        /// <summary>
        /// Paging window read from the query; with the default MaxPerPage of 0 the row loop writes
        /// nothing even when languages exist.
        /// </summary>
        private int maxperpage = 0;
        private int minpageid = 0;
        private int isopen = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Postbacks produce no output; all work happens on the first request.
            if (this.Page.IsPostBack)
            {
                return;
            }
            isopen = UrlOper.GetInt("isopen", isopen);
            SourceList<GALVATRA.Model.lng> lngList = new SourceList<GALVATRA.Model.lng>();
            // isopen 1 keeps languages with isopen == 1, 2 keeps those with isopen == 0, and any
            // other value, including the default 0, keeps all.
            switch (isopen)
            {
                case 1:
                    lngList = bllLng.GetAll().FindAll(p => { var ___return = p.isopen == 1 && p.isopen != null; return ___return; });
                    break;

                case 2:
                    lngList = bllLng.GetAll().FindAll(p => { var ___return = p.isopen == 0 && p.isopen != null; return ___return; });
                    break;

                default:
                    lngList = bllLng.GetAll();
                    break;
            }
            int count = lngList.Count;
            // With no posted form fields, only the filtered total is written and the response
            // ends. The same URL can therefore report a row count before the rows are requested
            // with a post.
            if (Request.Form.Count == 0)
            {
                Response.Write(count);
                Response.End();
            }
            StringBuilder strForm = new StringBuilder();
            if (count > 0)
            {
                // Both sort values must be present; supplying just one leaves the defaults id and
                // desc in place.
                if ((!(ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitkey"))) && !(ExpandUtility.StrIsNullOrEmpty(GALVATRAPage.GetString("limitclass")))))
                {
                    limitkey = GALVATRAPage.GetString("limitkey");
                    limitclass = GALVATRAPage.GetString("limitclass");
                }
                SortProperty sp;
                // Only the exact lowercase string asc gives ascending order; anything else sorts
                // descending.
                if ((limitclass == "asc"))
                {
                    sp = new SortProperty(limitkey).Asc;
                }
                else
                {
                    sp = new SortProperty(limitkey).Desc;
                }
                SortComparer<GALVATRA.Model.lng> comparer = new SortComparer<GALVATRA.Model.lng>(sp);
                lngList = lngList.Sort(comparer);
                maxperpage = UrlOper.GetInt("MaxPerPage", maxperpage);
                minpageid = UrlOper.GetInt("MinPageid", minpageid);
                // The start is clamped to the list size and the take count to what remains. With
                // 25 rows, MinPageid 20 and MaxPerPage 10, rows 20 to 24 are written. With
                // MinPageid 30 the start becomes 25 and nothing is taken.
                int start = Math.Min(minpageid, lngList.Count);
                foreach (GALVATRA.Model.lng n in lngList.GetRange(start, Math.Min(maxperpage, lngList.Count - start)))
                {
                    string iframedbl = string.Empty;
                    // Double-clicking the row opens the edit dialog only for admins with lngedit.
                    // The random freshid makes every opened URL distinct, and this frame's name is
                    // passed along as iframename.
                    if (bllAdmin.powercheck("system", "lngedit"))
                    {
                        iframedbl = (" ondblClick=\"javascript:parent.onbotton(\'" +
                                    (GetText("language_edit_title") + (("\',\'Language/LanguageUpdate.aspx?id=" + n.id) +
                                                                       "&freshid=\'+Math.random()+\'&iframename=\'+self.frameElement.getAttribute(\'name\'),false);\"")));
                    }
                    strForm.AppendLine(("<div class=\"infolist\" onselectstart=\"return false;\" title=\"" + (n.lngtitle + ("-" + (n.LNG + ("\"" + iframedbl))))) + ">");
                    strForm.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                    strForm.AppendLine("\t\t<tr>");
                    // The checkbox values form the selectinfoid comma list that the setting and
                    // dellng actions of LanguageSetting read.
                    strForm.AppendLine(("\t\t\t<td width=\"5%\"><input type=\"checkbox\" name=\"selectinfoid\" value=\"" + (n.id + "\"></td>")));
                    strForm.AppendLine("\t\t\t<td width=\"8%\">");
                    strForm.AppendLine(("\t\t\t\t<input type=\"hidden\" name=\"infoid\" id=\"infoid\" value=\"" + (n.id + "\">")));
                    // Editable order box: clicking clears it while it still holds the old pid, and
                    // leaving it empty restores that pid. Each row emits one hidden infoid and one
                    // pid, which the lngsort action pairs by position.
                    strForm.AppendLine((("\t\t\t\t<input type=\"text\" name=\"pid\" size=\"3\" value=\"" + (n.pid + (("\" class=\"infoInput\" onclick=\"if(this.value=='" + (n.pid + ("\'){this.value = \'\';}else {this.select();}\" onblur=\"if(this.value ==\'\'){this.value =\'" + (n.pid + "\';}\">")))))))));
                    strForm.AppendLine("\t\t\t</td>");
                    strForm.AppendLine(("\t\t\t<td width=\"8%\">" + (n.id + "</td>")));
                    strForm.AppendLine(("\t\t\t<td width=\"20%\">" + (n.lngtitle + "</td>")));
                    strForm.AppendLine(("\t\t\t<td width=\"13%\">" + (n.LNG + "</td>")));
                    strForm.AppendLine("\t\t\t<td width=\"8%\" id=\"infotype\">");
                    strForm.AppendLine("\t\t\t\t<table>");
                    strForm.AppendLine("\t\t\t\t\t<tr>");
                    // Any isopen other than 1 gets the not-approved label.
                    if ((n.isopen == 1))
                    {
                        strForm.AppendLine(("\t\t\t\t\t\t<td><font class=\"colorthree strong\">" + (GetText("language_audit_ok") + "</font></td>")));
                    }
                    else
                    {
                        strForm.AppendLine(("\t\t\t\t\t\t<td><font class=\"colorgreg strong\">" + (GetText("language_audit_no") + "</font></td>")));
                    }
                    strForm.AppendLine("\t\t\t\t\t</tr>");
                    strForm.AppendLine("\t\t\t\t</table>");
                    strForm.AppendLine("\t\t\t</td>");
                    strForm.AppendLine("\t\t\t<td width=\"38%\" id=\"infotype\">");
                    strForm.AppendLine("\t\t\t\t<table>");
                    strForm.AppendLine("\t\t\t\t\t<tr>");
                    if (bllAdmin.powercheck("system", "lngedit"))
                    {
                        strForm.AppendLine(("\t\t\t\t\t\t<td><a class=\"setedit\" onclick=\"javascript:parent.onbotton(\'" + (GetText("language_edit_title") + ("\',\'Language/LanguageUpdate.aspx?id=" + (n.id + ("&freshid=\'+Math.random()+\'&iframename=\'+self.frameElement.getAttribute(\'name\'),false);\" href=\"#body\" title=\"" + (GetText("language_edit_title") + ("\" hidefocus=\"true\">" + (GetText("setedit_botton") + "</a></td>")))))))));
                    }
                    if (bllAdmin.powercheck("system", "lngcreat"))
                    {
                        // The create-index link submits this row's id and LNG code to the lngcreat
                        // action, which writes the Index page files for that code.
                        strForm.AppendLine(("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit3\" onclick=\"javascript:submiturl(\'LanguageSetting.aspx?Action=lngcreat&id=" + (n.id + ("&lng=" + (n.LNG + ("\',\'Load.aspx?\',\'" + (GetText("run_ok") + ("\',\'" + (GetText("run_no") + ("\',true,\'" + (GetText("language_creat_index_mess") + ("\',\'selectform\',\'selectall\',\'check_all\')\" href=\"#body\" title=\"" + (GetText("language_creat_index") + ("\" hidefocus=\"true\">" + (GetText("language_creat_index") + "</a></td>")))))))))))))));
                    }
                    // The pack-copy link appears only when isuptype is 0, the value the add action
                    // gives every new language.
                    if (((bllAdmin.powercheck("system", "packcopy")
                                && (n.isuptype == 0))
                                && (n.isuptype != null)))
                    {
                        strForm.AppendLine(("\t\t\t\t\t\t<td class=\"padding-left3\"><a class=\"setedit3\" onclick=\"javascript:parent.onbotton(\'" + (GetText("language_copylanpack_title") + ("\',\'Language/LanguageCopy.aspx?id=" + (n.id + ("&freshid=\'+Math.random()+\'&iframename=\'+self.frameElement.getAttribute(\'name\'),false);\" href=\"#body\" title=\"" + (GetText("language_copylanpack_title") + ("\" hidefocus=\"true\">" + (GetText("language_copylanpack_title") + "</a></td>")))))))));
                    }
                    strForm.AppendLine("\t\t\t\t\t</tr>");
                    strForm.AppendLine("\t\t\t\t</table>");
                    strForm.AppendLine("\t\t\t</td>");
                    strForm.AppendLine("\t\t</tr>");
                    strForm.AppendLine("\t</table>");
                    strForm.AppendLine("</div>");
                }
            }
            else
            {
                // When the filter leaves no languages, a single centred no-content row is written
                // instead.
                strForm.AppendLine("<div class=\"infolist\">");
                strForm.AppendLine("\t<table border=\"0\" style=\"border-collapse:collapse\" width=\"100%\" bordercolor=\"#FFFFFF\">");
                strForm.AppendLine("\t\t<tr>");
                strForm.AppendLine(("\t\t\t<td align=\"center\">" + (GetText("list_nothing_title") + "</td>")));
                strForm.AppendLine("\t\t</tr>");
                strForm.AppendLine("\t</table>");
                strForm.AppendLine("</div>");
            }
            // The built fragment is written to the response body as is.
            Response.Write(strForm);
        }
    }
}
