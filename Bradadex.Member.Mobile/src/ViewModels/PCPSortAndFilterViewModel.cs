/*
 * Holds the PCP search filter form: a language dropdown, first and last name fields, and a
 * single-choice gender radio list. The constructor adds a required rule to the last name and
 * resets the form through ClearAll. The provider list can extend the languages through query
 * attributes. Apply validates the last name and returns the filters to the previous page. The
 * first entry of LanguageOptions is always the no-preference item, and every method treats index 0
 * as that item.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Filters of the PCP search: language, provider name and gender.
/// </summary>
public partial class PCPSortAndFilterViewModel : ViewModelBase
{
    public PCPSortAndFilterViewModel(ICommunicationService communicationService,
        ITestableLogger<PCPSortAndFilterViewModel> logger, INavigationService navigationService,
        IAnalyticsService analyticsService)
        : base(communicationService, logger, navigationService, analyticsService: analyticsService)
    {
        // The last name is required. As an OnAction rule it runs only on explicit Validate calls.
        ProviderLastName.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            RuleType = RuleType.OnAction,
            ValidationMessage = new LocalizedString("PrimaryCareProvider_ProviderLastName_Error_Required")
        });
        // Field initializers run before this body, so LanguageOptions[0] and GenderOptions already
        // exist when ClearAll reads them.
        ClearAll();
    }

    [ObservableProperty]
    private ObservableCollection<string> _languageOptions = new() { new LocalizedString("PrimaryCareProvider_Language_NoPreference").ToString() };

    [ObservableProperty]
    private string _selectedLanguage;

    [ObservableProperty]
    private string _providerFirstName;

    public ValidatableObject<string> ProviderLastName { get; } = new();

    /// <summary>
    /// One item per GenderType, in the enum's declared order. Each title is the enum name passed to
    /// LocalizedString.
    /// </summary>
    public ObservableCollection<GenderItem> GenderOptions { get; } = new(Enum.GetValues<GenderType>()
        .Select(g => new GenderItem { Gender = g, GenderTitle = new LocalizedString(() => g.ToString()) }));

    /// <summary>
    /// Falls back to NoPreferences when no item is checked.
    /// </summary>
    public GenderType SelectedGender => GenderOptions.FirstOrDefault(g => g.IsChecked)?.Gender ?? GenderType.NoPreferences;

    [RelayCommand]
    private void LanguageDropDownFocusChanged(bool isFocused)
    {
    }

    [RelayCommand]
    private void ProviderFirstNameFocusChanged(bool isFocused)
    {
    }

    [RelayCommand]
    private void ProviderFirstNameTextChanged()
    {
    }

    /// <summary>
    /// Leaving the last-name field checks it; typing clears a shown error as soon as it is filled.
    /// </summary>
    [RelayCommand]
    private void ProviderLastNameFocusChanged(bool isFocused)
    {
        if (!isFocused)
            ProviderLastName.Validate(RuleType.OnAction);
    }

    [RelayCommand]
    private void ProviderLastNameTextChanged()
    {
        // Validates again only while an error is showing, so the error clears as soon as the field
        // is filled. It does not appear while typing into a valid field.
        if (!ProviderLastName.IsValid)
            ProviderLastName.Validate(RuleType.OnAction);
    }

    [RelayCommand]
    private void GenderRadioButtonChecked(GenderItem item)
    {
        // Keeps the choice single by unchecking every item except the one passed in. Passing null
        // unchecks them all, and SelectedGender then falls back.
        foreach (var gender in GenderOptions)
            gender.IsChecked = gender == item;
    }

    [RelayCommand]
    private void ClearAll()
    {
        SelectedLanguage = LanguageOptions[0];
        ProviderFirstName = string.Empty;
        ProviderLastName.Value = string.Empty;
        // Checks the first enum value in GenderOptions.
        GenderRadioButtonChecked(GenderOptions[0]);
    }

    /// <summary>
    /// The provider list hands over the languages its providers speak.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue(nameof(LanguageOptions), out var languages))
            LanguageOptions = new([LanguageOptions[0], .. (IEnumerable<string>)languages]);
    }

    /// <summary>
    /// Hands the chosen name, language and gender back to the provider list, which applies them.
    /// </summary>
    [RelayCommand]
    private async Task Apply()
    {
        // Navigates only when the last name passes. Otherwise the error stays on the page.
        if (ProviderLastName.Validate(RuleType.OnAction))
            await GoToAsync("..", new Dictionary<string, object>
            {
                { nameof(PCPSearchModel.ProviderFirstName), ProviderFirstName },
                { nameof(PCPSearchModel.ProviderLastName), ProviderLastName.Value },
                { nameof(PCPSearchModel.Language), SelectedLanguage == LanguageOptions[0] ? null : SelectedLanguage },
                { nameof(PCPSearchModel.Gender), SelectedGender },
            });
    }
}
