/*
 * Checks that XmlCOM reads and writes entries in a GALVATRA.config file it finds in the
 * application folder, and connection strings by name. The test runs inside WebHost.Run and writes
 * the config file first. It brackets the XmlCOM calls with PageRequest.Begin and End. The finally
 * block puts the connection string back and deletes the file.
 */
using System.IO;
using System.Web;
using GALVATRA.Pager;
using GALVATRA.Tests;
using Xunit;

namespace GALVATRA.Libraries.Tests
{
    /// <summary>XmlCOM on the config files of the application it runs in (here the test host's folder).</summary>
    public class XmlCOMTests
    {
        [Fact]
        public void ConfigValueAndConnectionStringAreReadAndUpdated()
        {
            WebHost.Run(() =>
            {
                string file = Path.Combine(HttpRuntime.AppDomainAppPath, "GALVATRA.config");
                // The file holds one sitename node, so setting a missing node name below answers
                // false and changes nothing.
                File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>\n  <sitename>Before</sitename>\n</root>\n");
                PageRequest.Begin();
                // Read before the try so the finally block can write the original back; the name
                // is read in upper case and written in lower case.
                string conn = XmlCOM.GetConn("PDFDEFAULT");
                try
                {
                    Assert.Equal("Before", XmlCOM.GetConfigValue("sitename"));
                    Assert.True(XmlCOM.SetConfigValue("sitename", "After"));
                    Assert.Equal("After", XmlCOM.GetConfigValue("sitename"));
                    Assert.False(XmlCOM.SetConfigValue("nosuchnode", "x"));

                    Assert.Contains("Database=galvatra;", conn);
                    // The restore in the finally block depends on "pdfdefault" naming the same
                    // entry that "PDFDEFAULT" read.
                    Assert.True(XmlCOM.SetConn("pdfdefault", "Server=127.0.0.1;Database=other;"));
                    Assert.Equal("Server=127.0.0.1;Database=other;", XmlCOM.GetConn("pdfdefault"));
                    Assert.False(XmlCOM.SetConn("nosuchname", "x"));
                }
                finally
                {
                    XmlCOM.SetConn("pdfdefault", conn);
                    PageRequest.End();
                    File.Delete(file);
                }
            });
        }
    }
}
