/*
 * Lets the user edit either the home or the mailing address, with its phone number, and save both
 * addresses together. ApplyQueryAttributes reads the navigation query to choose the address type
 * and copy the chosen address into FormAddress. InitializeAsync then awaits the state list
 * requested in the constructor and loads FormAddress into the validatable fields, so it must run
 * after the query has been applied. For a mailing address, OnIsFormEnabledChanged switches the
 * fields between a copy of the home address and blank values. Submit validates the fields and
 * sends the edited address with the untouched one, then on success pops back with the updated
 * preferences.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels.Profile;

[QueryProperty("NavigatedFrom", "UpdateAddressNavigatedFrom")]
public partial class UpdateAddressPageViewModel : ViewModelBase
{
    /// <summary>
    /// Used as the fallback selection when an address has no state, and also moved to the top of
    /// the state list.
    /// </summary>
    private const string DefaultSelectedState = "NY";
    private readonly ICommPrefsService _commPrefsService;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Holds the request started in the constructor so the state list loads during navigation;
    /// InitializeAsync awaits it.
    /// </summary>
    private readonly Task<IList<AddressState>> _getAddressStates;
    private readonly ILocalizationManager _localizationManager;

    /// <summary>
    /// Both addresses and both phone numbers as received from navigation; only the edited half
    /// changes, and only after a successful save.
    /// </summary>
    [ObservableProperty]
    private CommunicationPreferences _addresses = new CommunicationPreferences();

    /// <summary>
    /// For a mailing address, false means the mailing address matches the home address and the
    /// fields mirror it; for a home address it is always true.
    /// </summary>
    [ObservableProperty]
    private bool _isFormEnabled;

    [ObservableProperty]
    private bool _isMailingAddress;

    /// <summary>
    /// Working copy filled field by field, so the address objects inside Addresses are not touched
    /// while the user edits.
    /// </summary>
    [ObservableProperty]
    private Address _formAddress = new Address();

    [ObservableProperty]
    private string? _formPhoneNumber;

    [ObservableProperty]
    private IList<AddressState> _states = new List<AddressState>();

    [ObservableProperty]
    private ValidatableObject<string> _street = new ValidatableObject<string>();

    [ObservableProperty]
    private ValidatableObject<string> _line2 = new ValidatableObject<string>();

    [ObservableProperty]
    private ValidatableObject<string> _city = new ValidatableObject<string>();

    [ObservableProperty]
    private ValidatableObject<AddressState> _state = new ValidatableObject<AddressState>();

    [ObservableProperty]
    private ValidatableObject<string> _zipCode = new ValidatableObject<string>();

    [ObservableProperty]
    private ValidatableObject<string> _phoneNumber = new ValidatableObject<string>();

    /// <summary>
    /// Set from the "UpdateAddressNavigatedFrom" query key by the QueryProperty attribute and sent
    /// as key_PageType with every analytics event.
    /// </summary>
    [ObservableProperty]
    private string? _navigatedFrom;

    public UpdateAddressPageViewModel(
        ICommPrefsService commPrefsService,
        IDialogService dialogService,
        INavigationService navigationService,
        ICommunicationService communicationService,
        ITestableLogger<ViewModelBase> logger,
        IAnalyticsService analyticsService,
        ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, analyticsService: analyticsService)
    {
        _commPrefsService = commPrefsService;
        _dialogService = dialogService;
        _getAddressStates = _commPrefsService.GetAddressStatesAsync();
        _localizationManager = localizationManager;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object?> query)
    {
        base.ApplyQueryAttributes(query);

        // A missing key leaves the value null, which is later treated as a home address.
        query.TryGetValue("UpdateAddressType", out var updateAddressTypeObj);

        var updateAddressType = updateAddressTypeObj as string;

        query.TryGetValue("UpdateAddressAddresses", out var updateAddressAddressesObj);

        if (updateAddressAddressesObj is CommunicationPreferences updateAddressAddresses)
        {
            Addresses = updateAddressAddresses;
        }

        // Only "M", in any case, selects the mailing address; any other value, or none, means
        // home.
        IsMailingAddress = string.Equals(updateAddressType, "M", StringComparison.OrdinalIgnoreCase);

        // A mailing form is enabled only when a home address exists and differs from the mailing
        // one. If HomeAddress is null, the null-conditional yields null, null == false is false,
        // and the form stays disabled. Any field values the change handler writes here are
        // overwritten later by UpdateValidationObjects.
        IsFormEnabled = IsMailingAddress
            ? Addresses.HomeAddress?.Equals(Addresses.MailingAddress) == false
            : true;

        // If the chosen address is null, FormAddress keeps the empty values it was created with.
        var address = IsMailingAddress ? Addresses.MailingAddress : Addresses.HomeAddress;

        if (address != null)
        {
            FormAddress.Line1 = address.Line1;
            FormAddress.Line2 = address.Line2;
            FormAddress.Line3 = address.Line3;
            FormAddress.City = address.City;
            FormAddress.State = address.State;
            FormAddress.ZipCode = address.ZipCode;
        }

        // Each address type has its own phone number in the preferences.
        FormPhoneNumber = IsMailingAddress ? Addresses.MailingAddressPhoneNumber : Addresses.PhoneNumber;
    }

    public override async Task InitializeAsync()
    {
        // A null result from the service becomes an empty list, so the reordering and state lookup
        // below still work.
        var addressStates = await _getAddressStates ?? new List<AddressState>();

        // VT is moved to the front first and NY after it, so the list ends up as NY, VT, then the
        // rest in their original order.
        States = PrependStates(addressStates, new[] { "VT", DefaultSelectedState });

        // Must follow the States assignment, because the selected state is looked up in that list.
        UpdateValidationObjects();

        // Set last so that OnIsFormEnabledChanged logs analytics only for changes the user makes
        // after loading.
        IsInitialized = true;
    }

    /// <summary>
    /// Copies FormAddress and FormPhoneNumber into the validatable fields and attaches their rules;
    /// Line2 gets no rule, so it is optional.
    /// </summary>
    private void UpdateValidationObjects()
    {
        Street.Value = FormAddress.Line1;
        Street.Validations.Add(
            new IsNotNullOrEmptyRule<string> { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_StreetErrorText") });

        Line2.Value = FormAddress.Line2;

        City.Value = FormAddress.City;
        City.Validations.Add(
            new IsNotNullOrEmptyRule<string>
            { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_CityErrorText") });

        State.Value = GetSelectedState(FormAddress.State ?? string.Empty, States);

        // Only the first five characters are kept, e.g. "12345-6789" becomes "12345".
        var zipCode = FormAddress.ZipCode;

        if (!string.IsNullOrWhiteSpace(zipCode) && zipCode.Length > 5)
        {
            zipCode = zipCode.Substring(0, 5);
        }

        ZipCode.Value = zipCode;
        ZipCode.Validations.Add(
            new IsNotNullOrEmptyRule<string> { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_ZipErrorText") });
        // The pattern is anchored only at the start, so it requires the value to begin with five
        // digits.
        ZipCode.Validations.Add(
            new IsRegexRule<string>
            { Regex = @"^\d{5}", ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_ZipErrorText") });

        PhoneNumber.Value = FormPhoneNumber;

        // The home phone is required; the mailing phone is exempt from the empty check but still
        // gets the phone-number rule below.
        if (!IsMailingAddress)
        {
            PhoneNumber.Validations.Add(
                new IsNotNullOrEmptyRule<string>
                { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_PhoneNumberErrorText") });
        }

        PhoneNumber.Validations.Add(
            new IsValidPhoneNumber<string>
            { ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_PhoneNumberErrorText") });
    }

    /// <summary>
    /// A blank state falls back to NY; matching ignores case, and the result is null when no
    /// abbreviation matches.
    /// </summary>
    private AddressState GetSelectedState(string state, IList<AddressState> states)
    {
        var stateAbbreviation = string.IsNullOrWhiteSpace(state) ? DefaultSelectedState : state;

        return states.FirstOrDefault(
            s => string.Equals(s.Abbreviation, stateAbbreviation, StringComparison.OrdinalIgnoreCase));
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        base.LogPageViewAnalyticsEvent();

        LogAnalyticsEvent("Profile&Settings (Mobile) - View - Address Edit Page", "core_profile-settings_address-edit");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        base.LogBackButtonAnalyticsEvent();

        if (IsMailingAddress)
        {
            LogAnalyticsEvent(
                "Profile&Settings (Mobile) - Click - Mailing Address Edit Back Arrow",
                "core_profile-settings_mailing-address-edit-back-arrow");
        }
        else
        {
            LogAnalyticsEvent(
                "Profile&Settings (Mobile) - Click - Home Address Edit Back Arrow",
                "core_profile-settings_home-address-edit-back-arrow");
        }
    }

    /// <summary>
    /// Every event from this page carries the address type and the page the user came from, with an
    /// empty string when that is unknown.
    /// </summary>
    private void LogAnalyticsEvent(string name, string target)
    {
        LogAnalyticsEvent(
            name,
            target,
            new Dictionary<string, string> { { "Address Type", IsMailingAddress ? "Mailing" : "Home" }, { "key_PageType", NavigatedFrom ?? string.Empty } });
    }

    /// <summary>
    /// Reorders the given list in place and returns that same list. Each state found is moved to
    /// index 0 in turn, so the last one in prependedStates ends up first, e.g. [AL, NY, VT] with
    /// (VT, NY) gives [NY, VT, AL]. Abbreviations not found are skipped.
    /// </summary>
    private static IList<AddressState> PrependStates(IList<AddressState> states, IEnumerable<string> prependedStates)
    {
        foreach (var prependedState in prependedStates)
        {
            var stateToPrepend =
                states.FirstOrDefault(addrSt => string.Equals(addrSt.Abbreviation, prependedState, StringComparison.OrdinalIgnoreCase));

            if (stateToPrepend != null)
            {
                var originalStateItem = states[states.IndexOf(stateToPrepend)];

                states.Remove(originalStateItem);
                states.Insert(0, originalStateItem);
            }
        }

        return states;
    }

    private static string FormatPhoneForSubmit(string? phone)
    {
        // Only dashes are stripped, so input entered as "555-123-4567" or "5551234567" gives the
        // same digits.
        var phoneNoDash = phone?.Replace("-", string.Empty, StringComparison.OrdinalIgnoreCase);

        if (!string.IsNullOrWhiteSpace(phoneNoDash) && phoneNoDash.Length >= 10)
        {
            // The second dash goes at index 7 because the first dash already shifted the text by
            // one: "5551234567" becomes "555-123-4567". Input shorter than ten characters returns
            // an empty string.
            return phoneNoDash.Insert(3, "-").Insert(7, "-");
        }

        return string.Empty;
    }

    /// <summary>
    /// Called by the generated setter only when the value actually changes.
    /// </summary>
    partial void OnIsFormEnabledChanged(bool value)
    {
        if (IsInitialized)
        {
            LogAnalyticsEvent(
                "Profile&Settings (Mobile) - Click - Match Address Checkbox",
                "core_profile-settings_match-address-checkbox");
        }

        // Home address forms are always enabled, so there are no fields to swap.
        if (!IsMailingAddress)
        {
            return;
        }

        // Unchecked means "same as home": the fields mirror the home address, with empty strings
        // for missing parts.
        if (!value)
        {
            Street.Value = Addresses?.HomeAddress?.Line1 ?? string.Empty;
            Line2.Value = Addresses?.HomeAddress?.Line2 ?? string.Empty;
            City.Value = Addresses?.HomeAddress?.City ?? string.Empty;
            State.Value = GetSelectedState(Addresses?.HomeAddress?.State ?? string.Empty, States);
            ZipCode.Value = Addresses?.HomeAddress?.ZipCode ?? string.Empty;
        }
        else
        {
            Street.Value = string.Empty;
            Line2.Value = string.Empty;
            City.Value = string.Empty;
            State.Value = GetSelectedState(DefaultSelectedState, States);
            ZipCode.Value = string.Empty;
        }

        Street.Reset();
        Line2.Reset();
        City.Reset();
        State.Reset();
        ZipCode.Reset();
    }

    /// <summary>
    /// With concurrent executions disallowed, repeated taps do not start a second save while one is
    /// still running.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = false)]
    private async Task Submit()
    {
        LogAnalyticsEvent("Profile&Settings (Mobile) - Click - Save Address Button", "core_profile-settings_save-button");

        // Each field is validated in its own statement instead of a chained &&, so every invalid
        // field shows its error at once rather than stopping at the first failure.
        var isStreetValid = Street.Validate();
        var isCityValid = City.Validate();
        var isStateValid = State.Validate();
        var isZipCodeValid = ZipCode.Validate();
        var isPhoneNumberValid = PhoneNumber.Validate();
        var isValid = isStreetValid && isCityValid && isStateValid && isZipCodeValid && isPhoneNumberValid;

        if (!isValid)
        {
            return;
        }

        FormAddress.Line1 = Street.Value;
        FormAddress.Line2 = Line2.Value;
        // Line3 has no form field; when the mailing address mirrors the home address, it takes the
        // home address's Line3, otherwise it keeps the value copied in ApplyQueryAttributes.
        FormAddress.Line3 = IsMailingAddress && !IsFormEnabled ? Addresses.HomeAddress?.Line3 : FormAddress.Line3;
        FormAddress.City = City.Value;
        // A null selection is saved as NY.
        FormAddress.State = State.Value?.Abbreviation ?? DefaultSelectedState;
        FormAddress.ZipCode = ZipCode.Value;
        FormPhoneNumber = PhoneNumber.Value;

        try
        {
            // The edited address fills its own slot and the other slot is taken from Addresses; a
            // null address becomes an empty Address, so the request always carries both.
            var homeAddress = IsMailingAddress ? Addresses.HomeAddress : FormAddress;

            if (homeAddress == null)
            {
                homeAddress = new Address();
            }

            var mailingAddress = IsMailingAddress ? FormAddress : Addresses.MailingAddress;

            if (mailingAddress == null)
            {
                mailingAddress = new Address();
            }

            // Both phones pass through the same formatter; the phone not on this form comes
            // unchanged from Addresses.
            var homePhone = FormatPhoneForSubmit(IsMailingAddress ? Addresses.PhoneNumber : PhoneNumber.Value);
            var mailingPhone =
                FormatPhoneForSubmit(IsMailingAddress ? PhoneNumber.Value : Addresses.MailingAddressPhoneNumber);

            var data = new UpdateAddressDetails
            {
                HomeAddress = homeAddress,
                MailingAddress = mailingAddress,
                HomePhone = homePhone,
                MailingPhone = mailingPhone
            };

            var updateResult = await _commPrefsService.UpdateAddressAsync(data);

            if (updateResult)
            {
                LogAnalyticsEvent(
                    "Profile&Settings (Mobile) - View - Save Address Success Message",
                    "core_profile-settings_save-address-success");

                await _dialogService.DisplaySnackbarAsync(
                    _localizationManager.GetValue("Profile_UpdateAddressPage_SuccessSnackText"),
                    SnackbarType.Default,
                    null,
                    null);

                // The shared preferences are updated only after the service reports success, then
                // returned under the same key this page reads in ApplyQueryAttributes.
                Addresses.HomeAddress = data.HomeAddress;
                Addresses.MailingAddress = data.MailingAddress;
                Addresses.PhoneNumber = data.HomePhone;
                Addresses.MailingAddressPhoneNumber = data.MailingPhone;

                await NavigationService.PopAsync(
                    new ShellNavigationQueryParameters { { "UpdateAddressAddresses", Addresses } });
            }
            else
            {
                LogAnalyticsEvent(
                    "Profile&Settings (Mobile) - View - Save Address Error Message",
                    "core_profile-settings_save-address-error");

                // The two callbacks log whether the user closed the error snackbar or chose to
                // contact customer service.
                await _dialogService.DisplayCustomerServiceSnackBarAsync(
                    _localizationManager.GetValue("Profile_UpdateAddressPage_ErrorSnackText"),
                    () =>
                    {
                        LogAnalyticsEvent(
                            "Profile&Settings (Mobile) - View - Save Address Error Message Close",
                            "core_profile-settings_save-address-error-close");
                    },
                    () =>
                    {
                        LogAnalyticsEvent(
                            "Profile&Settings (Mobile) - View - Save Address Error Message Contact",
                            "core_profile-settings_save-address-error-contact-us");
                    },
                    dismissAfter10Seconds: true);
            }
        }
        catch (Exception ex)
        {
            // Exceptions from the service or the dialogs show the same error snackbar as a failed
            // update, without the close or contact callbacks, and are then logged.
            await _dialogService.DisplayCustomerServiceSnackBarAsync(
                _localizationManager.GetValue("Profile_UpdateAddressPage_ErrorSnackText"),
                dismissAfter10Seconds: true);

            Logger.LogError(ex, ex.Message);
        }
    }
}
