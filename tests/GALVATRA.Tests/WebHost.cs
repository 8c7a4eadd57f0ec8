using System;
using System.IO;
using System.Web.Hosting;

namespace GALVATRA.Tests
{
    /// <summary>
    /// Runs test code inside an ASP.NET application domain over a folder holding the test build and
    /// its config as web.config, so that the libraries read their settings as they do in the site
    /// (under Mono, System.Web replaces the configuration of a process that it does not host).
    /// </summary>
    public static class WebHost
    {
        private static Runner runner;

        public static void Run(Action action)
        {
            if (runner == null)
            {
                string bin = AppDomain.CurrentDomain.BaseDirectory;
                string root = Path.Combine(bin, "webroot");
                Directory.CreateDirectory(Path.Combine(root, "bin"));
                foreach (string dll in Directory.GetFiles(bin, "*.dll"))
                {
                    File.Copy(dll, Path.Combine(root, "bin", Path.GetFileName(dll)), true);
                }
                File.Copy(Path.Combine(bin, "GALVATRA.Tests.dll.config"), Path.Combine(root, "web.config"), true);
                runner = (Runner)ApplicationHost.CreateApplicationHost(typeof(Runner), "/", root);
            }
            runner.Run(action);
        }

        public class Runner : MarshalByRefObject
        {
            public void Run(Action action)
            {
                action();
            }

            public override object InitializeLifetimeService()
            {
                return null;
            }
        }
    }
}
