using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using GALVATRA.Config;

namespace GALVATRA.Tests
{
    /// <summary>
    /// The built site run in the test process: a copy of the site folder in its own ASP.NET application domain,
    /// whose Web.config only adds <see cref="SessionValue"/> at sessionvalue.axd, so that a test can read the
    /// InProc session. Requests run through the real pipeline with one cookie jar.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        private readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

        public static SiteHost Start()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "siteroot");
            foreach (string file in Directory.GetFiles(TestHelp.Site, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(root, file.Substring(TestHelp.Site.Length));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy, true);
            }
            File.Copy(typeof(SiteHost).Assembly.Location, Path.Combine(root, "bin", Path.GetFileName(typeof(SiteHost).Assembly.Location)), true);
            File.WriteAllText(Path.Combine(root, "Web.config"), File.ReadAllText(Path.Combine(TestHelp.Site, "Web.config")).Replace("<system.web>",
                "<system.web><httpHandlers><add verb=\"GET\" path=\"sessionvalue.axd\" type=\"GALVATRA.Tests.SessionValue, GALVATRA.Tests\" /></httpHandlers>"));
            return (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", root);
        }

        /// <summary>A GET (form null) or a form POST of an app-relative path; returns the Location header and the body.</summary>
        public string[] Send(string path, string referer, string form)
        {
            var request = new Request(path, referer, string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value)), form == null ? null : Encoding.UTF8.GetBytes(form));
            HttpRuntime.ProcessRequest(request);
            if (!request.Done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException(path);
            foreach (string pair in request.SetCookies.Select(c => c.Split(';')[0]))
            {
                cookies[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
            }
            return new[] { request.Location, Encoding.UTF8.GetString(request.Output.ToArray()) };
        }

        public override object InitializeLifetimeService() => null;

        // a request as the site's server passes it: host 127.0.0.1:8080 (the domain setting), cookies, referer, form body
        private class Request : SimpleWorkerRequest
        {
            private readonly string path, referer, cookie;
            private readonly byte[] body;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public readonly List<string> SetCookies = new List<string>();
            public readonly MemoryStream Output = new MemoryStream();
            public string Location;

            public Request(string path, string referer, string cookie, byte[] body) : base(path, "", TextWriter.Null)
            {
                this.path = path;
                this.referer = referer;
                this.cookie = cookie;
                this.body = body;
            }

            public override string GetHttpVerbName() => body == null ? "GET" : "POST";
            // the whole path is the page (Mono's SimpleWorkerRequest makes all after its first "/" path info)
            public override string GetRawUrl() => "/" + path;
            public override string GetFilePath() => "/" + path;
            public override string GetPathInfo() => "";
            public override string GetServerName() => "127.0.0.1";
            public override int GetLocalPort() => 8080;
            public override byte[] GetPreloadedEntityBody() => body;

            public override string GetKnownRequestHeader(int index)
            {
                switch (index)
                {
                    case HeaderCookie: return cookie;
                    case HeaderReferer: return referer;
                    case HeaderContentType: return body == null ? null : "application/x-www-form-urlencoded";
                    case HeaderContentLength: return body == null ? null : body.Length.ToString();
                }
                return base.GetKnownRequestHeader(index);
            }

            public override void SendKnownResponseHeader(int index, string value) => SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);

            public override void SendUnknownResponseHeader(string name, string value)
            {
                if (name == "Location") Location = value;
                if (name == "Set-Cookie") SetCookies.Add(value);
            }

            public override void SendResponseFromMemory(byte[] data, int length) => Output.Write(data, 0, length);
            public override void EndOfRequest() => Done.Set();
        }
    }

    /// <summary>Writes the security code that the site's image keeps in the session.</summary>
    public class SessionValue : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable => false;

        public void ProcessRequest(HttpContext context) => context.Response.Write(context.Session[BaseConfigs.SessionKey("validate_code")]);
    }
}
