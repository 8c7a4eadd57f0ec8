using System;
using System.IO;
using System.Web.Hosting;

namespace GALVATRA.Tests
{
    /// <summary>
    /// Runs test code inside an ASP.NET application domain over a folder holding the test build and
    /// its config as Web.config, so that the libraries read their settings as they do in the site
    /// (under Mono, System.Web replaces the configuration of a process that it does not host).
    /// The code must capture nothing: values are passed as arguments. A failure inside comes back as
    /// a plain Exception carrying the original type, message and stack (xunit's own exceptions
    /// cannot cross the application domains). Both test projects compile this file.
    /// </summary>
    public static class WebHost
    {
        private static Runner runner;

        public static void Run(Action action)
        {
            Host().Run(action);
        }

        public static void Run(Action<string[]> action, params string[] args)
        {
            Host().Run(action, args);
        }

        private static Runner Host()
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
                // the config of the test project that runs
                File.Copy(Path.Combine(bin, typeof(WebHost).Assembly.GetName().Name + ".dll.config"), Path.Combine(root, "Web.config"), true);
                runner = (Runner)ApplicationHost.CreateApplicationHost(typeof(Runner), "/", root);
            }
            return runner;
        }

        public class Runner : MarshalByRefObject
        {
            public void Run(Action action)
            {
                Run(a => action(), null);
            }

            public void Run(Action<string[]> action, string[] args)
            {
                try
                {
                    action(args);
                }
                catch (Exception e)
                {
                    throw new Exception(e.GetType().FullName + ": " + e.Message + Environment.NewLine + e.StackTrace);
                }
            }

            public override object InitializeLifetimeService()
            {
                return null;
            }
        }
    }
}
