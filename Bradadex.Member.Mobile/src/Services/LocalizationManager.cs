using System.Globalization;
using System.Resources;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Services
{
    /// <summary>
    /// Manages localization resources within the application.
    /// </summary>
    public partial class LocalizationManager : WeakObservableObject, ILocalizationManager
    {
        #region Properties

        /// <summary>
        /// Gets or sets a lazy instance of the communication preferences service.
        /// This can be used to access user communication preferences.
        /// </summary>
        public Lazy<ICommPrefsService>? CommPrefsService { get; set; }

        /// <summary>
        /// Gets the default culture used by the localization manager.
        /// </summary>
        public static CultureInfo DefaultCulture => _defaultCulture;

        /// <summary>
        /// Gets the supported cultures available for localization.
        /// </summary>
        public static CultureInfo[] SupportedCultures => _supportedCultures;

        /// <summary>
        /// Gets or sets the current culture used for localization.
        /// </summary>
        [ObservableProperty]
        private CultureInfo? _currentCulture;

        #endregion

        #region Fields

        private static readonly CultureInfo _defaultCulture = new CultureInfo("en-US");

        /// <summary>
        /// Must stay below _defaultCulture. Static fields initialize in order, so moving it up
        /// would put null into the array, and the singleton's constructor depends on this array
        /// through NormalizeName.
        /// </summary>
        private static readonly CultureInfo[] _supportedCultures = InitializeSupportedCultures();

        /// <summary>
        /// Gets the singleton instance of the LocalizationManager.
        /// </summary>
        public static LocalizationManager Current { get; } = new LocalizationManager();

        private readonly List<ResourceManager> _resourceManagers;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the LocalizationManager class.
        /// </summary>
        private LocalizationManager()
        {
            // The constructor applies the stored preference, so the culture is set once the
            // singleton is first used.
            _resourceManagers = new List<ResourceManager>();

            // Set the current culture to the user's language preference or default culture if not set.
            CurrentCulture = GetLanguagePreference();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Normalizes a two-letter ISO language name to a supported CultureInfo instance.
        /// </summary>
        /// <param name="twoLetterISOLanguageName">The two-letter ISO language name.</param>
        /// <returns>A CultureInfo instance corresponding to the language name, or the default CultureInfo if no match is found.</returns>
        public static CultureInfo NormalizeTwoLetterISOLanguageName(string twoLetterISOLanguageName)
        {
            // The match is ordinal and case-sensitive: "es" gives es-US, while "ES" or "fr" give
            // en-US.
            return SupportedCultures
                .FirstOrDefault(supportedCulture => string.Equals(
                    supportedCulture.TwoLetterISOLanguageName,
                    twoLetterISOLanguageName,
                    StringComparison.Ordinal)) ?? DefaultCulture;
        }

        /// <summary>
        /// Normalizes a culture name to a supported CultureInfo instance.
        /// </summary>
        /// <param name="name">The culture name.</param>
        /// <returns>A supported CultureInfo instance corresponding to the specified name, or the default CultureInfo if no match is found.</returns>
        public static CultureInfo NormalizeName(string name)
        {
            // The match ignores case: "ES-us" gives es-US. Unknown names such as "es-MX" give
            // en-US.
            return SupportedCultures.FirstOrDefault(supportedCulture =>
            string.Equals(supportedCulture.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? DefaultCulture;
        }

        /// <summary>
        /// Loads the member language asynchronously and sets the current culture accordingly.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        public async Task LoadMemberLanguageAsync()
        {
            if (CommPrefsService is not null)
            {
                var cultureInfo = await CommPrefsService.Value.GetMemberLanguageAsync();
                // When the service returns no language, the locally stored preference is used.
                CurrentCulture = cultureInfo ?? GetLanguagePreference(); ;
            }
            else
                CurrentCulture = GetLanguagePreference();
        }

        /// <summary>
        /// Gets the member's language preference asynchronously.
        /// </summary>
        /// <returns>The CultureInfo representing the member's language preference, or null if unavailable.</returns>
        public async Task<CultureInfo?> GetMemberLanguageAsync()
        {
            if (CommPrefsService is not null)
                return await CommPrefsService.Value.GetMemberLanguageAsync();
            else
                return null;
        }

        /// <summary>
        /// Asynchronously sets member language preference.
        /// </summary>
        /// <param name="cultureInfo">Culture info to set.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public async Task<bool> SetMemberLanguageAsync(CultureInfo cultureInfo)
        {
            bool success = false;

            if (CommPrefsService is not null)
            {
                success = await CommPrefsService.Value.SetMemberLanguageAsync(cultureInfo);
                // The culture changes only after the remote save succeeds. Without the service
                // this always returns false.
                if(success) CurrentCulture = cultureInfo;
            }
                
            return success;
        }

        /// <summary>
        /// Adds a resource manager to the list of resource managers.
        /// </summary>
        /// <param name="resource">The resource manager to be added.</param>
        public void AddResource(ResourceManager resource)
        {
            _resourceManagers.Add(resource);
        }

        /// <summary>
        /// Gets the value associated with the specified resource key.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <returns>The value associated with the resource key.</returns>
        public string this[string resourceKey]
        {
            get { return GetValue(resourceKey); }
        }

        /// <summary>
        /// Gets the value associated with the specified resource key, with formatting arguments.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <param name="arguments">The formatting arguments.</param>
        /// <returns>The formatted value associated with the resource key.</returns>
        public string this[string resourceKey, params object[] arguments]
        {
            get { return GetValue(resourceKey, arguments); }
        }

        /// <summary>
        /// Gets the value associated with the specified resource key.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <returns>The value associated with the resource key.</returns>
        public string GetValue(string resourceKey)
        {
            // Managers are searched in the order they were added, and the first one holding the
            // key wins. A key found in none gives an empty string.
            return _resourceManagers
                .Select(x => x.GetString(resourceKey, CurrentCulture))
                .FirstOrDefault(x => x != null) ?? string.Empty;
        }

        /// <summary>
        /// Gets the value associated with the specified resource format key, with formatting arguments.
        /// </summary>
        /// <param name="resourceFormatKey">The resource format key.</param>
        /// <param name="arguments">The formatting arguments.</param>
        /// <returns>The formatted value associated with the resource format key.</returns>
        public string GetValue(string resourceFormatKey, params object[] arguments)
        {
            // A missing key formats an empty string, so the result is empty rather than an error.
            return string.Format(GetValue(resourceFormatKey), arguments);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Applies the new culture, keeping en-US date and number formats with capitalized month names,
        /// and stores it as the user's language preference.
        /// </summary>
        /// <param name="value">The new culture.</param>
        partial void OnCurrentCultureChanged(CultureInfo? value)
        {
            // Assumes value is never null. Every assignment in this class passes a non-null
            // culture.
            var cultureWithGregorianCalendar = new CultureInfo(value!.Name);
            // Dates and numbers always use en-US patterns and separators, whatever language is
            // chosen.
            cultureWithGregorianCalendar.DateTimeFormat = new CultureInfo("en-US").DateTimeFormat;
            cultureWithGregorianCalendar.NumberFormat = new CultureInfo("en-US").NumberFormat;
            // Month names come from the chosen language, capitalized, e.g. es-US "enero" becomes
            // "Enero".
            cultureWithGregorianCalendar.DateTimeFormat.MonthNames = value.DateTimeFormat.MonthNames
                .Select(month => StringHelper.ToCapitalize(month))
                .ToArray();
            cultureWithGregorianCalendar.DateTimeFormat.AbbreviatedMonthNames = value.DateTimeFormat.AbbreviatedMonthNames
                .Select(month => StringHelper.ToCapitalize(month))
                .ToArray();

            // The process-wide culture is set on the UI thread when the app exists. Before that,
            // at singleton start-up, it is set directly.
            var application = Application.Current;
            if (application is not null)
                application.Dispatcher.Dispatch(() => SetCultureInfo(cultureWithGregorianCalendar));
            else
                SetCultureInfo(cultureWithGregorianCalendar);

            // The preference is saved at once, possibly before the dispatched culture change has
            // run.
            SetLanguagePreference(value);
        }

        /// <summary>
        /// Sets the user's language preference using the specified culture info.
        /// </summary>
        /// <remarks>
        /// This method encapsulates the Preferences.Set call, making it easier to maintain and reuse the code.
        /// </remarks>
        private void SetLanguagePreference(CultureInfo cultureInfo) =>
            Preferences.Set("LanguagePreference", cultureInfo.Name);

        /// <summary>
        /// Gets the user's language preference.
        /// </summary>
        /// <remarks>
        /// This method encapsulates the Preferences.Get call, making it easier to maintain and reuse the code.
        /// </remarks>
        /// <returns>User's language preference.</returns>
        private CultureInfo GetLanguagePreference()
        {
            // A stored name that is no longer supported falls back to en-US.
            return NormalizeName(Preferences.Get("LanguagePreference", DefaultCulture.Name));
        }

        private void SetCultureInfo(CultureInfo cultureInfo)
        {
            // Sets both the current thread and the default for new threads, so later threads
            // format the same way.
            CultureInfo.CurrentCulture = cultureInfo;
            CultureInfo.CurrentUICulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
        }
        #endregion

        #region Supported Cultures

        /// <summary>
        /// Initializes an array of supported cultures.
        /// </summary>
        private static CultureInfo[] InitializeSupportedCultures()
        {
            var spanish = new CultureInfo("es-US");
            return
            [
                _defaultCulture,
                spanish
            ];
        }

        #endregion
    }

}
