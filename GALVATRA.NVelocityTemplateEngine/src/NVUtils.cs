/*
 * Writes plain-text log entries under the install directory. The first SaveLog overload appends to
 * one file per day in _data\log and creates that folder when it is missing. The second overload
 * appends to CreateLog.txt in a folder given relative to the install directory.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using GALVATRA.Config;
using RALDENO.Common;

namespace GALVATRA.NVelocityTemplateEngine
{
    //日志记录 
    public class NVUtils
    {
        /// <summary>
        /// Static, so it is mapped once when the class is first used; neither SaveLog reads it.
        /// </summary>
        public static string WPath1 = UrlOper.GetMapPath(Utils.ApplicationRootPath);
        /// <summary>
        /// Mapped per instance at construction; both SaveLog overloads append names to it directly,
        /// so it needs a trailing separator.
        /// </summary>
        public string WPath = UrlOper.GetMapPath(BaseConfigs.InstallDir);
        //保存错误日志到文件中 
        public void SaveLog(Object mes)
        {
            if (!FileSystemObject.IsExist(WPath + "_data\\log\\", FsoMethod.Folder))
            {
                FileSystemObject.Create(WPath + "_data\\log\\", FsoMethod.Folder);
            }

            // Appends in UTF-8; the date in the name is taken at write time, so an entry after
            // midnight starts a new file.
            System.IO.StreamWriter sr = new System.IO.StreamWriter(WPath + "_data\\log\\log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".log", true, System.Text.Encoding.UTF8);
            sr.WriteLine(System.DateTime.Now.ToString());
            sr.WriteLine("\t提示信息：" + mes);
            sr.WriteLine("\t提示时间：" + System.DateTime.Now);
            sr.WriteLine("---------------------------------------------------------------------------------------------------");
            sr.Close();
            sr.Dispose();
        }

        //保存日志信息到文件中 
        public void SaveLog(Object mes, string path)
        {

            // path is appended directly and its folder is not created here, so that folder must
            // exist and path must end with a separator.
            System.IO.StreamWriter sr = new System.IO.StreamWriter(WPath + path + "CreateLog.txt", true, System.Text.Encoding.UTF8);
            sr.WriteLine("\t提示信息：" + mes);
            sr.WriteLine("\t提示时间：" + System.DateTime.Now);
            sr.WriteLine("---------------------------------------------------------------------------------------------------");
            sr.Close();
            sr.Dispose();
        }
    }
}
