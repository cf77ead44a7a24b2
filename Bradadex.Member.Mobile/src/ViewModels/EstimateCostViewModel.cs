/*
 * Backs the treatment-cost estimate screen. Its one command records an analytics click and then
 * opens the shared web view page set to the treatment-cost estimate type. The two overrides give
 * the base class this screen's page-view and back-arrow analytics events.
 */
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class EstimateCostViewModel : ViewModelBase
{
  private readonly ITestableLogger<EstimateCostViewModel> _logger;
  private readonly ILocalizationManager _localizationManager;

  public EstimateCostViewModel(
    IAnalyticsService analyticsService,
    IFamilyService familyService,
    ICommunicationService communicationService,
    INavigationService navigationService,
    ITestableLogger<EstimateCostViewModel> logger,
    ILocalizationManager localizationManager)
      : base(
        communicationService,
        logger,
        navigationService,
        familyService,
        analyticsService)
  {
    _logger = logger;
    _localizationManager = localizationManager;
  }

  [RelayCommand]
  public async Task EstimateCost()
  {
    // The click is logged before navigation starts, so it is recorded even if GoToAsync fails.
    LogAnalyticsEvent("EstimateTreatmentCosts (Mobile) - Click - Estimate Costs Button",
      "core_estimate-treatment-costs_estimate-costs-button");

    // Go to estimate costs screen
    ShellNavigationQueryParameters parameters = new()
    {
      { nameof(BaseWebViewViewModel.BaseWebViewPageType), BaseWebViewViewModel.BaseWebViewPageType.EstimateTreatmentCosts }
    };

    // The parameter key is the property's name, so the web view page model can bind the page type
    // to its property of that name.
    await GoToAsync("BaseWebViewPage", parameters);
  }

  protected override void LogBackButtonAnalyticsEvent() =>
    LogAnalyticsEvent("EstimateTreatmentCosts (Mobile) - Click - Back Arrow Button",
      "core_estimate-treatment-costs_back-arrow-button");

  protected override void LogPageViewAnalyticsEvent() =>
    LogAnalyticsEvent("EstimateTreatmentCosts (Mobile) - View - Estimate Treatment Costs Page",
      "core_estimate-treatment-costs_page-view");
}
