/*
 * Runs a screen for changing the member's communication email, with a new-address field and a
 * confirmation field. ApplyQueryAttributes supplies the current address, and InitializeAsync
 * builds both fields and their validation rules. The focus and text-change commands re-run
 * validation and then call UpdateSaveButton, which decides whether Save is enabled. SaveEmail
 * sends the new address to the profile service and shows a success or error snackbar, and the
 * other two commands open email or phone with an alert on failure.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Dialogs;
using System.Text.RegularExpressions;

namespace Bradadex.Member.Mobile.ViewModels.Profile
{
    public partial class UpdateEmailViewModel : ViewModelBase
    {
        /// <summary>
        /// Kept here as well as passed to the base so the contact commands can log the exceptions
        /// they catch.
        /// </summary>
        private readonly ITestableLogger<UpdateEmailViewModel> _logger;
        private readonly IProfileAndSettingsService _profileAndSettingsService;
        private readonly IDialogService _dialogService;
        private readonly ILocalizationManager _localizationService;

        public UpdateEmailViewModel(
            IAnalyticsService analyticsService,
            ICommunicationService communicationService,
            INavigationService navigationService,
            ITestableLogger<UpdateEmailViewModel> logger,
            IProfileAndSettingsService profileAndSettingsService,
            IDialogService dialogService,
            ILocalizationManager localizationService)
            : base(communicationService, logger, navigationService, null, analyticsService)
        {
            _logger = logger;
            _profileAndSettingsService = profileAndSettingsService;
            _dialogService = dialogService;
            _localizationService = localizationService;
        }

        /// <summary>
        /// UpdateSaveButton turns this on, and SaveEmail turns it back on after a failed save; on
        /// success it stays off while the page pops.
        /// </summary>
        [ObservableProperty]
        bool _isSaveEnabled;

        /// <summary>
        /// TextChanged sets this to true only when the new value validates and differs from
        /// EmailAddress.
        /// </summary>
        [ObservableProperty]
        bool _isConfirmEmailEnabled;

        /// <summary>
        /// Holds the address passed in the navigation query, and is replaced by the saved value
        /// after a successful update.
        /// </summary>
        [ObservableProperty]
        string _emailAddress;

        /// <summary>
        /// Null until InitializeAsync runs, which is why the handlers check for null before using
        /// it.
        /// </summary>
        [ObservableProperty]
        ValidatableObject<string> _newEmailAddress;

        [ObservableProperty]
        ValidatableObject<string> _confirmNewEmailAddress;

        [RelayCommand]
        async Task SaveEmail()
        {
            // Cleared before the awaited update so Save shows as disabled while the request is in
            // flight.
            IsSaveEnabled = false;

            LogAnalyticsEvent("Contact Information (Mobile) - Click - Communication Email Save Button", "core_contact-info_comm-email-save-button");

            var item = new UpdateProfileAndSettings()
            {
                Email = NewEmailAddress?.Value
            };

            // The service is called before the null check, so it runs even when NewEmailAddress is
            // null, and that case then takes the error branch.
            if (await _profileAndSettingsService.UpdateProfileAndSettingsAsync(item) && NewEmailAddress != null)
            {
                EmailAddress = NewEmailAddress.Value;

                LogAnalyticsEvent("Contact Information (Mobile) - View - Save Communication Email Success Message", "core_contact-info_save-comm-email-success");

                await _dialogService.DisplaySnackbarAsync(_localizationService.GetValue("Profile_UpdateEmailPage_SuccessSnackText"));

                // Runs only after the snackbar await completes, so the success message is shown
                // before leaving the page.
                await NavigationService.PopAsync();
            }
            else
            {
                LogAnalyticsEvent("Contact Information (Mobile) - View - Save Communication Email Error Message", "core_contact-info_save-comm-email-error");

                // Both callbacks only record analytics events; the snackbar itself handles closing
                // and the contact action.
                await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationService.GetValue("Profile_UpdateEmailPage_ErrorSnackText"), onClose: () =>
                {
                    LogAnalyticsEvent("Contact Information: Communication Email Save Error Snackbar Close", "core_contact-info_save-comm-email-error-close");
                }, onContact: () =>
                {
                    LogAnalyticsEvent("Contact Information: Communication Email Save Error Snackbar Contact Us", "core_contact-info_save-comm-email-error-contact-us");
                });

                // Re-enabled so the member can retry the same values without editing them.
                IsSaveEnabled = true;
            }
        }

        [RelayCommand]
        async Task OpenEmail(string emailAddress)
        {
            try
            {
                await CommunicationService.SendEmail(emailAddress);
            }
            catch (Exception ex)
            {
                // Any exception from SendEmail ends here, and the alert uses the OK button text.
                await _dialogService.DisplayAlert(string.Empty, _localizationService.GetValue("Common_No_Email_Error"), _localizationService.GetValue("Common_GenericDialog_OkButtonText"));
                _logger.LogError(ex, ex.Message);
            }
        }

        [RelayCommand]
        async Task OpenPhone(string phoneNumber)
        {
            try
            {
                // Called without await, so only exceptions it throws synchronously reach the catch
                // below.
                CommunicationService.MakePhoneCall(phoneNumber);
            }
            catch (Exception ex)
            {
                // This alert uses the Cancel button text, unlike the OK text in OpenEmail.
                await _dialogService.DisplayAlert(string.Empty, _localizationService.GetValue("Common_No_Phone_Error"), _localizationService.GetValue("Common_GenericDialog_CancelButtonText"));
                _logger.LogError(ex, ex.Message);
            }
        }

        [RelayCommand]
        void NewEmailAddressUnfocused()
        {
            // Safety check just in case this gets called before everything is ready
            if (NewEmailAddress != null && ConfirmNewEmailAddress != null)
            {
                NewEmailAddress.Validate();

                // Invalidate confirm field value if new email address is not valid
                if (!string.IsNullOrEmpty(ConfirmNewEmailAddress.Value) && NewEmailAddress.IsValid)
                {
                    // The match is re-checked only when the confirmation has text and the new
                    // address is valid; an empty confirmation or an invalid new address resets it
                    // instead.
                    ConfirmNewEmailAddress.Validate();
                }
                else
                {
                    ConfirmNewEmailAddress.Reset();
                }

                UpdateSaveButton();
            }
        }

        [RelayCommand]
        void ConfirmEmailAddressUnfocused()
        {
            if (ConfirmNewEmailAddress != null)
            {
                ConfirmNewEmailAddress.Validate();
                UpdateSaveButton();
            }
        }

        [RelayCommand]
        void TextChanged()
        {
            // Safety check just in case this gets called before everything is ready
            if (NewEmailAddress != null && ConfirmNewEmailAddress != null)
            {
                // Check if email has been changed and enable confirm email input
                if (NewEmailAddress.Validate() && !string.Equals(NewEmailAddress.Value, EmailAddress))
                {
                    IsConfirmEmailEnabled = true;
                }
                else
                {
                    IsConfirmEmailEnabled = false;
                }

                // Validate confirm email field if needed (i.e. when new email field gets updated after email values match)
                if (IsConfirmEmailEnabled && !ConfirmNewEmailAddress.IsValid)
                {
                    // An already valid confirmation is not re-checked here; UpdateSaveButton still
                    // compares the two values directly.
                    ConfirmNewEmailAddress.Validate();
                }

                UpdateSaveButton();
            }
        }

        public override Task InitializeAsync()
        {
            // Once IsInitialized is true, the method returns without replacing both fields and
            // their rule lists.
            if (IsInitialized)
            {
                return Task.CompletedTask;
            }

            // Both fields start as empty strings, so the IsNullOrEmpty checks see empty text
            // rather than null values.
            NewEmailAddress = new ValidatableObject<string>
            {
                Value = "",
            };

            // New Email validation rules
            NewEmailAddress.Validations.Add(new IsRegexRule<string>
            {
                Regex = "^(?!\\.)(\"([^\"\\r\\\\]|\\\\[\"\\r\\\\])*\"|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\\.)\\.)*)(?<!\\.)@[a-z0-9][\\w\\.-]*[a-z0-9]\\.[a-z][a-z\\.]*[a-z]$",
                ValidationMessage = new LocalizedString("Profile_UpdateEmailPage_NewEmailValidError")
            });

            NewEmailAddress.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = new LocalizedString("Profile_UpdateEmailPage_NewEmailValidError")
            });

            // EmailAddress is read once, at this moment. ApplyQueryAttributes therefore has to set
            // it before InitializeAsync runs, or the rule compares against whatever value
            // EmailAddress held earlier.
            NewEmailAddress.Validations.Add(new IsNotSameValueRule<string>
            {
                OtherValue = EmailAddress,
                ValidationMessage = new LocalizedString("Profile_UpdateEmailPage_SameEmailError")
            });

            // The confirmation rule is given the NewEmailAddress field object rather than a copied
            // string.
            ConfirmNewEmailAddress = new ValidatableObject<string>
            {
                Value = "",
            };

            // Confirm New Email validation rules
            ConfirmNewEmailAddress.Validations.Add(new IsSameValueRule<string>
            {
                Other = NewEmailAddress,
                ValidationMessage = new LocalizedString("Profile_UpdateEmailPage_ConfirmEmailError")
            });

            return Task.CompletedTask;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);

            // The first entry is used whatever its key. An empty query, or a first value that is
            // not a string, leaves EmailAddress unchanged.
            if (query.FirstOrDefault().Value is string emailAddress)
            {
                EmailAddress = emailAddress;
            }
        }

        protected override void LogPageViewAnalyticsEvent()
        {
            // Fired as the page-view event for the edit page.
            LogAnalyticsEvent("Contact Information (Mobile) - View - Communication Email Edit Page", "core_contact-info_comm-email-edit-view");
        }

        protected override void LogBackButtonAnalyticsEvent()
        {
            // Fired when the back arrow on the edit page is used.
            LogAnalyticsEvent("Contact Information (Mobile) - Click - Communication Email Edit Back Arrow", "core_contact-info_comm-email-edit-back-arrow");
        }

        void UpdateSaveButton()
        {
            // Safety check just in case this gets called before everything is ready
            if (NewEmailAddress != null && ConfirmNewEmailAddress != null)
            {
                // Both fields must contain text, so two empty but rule-passing fields cannot
                // enable Save.
                var HasEnteredValues = !string.IsNullOrEmpty(NewEmailAddress.Value) && !string.IsNullOrEmpty(ConfirmNewEmailAddress.Value);

                if (NewEmailAddress.Valid() && ConfirmNewEmailAddress.Valid() && NewEmailAddress.Value == ConfirmNewEmailAddress.Value && HasEnteredValues)
                {
                    IsSaveEnabled = true;
                }
                else
                {
                    IsSaveEnabled = false;
                }
            }
        }
    }
}
