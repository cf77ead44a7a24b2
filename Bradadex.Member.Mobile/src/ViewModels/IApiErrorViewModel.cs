/*
 * Shows an API error state, with commands to call or email support that each take a string.
 */
using CommunityToolkit.Mvvm.Input;

namespace Bradadex.Member.Mobile.ViewModels;

public interface IApiErrorViewModel
{
    bool ShowApiError { get; set; }
    IAsyncRelayCommand<string> CallSupportCommand { get; }
    IAsyncRelayCommand<string> EmailSupportCommand { get; }
}
