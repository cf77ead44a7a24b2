using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Networking;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Shared by the virtual care view models that open the SYTANIX visit and past visit summaries.
/// </summary>
public abstract partial class VirtualCareViewModelBase : ViewModelBase
{
    protected readonly IBackgroundService _backgroundService;
    protected readonly IConnectivity connectivity;
    protected readonly ISytanixService _sytanixService;
    protected readonly IWebViewService _webViewService;
    protected readonly IMessengerWrapper _messengerWrapper;
    protected readonly IConfigService _configService;

    [ObservableProperty]
    private bool _isValidSessionActive;

    protected VirtualCareViewModelBase(IAnalyticsService analyticsService, IBackgroundService backgroundService, ICommunicationService communicationService,
        IConnectivity connectivity, ISytanixService sytanixService, IWebViewService webViewService, ITestableLogger<ViewModelBase> logger,
        IMessengerWrapper messengerWrapper, INavigationService navigationService, IConfigService configService, IFamilyService familyService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _backgroundService = backgroundService;
        this.connectivity = connectivity;
        _sytanixService = sytanixService;
        _webViewService = webViewService;
        _messengerWrapper = messengerWrapper;
        _configService = configService;
    }

    public override Task InitializeAsync()
    {
        // Summaries and visits are offered only while the member's session is running.
        IsValidSessionActive = _backgroundService.IsSessionActive;
        return base.InitializeAsync();
    }

    partial void OnIsValidSessionActiveChanged(bool value) => OnIsValidSessionActiveChanged();

    protected virtual void OnIsValidSessionActiveChanged() { }

    /// <summary>
    /// A dependent opens their own summaries; a subscriber first picks the member on the member select page.
    /// </summary>
    protected async Task NavigateToSummaries()
    {
        IsBusy = true;
        try
        {
            if (Family is { FamilyRole: "Dependent" or null })
            {
                if (connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await GoToAsync("NoNetworkErrorPage");
                    return;
                }
                _sytanixService.OpenAllVisits(Family.Mpi ?? string.Empty, SytanixResponseHandler);
            }
            else
            {
                await GoToAsync("MemberSelectPage", new ShellNavigationQueryParameters { { "MemberSelectPagePrompt", MemberSelectType.DischargeSummary } });
            }
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Outcome of a SYTANIX visit or summaries view: a member's own error goes to the user error page,
    /// an SDK error to the general error page; closing or timing out needs nothing.
    /// </summary>
    protected Task SytanixResponseHandler(SYTANIXResponseType responseType, SYTANIXErrorType errorType, string message)
    {
        if (responseType == SYTANIXResponseType.SUCCESS)
            return Task.CompletedTask;

        Logger?.LogError(null, $"SYTANIX {errorType}: {message}");
        return errorType switch
        {
            SYTANIXErrorType.USER_EXCEPTION => GoToAsync("VirtualCareSytanixUserErrorPage"),
            SYTANIXErrorType.SYTANIX_EXCEPTION => GoToAsync("VirtualCareSytanixErrorPage"),
            _ => Task.CompletedTask
        };
    }
}
