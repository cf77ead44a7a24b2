using System.Collections.ObjectModel;
using System.Globalization;

namespace Bradadex.Member.Mobile.Services
{
    /// <summary>
    /// A helper class containing extension methods for <see cref="CultureInfo"/>.
    /// </summary>
    public static class CultureInfoExtension
    {
        /// <summary>
        /// Returns the custom display name if one is defined for the culture, otherwise its own display name.
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <returns>The correct display name</returns>
        public static string DisplayName(this CultureInfo cultureInfo)
        {
            // Looked up by exact culture Name. Cultures not listed fall back to the framework
            // name, which is given in the current UI language.
            if (CustomDisplayNames.TryGetValue(cultureInfo.Name, out var displayName))
                return displayName;

            // Only reached for cultures with no custom name; at present that is any culture other
            // than en-US and es-US.
            return cultureInfo.DisplayName;
        }

        /// <summary>
        /// Custom display names of the supported cultures, shown in their own language.
        /// </summary>
        public static ReadOnlyDictionary<string, string> CustomDisplayNames = new ReadOnlyDictionary<string, string>(new Dictionary<string, string>
        {
            {"es-US" , "Español"},
            {"en-US" , "English"}
        });
    }
}
