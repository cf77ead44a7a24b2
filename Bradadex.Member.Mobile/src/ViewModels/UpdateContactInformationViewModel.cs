/*
 * Backs the contact information screen. On initialization it loads the family and the member's
 * profile and settings at the same time, and turns the returned contact data into one
 * CommunicationPreferences object. It then works out a user group, which decides whether address
 * editing is allowed. Commands open the email, phone and address editing pages. Address edits go
 * ahead only when CanUpdateAddressAndPhone is set; otherwise a modal for that group is shown.
 * SetPopupText must run after the group is known, because it fills in the modal text, the button
 * label, the continue action and the analytics name pairs that DisplayCannotEditInfoModal reads
 * later.
 */
#pragma warning disable CA1849 // Nothing important, just HeapInc
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Views;
using Bradadex.Member.Mobile.Views.Profile;

namespace Bradadex.Member.Mobile.ViewModels;
public partial class UpdateContactInformationViewModel : ViewModelBase
{
    private readonly IProfileAndSettingsService _profileAndSettingsService;
    private readonly IDialogService _dialogService;
    private readonly ITestableLogger<UpdateContactInformationViewModel> _logger;
    private readonly IPreferences _preferences;
    private readonly ICommunicationService _communicationService;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Run only when the user accepts the confirm popup. It stays null until SetPopupText matches a
    /// group that assigns it; the Employer branch never assigns it.
    /// </summary>
    private Func<Task>? ContinueAction { get; set; }
    /// <summary>
    /// Sent as the key_PageType value of the modal and account-ready analytics events, and as
    /// UpdateAddressNavigatedFrom when opening an address page.
    /// </summary>
    private const string PageType = "Profile and Settings";

