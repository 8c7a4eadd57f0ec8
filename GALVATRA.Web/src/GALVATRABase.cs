/*
 * Writes plain-text log entries under the physical install directory. One overload appends to a
 * daily file in _data\log, creating that folder first when it is missing. The other appends to
 * CreateLog.txt under a subpath the caller gives. Both write UTF-8 text in append mode and close
 * the writer after each entry.
 */
using System;
using System.Text;
using GALVATRA;
using System.Web.UI.WebControls;
using System.Web;
using System.IO;
using RALDENO.Common;
using GALVATRA.Model;
using MySoft.Data;
using GALVATRA.Web;
using GALVATRA.Config;
namespace GALVATRA.Web
{
    /// <summary>
    /// GALVATRABase 的摘要说明
    /// </summary>
    public class GALVATRABase
    {
        public static GALVATRAConfig Cms = new GALVATRAConfig();
        public static GALVATRA.Config.SiteConfigInfo sci = GALVATRA.Config.SiteConfigs.GetConfig();
        /// <summary>
        /// Holds the physical folder of the install directory, mapped once when the type is first
        /// used; it is the base of every log path.
        /// </summary>
        public static string WPath = RALDENO.Common.UrlOper.GetMapPath(GALVATRA.Config.BaseConfigs.InstallDir);
        public static string WPath1 = RALDENO.Common.UrlOper.GetMapPath(RALDENO.Common.Utils.ApplicationRootPath);

        public GALVATRABase()
        {
        }
        /// <summary>
        ///  保存各类LOG记录文件到每日LOG文件对应中
        /// </summary>
        public static void SaveLog(object mes)
        {
            // Creates the folder when it is missing, so the StreamWriter below can open its file.
            if (FileSystemObject.IsExist(WPath + "_data\\log\\", FsoMethod.Folder) == false)
            {
                FileSystemObject.Create(WPath + "_data\\log\\", FsoMethod.Folder);
            }
            // The name follows the pattern log_yyyyMMdd.log using the local date, so entries move
            // to a new file each day; true opens the file in append mode.
            StreamWriter write = new StreamWriter(WPath + "_data\\log\\log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".log", true, System.Text.Encoding.UTF8);
            write.WriteLine(System.DateTime.Now.ToString());
            write.WriteLine("\t提示信息：" + mes);
            write.WriteLine("\t提示时间：" + System.DateTime.Now);
            write.WriteLine("---------------------------------------------------------------------------------------------------");
            write.Close();
            write.Dispose();
        }
        /// <summary>
        /// 保存生成文件操作日志
        /// </summary>
        public static void SaveLog(object mes, string path)
        {
            // path is joined directly to WPath, so it must end with a separator; this overload
            // does not create the folder.
            StreamWriter write = new StreamWriter(WPath + path + "CreateLog.txt", true, System.Text.Encoding.UTF8);
            write.WriteLine("\t提示信息：" + mes);
            write.WriteLine("\t提示时间：" + System.DateTime.Now);
            write.WriteLine("---------------------------------------------------------------------------------------------------");
            write.Close();
            write.Dispose();
        }
    }
}
