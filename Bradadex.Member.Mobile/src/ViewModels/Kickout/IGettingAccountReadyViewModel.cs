/*
 * Tracks whether the account is not ready and offers a command to go to contact us.
 */
using CommunityToolkit.Mvvm.Input;

namespace Bradadex.Member.Mobile.ViewModels.Kickout;

public interface IGettingAccountReadyViewModel
{
    bool AccountNotReady { get; set; }

    IAsyncRelayCommand GoToContactUsPageCommand { get; }
}
