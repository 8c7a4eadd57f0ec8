/*
 * Licence data read from config/licence.config and cached until ResetConfig. licence.aspx fills
 * the object returned by GetConfig and writes it back with SerializationHelper.Save to the same
 * file, so the file holds one XML-serialized LicenceConfigInfo. It ships with empty values.
 */
namespace GALVATRA.Config
{
    public class LicenceConfigInfo
    {
        public string UserName { get; set; } = "";
        public string DomainName { get; set; } = "";
        public string MachineCode { get; set; } = "";
        public string SerialCode { get; set; } = "";
        public string OpenId { get; set; } = "";
        public string OpenUserId { get; set; } = "";
    }

    public static class LicenceConfigs
    {
        private static LicenceConfigInfo config;

        /// <summary>
        /// 获取授权配置
        /// </summary>
        public static LicenceConfigInfo GetConfig()
        {
            if (config == null)
            {
                config = ConfigUtil.Load<LicenceConfigInfo>("licence.config");
            }
            return config;
        }

        /// <summary>
        /// 重设配置, 下次读取时重新加载 licence.config
        /// </summary>
        public static void ResetConfig()
        {
            config = null;
        }

        public static string UserName { get { return GetConfig().UserName; } }
        public static string DomainName { get { return GetConfig().DomainName; } }
        public static string MachineCode { get { return GetConfig().MachineCode; } }
        public static string SerialCode { get { return GetConfig().SerialCode; } }
        public static string OpenId { get { return GetConfig().OpenId; } }
        public static string OpenUserId { get { return GetConfig().OpenUserId; } }
    }
}
