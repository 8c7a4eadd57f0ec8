/*
 * Rebuilds the static home page on a timer. Start creates a System.Threading.Timer that fires at
 * once and then every 60000 ms, carrying the HttpContext that was current when Start ran. Each
 * tick restores that context on the timer thread and runs InitData on a fresh Default. Stop and
 * Dispose both release the timer.
 */
using System;
using System.Web;
using System.Threading;

namespace IXROTRO.Common
{
    public class bt_UpdateIndex : GALVATRA.Web.GALVATRABase, IDisposable
    {
        private Timer _time = null;

        public void Dispose()
        {
            if (_time != null)
            {
                _time.Dispose();
            }
        }

        public void Stop()
        {
            if (_time != null)
            {
                _time.Dispose();
            }
        }

        /// <summary>
        /// 开始执行
        /// </summary>
        public void Start()
        {
            int MinuteCount = 1;
            // dueTime 0 runs the first rebuild immediately; the period is 60000 ms times
            // MinuteCount, one minute here.
            _time = new Timer(update_state, HttpContext.Current, 0, 60000 * MinuteCount);
        }

        private void update_state(object obj)
        {
            // Any exception from a run is caught and dropped, so a failed rebuild leaves the timer
            // firing for the next minute.
            try
            {
                // the page runs on this timer's thread with the context of the application's start
                HttpContext.Current = (HttpContext)obj;
                Default d = new Default();
                d._hc = (HttpContext)obj;
                d.InitData();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
