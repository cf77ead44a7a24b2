using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Opens the dialog date picker (IDialogService.DisplayDatePickerAsync) for a page's date field.
/// </summary>
public static class DatePickerManager
{
    /// <summary>
    /// Returns true once the popup is shown (false when no dialog service is available); onClosed
    /// then receives the opening date and the picked date, null when dismissed, capped at maxDate.
    /// </summary>
    public static Task<bool> CreateAndShowPopupDatePickerAsync(string accessibleName, DateTime date,
        Action<DateChangedEventArgs> onClosed, DateTime minDate, DateTime maxDate)
    {
        var dialogService = ServiceHelper.GetService<IDialogService>();
        if (dialogService == null)
        {
            return Task.FromResult(false);
        }

        SemanticScreenReader.Announce(accessibleName);
        _ = ShowAsync(dialogService, date, onClosed, minDate, maxDate);
        return Task.FromResult(true);
    }

    private static async Task ShowAsync(IDialogService dialogService, DateTime date,
        Action<DateChangedEventArgs> onClosed, DateTime minDate, DateTime maxDate)
    {
        var picked = await dialogService.DisplayDatePickerAsync(date, minDate);
        onClosed(new DateChangedEventArgs(date, picked > maxDate ? maxDate : picked));
    }
}
