/*
 * Base settings of the installation. InstallDir is the application's virtual root with a trailing
 * "/" ("/" for a site at the server root, and outside a web request); pages and libraries prefix
 * it to app-relative paths and links. BaseConfigInfo is read from config/base.config and cached
 * until ResetConfig; its InstallPath is the same kind of virtual prefix, as stored in the file
 * (InstallDir when the file is missing). CookieKey and SessionKey give the names under which the
 * site keeps its cookies and session values.
 */
using RALDENO.Common;

namespace GALVATRA.Config
{
    public class BaseConfigInfo
    {
        /// <summary>
        /// 安装路径(虚拟路径, 以 "/" 结尾)
        /// </summary>
        public string InstallPath { get; set; } = BaseConfigs.InstallDir;
    }

    public static class BaseConfigs
    {
        private static BaseConfigInfo config;

        /// <summary>
        /// 安装目录(应用程序虚拟根目录, 以 "/" 结尾)
        /// </summary>
        public static string InstallDir
        {
            get { return Utils.ApplicationRootPath + "/"; }
        }

        /// <summary>
        /// 获取基本配置
        /// </summary>
        public static BaseConfigInfo GetBaseConfig()
        {
            if (config == null)
            {
                config = ConfigUtil.Load<BaseConfigInfo>("base.config");
            }
            return config;
        }

        /// <summary>
        /// 重设配置, 下次读取时重新加载 base.config
        /// </summary>
        public static void ResetConfig()
        {
            config = null;
        }

        /// <summary>
        /// 站点 Cookie 名称
        /// </summary>
        public static string CookieKey(string name)
        {
            return "GALVATRA_" + name;
        }

        /// <summary>
        /// 站点 Session 名称
        /// </summary>
        public static string SessionKey(string name)
        {
            return "GALVATRA_" + name;
        }
    }
}
