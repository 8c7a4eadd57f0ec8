using System;
using GALVATRA.Pager;

namespace GALVATRA.Web
{
    /// <summary>
    /// 前台与后台页面的基类
    /// </summary>
    public class BasicPage : GALVATRAPage
    {
        /// <summary>
        /// 网站配置
        /// </summary>
        public static GALVATRAConfig cms
        {
            get { return GALVATRABase.Cms; }
        }

        /// <summary>
        /// 上传文件的最大值(KB)
        /// </summary>
        public static int MAX_FILE_SIZE;
    }
}
