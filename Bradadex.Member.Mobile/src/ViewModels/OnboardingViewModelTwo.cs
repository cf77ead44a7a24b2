/*
 * View model for onboarding step two, where the member chooses paperless delivery and SMS consent
 * and may enter a mobile number. InitializeAsync loads the profile cached in the onboarding
 * service and sets the toggles from it; turning SMS on pre-fills the number from a stored mobile
 * phone. NextStep validates the number, saves the choices, and sends along both phones so the
 * other stored number is kept. After the save it updates the cached profile and routes to step
 * three, four or five depending on onboarding service flags.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Onboarding;
using Bradadex.Member.Mobile.Services.Authentication;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class OnboardingViewModelTwo : OnboardingViewModelBase
{
    public OnboardingViewModelTwo(IAnalyticsService analyticsService, ICommunicationService communicationService, IFamilyService familyService, INavigationService navigationService,
        ITestableLogger<OnboardingViewModelBase> logger, IBradenoAuthenticationService bradenoAuthenticationService, ILocalizationManager localizationManager, IProfileAndSettingsService profileAndSettingsService, IDialogService dialogService, IOnboardingService onboardingService, IMessengerWrapper messengerWrapper)
        : base(analyticsService, communicationService, familyService, navigationService, logger, bradenoAuthenticationService, localizationManager, onboardingService)
    {
        // ResetMobileNumber runs here so MobilePhoneNumber carries its validation rules before any
        // toggle or NextStep calls Validate.
        _profileAndSettingsService = profileAndSettingsService;
        _dialogService = dialogService;
        _messengerWrapper = messengerWrapper;
        ResetMobileNumber();
    }

    public override async Task InitializeAsync()
    {

        // IsLoading stays true while the profile is loaded, so OnMobilePhoneTextChanged does not
        // log the pre-filled number as a user edit.
        IsLoading = true;

        await base.InitializeAsync();
        GetProfileAndSettings();

        IsLoading = false;
    }

    protected override void SetTitleAndCurrentStep()
    {
        base.SetTitleAndCurrentStep();

        CurrentStep = 2;
        // The lambda fills the localized format with CurrentStep (2) and TotalSteps.
        OnboardingStepTitle = new LocalizedString(() => string.Format(LocalizationManager.Current.GetValue("Onboarding_StepLabel_Two"), CurrentStep, TotalSteps));
    }

    private void GetProfileAndSettings()
    {
        // ProfileSettings is the onboarding service's own object when one is cached, so later
        // writes to that cache reach the same instance.
        ProfileSettings = _onboardingService.ProfileSettings ?? new ProfileAndSettings();

        var currentPlanInfoType = ProfileSettings?.CommunicationPreferences?.PlanInformationAndDocs;
        if (currentPlanInfoType != null)
        {
            // The stored preference is a string, so it is compared case-insensitively with the
            // enum name; for example "email" turns paperless on and "Mail" turns it off.
            PaperlessPreferencesIsToggled = string.Equals(currentPlanInfoType, PlanInfoType.Email.ToString(), StringComparison.OrdinalIgnoreCase);
        }
        else
        {
            // With no stored preference, paperless starts switched on.
            PaperlessPreferencesIsToggled = true;
        }

        var currentConsentStatus = ProfileSettings?.CommunicationPreferences?.SmsConsent?.SmsConsentStatus;
        // OptedOutCarrier counts as on, just like OptedIn; any other status, or no consent record,
        // leaves SMS off.
        SMSPreferencesIsToggled = currentConsentStatus == SmsConsentStatus.OptedIn || currentConsentStatus == SmsConsentStatus.OptedOutCarrier;
        if (SMSPreferencesIsToggled)
        {
            // The member already had SMS on, so switching it off later keeps the pre-filled number
            // instead of clearing it.
            _shouldResetNumberOnToggleOff = false;
            SetMobileNumber();
        }
    }

    private readonly IProfileAndSettingsService _profileAndSettingsService;
    private readonly IDialogService _dialogService;
    private readonly IMessengerWrapper _messengerWrapper;

    [ObservableProperty]
    private bool _paperlessPreferencesIsToggled;

    [ObservableProperty]
    private bool _sMSPreferencesIsToggled;
    [ObservableProperty]
    private ProfileAndSettings _profileSettings;
    [ObservableProperty]
    private ValidatableObject<string> _mobilePhoneNumber = new ValidatableObject<string>();

    [ObservableProperty]
    private bool _isPrimaryPhoneMobile;
    [ObservableProperty]
    private bool _isSecondaryPhoneMobile;

    /// <summary>
    /// Starts true; it becomes false only when the loaded profile already had SMS consent on.
    /// </summary>
    private bool _shouldResetNumberOnToggleOff = true;
    /// <summary>
    /// Limits the field-change analytics event to once per focus; it is cleared on blur and set by
    /// SetMobileNumber so a pre-filled value does not count as an edit.
    /// </summary>
    private bool _hasMobilePhoneEditBeenLogged;

    public override async Task NextStep()
    {
        LogAnalyticsEvent("Onboarding (Mobile) - Click - Step Two Continue Button", "core_onboarding_step-two-continue-button-click");
        UpdateProfileAndSettings body = new UpdateProfileAndSettings()
        {
            PlanInfoAndDocs = PaperlessPreferencesIsToggled ? PlanInfoType.Email : PlanInfoType.Mail,
            SmsConsentStatus = SMSPreferencesIsToggled ? SmsConsentStatus.OptedIn : SmsConsentStatus.OptedOutMember
        };

        // Returns before any save when SMS is on and the number fails validation, asking the view
        // to scroll to the end so the field's error can be seen.
        if (SMSPreferencesIsToggled && !MobilePhoneNumber.Validate())
        {
            _messengerWrapper.Send(new ScrollTo(ScrollTo.ScrollPosition.None, ScrollTo.ScrollPosition.End));
            return;
        }

        PortalContactInformation portalContactInformation = null;

        // The phone block is built whenever the field holds text, even when SMS is off but the
        // number was kept, for example after an earlier opt-in.
        if (!string.IsNullOrEmpty(MobilePhoneNumber.Value))
        {
            var (shouldUpdatePrimary, shouldUpdateSecondary) = DetermineMobilePhoneToUpdate();

            if (shouldUpdatePrimary)
            {
                var alternatePhoneNumber = ProfileSettings?.ContactInformation?.SecondaryPhone?.PhoneNumber;
                // The other stored number is re-sent with dashes re-applied, or as an empty string
                // when none is stored.
                alternatePhoneNumber = !string.IsNullOrEmpty(alternatePhoneNumber) ? ApplyMask(alternatePhoneNumber) : string.Empty;

                portalContactInformation = new PortalContactInformation()
                {
                    PrimaryPhone = MobilePhoneNumber.Value,
                    PrimaryPhoneType = PortalPhoneType.Mobile,
                    AlternatePhone = alternatePhoneNumber,
                    AlternatePhoneType = IsSecondaryPhoneMobile ? PortalPhoneType.Mobile : PortalPhoneType.Home
                };
            }

            // DetermineMobilePhoneToUpdate never returns true for both slots, so only one of the
            // two blocks runs.
            if (shouldUpdateSecondary)
            {
                var primaryPhoneNumber = ProfileSettings?.ContactInformation?.PrimaryPhone?.PhoneNumber;
                primaryPhoneNumber = !string.IsNullOrEmpty(primaryPhoneNumber) ? ApplyMask(primaryPhoneNumber) : string.Empty;

                portalContactInformation = new PortalContactInformation()
                {
                    PrimaryPhone = primaryPhoneNumber,
                    PrimaryPhoneType = IsPrimaryPhoneMobile ? PortalPhoneType.Mobile : PortalPhoneType.Home,
                    AlternatePhone = MobilePhoneNumber.Value,
                    AlternatePhoneType = PortalPhoneType.Mobile
                };
            }
        }
        body.PortalContactInformation = portalContactInformation;

        var result = await _profileAndSettingsService.UpdateProfileAndSettingsAsync(body);
        if (result)
        {
            LogAnalyticsEvent("Onboarding (Mobile) - View - Comm Preferences Save Success Message", "core_onboarding_comm_preferences_save-success");
            await _dialogService.DisplaySnackbarAsync(LocalizationManager.Current.GetValue("Common_SuccessSnackBarAlt"), SnackbarType.Default, null, null);
            // Copies the saved choices into the cached profile so later onboarding steps see them.
            SetProfiletAndSettingInOnboardingService(body);
            // The short delay leaves the snackbar visible before navigation replaces the page.
            await Task.Delay(500);
            await GoToOnboardingNextPageAsync();
        }
        else
        {
            LogAnalyticsEvent("Onboarding (Mobile) - View - Comm Preferences Save Error Message", "core_onboarding_comm_preferences_save-error");
            await _dialogService.DisplaySnackbarAsync(LocalizationManager.Current.GetValue("Common_Profile_And_Settings_Error_Message"), SnackbarType.Alert, null,
                () => {LogAnalyticsEvent("Onboarding (Mobile) - Click - Comm Preferences Save Error Message Close", "core_onboarding_comm_preferences_save-error-close");});
            await Task.Delay(500);
            // A failed save still moves on to the next page, after the alert snackbar, whose close
            // callback logs its own event.
            await GoToOnboardingNextPageAsync();
        }
    }

    private async Task GoToOnboardingNextPageAsync()
    {
        // With key benefits suppressed, the flow skips page three and goes to page four, the ID
        // card page, only when the card has finished loading and is not suppressed. Otherwise
        // pending service calls are cancelled and it goes to page five.
        if (_onboardingService.ShouldSuppressKeyBenefits)
        {
            if (!_onboardingService.IsIdCardLoading && !_onboardingService.ShouldSuppressIdCard)
            {
                await GoToAsync("OnboardingPageFour");
            }
            else
            {
                _onboardingService.CancelApiCalls();
                await GoToAsync("OnboardingPageFive");
            }
        }
        else
        {
            await GoToAsync("OnboardingPageThree");
        }
    }

    /// <summary>
    /// Strips dashes and reformats the digits with the PhoneNumberFormatter converter using the
    /// ###-###-#### mask, for example "555-123-4567" becomes "5551234567" before conversion. Input
    /// that is empty or only dashes returns an empty string.
    /// </summary>
    private string ApplyMask(string input)
    {
        var phoneNumberFormatter = new PhoneNumberFormatter();
        var mask = "###-###-####";
        var phoneNumber = input.Replace("-", string.Empty, StringComparison.OrdinalIgnoreCase);

        if (string.IsNullOrWhiteSpace(phoneNumber))
            return string.Empty;

        var formattedInput = phoneNumberFormatter.Convert(phoneNumber, typeof(string), mask, CultureInfo.InvariantCulture);

        return (string)formattedInput;
    }

    [RelayCommand]
    private void TogglePaperlessPreferences()
    {
        // The command runs after the binding has flipped the value, so true here means the member
        // just opted in.
        if (PaperlessPreferencesIsToggled)
        {
            LogAnalyticsEvent("Onboarding (Mobile) Click - Step Two Paperless Opt In", "core_onboarding_step-two-paperless-optin-click");
        }
        else
        {
            LogAnalyticsEvent("Onboarding (Mobile) Click - Step Two Paperless Opt Out", "core_onboarding_step-two-paperless-optout-click");
        }
    }

    [RelayCommand]
    private void ToggleSMSPreferences()
    {
        if (SMSPreferencesIsToggled)
        {
            // Turning SMS on pre-fills the field from a stored mobile phone, if any.
            SetMobileNumber();
            LogAnalyticsEvent("Onboarding (Mobile) Click - Step Two SMS Opt In", "core_onboarding_step-two-sms-optin-click");
        }
        else
        {
            // Clearing replaces MobilePhoneNumber with a fresh, empty validatable object, which
            // also drops any shown validation error.
            if (_shouldResetNumberOnToggleOff) { ResetMobileNumber(); }
            LogAnalyticsEvent("Onboarding (Mobile) Click - Step Two SMS Opt Out", "core_onboarding_step-two-sms-optout-click");
        }
    }

    [RelayCommand]
    private void OnMobilePhoneFocusChange(bool isFocused)
    {
        if (!isFocused)
        {
            // Validating on blur shows the error as soon as the field loses focus, not only on
            // Continue.
            MobilePhoneNumber.Validate();
            _hasMobilePhoneEditBeenLogged = false;
        }
        else
        {
            LogAnalyticsEvent("Onboarding (Mobile) Click - Step Two Mobile Phone Field", "core_onboarding_step-two-mobile-phone-enter-click");
        }
    }

    [RelayCommand]
    void OnMobilePhoneTextChanged()
    {
        // Text changes raised while the page is still setting up are ignored.
        if (!IsInitialized)
        {
            return;
        }

        if (!_hasMobilePhoneEditBeenLogged && !IsLoading && !string.IsNullOrEmpty(MobilePhoneNumber.Value))
        {
            LogAnalyticsEvent("Onboarding (Mobile) Change - Step Two Mobile Phone Field", "core_onboarding_step-two-mobile-phone-enter-change");
            _hasMobilePhoneEditBeenLogged = true;
        }
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Onboarding (Mobile) - View - Step Two", "core_onboarding_step-two-page-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Onboarding (Mobile) - Click - Step Two Back", "core_onboarding_step-two-back-click");
    }

    public override Task GoToDashboard()
    {
        LogAnalyticsEvent("Onboarding (Mobile) - Click - Step Two Close", "core_onboarding_step-two-close-click");
        return base.GoToDashboard();
    }

    /// <summary>
    /// Builds a new empty field with two rules, a phone-format rule added first and a not-empty
    /// rule second, so every later Validate call checks both.
    /// </summary>
    private void ResetMobileNumber()
    {
        MobilePhoneNumber = new ValidatableObject<string>()
        {
            Value = string.Empty
        };
        MobilePhoneNumber.Validations.Add(new IsValidPhoneNumber<string>
        {
            ValidationMessage = new LocalizedString("Onboarding_Step_Two_MobilePhoneNumberValid_Error_Msg")
        });
        MobilePhoneNumber.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new LocalizedString("Onboarding_Step_Two_MobilePhoneNumber_Error_Msg")
        });
    }

    private string GetExistingMobileNumber()
    {
        // Besides finding the number, this sets IsPrimaryPhoneMobile and IsSecondaryPhoneMobile,
        // which NextStep later uses as the phone types of the number it does not replace.
        var primaryPhone = ProfileSettings?.ContactInformation?.PrimaryPhone;
        var secondaryPhone = ProfileSettings?.ContactInformation?.SecondaryPhone;

        var hasSecondaryPhone = !string.IsNullOrWhiteSpace(secondaryPhone?.PhoneNumber);
        var hasPrimaryPhone = !string.IsNullOrWhiteSpace(primaryPhone?.PhoneNumber);

        IsPrimaryPhoneMobile = primaryPhone?.PhoneType == PortalPhoneType.Mobile.ToString();
        IsSecondaryPhoneMobile = secondaryPhone?.PhoneType == PortalPhoneType.Mobile.ToString();

        // A mobile primary phone wins over a mobile secondary; when neither stored phone is a
        // non-blank mobile the result is empty and the field is left unchanged.
        if (hasPrimaryPhone && IsPrimaryPhoneMobile)
        {
            return primaryPhone?.PhoneNumber;
        }

        if (hasSecondaryPhone && IsSecondaryPhoneMobile)
        {
            return secondaryPhone?.PhoneNumber;
        }
        return string.Empty;

    }

    /// <summary>
    /// Picks the slot the entered number goes into. It picks the secondary slot only when a phone
    /// is stored and the primary type is exactly "Home"; for example, Home primary with a number
    /// and no secondary gives (false, true), while no phones, a Mobile primary, or any other
    /// primary type gives (true, false).
    /// </summary>
    private (bool ShouldUpdatePrimary, bool ShouldUpdateSecondary) DetermineMobilePhoneToUpdate()
    {
        var primaryPhone = ProfileSettings?.ContactInformation?.PrimaryPhone;
        var secondaryPhone = ProfileSettings?.ContactInformation?.SecondaryPhone;

        var hasPrimaryPhone = !string.IsNullOrWhiteSpace(primaryPhone?.PhoneNumber);
        var hasSecondaryPhone = !string.IsNullOrWhiteSpace(secondaryPhone?.PhoneNumber);

        var isPrimaryPhoneMobile = primaryPhone?.PhoneType == PortalPhoneType.Mobile.ToString();
        var isPrimaryPhoneHome = primaryPhone?.PhoneType == PortalPhoneType.Home.ToString();

        if (!hasPrimaryPhone && !hasSecondaryPhone)
        {
            return (true, false);
        }

        if (isPrimaryPhoneMobile)
        {
            return (true, false);
        }
        if (isPrimaryPhoneHome)
        {
            return (false, true);
        }
        return (true, false);
    }

    private void SetMobileNumber()
    {

        var existingMobileNumber = GetExistingMobileNumber();

        if (!string.IsNullOrEmpty(existingMobileNumber))
        {
            // Set before assigning Value, so the text-changed command triggered by the assignment
            // does not log an edit.
            _hasMobilePhoneEditBeenLogged = true;
            MobilePhoneNumber.Value = existingMobileNumber;
        }
    }

    private void SetProfiletAndSettingInOnboardingService(UpdateProfileAndSettings body)
    {
        // Only objects already in the cache are patched; a missing SmsConsent record or phone
        // entry is not created.
        if (_onboardingService.ProfileSettings?.CommunicationPreferences is CommunicationPreferencesSection communicationPreferences)
        {
            if (communicationPreferences.SmsConsent != null)
            {
                communicationPreferences.SmsConsent.SmsConsentStatus = body.SmsConsentStatus;
            }
            // The plan preference is stored as the enum name, the same form GetProfileAndSettings
            // compares against.
            communicationPreferences.PlanInformationAndDocs = body.PlanInfoAndDocs.ToString();
        }
        if (body.PortalContactInformation != null && ProfileSettings?.ContactInformation != null)
        {
            if (_onboardingService.ProfileSettings?.ContactInformation != null)
            {
                // The preference writes above leave the phone types alone, so this picks the same
                // slot NextStep used for the request.
                var (shouldUpdatePrimary, shouldUpdateSecondary) = DetermineMobilePhoneToUpdate();

                if (shouldUpdatePrimary)
                {
                    if (_onboardingService.ProfileSettings?.ContactInformation?.PrimaryPhone != null)
                    {
                        // The cache gets the number as typed, without the dash mask used for the
                        // other phone in the request.
                        _onboardingService.ProfileSettings.ContactInformation.PrimaryPhone.PhoneNumber = MobilePhoneNumber.Value;
                    }
                }
                if (shouldUpdateSecondary)
                {
                    if (_onboardingService.ProfileSettings?.ContactInformation?.SecondaryPhone != null)
                    {
                        _onboardingService.ProfileSettings.ContactInformation.SecondaryPhone.PhoneNumber = MobilePhoneNumber.Value;
                    }
                }
            }
        }

    }
}
