/*
 * Site settings read from config/site.config and cached until ResetConfig. Passwordkey is the key
 * that GALVATRAPage.EncryptK/DecryptK and EncryptIE/DecryptIE (and CookieHelper.Edit) use for the
 * admin and member cookies.
 */
namespace GALVATRA.Config
{
    public class SiteConfigInfo
    {
        /// <summary>
        /// 加密密钥
        /// </summary>
        public string Passwordkey { get; set; } = "";
    }

    public static class SiteConfigs
    {
        private static SiteConfigInfo config;

        /// <summary>
        /// 获取站点配置
        /// </summary>
        public static SiteConfigInfo GetConfig()
        {
            if (config == null)
            {
                config = ConfigUtil.Load<SiteConfigInfo>("site.config");
            }
            return config;
        }

        /// <summary>
        /// 重设配置, 下次读取时重新加载 site.config
        /// </summary>
        public static void ResetConfig()
        {
            config = null;
        }
    }
}
