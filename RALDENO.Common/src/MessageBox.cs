/*
 * Writes small scripts or an error block to the current response for the admin and site pages:
 * an alert, an alert followed by a jump (which ends the response), an error view (which ends the
 * response), and a dated log file under the application's _data/log folder.
 */
using System;
using System.IO;
using System.Text;
using System.Web;

namespace RALDENO.Common
{
    public static class MessageBox
    {
        private static string JsString(string str)
        {
            return HttpUtility.JavaScriptStringEncode(str ?? string.Empty);
        }

        public static void Alert(string msg)
        {
            Alert(msg, 0);
        }

        /// <summary>
        /// 弹出提示; type 为 2 时随后返回上一页
        /// </summary>
        public static void Alert(string msg, int type)
        {
            string then = type == 2 ? "history.back();" : "";
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert('" + JsString(msg) + "');" + then + "</script>");
        }

        /// <summary>
        /// 输出错误信息页并结束响应
        /// </summary>
        public static void ErrView(string msg)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "text/html";
            response.Charset = "utf-8";
            response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>错误提示</title></head><body>");
            response.Write("<div class=\"errview\" style=\"margin:40px auto;width:500px;border:1px solid #ccc;padding:20px;font-size:14px;\">");
            response.Write("<h3>错误提示</h3><div class=\"errmsg\">" + msg + "</div>");
            response.Write("<p><a href=\"javascript:history.back();\">返回上一页</a></p></div></body></html>");
            response.End();
        }

        /// <summary>
        /// 弹出提示后跳转到 url 并结束响应; type 为 1 时跳转整个窗口 (top), 否则跳转当前框架
        /// </summary>
        public static void JsExe(string msg, string url, int type)
        {
            HttpResponse response = HttpContext.Current.Response;
            string target = type == 1 ? "top" : "self";
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\">");
            if (!string.IsNullOrEmpty(msg))
            {
                sb.Append("alert('" + JsString(msg) + "');");
            }
            sb.Append(target + ".location.href='" + JsString(url) + "';</script>");
            response.Write(sb.ToString());
            response.End();
        }

        /// <summary>
        /// 记录日志到 _data/log/log_yyyyMMdd.log
        /// </summary>
        public static void SaveLog(object mes)
        {
            string root = HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.Combine(root, "_data"), "log");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "log_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            using (StreamWriter writer = new StreamWriter(file, true, Encoding.UTF8))
            {
                writer.WriteLine(DateTime.Now.ToString());
                writer.WriteLine("\t提示信息：" + mes);
                writer.WriteLine("-----------------------------------------------------------");
            }
        }
    }
}
