using System;
using System.Configuration;

namespace Rocket.Windows.Framework.Common
{
    /// <summary>
    /// The Config class allows reading of values from the
    /// web.config using a simple static method
    /// </summary>
    public sealed class ConfigSettings
    {
        /// <summary>
        /// Specify the AppSetting Key to locate the Database Connection String
        /// </summary>
        public const string DB_CONNECTION_STRING = "DBConnectionString";

        /// <summary>
        /// Specify the AppSetting Key to locate the Database Provider
        /// </summary>
        public const string DB_PROVIDER = "DBProvider";
        
        public ConfigSettings()
        {
        }

        /// <summary>
        /// ReadConfigValue will fetch a configuration setting from the AppSetting section of the
        /// web.config having the provided key.  If the key is not found in the
        /// configuration then the defaultValue is returned.
        /// </summary>
        public static string ReadConfigValue(string key, string defaultValue)
        {
            try
            {
                string value = ConfigurationManager.AppSettings[key];
                return value ?? defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Returns an empty string when the key is absent.
        /// </summary>
        public static string ReadConfigValue(string key)
        {
            return ReadConfigValue(key, string.Empty);
        }
    }
}