    public UpdateContactInformationViewModel(
        IAnalyticsService analyticsService,
        IFamilyService familyService,
        IProfileAndSettingsService profileAndSettingsService,
        ICommunicationService communicationService,
        IPreferences preferencesService, 
        IDialogService dialogService, 
        INavigationService navigationService,
        ILocalizationManager localizationManager,
        ITestableLogger<UpdateContactInformationViewModel> logger)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _profileAndSettingsService = profileAndSettingsService;
        _preferences = preferencesService;
        _dialogService = dialogService;
        _logger = logger;
        _communicationService = communicationService;
        _localizationManager = localizationManager;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        
        // This is the same key that GoToUpdateAddressPage and GoToUpdateAddressV2Page send. Any
        // value that is not a CommunicationPreferences, such as their plain object placeholder, is
        // ignored.
        if (query.TryGetValue("UpdateAddressAddresses", out object? addressQuery))
        {
            if (addressQuery is CommunicationPreferences communicationPreferences)
            {
                // With a non-null argument, LoadProfileAndSettingsAsync assigns the property
                // before its first await and never calls the service. The returned task is not
                // awaited here.
                LoadProfileAndSettingsAsync(communicationPreferences);
            }
        }
    }
    
    public override async Task InitializeAsync()
    {
        // Both icons start as "info". Only DetermineUserGroup switches them to "edit", and only
        // when it grants edit rights.
        UpdateHomeAddressIcon = "info";
        UpdateMailAddressIcon = "info";

        // The two loads run concurrently. Both must finish before the group is worked out, because
        // DetermineUserGroup reads Family.
        await Task.WhenAll(
            FetchFamilyAsync(),
            LoadProfileAndSettingsAsync()
        );

        UserGroup = DetermineUserGroup();
        // Must come after UserGroup is set, since the modal text and actions depend on the group
        // string.
        SetPopupText(UserGroup);

        // Pairs with OnViewAppearing, which sets IsLoading to true. If either load throws,
        // Task.WhenAll rethrows and this line is not reached.
        IsLoading = false;
    }

  
    private string DetermineUserGroup()
    {
        try
        {
            // Reads the stored access code, or an empty string when none is saved.
            var accessCode = _preferences.Get<string>("AccessCode", string.Empty);
            // Null when Family has not been loaded. The null falls through to the empty-string
            // return below.
            var userType = Family?.DetermineUserGroup(accessCode);
            
            // Only a group string of exactly one space unlocks address and phone editing. Every
            // other result, including empty, leaves the flag false and the icons as "info".
            if (userType == " ")
            {
                CanUpdateAddressAndPhone = true;
                UpdateHomeAddressIcon = "edit";
                UpdateMailAddressIcon = "edit";
            }
            
            return userType ?? string.Empty;
        }
        catch (Exception e)
        {
            // Any failure is logged and treated as an empty group, so SetPopupText matches no
            // branch.
            _logger.LogError(e, "Error in Contact Information Update Page Determine User Groups Method");
            return string.Empty;
        }
    }

    /// <summary>
    /// Gates both address commands. When it is false, they show the cannot-edit modal instead of
    /// navigating.
    /// </summary>
    [ObservableProperty] 
    private bool _canUpdateAddressAndPhone;
    
    [ObservableProperty]
    private CommunicationPreferences? _memberCommunicationPreferences;
    
    [ObservableProperty]
    private string? _updateHomeAddressIcon;

    [ObservableProperty]
    private string? _updateMailAddressIcon;

    [ObservableProperty]
    private string? _userGroup;

    [ObservableProperty]
    private string _descriptionText = string.Empty;

    [ObservableProperty]
    private string? _buttonText;
    
    [ObservableProperty]
    private bool _hideCancelButton;

    private async Task LoadProfileAndSettingsAsync(
        CommunicationPreferences? communicationPreferences = null)
    {
        if (communicationPreferences != null)
        {
            MemberCommunicationPreferences = communicationPreferences;
        }
        else
        {
            var response = await _profileAndSettingsService.GetProfileAndSettingsAsync();

            // A 500 or a 404 from the service sets its error flag. The method still goes on to
            // build a preferences object, with null fields.
            if (response?.ApiException?.StatusCode == 500)
            {
                ShowApiError = true;
            }
         
            if (response?.ApiException?.StatusCode == 404)
            {
                AccountNotReady = true;
            }

            var contactInformation = response?.Value?.ContactInformation;

            // When the phone type is null or not a PortalPhoneType name, TryParse returns false
            // and leaves the default enum value. That return value is ignored.
            Enum.TryParse(contactInformation?.PrimaryPhone?.PhoneType, out PortalPhoneType primaryPhoneType);
            Enum.TryParse(contactInformation?.SecondaryPhone?.PhoneType, out PortalPhoneType alternatePhoneType);

            // Always replaces the current preferences, even after an error response, so stale data
            // from a previous load does not remain.
            MemberCommunicationPreferences = new CommunicationPreferences
            {
                Email = contactInformation?.CommunicationEmail,
                HomeAddress = contactInformation?.HomeAddress,
                MailingAddress = contactInformation?.MailingAddress,
                PhoneNumber = contactInformation?.PrimaryPhone?.PhoneNumber,
                MailingAddressPhoneNumber = contactInformation?.SecondaryPhone?.PhoneNumber,
                PortalContactInformation = new PortalContactInformation
                {
                    PrimaryPhone = contactInformation?.PrimaryPhone?.PhoneNumber,
                    PrimaryPhoneType = primaryPhoneType,
                    AlternatePhone = contactInformation?.SecondaryPhone?.PhoneNumber,
                    AlternatePhoneType = alternatePhoneType
                }
            };
        }
    }

    [RelayCommand]
    private async Task GoToUpdateEmailPage()
    {
        LogAnalyticsEvent("Contact Information (Mobile) - Click - Communication Email Edit Button", "core_contact-info_comm-email-edit-icon");

        // An empty string is sent when no email is loaded, so the query value is never null.
        await GoToAsync(nameof(UpdateEmailPage), new ShellNavigationQueryParameters
        {
            { "UpdateEmailAddress", MemberCommunicationPreferences?.Email ?? string.Empty }
        });
    }

    [RelayCommand]
    private async Task GoToUpdatePhoneNumbersPage()
    {
        LogAnalyticsEvent("Contact Information (Mobile) - Click - Phone Number Edit Button", "core_contact-info_phone-number-edit-icon");
        
        // Sends no query parameters, unlike the email and address pages.
        await GoToAsync(nameof(UpdatePhoneNumbersPage));
    }

    [RelayCommand]
    private async Task GoToUpdateAddressPage(string addressType)
    {
        if (CanUpdateAddressAndPhone)
        {
            // addressType is passed through unchanged. If no preferences are loaded, a bare object
            // is sent in their place; ApplyQueryAttributes here would ignore that object if it
            // came back.
            await GoToAsync(nameof(UpdateAddressPage), new ShellNavigationQueryParameters
            {
                { "UpdateAddressType", addressType },
                { "UpdateAddressAddresses", MemberCommunicationPreferences ?? new object() },
                { "UpdateAddressNavigatedFrom", PageType }
            });
        }
        else
        {
            // Shows a modal whose wording, button and action come from the last SetPopupText call.
            await DisplayCannotEditInfoModal();
        }
    }

    [RelayCommand]
    private async Task GoToUpdateAddressV2Page(string addressType)
    {
        // Same gate and parameters as GoToUpdateAddressPage; only the target page differs.
        if (CanUpdateAddressAndPhone)
        {
            await GoToAsync(nameof(UpdateAddressV2Page), new ShellNavigationQueryParameters
            {
                { "UpdateAddressType", addressType },
                { "UpdateAddressAddresses", MemberCommunicationPreferences ?? new object() },
                { "UpdateAddressNavigatedFrom", PageType }
            });
        }
        else
        {
            await DisplayCannotEditInfoModal();
        }
    }

    private async Task DisplayCannotEditInfoModal()
    {
        // The view event is logged before any popup, using the pair SetPopupText chose.
        LogAnalyticsEvent(_heapValuesView.Item1, _heapValuesView.Item2, new Dictionary<string, string>
        {
            { "key_PageType", PageType }
        });

        // Employer users get a one-button info popup. Its callback logs the continue event, and
        // ContinueAction is never run for this group.
        if (UserGroup == "Employer")
        {
            await _dialogService.DisplayInfoPopup(StringHelper.FormatString((DescriptionText, IDialogService.DialogBodyText)
            ), DialogIcon.Info, () =>
            {
                LogAnalyticsEvent(_heapValuesContinue.Item1, _heapValuesContinue.Item2, new Dictionary<string, string>
                {
                    { "key_PageType", PageType }
                });
            });
        }
        else
        {
            // Every other group, including one SetPopupText did not match, gets a confirm popup.
            // It uses ButtonText as the accept label and a localized cancel label.
            var userAccept = await _dialogService.DisplayConfirmPopupAsync(StringHelper.FormatString((DescriptionText, IDialogService.DialogBodyText)
            ), ButtonText, _localizationManager.GetValue( "Common_GenericDialog_CancelButtonText"), DialogIcon.Info);

            if (userAccept)
            {
                LogAnalyticsEvent(_heapValuesContinue.Item1, _heapValuesContinue.Item2, new Dictionary<string, string>
                {
                    { "key_PageType", PageType }
                });
                // The null check matters because a group string that SetPopupText does not match
                // leaves ContinueAction unset.
                if (ContinueAction != null)
                {
                    await ContinueAction();
                }
            }
            else
            {
                // A declined popup logs only the cancel pair; ContinueAction is not run.
                LogAnalyticsEvent(_heapValuesCancel.Item1, _heapValuesCancel.Item2, new Dictionary<string, string>
                {
                    { "key_PageType", PageType }
                });
            }
        }
    }

    /// <summary>
    /// Each pair supplies the first two arguments of LogAnalyticsEvent. The pairs start as empty
    /// strings and change only in SetPopupText. The Employer branch never sets the cancel pair,
    /// which that group's popup does not use.
    /// </summary>
    private (string, string) _heapValuesCancel = (string.Empty, string.Empty);
    private (string, string) _heapValuesContinue = (string.Empty, string.Empty);
    private (string, string) _heapValuesView = (string.Empty, string.Empty);

    /// <summary>
    /// Each matching branch overwrites the analytics pairs, the modal text and the button label.
    /// Branches other than Employer also set ContinueAction. A group string that matches no branch
    /// leaves all of these as they were.
    /// </summary>
    public void SetPopupText(string userGroup)
    {
        if (userGroup == "BRADADEX")
        {
            _heapValuesCancel = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact Us Modal Cancel Button",
                "core_profile-settings_cannot-edit-contact-us-modal-cancel-button");

            _heapValuesContinue = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact Us Modal Contact Us Button",
                "core_profile-settings_cannot-edit-contact-us-modal-contact-us-button");

            _heapValuesView = new("Profile&Settings (Mobile) - View - Cannot Edit Contact Us Modal",
                "core_profile-settings_cannot-edit-contact-us-modal-view");

            DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_TermedSubscriberAndDependent");
            ButtonText = _localizationManager.GetValue("Common_ContactUs");
            // Continue takes this group to the contact us page inside the app.
            ContinueAction = async () =>
            {
                await GoToAsync(nameof(ContactUsPage));
            };
        }
        else if (userGroup == "Social Services")
        {
            _heapValuesCancel = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact Social Services Modal Cancel Button",
                "core_profile-settings_cannot-edit-contact-social-services-modal-cancel-button");

            _heapValuesContinue = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact Social Services Modal Contact Social Services Button",
                "core_profile-settings_cannot-edit-contact-social-services-modal-contact-social-services-button");

            _heapValuesView = new("Profile&Settings (Mobile) - View - Cannot Edit Contact Social Services Modal",
                "core_profile-settings_cannot-edit-contact-social-services-modal-view");

            DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_MedicaidSocialServices");
            ButtonText = _localizationManager.GetValue("Profile_ModalButton_SocialServices");

            // Continue opens an external web page through the communication service instead of
            // navigating inside the app.
            ContinueAction = async () =>
            {
                await _communicationService.OpenAsync("https://www.health.ny.gov/health_care/medicaid/ldss");
            }; 
        }
        else if (userGroup == "New York")
        {
            _heapValuesCancel = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact NYSOH Modal Cancel Button",
                "core_profile-settings_cannot-edit-contact-nysoh-modal-cancel-button");

            _heapValuesContinue = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact NYSOH Modal Contact NYSOH Button",
                "core_profile-settings_cannot-edit-contact-nysoh-modal-contact-nysoh-button");

            _heapValuesView = new("Profile&Settings (Mobile) - View - Cannot Edit Contact NYSOH Modal",
                "core_profile-settings_cannot-edit-contact-nysoh-modal-view");

            DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_MedicaidNY");
            ButtonText = _localizationManager.GetValue("Profile_ModalButton_NYStateHealth");

            ContinueAction = async () =>
            {
                await _communicationService.OpenAsync("https://nystateofhealth.ny.gov");
            };
        }
        else if (userGroup == "Vermont")
        {
            _heapValuesCancel = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact VHC Modal Cancel Button",
                "core_profile-settings_cannot-edit-contact-vhc-modal-cancel-button");

            _heapValuesContinue = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact VHC Modal Contact VHC Button",
                "core_profile-settings_cannot-edit-contact-vhc-modal-contact-vhc-button");

            _heapValuesView = new("Profile&Settings (Mobile) - View - Cannot Edit Contact VHC Modal",
                "core_profile-settings_cannot-edit-contact-vhc-modal-view");

            DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_VermontExchange");
            ButtonText = _localizationManager.GetValue("Profile_ModalButton_VermontHealth");
           
            ContinueAction = async () =>
            {
                await _communicationService.OpenAsync("https://portal.healthconnect.vermont.gov/");
            };
        }
        else if(userGroup == "Employer") 
        {
            _heapValuesView = new("Profile&Settings (Mobile) - View - Cannot Edit Contact Employer Modal",
                "core_profile-settings_cannot-edit-contact-employer-modal-view");

            _heapValuesContinue = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact Employer Modal OK Button",
                "core_profile-settings_cannot-edit-contact-employer-modal-ok-button");

            DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_Employer");
            ButtonText = _localizationManager.GetValue("Common_Ok");
            // Only this branch sets HideCancelButton, and nothing here sets it back to false.
            HideCancelButton = true;
        }
        else if(userGroup == "Dependent")
        {
            _heapValuesView = new("Profile&Settings (Mobile) - View - Cannot Edit Contact Subscriber Modal",
                "core_profile-settings_cannot-edit-contact-subscriber-modal-view");

            _heapValuesContinue = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact Subscriber Modal View ID Card Button",
                "core_profile-settings_cannot-edit-contact-subscriber-modal-view-id-card-button");

            _heapValuesCancel = new("Profile&Settings (Mobile) - Click - Cannot Edit Contact Subscriber Modal Cancel Button",
                "core_profile-settings_cannot-edit-contact-subscriber-modal-cancel-button");

            DescriptionText = _localizationManager.GetValue("Profile_ModalLabel_ContactSubscriber");
            ButtonText = _localizationManager.GetValue("Profile_ModalButton_IdCard");

            // For dependents, the continue action goes to the ID card page.
            ContinueAction = async () =>
            {
                await GoToAsync(nameof(IdCardPage));
            };
        }
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Set on every appearance. InitializeAsync clears it once loading and group setup are
        // done.
        IsLoading = true;
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        // The base event is logged first, then the event for this page.
        base.LogPageViewAnalyticsEvent();
 
        LogAnalyticsEvent("Profile&Settings (Mobile) - View - Contact Information Page", "core_profile-settings_contact-info-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        // Logs only this page's event; the base implementation is not called.
        LogAnalyticsEvent("Profile&Settings (Mobile) - Click - Contact Information Back Arrow", "core_profile-settings_contact-info-back-arrow");
    }

    protected override void AccountNotReadyChanged(bool value)
    {
        // Logs the account-ready screen view on every change, whether the value turns true or
        // false, before the base handling runs.
        LogAnalyticsEvent("Global (Mobile) - View - Getting Account Ready Screen", "core_error_getting-account-ready", new Dictionary<string, string>
        {
            { "key_PageType", PageType }
        });

        base.AccountNotReadyChanged(value);
    }
}
