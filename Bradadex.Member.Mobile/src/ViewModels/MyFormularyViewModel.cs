/*
 * View model for a pharmacy formulary screen. Its two relay commands each log an analytics click
 * event and then navigate through the base GoToAsync with Shell query parameters. One opens the
 * web view page set to the drug list; the other opens the benefits page tagged with the pharmacy
 * tab.
 */
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class MyFormularyViewModel : ViewModelBase
{
    #region Constructors

    public MyFormularyViewModel(ICommunicationService communicationService,
        ITestableLogger<MyFormularyViewModel> logger, INavigationService navigationService,
        IAnalyticsService analyticsService, IFamilyService familyService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
    }

    #endregion

    #region Commands

    /// <summary>
    /// The toolkit generates a GoToViewMyFormularyCommand property from this method for the view to
    /// bind.
    /// </summary>
    [RelayCommand]
    private async Task GoToViewMyFormulary()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - My Formulary View My Formulary",
            "core_pharmacy_myformulary-view-my-formulary-link");

        // The enum value is passed as an object rather than a string, because Shell query
        // parameters carry values unencoded.
        var navigationParameters = new ShellNavigationQueryParameters
        {
            { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.DrugList }
        };

        await GoToAsync(nameof(BaseWebViewPage), navigationParameters);
    }

    [RelayCommand]
    private async Task GoToMyBenefits()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - My Formulary My Benefits Link",
            "core_pharmacy_myformulary-my-benefits-link");

        // nameof(TabType.Pharmacy) yields the string "Pharmacy", so the benefits page receives the
        // tab's name, not the enum value.
        var navigationParameters = new ShellNavigationQueryParameters
        {
            { "BenefitsNavigatedFrom", nameof(TabType.Pharmacy) }
        };

        await GoToAsync(nameof(BenefitsAndCoveragePage), navigationParameters);
    }

    #endregion

    #region Methods

    /// <summary>
    /// No page-specific loading happens here; initialization is left entirely to the base class.
    /// </summary>
    public override Task InitializeAsync()
    {
        return base.InitializeAsync();
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - View - My Formulary Page View",
            "core_pharmacy_myformulary-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - My Formulary Back Button",
            "core_pharmacy_myformulary-back-button");
    }

    #endregion
}
