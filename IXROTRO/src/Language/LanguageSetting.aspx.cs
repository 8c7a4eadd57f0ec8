/*
 * Handles the admin's language actions as small request endpoints chosen by the Action value. Each
 * action writes a short result and then ends the response. The actions check whether a code
 * exists, add, edit, bulk-set a column, reorder and delete language rows, generate the three Index
 * page files for a language code, and copy one language's pack strings to another. Most actions
 * check a permission first and record the outcome in the admin log. The setting, lngsort and copy
 * actions write directly through DbSession and clear the matching cache afterwards. Postbacks and
 * an Action that matches no case write nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Language
{
    public class LanguageSetting : GALVATRA.Web.AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        private GALVATRALng bllLng = new GALVATRALng();
        /// <summary>
        /// These are reused as scratch records; the add, update and copy actions replace them with
        /// fresh instances before filling them.
        /// </summary>
        private lng modelLng = new lng();
        private GALVATRALngPack bllLngPack = new GALVATRALngPack();
        private lngpack modelLngPack = new lngpack();
        private string Action = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();
            // Action is read before the postback check, but a postback still returns without
            // running any case.
            Action = GALVATRAPage.GetString("Action");
            if (this.Page.IsPostBack)
            {
                return;
            }
            // Matching ignores case because Action is lowercased first.
            switch (Action.ToLower())
            {
                case "codedb":
                    int ispack = UrlOper.GetInt("ispack", 0);
                    // ispack 1 checks the packname value, otherwise codename is checked; the
                    // ExistLng result is written as the reply.
                    if ((ispack == 1))
                    {
                        Response.Write(bllLng.ExistLng(GALVATRAPage.GetString("packname")));
                    }
                    else
                    {
                        Response.Write(bllLng.ExistLng(GALVATRAPage.GetString("codename")));
                    }
                    Response.End();
                    break;
                case "add":
                    modelLng = new lng();
                    // New languages go to the end of the order: if the highest pid is 7, the new
                    // one gets 8.
                    modelLng.pid = MySoft.Data.DbSession.Default.Max<lng, int>(lng._.pid) + 1;
                    modelLng.LNG = GALVATRAPage.GetString("lng");
                    modelLng.lngtitle = GALVATRAPage.GetString("lngtitle");
                    modelLng.url = GALVATRAPage.GetString("url");
                    // A new language starts locked and not open. Its isuptype of 0 lets the list
                    // page offer pack copying for it.
                    modelLng.lockin = 1;
                    modelLng.iswap = UrlOper.GetInt("iswap", 0);
                    modelLng.isopen = 0;
                    modelLng.isuptype = 0;
                    modelLng.ispack = UrlOper.GetInt("ispack", 0);
                    modelLng.packname = GALVATRAPage.GetString("packname");
                    // Add returning more than 0 counts as success, and only then does the log
                    // record the title.
                    if (bllLng.Add(modelLng) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("language_add_log"), (GetText("log_extra_ok") + " lngtitle=" + modelLng.lngtitle));
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("language_add_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "update":
                    bllAdmin.CheckPower("system", "lngedit");
                    // Only title, url, iswap, ispack, packname and the id from Id are filled in;
                    // isopen, pid and LNG are not set here.
                    modelLng = new lng();
                    modelLng.lngtitle = GALVATRAPage.GetString("lngtitle");
                    modelLng.url = GALVATRAPage.GetString("url");
                    modelLng.iswap = UrlOper.GetInt("iswap", 0);
                    modelLng.ispack = UrlOper.GetInt("ispack", 0);
                    modelLng.packname = GALVATRAPage.GetString("packname");
                    modelLng.id = UrlOper.GetInt("Id", 0);
                    if (bllLng.Update(modelLng) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("language_edit_log"), (GetText("log_extra_ok") + " lngtitle=" + modelLng.lngtitle));
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("language_edit_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "setting":
                    bllAdmin.CheckPower("system", "lngedit");
                    string keyname = GALVATRAPage.GetString("dbname");
                    // selectinfoid arrives as a comma list with a trailing comma, such as 3,5,
                    // which is trimmed and split into 3 and 5.
                    string infoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    string value = GALVATRAPage.GetString("value");
                    string[] id = StringArray.SplitString(infoid, ",");
                    // dbname is used as a column name, so it must be a letter or underscore
                    // followed by letters, digits or underscores. A name that fails this, or an
                    // update that touches no rows, gives false. The same value is written to that
                    // column of every selected row.
                    if (Regex.IsMatch(keyname ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$")
                        && DbSession.Default.Update<lng>(new Field(keyname), value, lng._.id.In(id)) > 0)
                    {
                        // The language cache is cleared only after rows have changed.
                        bllLng.ClearCache();
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("language_log_isopen"), (GetText("log_extra_ok") + " id=" + infoid));
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("language_log_isopen"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "lngsort":
                    bllAdmin.CheckPower("system", "lngedit");
                    string infoid2 = GALVATRAPage.GetString("infoid").TrimEnd(',');
                    string pid = GALVATRAPage.GetString("pid").TrimEnd(',');
                    // infoid and pid are split into parallel lists paired by position: infoid 4,7,
                    // with pid 2,1, sets language 4 to pid 2 and language 7 to pid 1. Both lists
                    // come from the list page's one hidden infoid and one pid box per row.
                    string[] id2 = StringArray.SplitString(infoid2, ",");
                    string[] pid2 = StringArray.SplitString(pid, ",");
                    for (int i = 0; (i < id2.Length); i++)
                    {
                        DbSession.Default.Update<lng>(lng._.pid, pid2[i], lng._.id == id2[i]);
                    }
                    // The reply is true however many rows the loop changed.
                    bllLng.ClearCache();
                    bllLog.Add(AdminName, GetText("language_log_sort"), GetText("log_extra_ok"));
                    Response.Write("true");
                    Response.End();
                    break;
                case "dellng":
                    bllAdmin.CheckPower("system", "lngedit");
                    string id3 = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                    // The trimmed comma list of ids is passed to Delete as one string.
                    if (bllLng.Delete(id3) > 0)
                    {
                        Response.Write("true");
                        bllLog.Add(AdminName, GetText("language_del_log"), (GetText("log_extra_ok") + " id=" + id3));
                    }
                    else
                    {
                        Response.Write("false");
                        bllLog.Add(AdminName, GetText("language_del_log"), GetText("log_extra_no"));
                    }
                    Response.End();
                    break;
                case "lngcreat":
                    bllAdmin.CheckPower("system", "lngcreat");
                    int id4 = UrlOper.GetInt("Id", 0);
                    string lngs = GALVATRAPage.GetString("lng");
                    // The code becomes part of a namespace, a class name and a folder path, so it
                    // must be an identifier. Anything else returns false before any file is
                    // written.
                    if (!Regex.IsMatch(lngs ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        Response.Write("false");
                        Response.End();
                        break;
                    }
                    StringBuilder strForm = new StringBuilder();
                    // Index.aspx holds only a Page directive that binds the page to the generated
                    // class; for example, code en gives IXROTRO.Html.en.Index.
                    strForm.AppendLine(("<%@ Page Language=\"C#\" AutoEventWireup=\"true\" CodeFile=\"index.aspx.cs\" Inherits=\"IXROTRO.Html."
                                    + (lngs + "." +
                                       ("Index\" enableviewstatemac=\"false\" enableEventValidation=\"false\" viewStateEncryptionMode=\"Never\" %>"))));
                    // Each file path is mapped from bci.InstallPath plus html/, the code and the
                    // file name.
                    FileSystemObject.WriteFile(UrlOper.GetMapPath(bci.InstallPath + ("html/" + (lngs + "/Index.aspx"))), strForm.ToString());
                    strForm = new StringBuilder();
                    // The generated code-behind class derives from GALVATRAIndex. Every override
                    // defers to the base except M_Lngs, which returns the language code.
                    strForm.AppendLine("using MySoft.Data;");
                    strForm.AppendLine("using System;");
                    strForm.AppendLine("using System.Collections;");
                    strForm.AppendLine("using System.Collections.Generic;");
                    strForm.AppendLine("using GALVATRA.Model;");
                    strForm.AppendLine("using GALVATRA.TemplateEngine;");
                    strForm.AppendLine("using GALVATRA.Web;");
                    strForm.AppendLine("using RALDENO.Common;");
                    strForm.AppendLine("");
                    // The line break is added by hand so the opening brace sits on its own line
                    // under the namespace.
                    strForm.AppendLine(("namespace IXROTRO.Html." + (lngs + "" +
                                            ("\r\n" + "{"))));
                    strForm.AppendLine("    public partial class Index : GALVATRAIndex");
                    strForm.AppendLine("    {");
                    strForm.AppendLine("        protected override void Put(ref IDictionary data)");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("            base.Put(ref data);");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("        protected override Dictionary<string, string> M_PageNavigation()");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("            return base.M_PageNavigation();");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("        protected override Tuple<int, int, bool, bool, string, string, int, string, int, string, int> GALVATRASetPager(ref IDictionary data)");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("            return base.GALVATRASetPager(ref data);");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("        protected override string M_Lngs");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("           get");
                    strForm.AppendLine("            {");
                    strForm.AppendLine(("                return \"" + (lngs + "\";")));
                    strForm.AppendLine("            }");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("        protected override string M_TemplateName");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("            get");
                    strForm.AppendLine("            {");
                    strForm.AppendLine("                return base.M_TemplateName;");
                    strForm.AppendLine("            }");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("        protected override string[] SetPara");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("            get");
                    strForm.AppendLine("            {");
                    strForm.AppendLine("                return base.SetPara;");
                    strForm.AppendLine("            }");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("        protected override int SetID");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("            get");
                    strForm.AppendLine("            {");
                    strForm.AppendLine("                return base.SetID;");
                    strForm.AppendLine("            }");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("        protected override int SetCID");
                    strForm.AppendLine("        {");
                    strForm.AppendLine("            get");
                    strForm.AppendLine("            {");
                    strForm.AppendLine("                return base.SetCID;");
                    strForm.AppendLine("            }");
                    strForm.AppendLine("        }");
                    strForm.AppendLine("");
                    strForm.AppendLine("    }");
                    strForm.AppendLine("}");
                    FileSystemObject.WriteFile(UrlOper.GetMapPath(bci.InstallPath + ("html/" + (lngs + "/Index.aspx.cs"))), strForm.ToString());
                    strForm = new StringBuilder();
                    // The designer part declares only form1 for the same partial Index class in
                    // the same namespace.
                    strForm.AppendLine(("namespace IXROTRO.Html." + (lngs + "" +
                                            ("\r\n" + "{"))));
                    strForm.AppendLine("");
                    strForm.AppendLine("    public partial class Index");
                    strForm.AppendLine("    {");
                    strForm.AppendLine("        protected global::System.Web.UI.HtmlControls.HtmlForm form1;");
                    strForm.AppendLine("    }");
                    strForm.AppendLine("}");
                    FileSystemObject.WriteFile(UrlOper.GetMapPath(bci.InstallPath + ("html/" + (lngs + "/Index.aspx.designer.cs"))), strForm.ToString());
                    // true is written once all three files have been written.
                    Response.Write("true");
                    Response.End();
                    break;
                case "copy":
                    bllAdmin.CheckPower("system", "packcopy");
                    string tolng = GALVATRAPage.GetString("tolng");
                    string fromlng = GALVATRAPage.GetString("lng");
                    // Every pack entry of the source language lng is copied to tolng unless tolng
                    // already has an entry with the same keycode. Existing entries are kept, so
                    // repeating the copy adds only missing keys.
                    foreach (lngpack entity in bllLngPack.GetAll().FindAll(p => { var ___return = (p.lng == fromlng); return ___return; }))
                    {
                        if (!(bllLngPack.Exists(entity.keycode, tolng)))
                        {
                            modelLngPack = new lngpack();
                            // pid, title, keycode, langstr, lockin and typeid are copied
                            // unchanged; only lng differs.
                            modelLngPack.pid = entity.pid;
                            modelLngPack.lng = tolng;
                            modelLngPack.title = entity.title;
                            modelLngPack.keycode = entity.keycode;
                            modelLngPack.langstr = entity.langstr;
                            modelLngPack.lockin = entity.lockin;
                            modelLngPack.typeid = entity.typeid;
                            DbSession.Default.Save<lngpack>(modelLngPack);
                        }
                    }
                    // The pack cache is cleared once after the loop, and the reply is always true.
                    bllLngPack.ClearCache();
                    Response.Write("true");
                    Response.End();
                    break;
            }
        }
    }
}
