/*
 * Appends timestamped messages to UTF-8 log files: one overload writes to a daily file in a log
 * folder it creates if needed, the other to a fixed-name file in a caller-given subfolder.
 */
using System;
using System.Text;
using System.IO;
using RALDENO.Common;
using GALVATRA.Config;



///<summary>
///基本操作
///</summary>


namespace GALVATRA.QYWeb
{
    public class Base
    {
        /// <summary>
        /// Resolved once, when the class is first used, and shared by both overloads; strings are
        /// joined straight onto it, so it must end in a separator.
        /// </summary>
        public static string WPath = RALDENO.Common.UrlOper.GetMapPath(BaseConfigs.InstallDir);
        public static string WPath1 = RALDENO.Common.UrlOper.GetMapPath(RALDENO.Common.Utils.ApplicationRootPath);
        public static void SaveLog(object mes)
        {
            // The folder is created first because StreamWriter throws when the directory is
            // missing.
            if (!FileSystemObject.IsExist(WPath + "_data\\log\\", FsoMethod.Folder)) { FileSystemObject.Create(WPath + "_data\\log\\", FsoMethod.Folder); }
            StreamWriter ObjSW;

            // Opened in append mode, with the file name taken from the local date, so each day
            // gets its own file.
            ObjSW = new StreamWriter(WPath + "_data\\log\\" + "log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".log", true, Encoding.UTF8);
            ObjSW.WriteLine(System.DateTime.Now.ToString());
            ObjSW.WriteLine("\t提示信息：" + mes);
            ObjSW.WriteLine("\t提示时间：" + (DateTime.Now));
            ObjSW.WriteLine("---------------------------------------------------------------------------------------------------");
            ObjSW.Close();
            ObjSW.Dispose();
        }
        public static void SaveLog(object mes, string path)
        {

            StreamWriter ObjSW;

            // No folder check here: the path folder must already exist, and path must end with a
            // backslash.
            ObjSW = new StreamWriter(WPath + path + "CreateLog.txt", true, Encoding.UTF8);
            ObjSW.WriteLine("\t提示信息：" + mes);
            ObjSW.WriteLine("\t提示时间：" + (DateTime.Now));
            ObjSW.WriteLine("---------------------------------------------------------------------------------------------------");
            ObjSW.Close();
            ObjSW.Dispose();
        }
    }
}
