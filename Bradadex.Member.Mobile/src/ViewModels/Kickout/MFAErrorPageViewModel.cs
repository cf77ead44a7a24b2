using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels.Kickout;

/// <summary>
/// Shown when B2C's multi-factor step failed; the member goes back to sign in again.
/// </summary>
public partial class MFAErrorPageViewModel(
    ICommunicationService communicationService,
    INavigationService navigationService,
    ITestableLogger<MFAErrorPageViewModel> logger)
    : ViewModelBase(communicationService, logger, navigationService)
{
    [RelayCommand]
    private Task GoToSignInPage() => GoToAsync("///LoginPage");
}
