/*
 * Reads appSettings values through ConfigurationManager, either as the raw string or parsed as an
 * int.
 */
using System.Configuration;

namespace WL.Common
{
    /// <summary>
    /// 读取配置文件 appSettings
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 得到AppSettings中的配置字符串信息
        /// </summary>
        public static string GetConfigString(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 得到AppSettings中的配置int信息
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int result;
            // The TryParse result is ignored, so a missing key (null) or a value such as "abc"
            // both yield 0.
            int.TryParse(GetConfigString(key), out result);
            return result;
        }
    }
}
