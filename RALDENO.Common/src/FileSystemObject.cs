/*
 * Local file-system operations on physical paths: existence tests, creating, deleting and moving
 * files or folders, reading and writing UTF-8 text, and listing a site folder as a DataTable.
 * Folder and Master act on folders (Delete removes a folder with its contents), File and
 * SingleFile on single files; Delete(path) uses All, which deletes whichever exists.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace RALDENO.Common
{
    public enum FsoMethod
    {
        Folder,
        File,
        SingleFile,
        All,
        Master
    }

    public static class FileSystemObject
    {
        private static bool IsFolderMethod(FsoMethod method)
        {
            return method == FsoMethod.Folder || method == FsoMethod.Master;
        }

        public static bool IsExist(string path, FsoMethod method)
        {
            return IsFolderMethod(method) ? Directory.Exists(path) : File.Exists(path);
        }

        /// <summary>
        /// 创建文件夹 (含上级), 或创建空文件 (已存在则不动)
        /// </summary>
        public static void Create(string path, FsoMethod method)
        {
            if (method == FsoMethod.File || method == FsoMethod.SingleFile)
            {
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (!File.Exists(path))
                {
                    File.Create(path).Close();
                }
            }
            else
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// 删除文件或文件夹 (连同内容), 不存在时什么也不做
        /// </summary>
        public static void Delete(string path)
        {
            Delete(path, FsoMethod.All);
        }

        public static void Delete(string path, FsoMethod method)
        {
            if (method != FsoMethod.File && method != FsoMethod.SingleFile && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            if (!IsFolderMethod(method) && File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// 移动 (改名) 文件或文件夹
        /// </summary>
        public static void Move(string source, string target, FsoMethod method)
        {
            if (IsFolderMethod(method))
            {
                Directory.Move(source, target);
            }
            else
            {
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                File.Move(source, target);
            }
        }

        public static void WriteFile(string path, string content)
        {
            WriteFile(path, content, false);
        }

        /// <summary>
        /// 以 UTF-8 (无 BOM) 写入文本, 需要时创建文件夹; append 为真时追加
        /// </summary>
        public static void WriteFile(string path, string content, bool append)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (StreamWriter writer = new StreamWriter(path, append, new UTF8Encoding(false)))
            {
                writer.Write(content);
            }
        }

        public static string ReadFile(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        /// <summary>
        /// 列出站点路径 (虚拟路径, 如 "/upfile/") 下的文件夹和文件 (调用者传 File 或 All, 两者相同).
        /// 列: name, type ("1" 文件夹, "2" 文件), size (字节, 文件夹为 0), lastWriteTime
        /// ("yyyy-MM-dd HH:mm:ss"). 文件夹在前, 各按名称排序; 路径不存在时为空表.
        /// </summary>
        public static DataTable GetDirectoryInfos(string path, FsoMethod method)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("type", typeof(string));
            dt.Columns.Add("size", typeof(long));
            dt.Columns.Add("lastWriteTime", typeof(string));
            DirectoryInfo dir = new DirectoryInfo(UrlOper.GetMapPath(path));
            if (!dir.Exists)
            {
                return dt;
            }
            DirectoryInfo[] dirs = dir.GetDirectories();
            Array.Sort(dirs, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (DirectoryInfo d in dirs)
            {
                dt.Rows.Add(d.Name, "1", 0L, d.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            FileInfo[] files = dir.GetFiles();
            Array.Sort(files, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (FileInfo f in files)
            {
                dt.Rows.Add(f.Name, "2", f.Length, f.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return dt;
        }
    }
}
