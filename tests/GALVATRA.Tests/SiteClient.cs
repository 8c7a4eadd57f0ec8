using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace GALVATRA.Tests
{
    /// <summary>
    /// A browser-like client for the started site (SITE_URL, default http://127.0.0.1:8080/):
    /// keeps cookies, follows redirects, and posts WebForms pages with their hidden fields.
    /// </summary>
    public class SiteClient
    {
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
        private readonly HttpClient http;

        public SiteClient()
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });
            http.Timeout = TimeSpan.FromMinutes(3);
        }

        /// <summary>The address the last response came from.</summary>
        public string LastUrl { get; private set; }

        public string Get(string path)
        {
            return Read(http.GetAsync(BaseUrl + path).Result);
        }

        /// <summary>Posts form fields to a page, as the back office's script does.</summary>
        public string Post(string path, IDictionary<string, string> fields)
        {
            return Read(http.PostAsync(BaseUrl + path, new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>Loads an image the way a page shows it (with the page as referrer); returns its content type.</summary>
        public string GetImage(string path, string referrer)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, BaseUrl + path);
            request.Headers.Referrer = new Uri(BaseUrl + referrer);
            HttpResponseMessage response = http.SendAsync(request).Result;
            response.Content.ReadAsByteArrayAsync().Wait();
            return response.Content.Headers.ContentType.MediaType;
        }

        /// <summary>Loads a WebForms page and posts it back with its hidden fields and the given ones.</summary>
        public string PostBack(string path, IDictionary<string, string> fields)
        {
            string page = Get(path);
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            foreach (var f in fields) form[f.Key] = f.Value;
            return Read(http.PostAsync(BaseUrl + path, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>Logs in through the real login form.</summary>
        public string Login(string username, string password, string seccode = null)
        {
            var fields = new Dictionary<string, string> { { "username", username }, { "password", password }, { "Button1", "登录" } };
            if (seccode != null) fields["txtSeCcode"] = seccode;
            return PostBack("adminsoft/Login.aspx", fields);
        }

        private string Read(HttpResponseMessage response)
        {
            LastUrl = response.RequestMessage.RequestUri.ToString();
            return response.Content.ReadAsStringAsync().Result;
        }
    }
}
