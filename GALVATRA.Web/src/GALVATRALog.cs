/*
 * Writes admin log rows (logs) only when the "is_log" setting equals "1", and returns the saved
 * row's id, or 0 when logging is off. The three-argument overload fills in the client IP and the
 * current time before saving. Delete removes rows by any condition the caller supplies.
 */
using System;
using MySoft.Data;
using GALVATRA.Model;
using RALDENO.Common;

namespace GALVATRA.Web
{
    /// <summary>
    /// 系统日志操作类
    /// </summary>
    public class GALVATRALog : GALVATRABase
    {
        #region  增加、删除数据

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(logs model)
        {
            // The setting is checked on every call, so switching logging off makes Add return 0
            // without saving anything.
            if (Cms.GetValName("is_log") == "1")
            {
                //执行代码
                DbSession.Default.Save<logs>(model);
                // The id is read from the model after Save. A caller that gets 0 cannot tell
                // whether logging was off.
                return model.id; 
            }
                return 0;            
        }

        public int Add(string username, string actions, string remarks)
        {
            if (Cms.GetValName("is_log") == "1")
            {
                // IPHelp.GetIPAddress supplies the client address, and DateTime.Now gives server
                // local time.
                logs model = new logs()
                {
                    username = username,
                    onlineip = IPHelp.GetIPAddress(),
                    addtime = DateTime.Now,
                    actions = actions,
                    remarks = remarks
                };
                //执行代码
                DbSession.Default.Save<logs>(model);
                return model.id;
            }
            return 0;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(WhereClip clip)
        {
            // Deletes by the caller's condition, for example rows older than a date, and returns
            // the number of rows removed.
            return DbSession.Default.Delete<logs>(clip);
        }
        #endregion
    }
}
