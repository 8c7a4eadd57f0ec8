/*
 * Tests the administrator back end by sending requests and checking the pages it returns. A
 * successful log-in leads to the frame page, whose markup is checked. Bad credentials, log-out and
 * a request made without a log-in lead back to the log-in page. Tests that switch is_adminseccode
 * on pass restart: true both ways and set it back to 0 in finally, so later tests log in without a
 * code. The last test uses a SiteHost in this process instead: it posts the log-in form itself,
 * with the hidden fields it scraped from the page and the code it decrypted from the session.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using RALDENO.Common;
using Xunit;
using static GALVATRA.Tests.TestHelp;

namespace GALVATRA.Tests
{
    /// <summary>
    /// Log in, the frame and log out, over HTTP against the started site.
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public void AdministratorLogsInToTheFrameWithMenuAndHomePage()
        {
            var site = new SiteClient();
            // The same client makes the later Get, so Home.aspx is requested under this log-in;
            // LastUrl is the address the request finally ended on.
            string frame = site.Login("admin", "admin123");
            Assert.EndsWith("/adminsoft/Index.aspx", site.LastUrl);
            Assert.Contains("id=\"clickmenubotton\"", frame);
            Assert.Contains("loadfun=articlelist", frame);
            Assert.Contains("var tabdataLink='Home.aspx?'", frame);

            string home = site.Get("adminsoft/Home.aspx");
            Assert.Contains("id=\"homeusername\">admin<", home);
            Assert.Contains("id=\"homepowername\">超级管理员<", home);
        }

        [Fact]
        public void WrongPasswordAndEmptyNameEndOnTheMessagePage()
        {
            var site = new SiteClient();
            string page = site.Login("admin", "wrong");
            Assert.EndsWith("/adminsoft/Admin_Message.aspx", site.LastUrl);
            Assert.Contains("用户名或密码错误", page);

            // An empty user name gets the same message and page as a wrong password.
            page = site.Login("", "admin123");
            Assert.EndsWith("/adminsoft/Admin_Message.aspx", site.LastUrl);
            Assert.Contains("用户名或密码错误", page);

            // Neither failed attempt leaves a log-in behind, so the frame answers with only a
            // script that sends the top window back to Login.aspx.
            Assert.Contains("top.location.href='/adminsoft/Login.aspx'", site.Get("adminsoft/Index.aspx"));
        }

        [Fact]
        public void MenuEntryOpensItsTab()
        {
            var site = new SiteClient();
            site.Login("admin", "admin123");
            // The query values come back in the frame's tab script: loadfun in the tab link and
            // menuname_title as the tab title.
            string frame = site.Get("adminsoft/Index.aspx?loadfun=advertlist&menuname_title=ad&menuid=5");
            Assert.Contains("var tabdataLink='Advert/AdvertList.aspx?loadfun=advertlist", frame);
            Assert.Contains("var tabtitle='ad'", frame);
            Assert.Contains("loadfun=adverttypelist", frame);
        }

        [Fact]
        public void LogoutReturnsToLoginAndTheFrameAsksForItAgain()
        {
            var site = new SiteClient();
            site.Login("admin", "admin123");
            string page = site.Get("adminsoft/Logout.aspx");
            Assert.EndsWith("/adminsoft/Login.aspx", site.LastUrl);
            Assert.Contains("name=\"username\"", page);

            string frame = site.Get("adminsoft/Index.aspx");
            Assert.Contains("top.location.href='/adminsoft/Login.aspx'", frame);
            Assert.DoesNotContain("clickmenubotton", frame);
        }
    

        [Fact]
        public void AMessageWithoutAPageSaysItIsUtf8()
        {
            // Raw sends no log-in cookie, so Home.aspx answers with its not-logged-in message; the
            // test checks that even this bare message declares utf-8.
            var response = Raw("adminsoft/Home.aspx");
            Assert.Equal("utf-8", response.Charset);
            Assert.Contains("登录过期或者未登录", response.Body);
            Assert.Equal("utf-8", Raw("Common/Hits.aspx?ac=article&at=read&did=0").Charset);
        }

        [Fact]
        public void FolderAddressesWithoutTheLastSlashKeepHostAndPort()
        {
            // Asking for a folder without its last slash redirects to the same folder with the
            // slash, still under BaseUrl's host and port.
            Assert.Equal(SiteClient.BaseUrl + "adminsoft/", Raw("adminsoft").Location);
            Assert.Equal(SiteClient.BaseUrl + "wap/", Raw("wap").Location);
        }

        [Fact]
        public void WithTheSecurityCodeOnAWrongOrMissingCodeIsRefused()
        {
            SetConfig("is_adminseccode", "1", restart: true);
            try
            {
                var site = new SiteClient();
                Assert.Contains("name=\"txtSeCcode\"", site.Get("adminsoft/Login.aspx"));
                // no image fetched yet: no code in the session
                site.Login("admin", "admin123", "1234");
                Assert.EndsWith("/adminsoft/Admin_Message.aspx", site.LastUrl);
                Assert.Contains("验证码已过期", site.Get("adminsoft/Admin_Message.aspx"));

                site.GetImage("Common/ybbwebrandomcode_web.ashx", "adminsoft/Login.aspx");
                // Fetching the image has now put a code in the session. "????" can never match it,
                // because codes are four characters of 0-9 and a-z, so the message is now the
                // wrong-code one.
                string page = site.Login("admin", "admin123", "????");
                Assert.EndsWith("/adminsoft/Admin_Message.aspx", site.LastUrl);
                Assert.Contains("验证码错误", page);
            }
            finally
            {
                SetConfig("is_adminseccode", "0", restart: true);
            }
        }

        [Fact]
        public void WithTheSecurityCodeOnTheCodeOfTheImageLogsIn()
        {
            SetConfig("is_adminseccode", "1", restart: true);
            try
            {
                // the site run in this process, where a test handler reads the session value back
                SiteHost site = SiteHost.Start();
                string page = site.Send("adminsoft/Login.aspx", null, null)[1];
                Assert.Contains("name=\"txtSeCcode\"", page);
                // txtSeCcode= stays last in the string so each post can simply append its code.
                string form = "username=admin&password=admin123&Button1=1&txtSeCcode=";
                foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                {
                    // Each matched hidden field, such as __VIEWSTATE, is HTML-decoded from its
                    // attribute, URL-encoded for the body and put in front of the form.
                    form = m.Groups[1].Value + "=" + Uri.EscapeDataString(WebUtility.HtmlDecode(m.Groups[2].Value)) + "&" + form;
                }

                site.Send("Common/ybbwebrandomcode_web.ashx", "http://127.0.0.1:8080/adminsoft/Login.aspx", null);
                // Reads DESEncrypt's private static CodeKey by reflection; the value from
                // sessionvalue.axd is decrypted with it to get the plain code.
                string key = (string)typeof(DESEncrypt).GetField("CodeKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                string code = DESEncrypt.Decrypt(site.Send("sessionvalue.axd", null, null)[1], key);
                Assert.Matches("^[0-9a-z]{4}$", code);

                // Element 0 of Send's result is the final address and element 1 is the page.
                // "????" is refused, while the upper-cased code logs in, so the test expects the
                // check to ignore case.
                Assert.EndsWith("/adminsoft/Admin_Message.aspx", site.Send("adminsoft/Login.aspx", null, form + "????")[0]);
                Assert.EndsWith("/adminsoft/Index.aspx", site.Send("adminsoft/Login.aspx", null, form + code.ToUpper())[0]);
                Assert.Contains("id=\"clickmenubotton\"", site.Send("adminsoft/Index.aspx", null, null)[1]);
            }
            finally
            {
                SetConfig("is_adminseccode", "0", restart: true);
            }
        }
    }
}
