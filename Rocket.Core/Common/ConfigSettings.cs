/*
 * Reads appSettings values by key, giving the caller's default when the key is absent or reading
 * the configuration throws.
 */
using System;
using System.Configuration;
namespace Rocket.Core.Common
{
    public sealed class ConfigSettings
    {
        public const string DB_CONNECTION_STRING = "DBConnectionString";
        public const string DB_PROVIDER = "DBProvider";

        public ConfigSettings() { }
        
        public static string ReadConfigValue(String key, String defaultValue)
        {
            String value;

            try
            {
                value = ConfigurationManager.AppSettings[key];
                if (value == null)
                    value = defaultValue;
            }
            catch
            {
                value = defaultValue;
            }

            return value;
        }
        /// <summary>
        /// A missing key and a key set to an empty value both give an empty string here.
        /// </summary>
        public static string ReadConfigValue(String key)
        {
            return ReadConfigValue(key, string.Empty);
        }
    }
}
