/*
 * Backs an error screen: it logs a page-view event and offers a command that logs a click and then
 * dials a fixed support number through the communication service.
 */
using System;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class VirtualCareSytanixErrorViewModel : ViewModelBase
{
    private ITestableLogger<VirtualCareSytanixErrorViewModel> _logger;

    public VirtualCareSytanixErrorViewModel(IAnalyticsService analyticsService, ICommunicationService communicationService, INavigationService navigationService, ITestableLogger<VirtualCareSytanixErrorViewModel> logger)
        : base(communicationService, logger, navigationService, null, analyticsService)
    {
        // The logger also goes to the base class; this field keeps it for the error logged when
        // contacting support fails.
        _logger = logger;
    }

    /// <summary>
    /// Sends the view event with no extra properties, under both a display name and an event id.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent() => LogAnalyticsEvent("VirtualCare (Mobile) - View - SSO Error Screen", "core_virtual-care_error-screen-view", null);
 
    [RelayCommand]
    private void ContactSupport()
    {
        // Analytics and dialing share one try, so a logging failure also skips the call; either
        // failure is only logged.
        try
        {
            LogAnalyticsEvent("VirtualCare (Mobile) - Click - Care Coordinator Number", "core_virtual-care_care-coordinator-number", null);
            CommunicationService.MakePhoneCall("1-800-555-0100");
        }
        catch(Exception ex)
        {
            _logger.LogError(ex, "Failed to contact support.");
        }
    }
}
