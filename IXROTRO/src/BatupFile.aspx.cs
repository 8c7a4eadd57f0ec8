/*
 * Fills the values an upload dialog reads. These are the admin name and a hashed password from the
 * cookie, plus the allowed file extensions for the requested file type. The filter is built as
 * "*.ext;*.ext" for the picker and as a "、"-separated list for display, and is chosen from
 * picture, media or general upload types. It also sets the page-wide maximum file size and the
 * selection limit.
 */
namespace IXROTRO.AdminSoft
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using GALVATRA.Caches;
    using GALVATRA.Pager;
    using GALVATRA.Web;
    using RALDENO.Common;

    public class BatupFile : AdminPage
    {
        private GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        protected int fheight = 0;
        protected string filetype = string.Empty;
        protected string dirlist = string.Empty;
        protected string adminname = string.Empty;
        protected string adminpass = string.Empty;
        protected string upfile_pictype = string.Empty;
        protected int maxselect = 0;
        protected string filetypes = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.bllAdmin.CheckIsLogin();
            if (!this.Page.IsPostBack)
            {
                this.fheight = UrlOper.GetInt("fheight", 0);
                // Stored in BasicPage's type-level MAX_FILE_SIZE, converted from the configured
                // MaxFile2 text.
                BasicPage.MAX_FILE_SIZE = TypeCon.StrToInt(base.MaxFile2());
                this.filetype = GALVATRAPage.GetString("filetype");
                this.dirlist = GALVATRAPage.GetString("dirlist");
                // The cookie values go through DecryptK and UrlDecodes, and the password is then
                // MD5-hashed before being exposed to the page.
                this.adminname = DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "UserName")));
                this.adminpass = Utils.MD5(DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("Admin", "PassWord"))));
                string[] strArray;
                int index;
                // "img" uses the picture types, "media" the movie types, and any other value,
                // including empty, the general file types.
                switch (this.filetype)
                {
                    case "img":
                        strArray = StringArray.SplitString(base.UpFile_PicType(), "|");
                        for (index = 0; index < strArray.Length; index++)
                        {
                            // Each extension is prefixed with ";*.", so "jpg|gif" builds
                            // ";*.jpg;*.gif".
                            this.upfile_pictype = this.upfile_pictype + ";*." + strArray[index];
                        }
                        this.filetypes = ExpandUtility.GetReplace(base.UpFile_PicType(), "|", "、");
                        break;

                    case "media":
                        strArray = StringArray.SplitString(base.UpFile_MovieType(), "|");
                        for (index = 0; index < strArray.Length; index++)
                        {
                            this.upfile_pictype = this.upfile_pictype + ";*." + strArray[index];
                        }
                        this.filetypes = ExpandUtility.GetReplace(base.UpFile_MovieType(), "|", "、");
                        break;

                    default:
                        strArray = StringArray.SplitString(base.UpFile_FileType(), "|");
                        for (index = 0; index < strArray.Length; index++)
                        {
                            this.upfile_pictype = this.upfile_pictype + ";*." + strArray[index];
                        }
                        this.filetypes = ExpandUtility.GetReplace(base.UpFile_FileType(), "|", "、");
                        break;
                }
                // Drops the leading separator, turning ";*.jpg;*.gif" into "*.jpg;*.gif".
                this.upfile_pictype = this.upfile_pictype.TrimStart(new char[] { ';' });
                // A missing maxselect becomes 0.
                this.maxselect = UrlOper.GetInt("maxselect", 0);
            }
        }
    }
}
