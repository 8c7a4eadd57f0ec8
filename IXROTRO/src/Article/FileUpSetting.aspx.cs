/*
 * Takes one image uploaded by a signed-in admin, checks it, saves it in a dated folder and creates
 * an article whose picture is that file. Page_Load first confirms the caller: a session login
 * check alone when no credentials are posted, or that check plus the admin name and an MD5 value.
 * It then checks the upload's content, extension and size before writing it to disk. The document
 * row is saved before the document_attr and document_content rows, because both take the generated
 * did. The reply is plain text: "ok" on success, or a Chinese error message.
 */
using System;
using System.Collections.Generic;
using GALVATRA.Caches;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Globalization;
using GALVATRA.Config;
using GALVATRA.Model;
using GALVATRA.Web;
using MySoft.Data;
using System.IO;

namespace IXROTRO.AdminSoft.Article
{
    public partial class FileUpSetting : GALVATRA.Web.AdminPage
    {
        /// <summary>
        /// Admin business object, used only to check the login and to load the admin record named
        /// in the request.
        /// </summary>
        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        string adminname = string.Empty;
        string adminpass = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both credentials come from the request; they are used only when at least one of them
            // is present.
            adminname = GALVATRAPage.GetString("adminname");
            adminpass = GALVATRAPage.GetString("adminpass");

            // With no credentials at all, only the session check runs. If either value is given,
            // the full credential check below runs as well.
            if (ExpandUtility.StrIsNullOrEmpty(adminname) && ExpandUtility.StrIsNullOrEmpty(adminpass))
            {
                #region 验证管理员是否登录
                bllAdmin.CheckIsLogin();
                #endregion
            }
            else
            {
                #region 验证是否合法登陆
                bllAdmin.CheckIsLogin();
                // Loads the admin by name, selecting the password column so that it can be
                // compared below.
                admin_member model = bllAdmin.GetModel(adminname, admin_member._.password);

                if (model == null)
                {
                    Response.Write("验证信息有误");
                    // Response.End aborts the request, so execution never reaches the
                    // model.password access below with a null model.
                    Response.End(); 
                }

                // The caller must send the MD5 digest, as computed by Utils.MD5, of the stored
                // password value, not the plain password.
                if (Utils.MD5(model.password) != adminpass)
                { 
                    Response.Write("验证信息有误");
                    Response.End();
                }
                #endregion
            }

            // Only Request.Files[0] is processed; any further posted files are ignored.
            if (Request.Files.Count > 0)
            {
                System.Web.HttpPostedFile file = Request.Files[0];
                if (file != null && file.ContentLength > 0)
                {
                    //上传安全性验证
                    if (!FileValidation.IsSecureUploadPhoto(file))
                    {
                        Response.Write("不安全的图片格式，换一张吧。");
                        Response.End();
                    }
                    // Response.End inside this block throws ThreadAbortException. The first catch
                    // rethrows it so the rejection message already written is not followed by the
                    // generic failure text.
                    try
                    {
                        //验证上传类型
                        string farr = System.IO.Path.GetExtension(file.FileName).ToLower();
                        // Compares the lowercased extension without its dot against the
                        // "|"-separated picture types. For example, "Photo.JPG" gives ".jpg", and
                        // "jpg" is what gets looked up.
                        if (!StringArray.InArray(farr.TrimStart(new char[] { '.' }), UpFile_PicType(), "|"))
                        {
                            Response.Write("您上传的文件格式不受系统支持！");
                            Response.End();
                        }
                        //验证上传大小
                        int fsize = Request.Files[0].ContentLength;
                        // ContentLength is in bytes and is compared against the upfile_maxsize
                        // setting converted to an int.
                        if (fsize > TypeCon.StrToInt(cms.GetValName("upfile_maxsize")))
                        {
                            Response.Write("文件大小超过限制！");
                            Response.End();
                        }
                        //day
                        string savedir = base.Path() + GALVATRAPage.Now().ToString("yyyy/MM/dd/", DateTimeFormatInfo.InvariantInfo);
                        //file
                        string newfilename = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.CurrentCulture) + "_" + Rand.MakeRandomString("0123456789", 3);

                        // Creates the dated folder on first use; later uploads on the same day
                        // reuse it.
                        if (!FileSystemObject.IsExist(UrlOper.GetMapPath(bci.InstallPath + savedir), FsoMethod.Folder))
                        {
                            FileSystemObject.Create(UrlOper.GetMapPath(bci.InstallPath + savedir), FsoMethod.Folder);
                        }

                        // The path relative to the install path is kept separately because the
                        // article stores it as pic, while the disk write maps the full path.
                        string path_full = savedir + newfilename + farr;
                        file.SaveAs(UrlOper.GetMapPath(bci.InstallPath + path_full));

                        //===========批量添加文章
                        int tid = UrlOper.GetInt("tid", 0);
                        int mid = UrlOper.GetInt("mid", 0);
                        // The category record supplies the article title (typename) and its static
                        // output directory (dirpath).
                        GALVATRA.Model.typelist model_typelist = new GALVATRATypeList().GetModel(tid);

                        document model_document = new document();
                        model_document.lng = GALVATRACommon.Lng;
                        model_document.pid = 50;
                        model_document.mid = mid;
                        model_document.aid = 1;
                        model_document.tid = tid;
                        model_document.sid = 0;
                        model_document.fgid = 0;
                        model_document.isclass = 1;
                        model_document.islink = 0;
                        model_document.ishtml = 1;
                        model_document.ismess = 1;
                        model_document.isorder = 1;
                        model_document.ktid = 0;
                        model_document.purview = ",0,";
                        model_document.istemplates = 0;
                        model_document.isbase = 0;
                        // Serial number: "SN", a 14-digit timestamp and three random digits.
                        model_document.tsn = "SN" + System.DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.CurrentCulture) + Rand.MakeRandomString("0123456789", 3);
                        model_document.title = model_typelist.typename;
                        model_document.pic = path_full;
                        model_document.click = 0;
                        model_document.addtime = GALVATRAPage.Now();
                        model_document.uptime = GALVATRAPage.Now();
                        model_document.template = "article_read";
                        model_document.filename = "0";
                        model_document.filepath = model_typelist.dirpath; //类目静态生成目录
                        model_document.filepage = 1;

                        // Save must run before did is read; the attr and content rows below need
                        // the new article's id.
                        DbSession.Default.Save(model_document);

                        int did = model_document.did;

                        #region 扩展属性
                        // Adds the companion rows keyed by the same did: an attribute row and a
                        // content row, each carrying only did.
                        InsertCreator insertdocumentattr = InsertCreator.NewCreator().From("document_attr").AddInsert("did", did);
                        DbSession.Default.Execute(insertdocumentattr);

                        IDictionary<Field, object> _dcontent = new Dictionary<Field, object>();
                        _dcontent[document_content._.did] = did;

                        DbSession.Default.Insert<document_content>(new FieldValueCollection<document_content>(_dcontent).ToList());
                        #endregion

                        // "ok" is the only success reply; the client sees every other text as a
                        // failure message.
                        Response.Write("ok");
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        throw;
                    }
                    catch (Exception)
                    {
                        Response.Write("程序异常，上传未成功。");
                    }
                }
                else
                {
                    Response.Write("请选择上传文件。");
                }
            }
            else
            {
                Response.Write("上传有误。");
            }
        }
    }
}
