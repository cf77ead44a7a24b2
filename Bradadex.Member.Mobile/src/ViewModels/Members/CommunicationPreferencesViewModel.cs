/*
 * Shows and saves the member's communication preferences. InitializeAsync loads the preferences
 * once and uses a null result as the signal for the API error state. Each save command sends one
 * part of the preferences through ICommPrefsService. The service's boolean result picks a success
 * or an alert snackbar, whose texts come from ILocalizationManager.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels.Members;

/// <summary>
/// The first communication preferences page: loads the member's preferences through
/// CommPrefsService and saves a changed transactional or commercial choice.
/// </summary>
public partial class CommunicationPreferencesViewModel : ViewModelBase
{
    private readonly ICommPrefsService _commPrefsService;
    private readonly IDialogService _dialogService;
    private readonly ILocalizationManager _localizationManager;

    /// <summary>
    /// Null after loading means the preferences could not be read. The page binds to this object,
    /// so toggles change it in place before a save.
    /// </summary>
    [ObservableProperty]
    private CommunicationPreferences _preferences;

    public CommunicationPreferencesViewModel(
        IAnalyticsService analyticsService,
        IFamilyService familyService,
        ITestableLogger<CommunicationPreferencesViewModel> logger,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IDialogService dialogService,
        ILocalizationManager localizationManager,
        ICommPrefsService commPrefsService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _commPrefsService = commPrefsService;
        _dialogService = dialogService;
        _localizationManager = localizationManager;
    }

    public override async Task InitializeAsync()
    {
        IsLoading = true;
        try
        {
            // A null result and a result without a Value are both treated as a failed load.
            var result = await _commPrefsService.GetMemberCommunicationPreferencesAsync();
            Preferences = result?.Value;
            // This sits inside try without a catch, so an exception skips it and propagates, while
            // finally still clears the loading flag.
            ShowApiError = Preferences == null;
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Saves one transactional preference with the method of communication chosen for it.
    /// </summary>
    [RelayCommand]
    private async Task SaveTransactionalPreference(TransactionalMemberPreferenceSelection preference)
    {
        IsLoading = true;
        // The selection from the page is passed unchanged, and the service's boolean decides which
        // snackbar is shown.
        var success = await _commPrefsService.UpdateTransactionalPreferencesAsync(preference);
        IsLoading = false;
        await DisplayResultSnackbar(success);
    }

    /// <summary>
    /// Saves the commercial preference with its options as they are toggled now.
    /// </summary>
    [RelayCommand]
    private async Task SaveCommercialPreference()
    {
        // With nothing loaded there is nothing to save, so no call is made and no snackbar is
        // shown.
        if (Preferences?.CommercialPreference == null)
            return;

        IsLoading = true;
        // The object sent is the bound one, so it already holds whatever the member has toggled.
        var success = await _commPrefsService.UpdateCommercialPreferencesAsync(Preferences.CommercialPreference);
        IsLoading = false;
        await DisplayResultSnackbar(success);
    }

    /// <summary>
    /// Success uses the default snackbar style and failure the alert style, each with its own
    /// localized text.
    /// </summary>
    private Task DisplayResultSnackbar(bool success) => success
        ? _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_SuccessSnackText"), type: SnackbarType.Default)
        : _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Profile_UpdateAddressPage_ErrorSnackText"), type: SnackbarType.Alert);
}
