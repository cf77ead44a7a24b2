/*
 * Backs a screen that confirms a change of primary care provider. It receives the chosen provider
 * through Shell query attributes and sets a display effective date during initialization. It also
 * exposes commands bound to the page, each of which records an analytics event. Cancel returns to
 * the previous page, and confirm navigates to an absolute route that puts the dashboard under the
 * login page. The directions and dialer commands only log; the page-view and back-button events
 * come from overrides of ViewModelBase hooks.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class ConfirmPCPViewModel : ViewModelBase
{
    /// <summary>
    /// Set only in ApplyQueryAttributes; it keeps its default null unless the query carries a
    /// non-null provider.
    /// </summary>
    [ObservableProperty]
    private PrimaryCareProviderModel _primaryCareProvider;

    [ObservableProperty]
    private string _effectiveDate = string.Empty;

    /// <summary>
    /// The command below reads the current value, so it logs the check event when this is true and
    /// the uncheck event otherwise.
    /// </summary>
    [ObservableProperty]
    private bool _isCheckedEmailCopy = false;

    public ConfirmPCPViewModel(
        ICommunicationService communicationService,
        ITestableLogger<ConfirmPCPViewModel> logger,
        INavigationService navigationService,
        IAnalyticsService analyticsService)
        : base(
        communicationService,
        logger,
        navigationService,
        familyService: null,
        analyticsService: analyticsService)
    {
    }

    public override Task InitializeAsync()
    {
        EffectiveDate = "05/26/2025";

        return base.InitializeAsync();
    }

    [RelayCommand]
    void OnEmailCopyChecked()
    {
        if (IsCheckedEmailCopy)
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Confirm PCP Email Check", "core_change-pcp_confirm-pcp-email-check");
        }
        else
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Confirm PCP Email Uncheck", "core_change-pcp_confirm-pcp-email-uncheck");
        }
    }

    [RelayCommand]
    async Task CancelPCP()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Confirm PCP Cancel Button", "core_change-pcp_confirm-pcp-cancel-button");
        // Back comes from ViewModelBase; the event is logged first, so it is recorded even if
        // navigation fails.
        await Back();
    }

    [RelayCommand]
    async Task ConfirmPCP()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Confirm PCP Confirm Changes Button", "core_change-pcp_confirm-pcp-confirm-changes-button");
        // The leading "//" makes the route absolute, so Shell replaces the navigation stack
        // instead of pushing onto it.
        await GoToAsync($"//{nameof(AppPages.LoginPage)}/{nameof(AppPages.DashboardPage)}");
    }

    [RelayCommand]
    void OpenDirections()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Confirm PCP Get Directions", "core_change-pcp_confirm-pcp-get-directions");
    }

    [RelayCommand]
    void OpenPhoneDialer()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Confirm PCP Call Office", "core_change-pcp_confirm-pcp-call-office");
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A missing key or a null value leaves any provider set earlier unchanged.
        if (query.TryGetValue<PrimaryCareProviderModel>(nameof(AppNavigationParameters.PrimaryCareProvider), out var primaryCareProvider) && primaryCareProvider != null)
        {
            PrimaryCareProvider = primaryCareProvider;
        }

        // Clearing the dictionary stops Shell from applying the same parameters again when the
        // page is revisited.
        query.Clear();
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - View - Confirm PCP Page", "core_change-pcp_confirm-pcp-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("ChangePCP (Mobile) - Click - Confirm PCP Back Arrow Button", "core_change-pcp_confirm-pcp-back-arrow-button");
    }
}
