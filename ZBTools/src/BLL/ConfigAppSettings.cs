/*
 * Reads and writes appSettings entries in the executable's config file; SetValue saves the change
 * to disk and refreshes the cached section so that a later GetValue sees the new value.
 */
using System.Configuration;

namespace ZBTools.BLL
{
    /// <summary>
    /// 程序配置文件 appSettings 的读写
    /// </summary>
    public class ConfigAppSettings
    {
        public static string GetValue(string strKey)
        {
            return ConfigurationManager.AppSettings[strKey];
        }

        public static void SetValue(string strKey, string strValue)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (null == config.AppSettings.Settings[strKey])
                config.AppSettings.Settings.Add(strKey, strValue);
            else
                config.AppSettings.Settings[strKey].Value = strValue;
            // Modified mode writes only the settings that changed.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
