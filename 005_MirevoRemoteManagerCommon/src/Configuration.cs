/*
 * Reads and writes appSettings entries in an App.config file beside the executable, and hands out
 * fixed service addresses. Each method builds a new mapped configuration and opens the file again,
 * so a read that follows SetValutToConfig sees the saved value. After saving, RefreshSection also
 * makes ConfigurationManager reload its own appSettings section.
 */
using System.Configuration;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Common
{
    public class Configuration
    {
        /// <summary>
        /// 获取配置描述
        /// </summary>
        /// <returns>配置列表</returns>
        public static string[] GetConfigurationSections()
        {
            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
            // Application.StartupPath is the running executable's folder. The file opened is the
            // one literally named App.config there.
            configFile.ExeConfigFilename = Application.StartupPath + "\\App.config";
            System.Configuration.Configuration cfa = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            return cfa.AppSettings.Settings.AllKeys;
        }

        /// <summary>
        /// 从配置文件取指定键的值
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>键值</returns>
        public static string GetConfiguration(string key)
        {
            string Value = string.Empty;
            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
            configFile.ExeConfigFilename = Application.StartupPath + "\\App.config";
            System.Configuration.Configuration cfa = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            // An absent key leaves Value at string.Empty, so callers cannot tell a missing key
            // from one stored with an empty value.
            if (AppSettingKeyExists(key))
                Value = cfa.AppSettings.Settings[key].Value;
            return Value;
        }

        /// <summary>
        /// 将值保存到配置文件
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void SetValutToConfig(string key, string value)
        {
            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
            configFile.ExeConfigFilename = Application.StartupPath + "\\App.config";
            System.Configuration.Configuration cfa = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            // An existing key is overwritten and a new key is appended. Save with Modified then
            // writes the change back to the mapped file.
            if (AppSettingKeyExists(key))
            {
                cfa.AppSettings.Settings[key].Value = value;
            }
            else
            {
                cfa.AppSettings.Settings.Add(key, value);
            }
            cfa.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
        
        /// <summary>
        /// 判断键是否存在
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>是/否</returns>
        public static bool AppSettingKeyExists(string key)
        {
            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
            configFile.ExeConfigFilename = Application.StartupPath + "\\App.config";
            System.Configuration.Configuration cfa = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            // The comparison here is exact and case-sensitive, so "Key" and "key" count as
            // different keys.
            foreach (string str in cfa.AppSettings.Settings.AllKeys)
            {
                if (key == str)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The three URL getters return constants and do not read App.config.
        /// </summary>
        public static string GetServerUrl()
        {
            return "http://download.server.example";
        }

        public static string GetUpdateUrl()
        {
            return "http://update.server.example";
        }

        public static string GetPackageUrl()
        {
            return "http://package.server.example";
        }

        

    }
}
