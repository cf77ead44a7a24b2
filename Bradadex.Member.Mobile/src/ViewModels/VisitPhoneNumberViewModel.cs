/*
 * Collects the callback phone number for a virtual care visit. The member MPI and page type arrive
 * as Shell query properties. The number is checked by two rules when the user leaves the field and
 * again on continue. CallVirtualCare first checks the busy state, the validation and the
 * connectivity. It then logs the click and hands the MPI, the number and the signed-in user's
 * email to the Sytanix service, with the base class's response handler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Networking;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Asks for the number the provider calls back on, then opens the SYTANIX visit for the chosen member.
/// </summary>
[QueryProperty(nameof(MemberMpi), "MemberMpi")]
[QueryProperty(nameof(PageType), "VirtualCareType")]
public partial class VisitPhoneNumberViewModel : VirtualCareViewModelBase
{
    private readonly IBradenoAuthenticationService _authenticationService;

    [ObservableProperty]
    private ValidatableObject<string> _phoneNumber = new();

    [ObservableProperty]
    private string _memberMpi;

    [ObservableProperty]
    private string _pageType;

    public VisitPhoneNumberViewModel(IAnalyticsService analyticsService, IBackgroundService backgroundService, ICommunicationService communicationService,
        IConnectivity connectivity, ITestableLogger<VisitPhoneNumberViewModel> logger, IMessengerWrapper messengerWrapper, INavigationService navigationService,
        IConfigService configService, IFamilyService familyService, ISytanixService sytanixService, IWebViewService webViewService,
        IBradenoAuthenticationService authenticationService)
        : base(analyticsService, backgroundService, communicationService, connectivity, sytanixService, webViewService, logger, messengerWrapper, navigationService, configService, familyService)
    {
        _authenticationService = authenticationService;
        // Both rules use the same message, so an empty number and a malformed one show the same
        // text.
        PhoneNumber.Validations.Add(new IsValidPhoneNumber<string> { RuleType = RuleType.OnAction, ValidationMessage = new LocalizedString("VirtualCare_VisitNumberPage_ErrorText") });
        PhoneNumber.Validations.Add(new IsNotNullOrEmptyRule<string> { RuleType = RuleType.OnAction, ValidationMessage = new LocalizedString("VirtualCare_VisitNumberPage_ErrorText") });
    }

    [RelayCommand]
    private void PhoneNumberFocusChange(bool isFocused)
    {
        if (!isFocused)
            PhoneNumber.Validate();
    }

    [RelayCommand]
    private async Task CallVirtualCare()
    {
        // Does nothing while IsBusy is set or while the number fails either rule.
        if (IsBusy || !PhoneNumber.Validate())
            return;

        // Anything short of full internet access, such as local-only or constrained access, leads
        // to the no-network page.
        if (connectivity.NetworkAccess != NetworkAccess.Internet)
        {
            await GoToAsync("NoNetworkErrorPage");
            return;
        }

        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Visit Phone Number Continue Button", "core_virtual-care_visit-phone-number-continue-button",
            new Dictionary<string, string> { { "Context", PageType ?? string.Empty } });
        // A missing MPI or user email is passed as an empty string rather than null.
        _sytanixService.OpenVirtualCare(MemberMpi ?? string.Empty, PhoneNumber.Value, _authenticationService.CurrentlyLoggedInUser?.Email ?? string.Empty, SytanixResponseHandler);
    }
}
