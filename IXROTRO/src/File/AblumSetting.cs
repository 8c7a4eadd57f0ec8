/*
 * Handles album commands sent as request parameters and answers each one with the plain text true
 * or false. After the login and communicate/albumedit power checks, the lower-cased Action picks
 * add, update, albumdel or setting. Each case builds or selects album_images rows, saves through
 * the business object or straight through DbSession, writes an admin log entry for success or
 * failure, then ends the response so no page markup follows. An unmatched Action writes nothing
 * here, and the page renders normally. Only a first request, not a postback, is acted on.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GALVATRA.Web;
using GALVATRA.Model;
using MySoft;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Pager;

namespace IXROTRO.AdminSoft.File
{
    public class AblumSetting : AdminPage
    {
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// Business object used for Add, Update and Delete, and for clearing its cache after the
        /// direct DbSession write in the setting case.
        /// </summary>
        GALVATRAAlbum_Images bllAlbumImages = new GALVATRAAlbum_Images();
        album_images modelAlbumImages = new album_images();
        string Action = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both checks run ahead of the Action dispatch, on postbacks as well.
            bllAdmin.CheckIsLogin();
            bllAdmin.CheckPower("communicate", "albumedit");
            Action = GALVATRAPage.GetString("Action");
            if (!IsPostBack)
            {
                string lng, title, content, selectinfoid, dbname, value;
                string[] arrid;
                switch (Action.ToLower())
                {
                    //添加
                    case "add":
                        // Only the add case reads lng; the update case below leaves it unset on
                        // its model.
                        lng = GALVATRAPage.GetString("lng");
                        title = GALVATRAPage.GetString("title");
                        content = GALVATRAPage.GetString("content");
                        modelAlbumImages = new album_images();
                        modelAlbumImages.lng = lng;
                        modelAlbumImages.title = title;
                        modelAlbumImages.content = content;
                        // New albums always get pid 50, an empty picture, isclass 1 and istop 0,
                        // so the list page shows them with the audit_ok icon and not on top.
                        modelAlbumImages.pid = 50;
                        modelAlbumImages.pic = string.Empty;
                        modelAlbumImages.addtime = GALVATRAPage.Now();
                        modelAlbumImages.isclass = 1;
                        modelAlbumImages.istop = 0;
                        // A count above zero from Add counts as success; zero or less writes
                        // false.
                        if (bllAlbumImages.Add(modelAlbumImages) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("albummain_add_log"), GetText("log_extra_ok") + " titile=" + modelAlbumImages.title);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("albummain_add_log"), GetText("log_extra_no"));
                        }
                        // Ending the response here keeps the true/false text as the whole body; in
                        // ASP.NET Response.End aborts the rest of the request.
                        Response.End();
                        break;
                    //修改
                    case "update":
                        title = GALVATRAPage.GetString("title");
                        content = GALVATRAPage.GetString("content");
                        modelAlbumImages = new album_images();
                        modelAlbumImages.title = title;
                        modelAlbumImages.content = content;
                        // GetInt falls back to 0 when amid is absent, and amid picks the row
                        // Update targets; only title and content are filled in on this model.
                        modelAlbumImages.amid = UrlOper.GetInt("amid", 0);
                        if (bllAlbumImages.Update(modelAlbumImages) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("albummain_edit_log"), GetText("log_extra_ok") + " titile=" + modelAlbumImages.title);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("albummain_edit_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    //删除
                    case "albumdel":
                        // The client sends a comma-joined id list that may end in a comma: "3,7,"
                        // becomes "3,7". That string goes whole to Delete and into the log.
                        selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        if (bllAlbumImages.Delete(selectinfoid) > 0)
                        {
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("albummain_del_log"), GetText("log_extra_ok") + " id=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("albummain_del_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                    //设置
                    case "setting":
                        dbname = GALVATRAPage.GetString("dbname");
                        // The same trailing-comma trim as albumdel, so the split below yields no
                        // empty id.
                        selectinfoid = GALVATRAPage.GetString("selectinfoid").TrimEnd(',');
                        value = GALVATRAPage.GetString("value");
                        // For example, "3,7" splits into {"3","7"}, and these feed the IN filter,
                        // so only rows with those amid values change.
                        arrid = StringArray.SplitString(selectinfoid, ",");
                        // dbname names the column to set, so it must be a bare identifier (a
                        // letter or underscore, then letters, digits or underscores) before a
                        // Field is built from it. Because && short-circuits, a rejected name skips
                        // the update and falls to the false branch, as does an update that touches
                        // no rows. For example, dbname=istop&value=1&selectinfoid=3,7 sets istop
                        // to 1 on albums 3 and 7.
                        if (Regex.IsMatch(dbname ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$") && DbSession.Default.Update<album_images>(new Field(dbname), value, album_images._.amid.In(arrid)) > 0)
                        {
                            // The write went straight through DbSession rather than
                            // bllAlbumImages, so its cache is cleared here after a successful
                            // change.
                            bllAlbumImages.ClearCache();
                            Response.Write("true");
                            bllLog.Add(AdminName, GetText("albummain_edit_log"), GetText("log_extra_ok") + " id=" + selectinfoid);
                        }
                        else
                        {
                            Response.Write("false");
                            bllLog.Add(AdminName, GetText("albummain_edit_log"), GetText("log_extra_no"));
                        }
                        Response.End();
                        break;
                }
            }
        }
    }
}
