/*
 * Starts the home-page rebuild timer with the application. One static bt_UpdateIndex is created
 * with the class, and Application_Start calls its Start; the other application and session
 * handlers are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace IXROTRO
{
    public class Global : System.Web.HttpApplication
    {
        // rebuilds the static home page index.html every minute
        private static Common.bt_UpdateIndex updateIndex = new Common.bt_UpdateIndex();

        protected void Application_Start(object sender, EventArgs e)
        {
            // Start captures the HttpContext current during Application_Start, and every timer run
            // reuses that context.
            updateIndex.Start();
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {            

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
