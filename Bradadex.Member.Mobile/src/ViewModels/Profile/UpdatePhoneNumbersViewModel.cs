/*
 * Backs a form where the member edits a primary and an optional secondary phone number, each with
 * a mobile-or-landline flag, and saves them to the profile service. InitializeAsync loads the
 * profile, copies its phones into the bindable fields and keeps a snapshot of what was loaded.
 * Save validates both fields, compares the edited values with that snapshot, and sends an update
 * only when they differ, then shows a snackbar. Focus, checkbox and value-change handlers record
 * analytics events. The edit-logged flags make each focus session produce at most one change event
 * per field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels.Profile
{
    public partial class UpdatePhoneNumbersViewModel : ViewModelBase
    {
        [ObservableProperty]
        ProfileAndSettings _profileAndSettings;

        /// <summary>
        /// The primary number is required, with both a format rule and a not-empty rule; the
        /// secondary number only has the format rule added to it.
        /// </summary>
        [ObservableProperty]
        ValidatableObject<string> _primaryPhoneNumber = new ValidatableObject<string>();
        [ObservableProperty]
        bool _isPrimaryPhoneMobile;

        [ObservableProperty]
        ValidatableObject<string> _secondaryPhoneNumber = new ValidatableObject<string>();
        [ObservableProperty]
        bool _isSecondaryPhoneMobile;
        [ObservableProperty]
        bool _isSecondaryPhoneVisible;

        readonly IDialogService _dialogService;
        readonly ILocalizationManager _localizationManager;
        readonly IProfileAndSettingsService _profileAndSettingsService;

        /// <summary>
        /// Contact information built from the fields right after loading, used by Save to detect an
        /// unchanged form; it stays null if the profile failed to load.
        /// </summary>
        PortalContactInformation _originalData;
        /// <summary>
        /// Set after the first value change of a focus session is logged and cleared on blur, so
        /// typing several characters yields one change event rather than one per keystroke.
        /// </summary>
        bool _hasPrimaryPhoneEditBeenLogged;
        bool _hasSecondaryPhoneEditBeenLogged;

        public UpdatePhoneNumbersViewModel(IAnalyticsService analyticsService,
                                                IFamilyService familyService,
                                                ITestableLogger<UpdatePhoneNumbersViewModel> logger,
                                                INavigationService navigationService,
                                                ICommunicationService communicationService,
                                                IDialogService dialogService,
                                                ILocalizationManager localizationManager,
                                                IProfileAndSettingsService profileAndSettingsService) : base(communicationService, logger, navigationService, familyService, analyticsService)
        {
            _dialogService = dialogService;
            _localizationManager = localizationManager;
            _profileAndSettingsService = profileAndSettingsService;

            // These subscriptions feed the change analytics and are detached again in the
            // finalizer.
            PrimaryPhoneNumber.PropertyChanged += PrimaryPhoneNumber_PropertyChanged;
            SecondaryPhoneNumber.PropertyChanged += SecondaryPhoneNumber_PropertyChanged;

            PrimaryPhoneNumber.Validations.Add(new IsValidPhoneNumber<string> { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_PhoneNumberErrorText") });
            PrimaryPhoneNumber.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_PhoneNumberErrorText") });
            SecondaryPhoneNumber.Validations.Add(new IsValidPhoneNumber<string> { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_PhoneNumberErrorText") });
        }
        [RelayCommand]
        private async Task Save()
        {
            LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Save Changes", "core_contact-info_edit-phone-number-save-changes");

            // The single & evaluates both Validate calls, so both fields show their errors at
            // once; && would skip the secondary field whenever the primary failed.
            var areFieldsValid = PrimaryPhoneNumber.Validate() & SecondaryPhoneNumber.Validate();
            if (!areFieldsValid)
            {
                return;
            }
            var contactInformation = CreatePortalContactInformation();
            // An edited form that matches the loaded snapshot skips the service call but still
            // gets the success snackbar and closes the page.
            if (contactInformation.Equals(_originalData))
            {
                await ShowSuccessAndCloseAsync();
                return;
            }

            var updateProfileAndSettings = new UpdateProfileAndSettings
            {
                PortalContactInformation = contactInformation
            };


            // Call the service
            var result = await _profileAndSettingsService.UpdateProfileAndSettingsAsync(updateProfileAndSettings);

            // On failure the page stays open with the user's edits, so the user can retry Save.
            if (result)
            {
                LogAnalyticsEvent("Contact Information (Mobile) - View - Edit Phone Number Success Snackbar", "core_contact-info_edit-phone-number-success-snackbar");
                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_SuccessSnackText"));
                await NavigationService.PopAsync();
            }
            else
            {
                LogAnalyticsEvent("Contact Information (Mobile) - View - Edit Phone Number Error Snackbar", "core_contact-info_edit-phone-number-error-snackbar");
                // The close callback only records an analytics event when the alert snackbar is
                // dismissed.
                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_ErrorSnackText"), SnackbarType.Alert, null, () =>
                {
                    LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Error Snackbar Close", "core_contact-info_edit-phone-number-error-snackbar-close");
                });
            }
        }

        [RelayCommand]
        private void ShowSecondaryPhone()
        {
            // The second field is revealed only when the primary validates; otherwise validation
            // leaves the primary's error showing and nothing is logged.
            if (PrimaryPhoneNumber.Validate())
            {
                IsSecondaryPhoneVisible = true;
                LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Add Secondary Phone", "core_contact-info_edit-phone-number-add-secondary-phone");
            }
        }

        [RelayCommand]
        private void DeleteSecondaryPhone()
        {
            // Clearing the value and the mobile flag means a later Save builds an empty alternate
            // phone with type Landline. Setting Value raises PropertyChanged, so this can log a
            // secondary change event if none was logged this session and the page is not loading.
            IsSecondaryPhoneVisible = false;
            SecondaryPhoneNumber.Value = string.Empty;
            IsSecondaryPhoneMobile = false;
        }

        [RelayCommand]
        private void OnPrimaryPhoneFocusChange(bool isFocused)
        {
            // On blur the field is validated and its edit-logged flag is reset, so editing again
            // after refocusing logs a new change event. For example, typing three digits logs
            // once, leaving the field resets the flag, and typing again logs a second event.
            if (!isFocused)
            {
                PrimaryPhoneNumber.Validate();
                _hasPrimaryPhoneEditBeenLogged = false;
                return;
            }

            LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Primary Phone Field Entry", "core_contact-info_edit-phone-number-primary-phone-field-entry");
        }

        [RelayCommand]
        private void OnSecondaryPhoneFocusChange(bool isFocused)
        {
            if (!isFocused)
            {
                SecondaryPhoneNumber.Validate();
                _hasSecondaryPhoneEditBeenLogged = false;
                return;
            }

            LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Secondary Phone Field Entry", "core_contact-info_edit-phone-number-secondary-phone-field-entry");
        }
        [RelayCommand]
        private void PrimaryPhoneMobileChecked()
        {
            // Records the checkbox's current value as "Check" when IsPrimaryPhoneMobile is true
            // and "Uncheck" otherwise.
            LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Primary Phone Mobile Checkbox", "core_contact-info_edit-phone-number-primary-phone-mobile-checkbox",
                               new Dictionary<string, string> { { "key_BRADADEXCheckBox", IsPrimaryPhoneMobile ? "Check" : "Uncheck" } });
        }
        [RelayCommand]
        private void SecondaryPhoneMobileChecked()
        {
            LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Secondary Phone Mobile Checkbox", "core_contact-info_edit-phone-number-secondary-phone-mobile-checkbox",
                               new Dictionary<string, string> { { "key_BRADADEXCheckBox", IsSecondaryPhoneMobile ? "Check" : "Uncheck" } });
        }

        ~UpdatePhoneNumbersViewModel()
        {
            // Detaches the handlers attached in the constructor.
            PrimaryPhoneNumber.PropertyChanged -= PrimaryPhoneNumber_PropertyChanged;
            SecondaryPhoneNumber.PropertyChanged -= SecondaryPhoneNumber_PropertyChanged;
        }

        public override async Task InitializeAsync()
        {
            // When loading fails, ProfileAndSettings is null and the fields keep their defaults.
            // _originalData is then never set, so Save compares against null.
            await LoadProfileAndSettingsAsync();

            if (ProfileAndSettings != null)
            {
                PrimaryPhoneNumber.Value = ProfileAndSettings.ContactInformation?.PrimaryPhone?.PhoneNumber ?? string.Empty;
                // PhoneType is a string compared with the enum member's name. Any other value,
                // including null, leaves the flag false, so the number is saved back as Landline.
                IsPrimaryPhoneMobile = ProfileAndSettings.ContactInformation?.PrimaryPhone?.PhoneType == nameof(PortalPhoneType.Mobile);
                // The secondary field starts visible only when a non-empty secondary number was
                // loaded.
                IsSecondaryPhoneVisible = !string.IsNullOrEmpty(ProfileAndSettings.ContactInformation?.SecondaryPhone?.PhoneNumber);
                IsSecondaryPhoneMobile = ProfileAndSettings.ContactInformation?.SecondaryPhone?.PhoneType == nameof(PortalPhoneType.Mobile);
                SecondaryPhoneNumber.Value = ProfileAndSettings.ContactInformation?.SecondaryPhone?.PhoneNumber ?? string.Empty;

                // The snapshot is taken after every field is set, so it holds exactly what the
                // form shows on arrival.
                _originalData = CreatePortalContactInformation();
            }
            // Until this point IsLoading is true if OnViewAppearing ran first, which keeps the
            // value-change handlers from logging the loaded numbers as user edits.
            IsLoading = false;
        }
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsLoading = true;
        }
        private async Task LoadProfileAndSettingsAsync()
        {
            Response<ProfileAndSettings> response = await _profileAndSettingsService.GetProfileAndSettingsAsync();
            // A 500 status sets ShowApiError and a 404 sets AccountNotReady. Any other status, or
            // no exception, sets neither flag, and the value is still copied below.
            if (response?.ApiException?.StatusCode == 500)
            {
                ShowApiError = true;
            }
            else if (response?.ApiException?.StatusCode == 404)
            {
                AccountNotReady = true;
            }
            ProfileAndSettings = response?.Value;
        }

        private void PrimaryPhoneNumber_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Logs only when the Value property changed, no edit has been logged since the last
            // blur, and the page is not loading.
            if (string.Equals(e.PropertyName, nameof(PrimaryPhoneNumber.Value), StringComparison.OrdinalIgnoreCase) && !_hasPrimaryPhoneEditBeenLogged && !IsLoading)
            {
                LogAnalyticsEvent("Contact Information (Mobile) - Change - Edit Phone Number Primary Phone Field", "core_contact-info_edit-phone-number-primary-phone-field-change");
                _hasPrimaryPhoneEditBeenLogged = true;
            }
        }

        private void SecondaryPhoneNumber_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Uses the same three conditions as the primary handler, applied to the secondary
            // field and its own flag.
            if (string.Equals(e.PropertyName, nameof(SecondaryPhoneNumber.Value), StringComparison.OrdinalIgnoreCase) && !_hasSecondaryPhoneEditBeenLogged && !IsLoading)
            {
                LogAnalyticsEvent("Contact Information (Mobile) - Change - Edit Phone Number Secondary Phone Field", "core_contact-info_edit-phone-number-secondary-phone-field-change");
                _hasSecondaryPhoneEditBeenLogged = true;
            }
        }

        private async Task ShowSuccessAndCloseAsync()
        {
            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_SuccessSnackText"));
            await NavigationService.PopAsync();
        }
        private PortalContactInformation CreatePortalContactInformation()
        {
            // Always emits both phones, even when the secondary field is hidden. An unchecked
            // mobile box maps to Landline, so false and an unknown loaded type save the same way.
            return new PortalContactInformation
            {
                PrimaryPhone = PrimaryPhoneNumber.Value,
                PrimaryPhoneType = IsPrimaryPhoneMobile ? PortalPhoneType.Mobile : PortalPhoneType.Landline,
                AlternatePhone = SecondaryPhoneNumber.Value,
                AlternatePhoneType = IsSecondaryPhoneMobile ? PortalPhoneType.Mobile : PortalPhoneType.Landline,
            };
        }

        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent("Contact Information (Mobile) - View - Edit Phone Number Page", "core_contact-info_edit-phone-number-view");
        }
        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("Contact Information (Mobile) - Click - Edit Phone Number Back Arrow", "core_contact-info_edit-phone-number-back-arrow");
        }
    }
}
