/*
 * Fetches a page over HTTP GET and returns its body decoded with the given encoding; when the
 * request fails, the error message is returned instead, for the caller to show.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace RALDENO.Common
{
    public static class CWebClient
    {
        public static string GetPage(string url, Encoding encoding)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Timeout = 20000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding ?? Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                return e.Message;
            }
        }
    }
}
