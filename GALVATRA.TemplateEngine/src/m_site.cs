/*
 * Holds site-wide settings as plain string properties that template code reads and fills in.
 * Nothing here checks or converts values, so even switches such as the login frame and the session
 * flag are kept as strings rather than booleans.
 */
namespace GALVATRA.TemplateEngine
{
    /// <summary>
    /// Every property except author is an auto-property that stays null until assigned.
    /// </summary>
    public class m_site
    {
        /// <summary>
        /// 后台目录
        /// </summary>
        public string dir { get; set; }

        /// <summary>
        /// wap目录
        /// </summary>
        public string wapdir { get; set; }

        /// <summary>
        /// 模板完整URL路径
        /// </summary>
        public string skinpath { get; set; }

        public string lngs { get; set; }

        /// <summary>
        /// 作者版权
        /// </summary>
        public string author
        {
            // A fixed literal with no setter, so every instance returns the same text and code
            // that assigns to author does not compile.
            get { return "Sample Studio 000000000 support@sample.example 网络技术支持---bbs.sample.example,www.sample.example"; }
        }

        /// <summary>
        /// 完整站点地址
        /// </summary>
        public string siteurl { get; set; }

        /// <summary>
        /// 站点名称
        /// </summary>
        public string sitename { get; set; }

        /// <summary>
        /// 流量统计代码
        /// </summary>
        public string statisticalcode { get; set; }

        /// <summary>
        /// 电子邮件信箱
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 网站公告
        /// </summary>
        public string announce { get; set; }

        /// <summary>
        /// 通行证服务器地址
        /// </summary>
        public string home { get; set; }

        /// <summary>
        /// 语言地址
        /// </summary>
        public string lngpath { get; set; }

        /// <summary>
        /// 是否开启登陆框
        /// </summary>
        public string loginiframe { get; set; }

        /// <summary>
        /// 排版标签位置
        /// </summary>
        public string position { get; set; }

        /// <summary>
        /// 调用连接是否开启会话
        /// </summary>
        public string isimcall { get; set; }


        /// <summary>
        /// 发送邮件地方
        /// </summary>
        public string sendmail { get; set; }



    }
}
