/*
 * Reads a string from the application's appSettings, returning null when the key is absent.
 */
namespace FENNEZA.Utility
{
    using System.Configuration;

    /// <summary>
    /// web.config操作类
    /// </summary>
    public sealed class ConfigHelper
    {
        /// <summary>
        /// 得到AppSettings中的配置字符串信息
        /// </summary>
        public static string GetConfigString(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
