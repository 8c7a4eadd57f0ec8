/*
 * Runs Base.SaveLog inside the ASP.NET host with a current request, then reads the files back to
 * check that each overload appends entries in call order. The one-argument overload writes to a
 * log named by today's date under _data/log. The two-argument overload writes to CreateLog.txt in
 * the folder it is given. The _data folder is deleted before and after, so only these entries are
 * read.
 */
using System;
using System.IO;
using System.Web;
using GALVATRA.QYWeb;
using GALVATRA.Tests;
using Xunit;

namespace GALVATRA.Libraries.Tests
{
    /// <summary>GALVATRA.QYWeb.Base.SaveLog, called from a page of the site.</summary>
    public class QYWebTests
    {
        [Fact]
        public void SaveLogAppendsToTheDailyLogAndToCreateLog()
        {
            WebHost.Run(() =>
            {
                string data = Path.Combine(HttpRuntime.AppDomainAppPath, "_data");
                if (Directory.Exists(data)) Directory.Delete(data, true);
                PageRequest.Begin();
                try
                {
                    Base.SaveLog("first entry");
                    Base.SaveLog("second entry");
                    string daily = File.ReadAllText(Path.Combine(data, "log", "log_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
                    // The log text is passed as the assertion message, so a failure shows what was
                    // actually written.
                    Assert.True(daily.IndexOf("first entry") >= 0 && daily.IndexOf("first entry") < daily.IndexOf("second entry"), daily);

                    // the folder of the second overload must exist already; the path ends with a backslash
                    Directory.CreateDirectory(Path.Combine(data, "create"));
                    Base.SaveLog("page one made", "_data\\create\\");
                    Base.SaveLog("page two made", "_data\\create\\");
                    string created = File.ReadAllText(Path.Combine(data, "create", "CreateLog.txt"));
                    Assert.True(created.IndexOf("page one made") >= 0 && created.IndexOf("page one made") < created.IndexOf("page two made"), created);
                }
                finally
                {
                    PageRequest.End();
                    if (Directory.Exists(data)) Directory.Delete(data, true);
                }
            });
        }
    }
}
