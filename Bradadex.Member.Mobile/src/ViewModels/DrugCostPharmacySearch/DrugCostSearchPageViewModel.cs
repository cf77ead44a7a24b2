/*
 * Prices one drug. ApplyQueryAttributes receives the drug and the primary pharmacy from the search
 * page before InitializeAsync runs. InitializeAsync prices the retail sub-drug, or else the mail
 * one, at the pharmacy's id and flattens the brand and generic results. Prices then builds one
 * list per channel from the drugs that have a price for it. The cheapest result without rejections
 * becomes the top price. The commands open cost details, show rejection reasons in a dialog, or
 * navigate back, one of them asking the search page to clear its search.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels.DrugCostPharmacySearch;

/// <summary>
/// The prices of the drug chosen on the search page at the primary pharmacy, by mail, at retail
/// and as a specialty drug, brand and generic; the lowest cost today comes first.
/// </summary>
public partial class DrugCostSearchPageViewModel : ViewModelBase
{
    private readonly ICvsService _cvsService;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Set only by ApplyQueryAttributes; without it InitializeAsync prices nothing.
    /// </summary>
    private FindADrugInfo _drug;

    [ObservableProperty]
    private string _searchedDrug;

    [ObservableProperty]
    private CvsPrimaryPharmacyResult _primaryPharmacy;

    [ObservableProperty]
    private bool _hasDrugResults;

    [ObservableProperty]
    private PriceADrugModel _topCvsPriceADrug;

    [ObservableProperty]
    private ObservableCollection<PriceADrugModel> _cvsMailDrugList = [];

    [ObservableProperty]
    private ObservableCollection<PriceADrugModel> _cvsRetailDrugList = [];

    [ObservableProperty]
    private ObservableCollection<PriceADrugModel> _cvsSpecialtyDrugList = [];

    public DrugCostSearchPageViewModel(
        ICommunicationService communicationService,
        ITestableLogger<DrugCostSearchPageViewModel> logger,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService,
        ICvsService cvsService,
        IDialogService dialogService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _cvsService = cvsService;
        _dialogService = dialogService;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue(nameof(FindADrugInfo), out var drug) && drug is FindADrugInfo info)
        {
            _drug = info;
            // Built the same way as the search page's description, so the heading matches what was
            // picked.
            SearchedDrug = string.Join(" ", new[] { info.DrugName, info.DrugStrength, info.DrugForm }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        if (query.TryGetValue(nameof(PrimaryPharmacy), out var pharmacy))
        {
            // A value of any other type sets the pharmacy to null.
            PrimaryPharmacy = pharmacy as CvsPrimaryPharmacyResult;
        }
    }

    /// <summary>
    /// Prices the drug at the primary pharmacy; a failed call, or no drug, leaves no results.
    /// </summary>
    public override async Task InitializeAsync()
    {
        IsLoading = true;
        await FetchFamilyAsync();
        // The retail sub-drug is preferred; the mail one is used only when no retail sub-drug
        // exists.
        var subDrug = _drug?.RetailDrug ?? _drug?.MailDrug;
        // With no family or no sub-drug the call is skipped and every list ends up empty; without
        // a primary pharmacy the pharmacy id is null.
        var result = Family is null || subDrug is null ? null : await _cvsService.CvsPriceADrugAsync(Family, subDrug, PrimaryPharmacy?.PharmacyId);
        var drugs = result?.Plans?.SelectMany(p => new[] { p.BrandDrug, p.GenericDrug }).Where(d => d is not null).ToList() ?? [];

        CvsMailDrugList = Prices(drugs, d => d.MailPrice);
        CvsRetailDrugList = Prices(drugs, d => d.RetailPrice);
        CvsSpecialtyDrugList = Prices(drugs, d => d.SpecialtyPrice);
        // A null or empty reject list counts as not rejected. MinBy keeps the first of equal
        // costs, so mail wins over retail and retail over specialty, and it returns null when
        // every price is rejected.
        TopCvsPriceADrug = CvsMailDrugList.Concat(CvsRetailDrugList).Concat(CvsSpecialtyDrugList)
            .Where(p => p.Price.RejectMessage is not { Count: > 0 })
            .MinBy(p => Cost(p.Price.CostToday));
        // Rejected prices still count here, so results can show while there is no top price.
        HasDrugResults = CvsMailDrugList.Count + CvsRetailDrugList.Count + CvsSpecialtyDrugList.Count > 0;
        IsLoading = false;
    }

    protected override void LogPageViewAnalyticsEvent() =>
        LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - View - Drug Cost Results Page",
            "core_drug-cost-and-pharmacy-search_drug-cost-results-page-view");

    [RelayCommand]
    private Task CostDetail(PriceADrugModel drugPrice) =>
        drugPrice is null ? Task.CompletedTask : GoToAsync(PageNameConstants.DrugCostDetailsPage, new Dictionary<string, object> { { nameof(PriceADrugModel), drugPrice } });

    /// <summary>
    /// Shows why CVS could not price the drug this way.
    /// </summary>
    [RelayCommand]
    private Task ShowDrugRejectionMessages(PriceADrugModel drugPrice)
    {
        // Blank descriptions are dropped and the rest are joined one per line; with none left, no
        // dialog opens.
        var messages = drugPrice?.Price?.RejectMessage?.Select(m => m.SettlementDescription).Where(m => !string.IsNullOrWhiteSpace(m)).ToList();
        return messages is { Count: > 0 } ? _dialogService.DisplayAlert(drugPrice.DrugName, string.Join("\n", messages), "OK") : Task.CompletedTask;
    }

    [RelayCommand]
    private async Task Action(DrugPharmacyActionType actionType)
    {
        if (actionType == DrugPharmacyActionType.PharmacySearch)
            await PharmacySearch();
    }

    [RelayCommand]
    private Task PharmacySearch() => GoToAsync("PharmacySearchPage");

    [RelayCommand]
    private Task RefineSearch() => NavigationService.PopAsync();

    [RelayCommand]
    private Task RefineCurrentSearch() => NavigationService.PopAsync();

    /// <summary>
    /// Back to the search page with the search cleared.
    /// </summary>
    [RelayCommand]
    private Task PriceNewDrug() => GoToAsync("..", new Dictionary<string, object> { { "ClearDrugSearch", true } });

    /// <summary>
    /// One model per drug priced in this channel, titled with the name, strength and form;
    /// CostSavings copies CostToday.
    /// </summary>
    private static ObservableCollection<PriceADrugModel> Prices(IEnumerable<PriceADrug> drugs, Func<PriceADrug, DrugPrice> price) =>
        new(drugs.Where(d => price(d) is not null).Select(d => new PriceADrugModel
        {
            DrugName = string.Join(" ", new[] { d.DrugName, d.DrugStrength, d.DrugForm }.Where(s => !string.IsNullOrWhiteSpace(s))),
            Price = price(d),
            CostSavings = price(d).CostToday,
        }));

    /// <summary>
    /// Parsed with invariant culture: "12.50" gives 12.50, while null or "N/A" gives
    /// decimal.MaxValue, so unpriced entries rank last.
    /// </summary>
    private static decimal Cost(string amount) =>
        decimal.TryParse(amount, NumberStyles.Currency, CultureInfo.InvariantCulture, out var value) ? value : decimal.MaxValue;
}
