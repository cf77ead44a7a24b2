/*
 * Drives the app language page. InitializeAsync lists the supported cultures keyed by display name
 * and preselects the current one. It then loads the family. Only when the communication-language
 * info for the saved access code is marked preferred does it show the member's Facets language and
 * pick subtitle and link resources by user group. SaveLanguage leaves early when nothing new is
 * chosen; otherwise it stores the choice through the localization manager and reports the outcome
 * with a snackbar and an analytics event.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Common.Extensions;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// App language page: lists the supported cultures, saves the chosen one through the localization
/// manager (member portal display language) and shows the member's communication language.
/// </summary>
public partial class AppLanguageViewModel : ViewModelBase
{
	private readonly IDialogService _dialogService;
	private readonly ILocalizationManager _localizationManager;
	private readonly ICommPrefsService _commPrefsService;
	private readonly IPreferences _preferences;

	[ObservableProperty]
	private IList<KeyValuePair<string, CultureInfo>> _languages = new List<KeyValuePair<string, CultureInfo>>();

	[ObservableProperty]
	private KeyValuePair<string, CultureInfo> _selectedLanguage;

	[ObservableProperty]
	private IList<KeyValuePair<string, CultureInfo>> _facetLanguages = new List<KeyValuePair<string, CultureInfo>>();

	[ObservableProperty]
	private KeyValuePair<string, CultureInfo> _selectedFacetLanguage;

	[ObservableProperty]
	private bool _isVisibleCommPrefsLanguage;

	[ObservableProperty]
	private LocalizedString _subTitleText = LocalizedString.Empty;

	[ObservableProperty]
	private LocalizedString _subTitleHyperLinkText = LocalizedString.Empty;

	[ObservableProperty]
	private string _linkActionType;

	public AppLanguageViewModel(
		IAnalyticsService analyticsService,
		ICommunicationService communicationService,
		IFamilyService familyService,
		INavigationService navigationService,
		ITestableLogger<AppLanguageViewModel> logger,
		IDialogService dialogService,
		ILocalizationManager localizationManager,
		ICommPrefsService commPrefsService,
		IPreferences preferences)
		: base(communicationService, logger, navigationService, familyService, analyticsService)
	{
		_dialogService = dialogService;
		_localizationManager = localizationManager;
		_commPrefsService = commPrefsService;
		_preferences = preferences;
	}

	public override async Task InitializeAsync()
	{
		IsLoading = true;
		// Keys are the cultures' display names, which is what the picker shows.
		Languages = LocalizationManager.SupportedCultures.Select(x => KeyValuePair.Create(x.DisplayName(), x)).ToList();
		// If the current culture is not in the list, this stays default with a null culture, which
		// SaveLanguage ignores.
		SelectedLanguage = Languages.FirstOrDefault(x => x.Value.Equals(_localizationManager.CurrentCulture));

		await FetchFamilyAsync();
		// The access code reads as empty when it was never saved. With no family loaded the info
		// is null, and the section stays hidden.
		var info = Family?.CommunicationLanguageInfo(_preferences.Get("AccessCode", string.Empty));
		IsVisibleCommPrefsLanguage = info?.isPrefered ?? false;
		if (IsVisibleCommPrefsLanguage)
		{
			// The member's communication (Facets) language is shown read-only beside the app language.
			var facetsLanguage = (await _commPrefsService.GetMemberCommunicationPreferencesAsync())?.Value?.FacetsLanguage;
			// The read-only picker shares the app language list.
			FacetLanguages = Languages;
			// Only the first two letters of the Facets code are used, lowercased and normalized
			// before matching. For example, "ENG" becomes "en". An empty code or no match leaves
			// the default pair.
			SelectedFacetLanguage = string.IsNullOrEmpty(facetsLanguage) ? default
				: Languages.FirstOrDefault(x => x.Value.Equals(LocalizationManager.NormalizeTwoLetterISOLanguageName(facetsLanguage.Substring(0, 2).ToLowerInvariant())));
			// The user group picks the resource suffix: "New York" gives 1, "BRADADEX" gives 2 and
			// any other group gives 3. For example, BRADADEX uses SubTitle2_Line2 and Hyperlinks2.
			var line = info.Value.userGroup switch { "New York" => "1", "BRADADEX" => "2", _ => "3" };
			LinkActionType = info.Value.userGroup;
			SubTitleText = new LocalizedString($"Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Line{line}");
			SubTitleHyperLinkText = new LocalizedString($"Profile_AppLanguage_Communication_Language_Preference_SubTitle2_Hyperlinks{line}");
		}
		IsLoading = false;
	}

	[RelayCommand]
	private void LanguageChanged(KeyValuePair<string, CultureInfo> language)
	{
		// This only logs the choice; it takes effect in SaveLanguage. The default pair, whose
		// culture is null, is skipped.
		if (language.Value != null)
			LogAnalyticsEvent("Profile&Settings (Mobile) - Click - App Language Option", "core_profile-settings_app-language-option",
				new Dictionary<string, string> { { "Language", language.Value.Name } });
	}

	[RelayCommand]
	private Task OpenLink(string linkActionType) => GoToContactUsPage();

	/// <summary>
	/// Saves the selected language; the app culture changes only when the member portal accepts it.
	/// </summary>
	[RelayCommand]
	private async Task SaveLanguage()
	{
		if (SelectedLanguage.Value == null)
			return;

		// Choosing the current culture only goes back, with no portal call and no snackbar.
		if (SelectedLanguage.Value.Equals(_localizationManager.CurrentCulture))
		{
			await Back();
			return;
		}

		var isSuccessful = await _localizationManager.SetMemberLanguageAsync(SelectedLanguage.Value);
		// Either way the page stays open with the selection kept, so after an error the member can
		// save again.
		if (isSuccessful)
		{
			LogAnalyticsEvent("Profile&Settings (Mobile) - View - App Language Save Success Message", "core_profile-settings_app-language_save-success");
			await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_SuccessSnackText"), SnackbarType.Default);
		}
		else
		{
			LogAnalyticsEvent("Profile&Settings (Mobile) - View - App Language Save Error Message", "core_profile-settings_app-language_save-error");
			await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_Profile_And_Settings_Error_Message"), SnackbarType.Alert);
		}
	}
}
