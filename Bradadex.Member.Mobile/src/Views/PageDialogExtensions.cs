using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// The popup pages show when they cannot load: a title, a message and one button.
/// </summary>
public static class PageDialogExtensions
{
    public static Task DisplayPopup(this IDialogService dialogService, string title, string message, string cancelText, bool color = false)
        => dialogService.DisplayAlert(title, message, cancelText);
}
