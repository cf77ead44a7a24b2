using System.Globalization;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Provides localization services for the application.
/// </summary>
/// <remarks>This interface defines methods and properties for accessing localized resources, managing the
/// current culture, and loading the member's preferred language. Implementations of this interface are responsible for
/// initializing and maintaining the current culture based on the member's language preferences defined in Member Portal API.</remarks>
public interface ILocalizationManager
{
    /// <summary>
    /// If not set, default is the system CurrentCulture. File based on member's lanaguage det in Member Portal during login or language change
    /// </summary>
    CultureInfo CurrentCulture { get; set; }

    /// <summary>
    /// Get the value from a resource file based on the key
    /// </summary>
    /// <param name="resourceKey">Key of the value in the resource file</param>
    /// <returns>The value associated with the key, in the specific culture from the device/set on the app</returns>
    string GetValue(string resourceKey);

    /// <summary>
    /// Get the value from a resource file based on the key
    /// </summary>
    /// <param name="resourceFormatKey">Key of the value in the resource file</param>
    /// <param name="arguments">Replacement values for the placeholders in the value</param>
    /// <returns>The value associated wit the key, formatted in the specific culture from the device/set on the app</returns>
    string GetValue(string resourceFormatKey, params object[] arguments);

    /// <summary>
    /// Ensures the <see cref="CurrentCulture"/> is initialized based on the member's preferred language, if available.
    /// </summary>
    /// <remarks>This method should be called early in the application lifecycle, after the user has
    /// authenticated and their language preference is available. If the language preference is not set, the
    /// application will continue to use the default localization resources based on Device Culture</remarks>
    Task LoadMemberLanguageAsync();

    /// <summary>
    /// Retrieves the preferred language of the member from Member Portal API.
    /// </summary>
    /// <remarks>This method queries Member Portal API to load the member's preferred language. Ensure the
    /// member is authenticated before calling this method.</remarks>
    /// <returns>A <see cref="CultureInfo"/> object representing the preferred language of the member.</returns>
    Task<CultureInfo> GetMemberLanguageAsync();

    /// <summary>
    /// Sets the member's preferred language.
    /// </summary>
    /// <param name="cultureInfo">The <see cref="CultureInfo"/> object representing the member's preferred language.</param>
    /// <returns>A task that represents the asynchronous operation. The task result is <see langword="true"/> if the language
    /// was successfully updated; otherwise, <see langword="false"/>.</returns>
    Task<bool> SetMemberLanguageAsync(CultureInfo cultureInfo);
}
