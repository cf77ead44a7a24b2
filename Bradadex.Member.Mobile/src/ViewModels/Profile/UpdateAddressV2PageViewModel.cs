/*
 * View model for the page that edits either a member's home or mailing address.
 * ApplyQueryAttributes reads the navigation parameters to choose which address is edited and
 * copies it into FormAddress. InitializeAsync then awaits the state list started in the
 * constructor, reorders it and loads FormAddress into the validatable fields with their rules, so
 * the query must be applied first or the fields start empty. Submit validates, writes the fields
 * back to FormAddress, sends both addresses and pops with the updated Addresses. For mailing
 * edits, toggling IsFormEnabled fills the fields from the home address or clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels.Profile;

[QueryProperty(nameof(NavigatedFrom), "UpdateAddressNavigatedFrom")]
public partial class UpdateAddressV2PageViewModel : ViewModelBase
{
    /// <summary>
    /// Fallback abbreviation used when an address has no state, when the match box is unchecked and
    /// when Submit finds no selected state; it is also moved to the top of the list.
    /// </summary>
    private const string DefaultSelectedState = "NY";
    private readonly ICommPrefsService _commPrefsService;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Started in the constructor so the fetch runs during navigation; InitializeAsync awaits it,
    /// and awaiting a finished task again returns the same list.
    /// </summary>
    private readonly Task<IList<AddressState>> _getAddressStates;
    private readonly ILocalizationManager _localizationManager;

    /// <summary>
    /// Holds both current addresses; replaced from the query, updated after a successful save and
    /// passed back on pop.
    /// </summary>
    [ObservableProperty]
    private CommunicationPreferences _addresses = new();

    // placeholder object to store form data while users are entering it
    [ObservableProperty]
    private Address _formAddress = new();

    /// <summary>
    /// For mailing edits, false means the mailing address matches the home address and the fields
    /// mirror it; home edits always set this true.
    /// </summary>
    [ObservableProperty]
    private bool _isFormEnabled;

    /// <summary>
    /// True only when the query type is "M" in any case; a missing or other type means the home
    /// address is edited.
    /// </summary>
    [ObservableProperty]
    private bool _isMailingAddress;

    [ObservableProperty]
    private string? _navigatedFrom;

    [ObservableProperty]
    private IList<AddressState> _states = new List<AddressState>();

    [ObservableProperty]
    private ValidatableObject<string> _street = new();

    [ObservableProperty]
    private ValidatableObject<string> _line2 = new();

    [ObservableProperty]
    private ValidatableObject<string> _city = new();

    [ObservableProperty]
    private ValidatableObject<AddressState> _state = new ();

    [ObservableProperty]
    private ValidatableObject<string> _zipCode = new();

    public UpdateAddressV2PageViewModel(
        ICommPrefsService commPrefsService,
        IDialogService dialogService,
        INavigationService navigationService,
        ICommunicationService communicationService,
        ITestableLogger<ViewModelBase> logger,
        IAnalyticsService analyticsService,
        ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, null, analyticsService)
    {
        _commPrefsService = commPrefsService;
        _dialogService = dialogService;
        _getAddressStates = _commPrefsService.GetAddressStatesAsync();
        _localizationManager = localizationManager;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);

        // A missing or non-string value becomes null, which fails the "M" comparison below.
        query.TryGetValue("UpdateAddressType", out object? updateAddressType);
        var updateAddressTypeParsedModel = updateAddressType as string;

        query.TryGetValue("UpdateAddressAddresses", out object? addresses);
        var parsedAddresses = addresses as CommunicationPreferences;
        // Without this parameter the empty default CommunicationPreferences stays in place.
        if (parsedAddresses is not null)
        {
            Addresses = parsedAddresses;
        }

        IsMailingAddress = String.Equals(updateAddressTypeParsedModel, "M", StringComparison.OrdinalIgnoreCase);
        // Example: editing mailing with home equal to mailing gives false; differing gives true; a
        // null HomeAddress makes the comparison null, which is not false, so the form is disabled.
        // A change here runs OnIsFormEnabledChanged, whose field writes are overwritten later by
        // UpdateValidationObjects.
        IsFormEnabled = !IsMailingAddress || (IsMailingAddress && Addresses.HomeAddress?.Equals(Addresses.MailingAddress) == false);
        
        // Copied field by field so typing edits FormAddress and never the address objects held in
        // Addresses.
        var addressToEdit = IsMailingAddress ? Addresses.MailingAddress : Addresses.HomeAddress;
        if (addressToEdit != null)
        {
            FormAddress.Line1 = addressToEdit.Line1;
            FormAddress.Line2 = addressToEdit.Line2;
            FormAddress.Line3 = addressToEdit.Line3;
            FormAddress.City = addressToEdit.City;
            FormAddress.State = addressToEdit.State;
            FormAddress.ZipCode = addressToEdit.ZipCode;
        }
    }

    public override async Task InitializeAsync()
    {
        // A null result becomes an empty list; VT is moved first, then NY, leaving NY, VT and the
        // rest in their old order.
        var states = PrependStates(await _getAddressStates ?? [], ["VT", DefaultSelectedState]);
        States = states;

        UpdateValidationObjects();

        IsInitialized = true;
    }

    /// <summary>
    /// Mutates and returns the given list, moving each found abbreviation to index 0, so later
    /// entries end up ahead of earlier ones; abbreviations not in the list are skipped.
    /// </summary>
    private static IList<AddressState> PrependStates(IList<AddressState> states, IEnumerable<string> prependedStates)
    {
        foreach (var prependedState in prependedStates)
        {
            var state = states.FirstOrDefault(addrSt => String.Equals(addrSt.Abbreviation, prependedState, StringComparison.OrdinalIgnoreCase));
            if (state != null)
            {
                var targetAddressSt = states[states.IndexOf(state)];
                states.Remove(targetAddressSt);
                states.Insert(0, targetAddressSt);
            }
        }
        return states;
    }

    /// <summary>
    /// Each call appends another copy of every rule to the Validations lists.
    /// </summary>
    private void UpdateValidationObjects()
    {
        Street.Value = FormAddress.Line1;
        Street.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_StreetErrorText")
        });

        Line2.Value = FormAddress.Line2;

        City.Value = FormAddress.City;
        City.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_CityErrorText")
        });

        // An empty state falls back to NY; the result is null if the list has no match.
        State.Value = GetSelectedState(FormAddress.State ?? String.Empty, States);

        var zipCode = FormAddress.ZipCode;
        // Example: "12345-6789" becomes "12345"; values of five characters or fewer pass through
        // unchanged.
        if (!String.IsNullOrWhiteSpace(zipCode) && zipCode.Length > 5)
        {
            // only show first 5 chars of zip
            zipCode = zipCode.Substring(0, 5);
        }
        ZipCode.Value = zipCode;
        ZipCode.Validations.Add(new IsNotNullOrEmptyRule<string>()
        {
            ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_ZipErrorText")
        });
        // The pattern is anchored only at the start, so any value beginning with five digits
        // passes.
        ZipCode.Validations.Add(new IsRegexRule<string>()
        {
            Regex = "^\\d{5}",
            ValidationMessage = new LocalizedString("Profile_UpdateAddressForm_ZipErrorText")
        });
    }

    private AddressState GetSelectedState(string state, IList<AddressState> states)
    {
        // The null-forgiving operator hides that FirstOrDefault returns null when nothing matches,
        // for instance while States is still empty.
        var stateAbbreviation = String.IsNullOrWhiteSpace(state) ? DefaultSelectedState : state;
        return states.FirstOrDefault(s => string.Equals(s.Abbreviation, stateAbbreviation, StringComparison.OrdinalIgnoreCase))!;
    }

    [RelayCommand(AllowConcurrentExecutions = false)]
    private async Task Submit()
    {
        LogAnalyticsEvent("Profile&Settings (Mobile) - Click - Save Address Button", "core_profile-settings_save-button");

        // force a validation even if user hasn't touched each control
        if (!(Street.Validate() & City.Validate() & State.Validate() & ZipCode.Validate()))
        {
            // The single & in the condition avoids short-circuiting, so each field shows its own
            // error before the submit is abandoned.
            return;
        }
        FormAddress.Line1 = Street.Value;
        FormAddress.Line2 = Line2.Value;
        // When the form is disabled the mailing address copies the home Line3; otherwise the Line3
        // loaded in ApplyQueryAttributes is kept.
        FormAddress.Line3 = IsFormEnabled ? FormAddress.Line3 : Addresses.HomeAddress?.Line3;
        FormAddress.City = City.Value;
        // A null selection is saved as NY.
        FormAddress.State = State.Value?.Abbreviation ?? DefaultSelectedState;
        FormAddress.ZipCode = ZipCode.Value;

        try
        {
            // The edited address replaces one side and the other comes unchanged from Addresses; a
            // missing side is sent as an empty Address.
            var homeAddress = (IsMailingAddress ? Addresses.HomeAddress : FormAddress) ?? new Address();
            var mailingAddress = (IsMailingAddress ? FormAddress : Addresses.MailingAddress) ?? new Address();
            var data = new UpdateAddressDetails
            {
                HomeAddress = homeAddress,
                MailingAddress = mailingAddress
            };

            // Addresses is updated only on a true result; false and exceptions show the error
            // snackbar instead.
            bool confirmation = await _commPrefsService.UpdateAddressV2Async(data);
            if (confirmation)
            {
                LogAnalyticsEvent("Profile&Settings (Mobile) - View - Save Address Success Message", "core_profile-settings_save-address-success");

                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_SuccessSnackText"));

                // Mutating Addresses lets the previous page receive the saved values through the
                // query parameter below.
                Addresses.HomeAddress = data.HomeAddress;
                Addresses.MailingAddress = data.MailingAddress;

                // NOTE: Addresses object from UpdateAddressPage
                //       is passed back in the navigationstack
                await NavigationService.PopAsync(new ShellNavigationQueryParameters
                {
                    {"UpdateAddressAddresses", Addresses}
                });
            }
            else
            {
                LogAnalyticsEvent("Profile&Settings (Mobile) - View - Save Address Error Message", "core_profile-settings_save-address-error");

                await _dialogService.DisplayCustomerServiceSnackBarAsync(
                _localizationManager.GetValue("Profile_UpdateAddressPage_ErrorSnackText"),
                    onClose: () => LogAnalyticsEvent("Profile&Settings (Mobile) - View - Save Address Error Message Close", "core_profile-settings_save-address-error-close"),
                    onContact: () => LogAnalyticsEvent("Profile&Settings (Mobile) - View - Save Address Error Message Contact", "core_profile-settings_save-address-error-contact-us"));
            }
        }
        catch (Exception ex)
        {
            // This path logs the exception but sends no analytics event and passes no snackbar
            // callbacks.
            await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_ErrorSnackText"));
            Logger.LogError(ex, ex.Message);
        }
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        base.LogPageViewAnalyticsEvent();

        // Sent after the base page-view event, tagged with address type and source page.
        LogAnalyticsEvent("Profile&Settings (Mobile) - View - Address Edit Page", "core_profile-settings_address-edit");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        base.LogBackButtonAnalyticsEvent();

        // The back-arrow event name depends on which address the page was opened for.
        if (IsMailingAddress)
        {
            LogAnalyticsEvent("Profile&Settings (Mobile) - Click - Mailing Address Edit Back Arrow", "core_profile-settings_mailing-address-edit-back-arrow");
        }
        else
        {
            LogAnalyticsEvent("Profile&Settings (Mobile) - Click - Home Address Edit Back Arrow", "core_profile-settings_home-address-edit-back-arrow");
        }
    }

    /// <summary>
    /// Attaches the address type and the source page, empty when unknown, to every analytics event
    /// this page sends.
    /// </summary>
    private void LogAnalyticsEvent(string name, string target)
    {
        LogAnalyticsEvent(name, target, new Dictionary<string, string>
        {
            { "Address Type", IsMailingAddress ? "Mailing" : "Home" },
            { "key_PageType", NavigatedFrom ?? string.Empty}
        });
    }

    /// <summary>
    /// Generated hook that runs only when IsFormEnabled actually changes value.
    /// </summary>
    partial void OnIsFormEnabledChanged(bool value)
    {
        // Skips the checkbox event for changes made before InitializeAsync sets IsInitialized,
        // such as the one in ApplyQueryAttributes.
        if(IsInitialized)
        {
            LogAnalyticsEvent("Profile&Settings (Mobile) - Click - Match Address Checkbox", "core_profile-settings_match-address-checkbox");
        }

        // Home edits have no match box, so their fields are left alone.
        if (!IsMailingAddress)
        {
            return;
        }

        // if user's checking the box (value == false), capturing the Home Address values that are already in the view
        // if user's unchecking the box (value == true), setting the field values back to what they were before
        if (!value)
        {
            // Matching copies the current home values, with empty strings for any missing part.
            Street.Value = Addresses?.HomeAddress?.Line1 ?? String.Empty;
            Line2.Value = Addresses?.HomeAddress?.Line2 ?? String.Empty;
            City.Value = Addresses?.HomeAddress?.City ?? String.Empty;
            State.Value = GetSelectedState(Addresses?.HomeAddress?.State ?? String.Empty, States);
            ZipCode.Value = Addresses?.HomeAddress?.ZipCode ?? String.Empty;
        }
        else
        {
            // Unmatching clears every field and selects NY rather than restoring earlier input.
            Street.Value = String.Empty;
            Line2.Value = String.Empty;
            City.Value = String.Empty;
            State.Value = GetSelectedState(DefaultSelectedState, States);
            ZipCode.Value = String.Empty;
        }

        // Runs after the programmatic value changes on all five fields, including Line2, which has
        // no rules.
        Street.Reset();
        Line2.Reset();
        City.Reset();
        State.Reset();
        ZipCode.Reset();
    }
}
