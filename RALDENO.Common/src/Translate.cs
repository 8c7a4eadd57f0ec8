/*
 * Chinese to English translation through an HTTP service whose base address is the appSettings
 * value "TranslateUrl": GET {TranslateUrl}?from=zh&to=en&q=<UTF-8 url-encoded text> answers with
 * the translated text as the plain (UTF-8) response body. Empty text, a missing setting or a
 * failed request give the text back unchanged.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace RALDENO.Common
{
    internal static class TranslateService
    {
        internal static string Translate(string text, string from, string to)
        {
            string baseUrl = ConfigurationManager.AppSettings["TranslateUrl"];
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0 || string.IsNullOrEmpty(baseUrl))
            {
                return text;
            }
            string url = baseUrl + (baseUrl.IndexOf('?') >= 0 ? "&" : "?") + "from=" + from + "&to=" + to + "&q=" + DataSecurity.UrlEncodes(text);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (WebException)
            {
                return text;
            }
        }
    }

    public static class BaiduTranslate
    {
        public static string Translate(string text)
        {
            return TranslateService.Translate(text, "zh", "en");
        }
    }

    public static class YouDaoTranslate
    {
        public static string TranslateChineseToEnglish(string text)
        {
            return TranslateService.Translate(text, "zh", "en");
        }
    }
}
