/*
 * Reads typed values from the "Settings" section of a configuration, with one overload for
 * IConfiguration and one for IConfigurationRoot.
 */
using Microsoft.Extensions.Configuration;
using Bradadex.Common;

namespace Bradadex.Member.Mobile.Common.Extensions
{
    public static class ConfigurationExtensions
    {
        public static T GetSettingValue<T>(this IConfiguration configuration, string settingName)
        {
            configuration.ParamRequireNotNull(nameof(configuration));
            settingName.ParamRequireStringNotNullOrEmpty(nameof(settingName));

            // For settingName "Timeout" the key read is "Settings:Timeout"; a missing key gives
            // default(T).
            return configuration.GetValue<T>($"Settings:{settingName}");
        }

        /// <summary>
        /// Performs the same lookup as the IConfiguration overload.
        /// </summary>
        public static T GetSettingValue<T>(this IConfigurationRoot configuration, string settingName)
        {
            configuration.ParamRequireNotNull(nameof(configuration));
            settingName.ParamRequireStringNotNullOrEmpty(nameof(settingName));

            return configuration.GetValue<T>($"Settings:{settingName}");
        }
    }
}
