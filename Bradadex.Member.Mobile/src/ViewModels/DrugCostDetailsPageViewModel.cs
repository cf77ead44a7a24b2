using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The cost details of one price of a drug: what the member pays today, what the plan pays, the
/// drug's total cost and the supply it is for.
/// </summary>
public partial class DrugCostDetailsPageViewModel : ViewModelBase
{
    [ObservableProperty]
    private PriceADrugModel _drugPrice;

    public DrugCostDetailsPageViewModel(
        ICommunicationService communicationService,
        ITestableLogger<DrugCostDetailsPageViewModel> logger,
        INavigationService navigationService,
        IAnalyticsService analyticsService)
        : base(communicationService, logger, navigationService, null, analyticsService)
    {
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue(nameof(PriceADrugModel), out var drugPrice))
        {
            DrugPrice = drugPrice as PriceADrugModel;
        }
    }

    protected override void LogPageViewAnalyticsEvent() =>
        LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - View - Drug Cost Details Page",
            "core_drug-cost-and-pharmacy-search_drug-cost-details-page-view");
}
