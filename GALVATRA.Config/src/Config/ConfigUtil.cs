/*
 * Reads the application settings of web.config (appSettings) by key, and loads the XML-serialized
 * *.config files of the ConfigDir folder below the install dir for BaseConfigs, SiteConfigs and
 * LicenceConfigs. Outside a web request UrlOper.GetMapPath maps those files into the
 * application's base directory.
 */
using System.Configuration;
using System.IO;
using RALDENO.Common;

namespace GALVATRA.Config
{
    public static class ConfigUtil
    {
        /// <summary>
        /// 读取 appSettings 的值, 没有该键时返回 null
        /// </summary>
        public static string GetConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Physical path of a file in the config folder, the same path licence.aspx saves to.
        /// </summary>
        internal static string GetFilePath(string fileName)
        {
            return UrlOper.GetMapPath(BaseConfigs.InstallDir + GetConfig("ConfigDir") + "/" + fileName);
        }

        /// <summary>
        /// Reads the file as SerializationHelper.Save wrote it; a missing file gives a new T with its
        /// defaults.
        /// </summary>
        internal static T Load<T>(string fileName) where T : new()
        {
            string path = GetFilePath(fileName);
            return File.Exists(path) ? (T)SerializationHelper.Load(typeof(T), path) : new T();
        }
    }
}
