/*
 * Backs the pharmacy search screen, where a member enters a ZIP code that is validated and passed
 * to the results page. The constructor attaches a not-empty rule and a regex rule to the ZipCode
 * field. Initialization fills the field from the profile's home address when it is blank. The
 * focus, text-change and submit commands run validation again, and navigation happens only when
 * validation passes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class PharmacySearchViewModel : ViewModelBase
{
  private readonly IProfileAndSettingsService _profileAndSettingsService;
  private readonly ITestableLogger<PharmacySearchViewModel> _logger;
  
  [ObservableProperty]
  private ValidatableObject<string> _zipCode = new ();
  
  public PharmacySearchViewModel(
    IAnalyticsService analyticsService,
    IProfileAndSettingsService profileAndSettingsService,
    ICommunicationService communicationService,
    ITestableLogger<PharmacySearchViewModel> logger,
    IFamilyService familyService,
    INavigationService navigationService)
      : base(communicationService, logger, navigationService, familyService, analyticsService)
  {
    _profileAndSettingsService = profileAndSettingsService;
    _logger = logger;
    // Starting blank lets FetchCommPrefZipCodeAsync treat the field as unfilled and fill it in.
    ZipCode.Value = string.Empty;
    ZipCode.Validations.Add(new IsNotNullOrEmptyRule<string>
    {
        ValidationMessage = new LocalizedString(nameof(Resources.Localization.AppResources.DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError)),
    });
    // The pattern is anchored only at the start, so any value that begins with five digits passes,
    // such as 12345 or 12345-6789, while 1234 fails.
    ZipCode.Validations.Add(new IsRegexRule<string>
    {
        Regex = "^\\d{5}",
        ValidationMessage = new LocalizedString(nameof(Resources.Localization.AppResources.DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError)),
    });
  }
    
  public override async Task InitializeAsync()
  {
    // Errors from either concurrent task are logged and swallowed, so IsLoading is still cleared
    // afterwards.
    try
    {
      await Task.WhenAll(
        base.InitializeAsync(),
        FetchCommPrefZipCodeAsync());
    }
    catch (Exception e)
    {
      _logger.LogError(e, e.Message);
    }
    
    IsLoading = false;
  }
  
  public override void OnViewAppearing()
  {
    base.OnViewAppearing();
    
    IsLoading = true;
  }

  protected override void LogPageViewAnalyticsEvent() =>
    LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - View - Pharmacy Search Page",
      "core_drug-cost-and-pharmacy-search_pharmacy-search-page-view");

  protected override void LogBackButtonAnalyticsEvent() =>
    LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Search Back Arrow Button",
      "core_drug-cost-and-pharmacy-search_pharmacy-search-back-arrow-button");

  [RelayCommand]
  private void OnEntryFocusChanged(bool isFocused)
  {
    // Losing focus validates the current value again; gaining focus only logs the analytics click.
    if (!isFocused)
    {
      _ = ZipCode.Validate(Array.Empty<RuleType>());
      
      return;
    }
    LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Search Zip Code Text Field",
      "core_drug-cost-and-pharmacy-search_pharmacy-search-zip-code-text-field");
  }

  [RelayCommand]
  private void OnEntryTextChanged() => ZipCode.Validate(Array.Empty<RuleType>());

  [RelayCommand]
  private async Task ViewPharmacyResults()
  {
    // Invalid input stops here with no navigation. The ZIP is passed under the results view
    // model's property name so that model can bind it.
    if (ZipCode.Validate(Array.Empty<RuleType>()))
    {
      LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Search Results Button",
        "core_drug-cost-and-pharmacy-search_pharmacy-search-results-button");
      
      await GoToAsync("PharmacySearchResultsPage", new Dictionary<string, object>
      {
        { nameof(ViewModels.PharmacySearchResultsViewModel.PharmacySearchResultsZipCode), ZipCode.Value },
      });
    }
  }

  async Task FetchCommPrefZipCodeAsync()
  {
    // Skipped when the field already holds text, so a later initialization does not overwrite a
    // value the user typed.
    if (string.IsNullOrWhiteSpace(ZipCode.Value))
    {
      // Pull ZipCode of the logged in account to populate view
      var profileAndSettings = (await _profileAndSettingsService.GetProfileAndSettingsAsync())?.Value ?? new ProfileAndSettings();

      bool isHomeAddressValid = !string.IsNullOrWhiteSpace(profileAndSettings.ContactInformation?.HomeAddress?.ZipCode);
      
      if (isHomeAddressValid)
      {
        ZipCode.Value = profileAndSettings.ContactInformation?.HomeAddress?.ZipCode;
        // Validating right after the fill brings the field's validation state in line with the new
        // value.
        _ = ZipCode.Validate(Array.Empty<RuleType>());
      }
    }
  }
}
