using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The helpers that the test classes share, imported with <c>using static GALVATRA.Tests.TestHelp;</c>:
    /// the administrator's session, form fields, the back office's answers and list pages, settings,
    /// plain requests and the mails of the SMTP sink.
    /// </summary>
    internal static class TestHelp
    {
        /// <summary>The folder the started site runs from.</summary>
        public static readonly string Site = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../site/");

        // where the SMTP sink stores the mails it receives
        private static readonly string MailFolder = Path.Combine(Site, "../.data/mail");

        /// <summary>A session logged in as the administrator.</summary>
        public static SiteClient Admin()
        {
            var site = new SiteClient();
            site.Login("admin", "admin123");
            return site;
        }

        /// <summary>A name no other test uses, for the rows a test adds and removes.</summary>
        public static string Key()
        {
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Form fields from name/value pairs.</summary>
        public static Dictionary<string, string> F(params string[] pairs)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                fields[pairs[i]] = pairs[i + 1];
            }
            return fields;
        }

        /// <summary>The back office's answer for success.</summary>
        public static void Ok(string answer)
        {
            Assert.Equal("true", answer.Trim());
        }

        /// <summary>The id that sql finds.</summary>
        public static int Id(string sql, params object[] args)
        {
            return Convert.ToInt32(TestDb.Scalar(sql, args));
        }

        /// <summary>Loads a list page as the list loader does: the count first, then one page of that many rows.</summary>
        public static string Rows(SiteClient site, string url)
        {
            string count = site.Get(url).Trim();
            return site.Post(url, F("MaxPerPage", count == "0" ? "20" : count, "MinPageid", "0", "page_id", "0"));
        }

        /// <summary>
        /// Changes a setting in the database; then clears the site's caches as the back office does or, with
        /// restart (where the administrator cannot log in to do that), restarts the site's application.
        /// </summary>
        public static void SetConfig(string valname, string value, bool restart = false)
        {
            TestDb.Execute("UPDATE config SET value=@p0 WHERE valname=@p1", value, valname);
            if (restart)
            {
                Restart();
            }
            else
            {
                ClearCache();
            }
        }

        /// <summary>The back office's "clear system cache" (which also rewrites index.html).</summary>
        public static void ClearCache()
        {
            Assert.Equal("true", Admin().Get("adminsoft/Setting.aspx?Action=clearcache&cleartype=1"));
        }

        /// <summary>Restarts the site's application, so that its cache reloads.</summary>
        public static void Restart()
        {
            File.SetLastWriteTime(Path.Combine(Site, "Web.config"), DateTime.Now);
            System.Threading.Thread.Sleep(1500);
        }

        /// <summary>Runs each statement in turn.</summary>
        public static void ExecuteEach(params string[] statements)
        {
            foreach (string sql in statements)
            {
                TestDb.Execute(sql);
            }
        }

        public class Response
        {
            public HttpStatusCode Status;
            public string Location;
            public string ContentType;
            public string Charset;
            public byte[] Bytes;
            public string Body;
        }

        /// <summary>A GET without following redirects, with the given cookie header and host.</summary>
        public static Response Raw(string path, string cookie = null, string host = null)
        {
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false }))
            {
                var request = new HttpRequestMessage(HttpMethod.Get, SiteClient.BaseUrl + path);
                if (cookie != null) request.Headers.Add("Cookie", cookie);
                if (host != null) request.Headers.Host = host;
                HttpResponseMessage response = http.SendAsync(request).Result;
                return new Response
                {
                    Status = response.StatusCode,
                    Location = response.Headers.Location == null ? null : response.Headers.Location.ToString(),
                    ContentType = response.Content.Headers.ContentType == null ? null : response.Content.Headers.ContentType.MediaType,
                    Charset = response.Content.Headers.ContentType == null ? null : response.Content.Headers.ContentType.CharSet,
                    Bytes = response.Content.ReadAsByteArrayAsync().Result,
                    Body = response.Content.ReadAsStringAsync().Result
                };
            }
        }

        /// <summary>The body of the newest mail that the SMTP sink received for address to.</summary>
        public static string MailTo(string to)
        {
            foreach (string file in Directory.GetFiles(MailFolder, "*.eml").OrderByDescending(f => File.GetLastWriteTimeUtc(f)))
            {
                string[] mail = HeadersAndBody(file);
                if (mail[0].Contains("To: " + to + "\r\n"))
                {
                    return mail[1];
                }
            }
            return string.Empty;
        }

        /// <summary>A mail of the SMTP sink: its headers and its body.</summary>
        public static string ReadMail(string file)
        {
            string[] mail = HeadersAndBody(file);
            return mail[0] + mail[1];
        }

        // the headers (each line with its end) and the body, decoded when it is base64
        private static string[] HeadersAndBody(string file)
        {
            string text = File.ReadAllText(file);
            int split = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            if (split < 0)
            {
                return new[] { string.Empty, text };
            }
            string headers = text.Substring(0, split + 2), body = text.Substring(split + 4);
            if (headers.Contains("Content-Transfer-Encoding: base64"))
            {
                body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r\n", "").Trim()));
            }
            return new[] { headers, body };
        }
    }
}
