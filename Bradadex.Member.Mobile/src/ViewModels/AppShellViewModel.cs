using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The Shell's binding context (the App is handed one too). The Shell holds no menu or tab state
/// of its own: its only content is the sign-in page, and every other page is a registered route.
/// A 401 from an API (unauthorized, or an invalid subscription key) ends the session the way the
/// session timeout does.
/// </summary>
public partial class AppShellViewModel : ObservableObject, IRecipient<UnauthorizedApiResponseMessage>, IRecipient<InvalidSubscriptionKeyUsedMessage>
{
    private readonly IBackgroundService _backgroundService;
    private readonly IBradenoAuthenticationService _authenticationService;
    private readonly IDialogService _dialogService;
    private readonly IMainThreadService _mainThreadService;
    private readonly INavigationService _navigationService;

    public AppShellViewModel(IMessengerWrapper messengerWrapper, IBackgroundService backgroundService, IBradenoAuthenticationService authenticationService,
        IDialogService dialogService, IMainThreadService mainThreadService, INavigationService navigationService)
    {
        _backgroundService = backgroundService;
        _authenticationService = authenticationService;
        _dialogService = dialogService;
        _mainThreadService = mainThreadService;
        _navigationService = navigationService;
        messengerWrapper.Register<UnauthorizedApiResponseMessage>(this);
        messengerWrapper.Register<InvalidSubscriptionKeyUsedMessage>(this);
    }

    public void Receive(UnauthorizedApiResponseMessage message) => _ = EndSessionAsync();

    public void Receive(InvalidSubscriptionKeyUsedMessage message) => _ = EndSessionAsync();

    /// <summary>
    /// Runs once for the requests that fail together: the member is signed out by the first.
    /// </summary>
    private Task EndSessionAsync() => _mainThreadService.InvokeOnMainThreadAsync(async () =>
    {
        if (_authenticationService.CurrentlyLoggedInUser is null)
            return;

        _backgroundService.StopSession();
        await _authenticationService.SignOutAsync(false);
        _dialogService.CloseAllPopups();
        await _navigationService.GoToAsync("///LoginPage");
    });
}
