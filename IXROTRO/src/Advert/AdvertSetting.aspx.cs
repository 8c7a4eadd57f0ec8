/*
 * Carries out advert changes chosen by the Action request value: reorder, delete, set one column
 * on many rows, add, and save from the edit form. Every request passes the login check first. Each
 * known branch writes a plain "true" or "false" reply, logs the outcome through bllLog under
 * AdminName, and ends the response. Reorder and column updates go straight to DbSession and then
 * call bllAdvert.ClearCache, while add, edit and delete go through GALVATRAAdvert. Unknown actions
 * write nothing.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Web;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Model;
using GALVATRA.Caches;
using MySoft.Data;

namespace IXROTRO.AdminSoft.Advert
{
    /// <summary>
    ///添加:2011年06月08日
    ///说明:广告设置
    /// </summary>
	public class AdvertSetting :GALVATRA.Web.AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();

        GALVATRAAdvert bllAdvert = new GALVATRAAdvert();

        advert modeladvert = new advert();

        /// <summary>
        /// Matched through ToLower, so "Sort" and "SORT" both reach the sort branch.
        /// </summary>
        private string Action = string.Empty;

        /// <summary>
        /// The name must be non-null and shaped like an identifier, because it becomes the column
        /// in new Field(dbname). For example, "isclass" passes, while "isclass=1" fails and the
        /// update is skipped.
        /// </summary>
        private static bool IsSafeName(string name)
        {
            return name != null && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // Login is checked on every request, before any action runs.
            bllAdmin.CheckIsLogin();

            Action = GALVATRAPage.GetString("Action");
            if (!IsPostBack)
            {
                string infoid, pid, dbname, selectinfoid, value, inputclass;
                string[] infoids, pids;
                switch (Action.ToLower())
                {
                    case "sort":
                        bllAdmin.CheckPower("communicate", "advertedit");
                        // infoid and pid are parallel comma lists, with trailing commas trimmed
                        // before splitting. For example, infoid "7,9," with pid "10,20," sets pid
                        // 10 on advert 7 and pid 20 on advert 9. pids needs at least as many
                        // entries as infoids.
                        infoid = GALVATRAPage.GetString("infoid").TrimEnd(',');
                        pid = GALVATRAPage.GetString("pid").TrimEnd(',');
                        infoids = StringArray.SplitString(infoid, ",");

                        pids = StringArray.SplitString(pid, ",");

                        // Each pair runs its own update, and the cache is cleared once after all
                        // of them.
                        for (int i = 0; i < infoids.Length; i++)
                        {
                            DbSession.Default.Update<advert>(advert._.pid, pids[i], advert._.adid == infoids[i]);
                        }
                        bllAdvert.ClearCache();
                        bllLog.Add(AdminName, GetText("advertmain_sort_log"), GetText("log_extra_ok"));
                        // Sort always replies true; the number of rows changed is not checked.
                        Response.Write("true");
                        Response.End();
                        break;
                    case "advertdel":
                        bllAdmin.CheckPower("communicate", "advertedit");
                        // The trimmed id list goes whole to Delete and is logged as given. A
                        // positive count means at least one advert was removed.
                        selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');

                        if (bllAdvert.Delete(selectinfoid) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("advertmain_del_log"), GetText("log_extra_ok") + " adid=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("advertmain_del_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    case "setting":
                        bllAdmin.CheckPower("communicate", "advertedit");
                        // dbname names the column, value gives the new content and selectinfoid
                        // lists the target ids. For example, dbname=isclass, value=0 and
                        // selectinfoid "3,5," disable adverts 3 and 5 in one update.
                        dbname = GALVATRAPage.GetString("dbname");
                        selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');

                        value = GALVATRAPage.GetString("value");
                        infoids = StringArray.SplitString(selectinfoid, ",");

                        // The && short-circuits, so a rejected column name never reaches the
                        // update and the reply is false. The cache is cleared only when some row
                        // changed.
                        if (IsSafeName(dbname) && DbSession.Default.Update<advert>(new Field(dbname), value, advert._.adid.In(infoids)) > 0)
                        {
                            bllAdvert.ClearCache();
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("advertmain_setting_log"), GetText("log_extra_ok") + " adid=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("advertmain_setting_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    case "add":
                        modeladvert = new advert();
                        // New adverts get pid 50 unless one is sent, click 0, isclass 1 (enabled)
                        // and the current time as addtime.
                        modeladvert.pid = UrlOper.GetInt("pid", 50);
                        modeladvert.atid = UrlOper.GetInt("atid", 0);

                        modeladvert.lng = GALVATRAPage.GetString("lng");
                        modeladvert.title = GALVATRAPage.GetString("title");
                        modeladvert.url = GALVATRAPage.GetString("url");
                        modeladvert.adtype = UrlOper.GetInt("adtype", 0);
                        string tmpfilename = GALVATRAPage.GetString("filename");
                        //相对地址替换
                        if (tmpfilename.StartsWith("../"))
                        {
                            // A leading "../" is dropped by keeping the rightmost Length-3
                            // characters, so "../upload/a.jpg" is stored as "upload/a.jpg".
                            tmpfilename = GALVATRAPage.Right(tmpfilename, tmpfilename.Length - 3);
                        }
                        modeladvert.filename = tmpfilename;
                        modeladvert.click = 0;
                        //剩余时间
                        modeladvert.istime = UrlOper.GetInt("istime", 0);
                        // Both dates pass through TypeCon.CDate from their request strings.
                        modeladvert.starttime = TypeCon.CDate(GALVATRAPage.GetString("starttime"));
                        modeladvert.endtime = TypeCon.CDate(GALVATRAPage.GetString("endtime"));
                        modeladvert.addtime = GALVATRAPage.Now();
                        //广告状态
                        modeladvert.isclass = 1;
                        if (bllAdvert.Add(modeladvert) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("advertmain_add_log"), GetText("log_extra_ok") + " title=" + modeladvert.title);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("advertmain_add_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    // inputclass "edit" updates the advert named by adid; any other value,
                    // including empty, adds a new advert.
                    case "infosave":
                        inputclass = GALVATRAPage.GetString("inputclass");
                        // Only the fields common to both paths are set here. pid, click, addtime
                        // and isclass are filled on the add path alone, so an edit leaves them
                        // unset on the model.
                        modeladvert = new advert();
                        modeladvert.lng = GALVATRAPage.GetString("lng");
                        modeladvert.atid = UrlOper.GetInt("atid", 0);

                        modeladvert.title = GALVATRAPage.GetString("title");
                        modeladvert.url = GALVATRAPage.GetString("url");
                        modeladvert.adtype = UrlOper.GetInt("adtype", 0);
                        modeladvert.istime = UrlOper.GetInt("istime", 0);
                        //剩余时间
                        modeladvert.starttime = TypeCon.CDate(GALVATRAPage.GetString("starttime"));
                        modeladvert.endtime = TypeCon.CDate(GALVATRAPage.GetString("endtime"));
                        string filename = GALVATRAPage.GetString("filename");
                        //相对地址替换
                        if (filename.StartsWith("../"))
                        {
                            filename = GALVATRAPage.Right(filename, filename.Length - 3);
                        }
                        modeladvert.filename = filename;
                        switch (inputclass)
                        {
                            case "edit":
                                bllAdmin.CheckPower("communicate", "advertedit");
                                // adid falls back to 0. Update returning more than 0 counts as
                                // success.
                                modeladvert.adid = UrlOper.GetInt("adid", 0);

                                if (bllAdvert.Update(modeladvert) > 0)
                                {
                                    Response.Write("true");
                                    bllLog.Add(AdminName, GetText("adverttypemain_edit_log"), GetText("log_extra_ok") + " title=" + modeladvert.title);
                                }
                                else
                                {
                                    Response.Write("false");
                                    bllLog.Add(AdminName, GetText("adverttypemain_edit_log"), GetText("log_extra_no"));
                                }
                                break;
                            default:
                                // These defaults repeat those of the add action.
                                modeladvert.click = 0;
                                modeladvert.addtime = GALVATRAPage.Now();
                                //广告状态
                                modeladvert.isclass = 1;
                                modeladvert.pid = UrlOper.GetInt("pid", 50);

                                if (bllAdvert.Add(modeladvert) > 0)
                                {
                                    Response.Write("true");
                                    bllLog.Add(AdminName, GetText("advertmain_add_log"), GetText("log_extra_ok") + " title=" + modeladvert.title);
                                }
                                else
                                {
                                    Response.Write("false");
                                    bllLog.Add(AdminName, GetText("advertmain_add_log"), GetText("log_extra_no"));
                                }
                                break;
                        }
                        // A single Response.End closes both the edit and the add path.
                        Response.End();
                        break;
                    // Any other action writes nothing and lets the page continue.
                    default:
                        break;
                }
            }
        }
    }
}
