/*
 * Searches for a drug and opens its prices. InitializeAsync loads the family, lists the subscriber
 * and the filtered family members, and loads the primary pharmacy only while the reload flag is
 * set. TextChanged runs a cancellable lookup, flattens brand and generic results into _drugs, and
 * offers their distinct names. SuggestedValueSelected turns the chosen name into strength-and-form
 * descriptions. ViewPricing finds the drug by that description and navigates with it and the
 * pharmacy. ApplyQueryAttributes reacts to flags sent back by other pages.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Price a drug: the drug name is looked up at CVS as it is typed, a suggestion picks the drug's
/// strengths and forms, and pricing opens for the chosen one at the member's primary pharmacy.
/// </summary>
public partial class DrugCostAndPharmacySearchViewModel : ViewModelBase
{
    /// <summary>
    /// Measured after trimming, so "ibu" searches while "ib" only clears the suggestions.
    /// </summary>
    private const int MinimumSearchLength = 3;

    private readonly ICvsService _cvsService;
    /// <summary>
    /// Shared by TextChanged, SuggestedValueSelected and ViewPricing; ClearButtonTapped empties it.
    /// </summary>
    private List<FindADrugInfo> _drugs = [];
    /// <summary>
    /// Belongs to the latest lookup; the next keystroke or a clear cancels it.
    /// </summary>
    private CancellationTokenSource _searchCancellation;
    /// <summary>
    /// Starts true so the first visit loads the pharmacy; ApplyQueryAttributes sets it again after
    /// a pharmacy change.
    /// </summary>
    private bool _reloadPrimaryPharmacy = true;

    [ObservableProperty]
    private string _searchText;

    [ObservableProperty]
    private ObservableCollection<string> _drugNameSuggestions = [];

    [ObservableProperty]
    private bool _areDrugSuggestionsLoading;

    [ObservableProperty]
    private ObservableCollection<string> _drugItemSource = [];

    [ObservableProperty]
    private string _selectedDrug;

    [ObservableProperty]
    private bool _showDrugsSelection;

    [ObservableProperty]
    private ObservableCollection<string> _members = [];

    [ObservableProperty]
    private string _selectedMember;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasPrimaryPharmacy))]
    private CvsPrimaryPharmacyResult _primaryPharmacy;

    public DrugCostAndPharmacySearchViewModel(
        ICommunicationService communicationService,
        ITestableLogger<DrugCostAndPharmacySearchViewModel> logger,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService,
        ICvsService cvsService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _cvsService = cvsService;
    }

    public bool HasPrimaryPharmacy => PrimaryPharmacy is not null;

    public override async Task InitializeAsync()
    {
        IsLoading = true;
        await FetchFamilyAsync();
        // The subscriber comes first, then the filtered family members; a null family gives an
        // empty list.
        Members = new ObservableCollection<string>(Family is null ? [] : [Family.ToMember().FullName, .. Family.FilteredFamilyMembers?.Select(m => m.FullName) ?? []]);
        // The ??= keeps a member chosen on an earlier visit.
        SelectedMember ??= Members.FirstOrDefault();
        // With no family, the flag stays true, so the next InitializeAsync tries again.
        if (_reloadPrimaryPharmacy && Family is not null)
        {
            PrimaryPharmacy = await _cvsService.RetrievePrimaryPharmacyAsync(Family);
            _reloadPrimaryPharmacy = false;
        }

        IsLoading = false;
    }

    /// <summary>
    /// Back from setting a primary pharmacy: it is loaded again, and the search starts anew when asked.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Matches only a boxed bool true; the string "true" would not set the flag.
        if (query.TryGetValue("SetPrimaryPharmacy", out var set) && set is true)
        {
            _reloadPrimaryPharmacy = true;
        }

        if (query.TryGetValue("ClearDrugSearch", out var clear) && clear is true)
        {
            // Also cancels any running lookup and hides the strength picker.
            ClearButtonTapped();
        }
    }

    protected override void LogPageViewAnalyticsEvent() =>
        LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - View - Drug Cost and Pharmacy Search Page",
            "core_drug-cost-and-pharmacy-search_page-view");

    protected override void LogBackButtonAnalyticsEvent() =>
        LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Drug Cost and Pharmacy Search Back Arrow Button",
            "core_drug-cost-and-pharmacy-search_back-arrow-button");

    /// <summary>
    /// Looks up the drug names containing the text (from three characters on); a newer text
    /// cancels the lookup still running.
    /// </summary>
    [RelayCommand]
    private async Task TextChanged(string text)
    {
        // Cancelled first, so the older lookup's result can no longer replace the suggestions for
        // this text.
        _searchCancellation?.Cancel();
        ShowDrugsSelection = false;
        // For example, "  ib " trims to two characters, so the suggestions are cleared and no call
        // is made.
        if (Family is null || string.IsNullOrWhiteSpace(text) || text.Trim().Length < MinimumSearchLength)
        {
            DrugNameSuggestions = [];
            return;
        }

        // Kept in a local, so the checks after the await refer to this lookup even after a newer
        // one has replaced the field.
        var cancellation = _searchCancellation = new CancellationTokenSource();
        AreDrugSuggestionsLoading = true;
        try
        {
            var result = await _cvsService.FindDrugsAsync(Family, text.Trim(), cancellation.Token);
            // A lookup superseded during the call drops its result.
            if (cancellation.IsCancellationRequested)
                return;

            // Each result adds its brand and its generic drug, skipping any that is null or has no
            // name. Two results with both kinds give four entries.
            _drugs = result?.Drugs?.SelectMany(d => new[] { d.BrandDrug, d.GenericDrug }).Where(d => d?.DrugName is not null).ToList() ?? [];
            // Names differing only in case are shown once, but _drugs keeps every variant for the
            // strength list.
            DrugNameSuggestions = new ObservableCollection<string>(_drugs.Select(d => d.DrugName).Distinct(StringComparer.OrdinalIgnoreCase));
        }
        finally
        {
            // Only a lookup that was not cancelled clears the spinner, so a newer lookup's loading
            // state is left alone.
            if (!cancellation.IsCancellationRequested)
                AreDrugSuggestionsLoading = false;
        }
    }

    /// <summary>
    /// A chosen name offers its strengths and forms; the first is selected.
    /// </summary>
    [RelayCommand]
    private void SuggestedValueSelected(string drugName)
    {
        SearchText = drugName;
        // Each match becomes a description such as "Ibuprofen 200 MG Tablet"; identical
        // descriptions collapse into one entry.
        DrugItemSource = new ObservableCollection<string>(_drugs.Where(d => string.Equals(d.DrugName, drugName, StringComparison.OrdinalIgnoreCase)).Select(Describe).Distinct());
        SelectedDrug = DrugItemSource.FirstOrDefault();
        ShowDrugsSelection = DrugItemSource.Count > 0;
        DrugNameSuggestions = [];
    }

    [RelayCommand]
    private void ClearButtonTapped()
    {
        _searchCancellation?.Cancel();
        SearchText = string.Empty;
        _drugs = [];
        DrugNameSuggestions = [];
        DrugItemSource = [];
        SelectedDrug = null;
        ShowDrugsSelection = false;
    }

    [RelayCommand]
    private Task Refresh() => TextChanged(SearchText);

    // The type-ahead runs it, with no argument, when its entry takes the focus.
    [RelayCommand]
    private void PrescriptionFocus() =>
        LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Prescription Text Field",
            "core_drug-cost-and-pharmacy-search_prescription-text-field");

    [RelayCommand]
    private void DropDownFocusChanged(bool isFocused)
    {
        if (isFocused)
            LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Dosage Drop Down",
                "core_drug-cost-and-pharmacy-search_dosage-drop-down");
    }

    [RelayCommand]
    private void MemberDropDownFocusChanged(bool isFocused)
    {
        if (isFocused)
            LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Member Drop Down",
                "core_drug-cost-and-pharmacy-search_member-drop-down");
    }

    [RelayCommand]
    private async Task Action(DrugPharmacyActionType actionType)
    {
        switch (actionType)
        {
            // Calling or directions happen only when the pharmacy has the needed field; otherwise
            // no case matches and nothing happens.
            case DrugPharmacyActionType.Call when PrimaryPharmacy?.PhoneNumber is not null:
                CommunicationService.MakePhoneCall(PrimaryPharmacy.PhoneNumber);
                break;
            case DrugPharmacyActionType.Direction when PrimaryPharmacy?.Address is not null:
                // The address and the city-state-zip line are joined with one space into a single
                // query.
                await CommunicationService.OpenDirectionsAsync(PrimaryPharmacy.Address + " " + PrimaryPharmacy.CityStateZip);
                break;
            case DrugPharmacyActionType.Update:
                await PharmacySearch();
                break;
        }
    }

    [RelayCommand]
    private async Task PharmacySearch()
    {
        LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Search Pharmacies Button",
            "core_drug-cost-and-pharmacy-search_search-pharmacies-button");
        await GoToAsync("PharmacySearchPage");
    }

    /// <summary>
    /// Opens the prices of the selected strength and form; nothing happens before one is selected.
    /// </summary>
    [RelayCommand]
    private async Task ViewPricing()
    {
        // Found by comparing descriptions; when several drugs share one description, the first is
        // priced.
        var drug = _drugs.FirstOrDefault(d => Describe(d) == SelectedDrug);
        if (drug is null)
            return;

        LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - View Pricing Button",
            "core_drug-cost-and-pharmacy-search_view-pricing-button");
        var parameters = new Dictionary<string, object> { { nameof(FindADrugInfo), drug } };
        // Passed only when a primary pharmacy is loaded, so the pricing page can tell the two
        // cases apart.
        if (PrimaryPharmacy is not null)
            parameters[nameof(PrimaryPharmacy)] = PrimaryPharmacy;
        await GoToAsync("DrugCostSearchPage", parameters);
    }

    /// <summary>
    /// Blank parts are skipped: name "Amoxicillin", strength "500 MG" and no form give "Amoxicillin
    /// 500 MG".
    /// </summary>
    private static string Describe(FindADrugInfo drug) => string.Join(" ", new[] { drug.DrugName, drug.DrugStrength, drug.DrugForm }.Where(s => !string.IsNullOrWhiteSpace(s)));
}
