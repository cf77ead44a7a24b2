/*
 * Contract for the app's user feedback: loading overlay, info and confirm popups, date picker,
 * snackbars, popups shown by type with query parameters, closing a popup through its view model,
 * and platform alerts. Static span and hyperlink options give implementations shared text styles;
 * DialogService uses the bold body style to format plain-string messages.
 */
using System.ComponentModel;

using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Services.Dialogs
{
    public interface IDialogService
    {
        void ShowLoadingOverlay(string title, string message = null);

        void HideLoadingOverlay();

        Task DisplayInfoPopup(string message, DialogIcon icon = DialogIcon.Info);

        Task DisplayInfoPopup(FormattedString message, DialogIcon icon = DialogIcon.Info, Action action = null);

        /// <summary>
        /// In the shown implementation, a confirm popup that closes without a result returns false.
        /// </summary>
        Task<bool> DisplayConfirmPopupAsync(string message, string confirmButtonText = null, string cancelButtonText = null, DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = null);

        Task<bool> DisplayConfirmPopupAsync(string title, string message, string confirmButtonText = null, string cancelButtonText = null, DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = null);

        Task<bool> DisplayConfirmPopupAsync(FormattedString message, string confirmButtonText = null, string cancelButtonText = null, DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = null);
       
        Task<bool> DisplayConfirmPopupAsync(string title, FormattedString message, string confirmButtonText = null, string cancelButtonText = null, DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = null);

        /// <summary>
        /// In the shown implementation, the result is null when the picker closes without a date.
        /// </summary>
        Task<DateTime?> DisplayDatePickerAsync(DateTime? date = null, DateTime? minDate = null, CancellationToken? cancellationToken = null);

        Task DisplaySnackbarAsync(FormattedString formattedMessage, SnackbarType type = SnackbarType.Default, string? actionButtonImage = null, Action? action = null, TimeSpan? duration = null);

        Task DisplayCustomerServiceSnackBarAsync(string? message = null, Action? onClose = null, Action? onContact = null, bool navigateToContactUs = true, bool dismissAfter10Seconds = false);

        /// <summary>
        /// The type must resolve from the service container to a Popup. Parameters reach only a
        /// ViewModelBase binding context.
        /// </summary>
        void DisplayPopup(Type type, IDictionary<string, object> parameters = null);

        Task<object> DisplayPopupAsync(Type type, IDictionary<string, object> parameters = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Close a popup, if it is being displayed
        /// </summary>
        void ClosePopup<TViewModel>(TViewModel viewModel) where TViewModel : INotifyPropertyChanged;

        /// <summary>
        /// Close a popup, if it is being diplayed, with result
        /// </summary>
        Task ClosePopupAsync<TViewModel>(TViewModel viewModel, object result = null, CancellationToken cancellationToken = default) where TViewModel : INotifyPropertyChanged;

        Task DisplayAlert(string title, string message, string cancelText);

        void CloseAllPopups();

        bool IsDialogVisible();

        /// <summary>
        /// Static interface members are shared by every implementation. The title style and the
        /// bold body style use the same semibold font family.
        /// </summary>
        static readonly SpanOptions DialogTitleText = new() { FontFamily = "SourceSansProSemiBold" };

        /// <summary>
        /// Default span options, which set no font or colour.
        /// </summary>
        static readonly SpanOptions DialogBodyText = new();
        static readonly SpanOptions DialogBodyTextBold = new() { FontFamily = "SourceSansProSemiBold" };
        static readonly HyperlinkOptions DialogLinkText = new();


    }
}
