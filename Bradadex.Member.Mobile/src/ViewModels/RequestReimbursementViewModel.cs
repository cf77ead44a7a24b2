/*
 * Drives the address-confirmation step of a reimbursement request. It loads the member's mailing
 * and home addresses and works out the member's user group. Members whose group matches Roles.Tpa
 * may go on to edit the address; everyone else gets a group-specific "cannot edit" popup. Query
 * attributes can supply the addresses directly instead of fetching them. SetPopupText must run
 * after DetermineUserGroup, because the popup text, analytics pairs and continue action all depend
 * on UserGroup.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class RequestReimbursementViewModel : WellBeingViewModelBase
{
    private readonly IProfileAndSettingsService _profileAndSettingsService;
    private readonly IPreferences _preferences;
    private readonly IFamilyService _familyService;
    private readonly ITestableLogger<RequestReimbursementViewModel> _logger;
    private readonly IDialogService _dialogService;
    private readonly ILocalizationManager _localizationManager;
    private readonly ICommunicationService _communicationService;
    private readonly IConfigService _configService;

    /// <summary>
    /// True only after DetermineUserGroup matches Roles.Tpa. It decides whether
    /// GoToUpdateAddressPage navigates to the edit page or shows the info modal.
    /// </summary>
    [ObservableProperty]
    private bool _canUpdateAddressAndPhone;

    [ObservableProperty]
    private CommunicationPreferences _memberCommunicationPreferences;

    [ObservableProperty]
    private string _updateMailAddressIcon;

    [ObservableProperty]
    private string _userGroup;

    /// <summary>
    /// Runs when the user confirms the confirm-style popup. SetPopupText assigns it, and it stays
    /// null for "Employer" or an unmatched group, so callers must check for null first.
    /// </summary>
    private Func<Task> ContinueAction { get; set; }

    [ObservableProperty]
    private string _descriptionText = string.Empty;

    [ObservableProperty]
    private string _buttonText;

    [ObservableProperty]
    private bool _hideCancelButton;

    /// <summary>
    /// Each tuple holds an analytics name and an event id for the modal's cancel, continue and view
    /// events. They start empty and are replaced per user group by SetPopupText.
    /// </summary>
    private (string heapName, string heapEventId) _heapValuesCancel = (string.Empty, string.Empty);
    private (string heapName, string heapEventId) _heapValuesContinue = (string.Empty, string.Empty);
    private (string heapName, string heapEventId) _heapValuesView = (string.Empty, string.Empty);

    public RequestReimbursementViewModel(
        ICommunicationService communicationService,
        INavigationService navigationService,
        ITestableLogger<RequestReimbursementViewModel> logger,
        IAnalyticsService analyticsService,
        IProfileAndSettingsService profileAndSettingsService,
        IPreferences preferences,
        IFamilyService familyService,
        IDialogService dialogService,
        ILocalizationManager localizationManager,
        IConfigService configService)
        : base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager, familyService)
    {
        // The page starts in its loading state until InitializeAsync finishes, and the info icon
        // applies until a Roles.Tpa member switches it to "edit".
        IsLoading = true;
        UpdateMailAddressIcon = "info";
        _profileAndSettingsService = profileAndSettingsService;
        _preferences = preferences;
        _logger = logger;
        _familyService = familyService;
        _dialogService = dialogService;
        _localizationManager = localizationManager;
        _communicationService = communicationService;
        _configService = configService;
    }

    private const string PageType = "Well-Being";

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);

        // When addresses come back through navigation, they replace the current ones without a
        // service call. The non-null path returns before any await, so the property is set even
        // though the returned task is not awaited.
        if (query.TryGetValue("UpdateAddressAddresses", out var value) && value is CommunicationPreferences communicationPreferences)
        {
            LoadCommunicationPreferences(communicationPreferences);
        }
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Resets to loading and non-editable each time the view appears, so nothing stays editable
        // until the user group is worked out again.
        IsLoading = true;
        CanUpdateAddressAndPhone = false;
    }

    public override async Task InitializeAsync()
    {
        // The family and the profile are fetched concurrently. DetermineUserGroup needs Family, so
        // it must run only after both tasks complete.
        await Task.WhenAll(FetchFamilyAsync(), LoadCommunicationPreferences());

        DetermineUserGroup();
        SetPopupText();
        IsLoading = false;
    }

    /// <summary>
    /// Takes one of two paths: a supplied preferences object is used as is, while null fetches the
    /// profile from the service. Exceptions are logged and swallowed, which leaves
    /// MemberCommunicationPreferences unchanged.
    /// </summary>
    private async Task LoadCommunicationPreferences(CommunicationPreferences communicationPreferences = null)
    {
        try
        {
            if (communicationPreferences != null)
            {
                MemberCommunicationPreferences = communicationPreferences;
                return;
            }

            var response = await _profileAndSettingsService.GetProfileAndSettingsAsync();

            // The two status checks are independent flags. A null response or a missing
            // ApiException sets neither, and execution carries on to build the preferences either
            // way.
            if (response?.ApiException?.StatusCode is 500)
            {
                ShowApiError = true;
            }

            if (response?.ApiException?.StatusCode is 404)
            {
                AccountNotReady = true;
            }

            // Always builds a fresh object, even on an error response. Any null along the response
            // chain yields null addresses rather than an exception.
            MemberCommunicationPreferences = new()
            {
                MailingAddress = response?.Value?.ContactInformation?.MailingAddress,
                HomeAddress = response?.Value?.ContactInformation?.HomeAddress,
            };
        }
        catch (Exception exception)
        {
            LogError("Error loading ProfileAndSettingsService", exception);
        }
    }

    private void DetermineUserGroup()
    {
        // Reads the stored access code, with an empty string as the default when none is saved.
        // Family uses it to derive the group.
        var accessToken = _preferences.Get("AccessCode", string.Empty);
        // A null Family, or a null result from it, becomes an empty string, so no case in
        // SetPopupText matches.
        UserGroup = Family?.DetermineUserGroup(accessToken) ?? string.Empty;

        // Only this group unlocks editing. Every other group keeps CanUpdateAddressAndPhone false
        // and the "info" icon set by the constructor.
        if (UserGroup == Roles.Tpa)
        {
            CanUpdateAddressAndPhone = true;
            UpdateMailAddressIcon = "edit";
        }
    }

    /// <summary>
    /// Logs the view event first, then shows one of two popup styles, depending on the group, using
    /// the text prepared by SetPopupText.
    /// </summary>
    private async Task DisplayCannotEditInfoModal()
    {
        LogAnalyticsEvent(_heapValuesView.heapName, _heapValuesView.heapEventId, new Dictionary<string, string>()
        {
            {"key_PageType", PageType},
        });

        // "Employer" gets a single-button info popup. Its callback logs the continue event, and no
        // ContinueAction runs.
        if (UserGroup == "Employer")
        {
            await _dialogService.DisplayInfoPopup(StringHelper.FormatString(new (string, ISpanOptions)[] { (DescriptionText, IDialogService.DialogBodyText) }), DialogIcon.Info, () => LogAnalyticsEvent(_heapValuesContinue.heapName, _heapValuesContinue.heapEventId,
                new Dictionary<string, string>()
                {
                    {"key_PageType", PageType},
                }));
        }
        else
        {
            // Other groups get a confirm popup whose accept button uses the group-specific
            // ButtonText and whose cancel button uses localized common text. The result picks
            // which analytics pair is logged.
            bool confirmed = await _dialogService.DisplayConfirmPopupAsync(StringHelper.FormatString(new (string, ISpanOptions)[] { (DescriptionText, IDialogService.DialogBodyText) }),
                ButtonText, _localizationManager.GetValue("Common_GenericDialog_CancelButtonText"), DialogIcon.Info);

            if (confirmed)
            {
                LogAnalyticsEvent(_heapValuesContinue.heapName, _heapValuesContinue.heapEventId,
                    new Dictionary<string, string>()
                    {
                        {"key_PageType", PageType},
                    });

                // Guards against a null ContinueAction. It is null, for example, for a group
                // string that no case in SetPopupText matches.
                if (ContinueAction != null)
                {
                    await ContinueAction();
                }
            }
            else
            {
                LogAnalyticsEvent(_heapValuesCancel.heapName, _heapValuesCancel.heapEventId,
                    new Dictionary<string, string>()
                    {
                        {"key_PageType", PageType},
                    });
            }
        }
    }

    /// <summary>
    /// Maps UserGroup to the modal's text, button label, analytics pairs and continue action. Each
    /// case sets only what it uses, and nothing is reset first. An unmatched group leaves earlier
    /// values in place, so DescriptionText stays at its empty default on first use.
    /// </summary>
    public void SetPopupText()
    {
        switch (UserGroup)
        {
            case "BRADADEX":
            {
                _heapValuesCancel = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact Us Modal Cancel Button", "core_profile-settings_cannot-edit-contact-us-modal-cancel-button");
                _heapValuesContinue = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact Us Modal Contact Us Button", "core_profile-settings_cannot-edit-contact-us-modal-contact-us-button");
                _heapValuesView = ("Profile&Settings (Mobile) - View - Cannot Edit Contact Us Modal", "core_profile-settings_cannot-edit-contact-us-modal-view");

                DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_TermedSubscriberAndDependent");
                ButtonText = _localizationManager.GetValue("Common_ContactUs");
                // Navigates within the app to the contact page, whereas the regional cases below
                // open an external site through the communication service.
                ContinueAction = async () => await GoToAsync("ContactUsPage");
                break;
            }

            case "Social Services":
            {
                _heapValuesCancel = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact Social Services Modal Cancel Button", "core_profile-settings_cannot-edit-contact-social-services-modal-cancel-button");
                _heapValuesContinue = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact Social Services Modal Contact Social Services Button", "core_profile-settings_cannot-edit-contact-social-services-modal-contact-social-services-button");
                _heapValuesView = ("Profile&Settings (Mobile) - View - Cannot Edit Contact Social Services Modal", "core_profile-settings_cannot-edit-contact-social-services-modal-view");

                DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_MedicaidSocialServices");
                ButtonText = _localizationManager.GetValue("Profile_ModalButton_SocialServices");
                ContinueAction = async () => await _communicationService.OpenAsync("https://www.health.ny.gov/health_care/medicaid/ldss");
                break;
            }

            case "New York":
            {
                _heapValuesCancel = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact NYSOH Modal Cancel Button", "core_profile-settings_cannot-edit-contact-nysoh-modal-cancel-button");
                _heapValuesContinue = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact NYSOH Modal Contact NYSOH Button", "core_profile-settings_cannot-edit-contact-nysoh-modal-contact-nysoh-button");
                _heapValuesView = ("Profile&Settings (Mobile) - View - Cannot Edit Contact NYSOH Modal", "core_profile-settings_cannot-edit-contact-nysoh-modal-view");

                DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_MedicaidNY");
                ButtonText = _localizationManager.GetValue("Profile_ModalButton_NYStateHealth");
                ContinueAction = async () => await _communicationService.OpenAsync("https://nystateofhealth.ny.gov");
                break;
            }

            case "Vermont":
            {
                _heapValuesCancel = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact VHC Modal Cancel Button", "core_profile-settings_cannot-edit-contact-vhc-modal-cancel-button");
                _heapValuesContinue = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact VHC Modal Contact VHC Button", "core_profile-settings_cannot-edit-contact-vhc-modal-contact-vhc-button");
                _heapValuesView = ("Profile&Settings (Mobile) - View - Cannot Edit Contact VHC Modal", "core_profile-settings_cannot-edit-contact-vhc-modal-view");

                DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_VermontExchange");
                ButtonText = _localizationManager.GetValue("Profile_ModalButton_VermontHealth");
                ContinueAction = async () => await _communicationService.OpenAsync("https://portal.healthconnect.vermont.gov/");
                break;
            }

            // This case sets no cancel pair or ContinueAction. The info popup uses neither, and
            // HideCancelButton marks the single-button layout.
            case "Employer":
            {
                _heapValuesView = ("Profile&Settings (Mobile) - View - Cannot Edit Contact Employer Modal", "core_profile-settings_cannot-edit-contact-employer-modal-view");
                _heapValuesContinue = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact Employer Modal OK Button", "core_profile-settings_cannot-edit-contact-employer-modal-ok-button");

                DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_Employer");
                ButtonText = _localizationManager.GetValue("Common_Ok");
                HideCancelButton = true;
                break;
            }

            // A dependent is pointed at the ID card page, using the same navigation helper as the
            // "BRADADEX" case.
            case "Dependent":
            {
                _heapValuesView = ("Profile&Settings (Mobile) - View - Cannot Edit Contact Subscriber Modal", "core_profile-settings_cannot-edit-contact-subscriber-modal-view");
                _heapValuesContinue = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact Subscriber Modal View ID Card Button", "core_profile-settings_cannot-edit-contact-subscriber-modal-view-id-card-button");
                _heapValuesCancel = ("Profile&Settings (Mobile) - Click - Cannot Edit Contact Subscriber Modal Cancel Button", "core_profile-settings_cannot-edit-contact-subscriber-modal-cancel-button");

                DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_ContactSubscriber");
                ButtonText = _localizationManager.GetValue("Profile_ModalButton_IdCard");
                ContinueAction = async () => await GoToAsync("IdCardPage");
                break;
            }
        }
    }

    /// <summary>
    /// The command that the generated RelayCommand attribute exposes on the address row. Editing
    /// and the info modal share this one entry point.
    /// </summary>
    [RelayCommand]
    private async Task GoToUpdateAddressPage()
    {
        // The "ProfileAndSettings" feature flag picks between two update-address routes. For
        // example, true sends the member to "UpdateAddressV2Page".
        var navigationPage = _configService.GetFeatureValue("ProfileAndSettings") ? "UpdateAddressV2Page" : "UpdateAddressPage";

        if (CanUpdateAddressAndPhone)
        {
            // Passes the address type, the current addresses and the page type as the origin. A
            // bare object stands in when the preferences are null, so the parameter value is never
            // null.
            await GoToAsync(navigationPage, new ShellNavigationQueryParameters()
            {
                {"UpdateAddressType", "M"},
                {"UpdateAddressAddresses", MemberCommunicationPreferences ?? new object()},
                {"UpdateAddressNavigatedFrom", PageType}
            });
        }
        else
        {
            await DisplayCannotEditInfoModal();
        }
    }

    /// <summary>
    /// Logs the close click before popping. The event is recorded even if the pop fails.
    /// </summary>
    public override async Task Close()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Address Confirmation Close", "core_well-being-reimbursements_confirm-address-close-click");
        await NavigationService.PopAsync();
    }

    /// <summary>
    /// Confirming the address needs no further checks here. It logs the click and moves on to the
    /// purchase-details step.
    /// </summary>
    [RelayCommand]
    private async Task OnConfirmAddress()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Confirm Address Click", "core_well-being-reimbursements_confirm-address-click");
        await GoToAsync("AddPurchaseDetailsPage");
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Address Confirmation Page", "core_well-being-reimbursements_address-confirmation-view");
    }

    /// <summary>
    /// Picks the back-arrow event by page state. While the account-not-ready screen is showing, the
    /// global event is logged instead of the page-specific one, and the method returns early.
    /// </summary>
    protected override void LogBackButtonAnalyticsEvent()
    {
        if (AccountNotReady)
        {
            LogAnalyticsEvent("Global (Mobile) - Click - Getting Account Ready Screen Back Arrow",
                "core_error_getting-account-ready-back-arrow");
            return;
        }

        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Address Confirmation Back",
            "core_well-being-reimbursements_confirm-address-back-click");
    }

    /// <summary>
    /// Logs the account-not-ready view with the page type on every change, whatever the value,
    /// before the base class handles the change. LoadCommunicationPreferences triggers it by
    /// setting AccountNotReady on a 404.
    /// </summary>
    protected override void AccountNotReadyChanged(bool value)
    {
        LogAnalyticsEvent("Global (Mobile) - View - Getting Account Ready Screen", "core_error_getting-account-ready",
            new Dictionary<string, string>
            {
                {"key_PageType", PageType}
            });
        base.AccountNotReadyChanged(value);
    }
}
