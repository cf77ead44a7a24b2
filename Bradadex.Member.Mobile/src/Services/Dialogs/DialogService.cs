/*
 * Shows snackbars, a loading overlay, info, confirm and date-picker popups, popups resolved by
 * type, and alerts on the app's current page, running the UI work on the main thread through the
 * main-thread service. Each popup is wired to Popup_Opened and Popup_Closed, which add it to and
 * remove it from _displayedPopups, keyed by the hash code of its BindingContext. ClosePopup,
 * ClosePopupAsync, HideLoadingOverlay, CloseAllPopups and IsDialogVisible all read that
 * dictionary. Awaited popups race the popup task against a cancellation token, and they close the
 * popup themselves unless its task completed successfully. Snackbar duration comes from the config
 * service and falls back to IConfiguration.
 */
using System.ComponentModel;

using CommunityToolkit.Maui.Views;

using Microsoft.Extensions.Configuration;

using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Controls.Dialog;
using Bradadex.Member.Mobile.Controls.Snackbar;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.ViewModels;

using CommunitySnackbarOptions = CommunityToolkit.Maui.Core.SnackbarOptions;
using DatePicker = Bradadex.Member.Mobile.Controls.Dialog.DatePicker;
using Font = Microsoft.Maui.Font;

namespace Bradadex.Member.Mobile.Services.Dialogs
{
    public class DialogService : IDialogService
    {
        #region Private fields

        /// <summary>
        /// Style of the plain, non-link text in the customer-care snackbar. The colour resource
        /// "Gray-800" falls back to black. It is static, so it is resolved once for the type.
        /// </summary>
        private readonly static SpanOptions ContactCustomerCareSpanOptions =
            new()
            {
                TextColor = ResourcesHelper.GetValue<Color>("Gray-800", Colors.Black),
                FontFamily = "SourceSansProRegular",
                FontSize = 16
            };

        private readonly INavigationService _navigationService;
        private readonly IServiceProvider _serviceProvider;
        private readonly IMainThreadService _mainThreadService;
        private readonly IConfigService _configService;
        private readonly IConfiguration _configuration;
        private readonly ILocalizationManager _localizationManager;

        #endregion

        #region Properties

        /// <summary>
        /// Each read builds a new array whose link does nothing extra on tap and then navigates to
        /// ContactUsPage.
        /// </summary>
        private HyperlinkOptions[] ContactCustomerCareHyperLinkOptions =>
            ContactCustomerCareHyperLinkOptionsWithOnContactCallback(() => { });

        #endregion

        #region Ctor

        public DialogService(INavigationService navigationService,
            IServiceProvider serviceProvider,
            IMainThreadService mainThreadService,
            IConfigService configService,
            IConfiguration configuration,
            ILocalizationManager localizationManager)
        {
            _navigationService = navigationService;
            _serviceProvider = serviceProvider;
            _mainThreadService = mainThreadService;
            _configService = configService;
            _configuration = configuration;
            _localizationManager = localizationManager;
            // The dictionary is declared further down without an initializer, so it has to be
            // created here, before any popup is shown.
            _displayedPopups = [];
        }

        #endregion

        #region Private method

        /// <summary>
        /// Builds a single link option with the localized customer-care text. On tap it calls
        /// onContact first and then navigates to ContactUsPage, but only when navigateToContactUs
        /// is true.
        /// </summary>
        private HyperlinkOptions[] ContactCustomerCareHyperLinkOptionsWithOnContactCallback(Action onContact, bool navigateToContactUs = true) =>
            [
                new()
                {
                    Text = _localizationManager.GetValue("ContactUs_CustomerCareCenter_Text"),
                    TextColor = ResourcesHelper.GetValue<Color>("Gray-800", Colors.Black),
                    FontFamily = "SourceSansProSemiBold",
                    FontAttributes = FontAttributes.Bold,
                    TextDecorations = TextDecorations.Underline,
                    FontSize = 16,
                    Command = new Command(() => { onContact.Invoke(); if (navigateToContactUs) _navigationService.GoToAsync("ContactUsPage"); })
                }
            ];
        #endregion

        #region IDialogService implementations

        public async Task DisplaySnackbarAsync(FormattedString formattedMessage, SnackbarType snackbarType = SnackbarType.Default,
            string? actionButtonImage = null, Action? action = null, TimeSpan? duration = null)
        {
            // Base look shared by every snackbar type. The switch below adds only the colours.
            var visualOptions = new CommunitySnackbarOptions
            {
                CornerRadius = 16,
                Font = Font.OfSize("SourceSansProRegular", 16)
            };

            switch (snackbarType)
            {
                case SnackbarType.Default:
                    visualOptions.TextColor = ResourcesHelper.GetValue<Color>("White", Colors.White);
                    visualOptions.BackgroundColor = ResourcesHelper.GetValue<Color>("Gray-700", Colors.LightGray);
                    break;
                // For Alert, any actionButtonImage the caller passed is overridden. A type value
                // not handled by the switch leaves the text and background colours unset.
                case SnackbarType.Alert:
                    actionButtonImage = "cancel_bordered";
                    visualOptions.TextColor = ResourcesHelper.GetValue<Color>("Gray-800", Colors.Black);
                    visualOptions.BackgroundColor = ResourcesHelper.GetValue<Color>("AlertWarning-400", Colors.LightGray);
                    break;
            }

            await _mainThreadService.InvokeOnMainThreadAsync(async () =>
            {
                // A null image becomes "light_cancel", and a null duration becomes the configured
                // default from GetDefaultSnackBarDuration.
                var snackBar = new Snackbar(formattedMessage, actionButtonImage ?? "light_cancel",
                    action, duration ?? GetDefaultSnackBarDuration(), visualOptions);

                await snackBar.ShowAsync();
            });
        }

        public async Task DisplayCustomerServiceSnackBarAsync(string message = null,
            Action onClose = null, Action onContact = null, bool navigateToContactUs = true, bool dismissAfter10Seconds = false)
        {
            // Strips trailing dots, then exclamation marks, then spaces, and appends ". " so the
            // contact sentence follows on. For example, "Card blocked." becomes "Card blocked. "
            // and "Done!" becomes "Done. ". A null or blank message becomes empty, so only the
            // contact message is shown.
            message = !string.IsNullOrWhiteSpace(message) ? message.TrimEnd('.').TrimEnd('!').TrimEnd(' ') + ". " : string.Empty;
            // onClose becomes the snackbar's action. Without an onContact callback the default
            // link only navigates. The duration is 10 seconds when requested, and otherwise null,
            // so the configured default applies.
            await DisplaySnackbarAsync(StringHelper.FormatWithHyperlinks($"{message}{_localizationManager.GetValue("ContactUs_ContactCustomerCareCenter_Message")}", ContactCustomerCareSpanOptions,
                onContact == null ?
                ContactCustomerCareHyperLinkOptions :
                ContactCustomerCareHyperLinkOptionsWithOnContactCallback(onContact, navigateToContactUs)), SnackbarType.Alert, null, onClose, dismissAfter10Seconds ? TimeSpan.FromSeconds(10) : null);
        }

        /// <summary>
        /// Uses the config service value first and falls back to the IConfiguration key of the same
        /// name when that value is zero or negative. For example, 0 from the service and 5000 from
        /// configuration gives 5 seconds.
        /// </summary>
        TimeSpan GetDefaultSnackBarDuration()
        {
            var durationInMilliseconds = _configService.GetSettingValue<int>("SnackBarTimeout");

            if (durationInMilliseconds <= 0)
                durationInMilliseconds = _configuration.GetSettingValue<int>("SnackBarTimeout");

            return TimeSpan.FromMilliseconds(durationInMilliseconds);
        }

        /// <summary>
        /// Not awaited. The overlay only counts as displayed once its Opened event has added it to
        /// _displayedPopups.
        /// </summary>
        public void ShowLoadingOverlay(string title, string message = null) => ShowPopup(new LoadingOverlay { Title = title, Message = message });

        public void HideLoadingOverlay()
        {
            if (IsDialogVisible())
            {
                // Only the first tracked LoadingOverlay is closed. The close is posted to the main
                // thread and not awaited.
                var popup = _displayedPopups.FirstOrDefault(x => x.Value is LoadingOverlay).Value;
                if (popup != null)
                {
                    _ = _mainThreadService.InvokeOnMainThreadAsync(() => popup.Close());
                }
            }
        }

        /// <summary>
        /// A plain string is wrapped in the bold body style before the FormattedString overload is
        /// used.
        /// </summary>
        public Task DisplayInfoPopup(string message, DialogIcon icon = DialogIcon.Info) =>
            DisplayInfoPopup(StringHelper.FormatString((message, IDialogService.DialogBodyTextBold)), icon);

        public async Task DisplayInfoPopup(FormattedString message, DialogIcon icon = DialogIcon.Info, Action action = null)
        {
            // A default token means this popup is never cancelled by a token. The action runs as
            // preCloseAction after the popup task ends, and the popup's result is discarded.
            _ = await ShowPopupAsync(default, new Info
            {
                Icon = icon,
                Message = message
            }, action);
        }

        /// <summary>
        /// Every confirm overload ends in the title plus FormattedString overload. A missing title
        /// becomes an empty string, and string messages get the bold body style.
        /// </summary>
        public async Task<bool> DisplayConfirmPopupAsync(string message, string confirmButtonText = null, string cancelButtonText = null,
            DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = default) =>
            await DisplayConfirmPopupAsync(string.Empty, message, confirmButtonText, cancelButtonText, icon, cancellationToken);

        public async Task<bool> DisplayConfirmPopupAsync(string title, string message, string confirmButtonText = null,
            string cancelButtonText = null, DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = default) =>
            await DisplayConfirmPopupAsync(title, StringHelper.FormatString((message, IDialogService.DialogBodyTextBold)), confirmButtonText, cancelButtonText, icon, cancellationToken);

        public async Task<bool> DisplayConfirmPopupAsync(FormattedString message, string confirmButtonText = null,
            string cancelButtonText = null, DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = default) =>
            await DisplayConfirmPopupAsync(string.Empty, message, confirmButtonText, cancelButtonText, icon, cancellationToken);

        public async Task<bool> DisplayConfirmPopupAsync(string title, FormattedString message, string confirmButtonText = null,
            string cancelButtonText = null, DialogIcon icon = DialogIcon.Info, CancellationToken? cancellationToken = default)
        {
            var result = await ShowPopupAsync(cancellationToken ?? CancellationToken.None, new Confirm
            {
                Icon = icon,
                Title = title,
                Message = message,
                ConfirmButtonText = confirmButtonText,
                CancelButtonText = cancelButtonText,
            });
            // A null result, such as a popup closed without one, gives false. A non-null result
            // that is not a bool makes this unboxing cast throw InvalidCastException.
            return (bool?)result ?? false;
        }

        public async Task<DateTime?> DisplayDatePickerAsync(DateTime? date = null,
            DateTime? minDate = null, CancellationToken? cancellationToken = null)
        {
            // A null date opens on DatePicker.Today, and a null minimum uses
            // DatePicker.DefaultMinDate.
            var result = await ShowPopupAsync(cancellationToken ?? CancellationToken.None, new DatePicker()
            {
                Icon = DialogIcon.None,
                Date = date ?? DatePicker.Today,
                MinDate = minDate ?? DatePicker.DefaultMinDate,
            });

            return (DateTime?)(result ?? null);
        }

        /// <summary>
        /// Resolves the popup from the container and passes the parameters only to a ViewModelBase
        /// binding context. The popup is then shown without waiting for it to close.
        /// </summary>
        public void DisplayPopup(Type type, IDictionary<string, object> parameters = null)
        {
            // get dialog from service resolver
            var dialog = CreatePopup(type);

            if (parameters != null)
            {
                // apply navigation attributes
                if (dialog.BindingContext is ViewModelBase viewModelBase)
                {
                    viewModelBase.ApplyQueryAttributes(parameters);
                }
            }

            ShowPopup(dialog);
        }

        /// <summary>
        /// Works like DisplayPopup but returns the popup's result, and the popup can be cancelled
        /// through the token.
        /// </summary>
        public Task<object> DisplayPopupAsync(Type type, IDictionary<string, object> parameters = null, CancellationToken cancellationToken = default)
        {
            // get dialog from service resolver
            var dialog = CreatePopup(type);

            if (parameters != null)
            {
                // apply navigation attributes
                if (dialog.BindingContext is ViewModelBase viewModelBase)
                {
                    viewModelBase.ApplyQueryAttributes(parameters);
                }
            }

            return ShowPopupAsync(cancellationToken, dialog);
        }

        /// <summary>
        /// The lookup key is the view model's hash code. This matches only if the view model is the
        /// popup's BindingContext, or has the same hash code, because Popup_Opened keys entries
        /// that way. The close is posted to the main thread without waiting.
        /// </summary>
        public void ClosePopup<TViewModel>(TViewModel viewModel) where TViewModel : INotifyPropertyChanged
        {
            if (_displayedPopups.TryGetValue(viewModel.GetHashCode(), out var popup))
            {
                _mainThreadService.BeginInvokeOnMainThread(() => popup.Close());
            }
        }

        /// <summary>
        /// Awaits the close on the main thread and hands the result back to whoever awaits the
        /// popup's task.
        /// </summary>
        public async Task ClosePopupAsync<TViewModel>(TViewModel viewModel, object result = null,
            CancellationToken cancellationToken = default) where TViewModel : INotifyPropertyChanged
        {
            if (_displayedPopups.TryGetValue(viewModel.GetHashCode(), out var popup))
            {
                await _mainThreadService.InvokeOnMainThreadAsync(() => popup.CloseAsync(result, cancellationToken));
            }
        }


        #endregion

        #region Private methods

        /// <summary>
        /// Throws when the type is not registered or does not resolve to a Popup.
        /// </summary>
        private Popup CreatePopup(Type type)
        {
            if (_serviceProvider.GetService(type) is not Popup dialog)
            {
                throw new InvalidOperationException($"Unable to resolve popup type for {type}");
            }

            return dialog;
        }

        /// <summary>
        /// The key is popup.BindingContext.GetHashCode(), so every popup must have a non-null
        /// BindingContext by the time it opens and closes. A second open popup whose context has
        /// the same hash code is not tracked.
        /// </summary>
        private readonly Dictionary<int, Popup> _displayedPopups;

        /// <summary>
        /// This is async void because it is an event handler. Unsubscribing means it runs once per
        /// show. If TryAdd fails, the view model gets neither OnViewAppearing nor InitializeAsync;
        /// otherwise OnViewAppearing runs before InitializeAsync is awaited.
        /// </summary>
        private async void Popup_Opened(object sender, CommunityToolkit.Maui.Core.PopupOpenedEventArgs e)
        {
            if (sender is not Popup popup)
                return;

            popup.Opened -= Popup_Opened;
            if (!_displayedPopups.TryAdd(popup.BindingContext.GetHashCode(), popup))
                return;

            if (popup.BindingContext is ILifecycleViewModel lifecycleViewModel)
                lifecycleViewModel.OnViewAppearing();

            if (popup.BindingContext is ViewModelBase viewModelBase)
                await viewModelBase.InitializeAsync();
        }

        /// <summary>
        /// Removes the entry by the same key used when the popup was added.
        /// </summary>
        private void Popup_Closed(object sender, CommunityToolkit.Maui.Core.PopupClosedEventArgs e)
        {
            if (sender is not Popup popup)
                return;

            popup.Closed -= Popup_Closed;
            _displayedPopups.Remove(popup.BindingContext.GetHashCode());
        }

        /// <summary>
        /// The handlers are attached before the show is posted, so the Opened event cannot be
        /// missed. The popup is shown on the current page of the first window, and the call throws
        /// inside the posted action when there is no page.
        /// </summary>
        private void ShowPopup(Popup popup)
        {
            popup.Opened += Popup_Opened;
            popup.Closed += Popup_Closed;

            _mainThreadService.BeginInvokeOnMainThread(() =>
            {
                var page = Application.Current?.Windows[0]?.Page
                    ?? throw new InvalidOperationException("Application Current Page cannot be null.");

                page.GetCurrentPage()
                    .ShowPopup(popup);
            });
        }

        /// <summary>
        /// The whole body runs on the main thread. preCloseAction runs on every exit path,
        /// including exceptions, and it runs before the fallback close.
        /// </summary>
        private async Task<object> ShowPopupAsync(CancellationToken cancellationToken, Popup popup, Action preCloseAction = null)
        {
            return await _mainThreadService.InvokeOnMainThreadAsync(async () =>
            {
                bool dialogClosed = false;
                try
                {
                    var page = Application.Current?.Windows[0]?.Page
                        ?? throw new InvalidOperationException("Application.Current.MainPage cannot be null.");

                    var currentPage = page.GetCurrentPage()
                        ?? throw new InvalidOperationException("Application Current Page cannot be null.");

                    TaskCompletionSource<object> cancelTcs = new();
                    // When the token fires, cancelTcs becomes canceled. Awaiting it then throws
                    // TaskCanceledException to the caller, and the outer finally closes the popup,
                    // because dialogClosed is still false.
                    var registration = cancellationToken.Register(() => cancelTcs.TrySetCanceled());

                    try
                    {
                        popup.Opened += Popup_Opened;
                        popup.Closed += Popup_Closed;

                        var dialogTask = currentPage.ShowPopupAsync(popup: popup, token: cancellationToken);
                        var dialogCompletedTask = await Task.WhenAny(cancelTcs.Task, dialogTask);

                        if (dialogCompletedTask != dialogTask)
                            return await cancelTcs.Task;

                        // This is reached only when dialogTask finished first. A faulted or
                        // canceled task leaves dialogClosed false, so the popup is still closed
                        // below.
                        dialogClosed = dialogTask.IsCompletedSuccessfully;
                        return await dialogTask;
                    }
                    finally
                    {
                        // Disposing the registration stops a later cancellation from touching
                        // cancelTcs once this call is done.
                        await registration.DisposeAsync();
                    }
                }
                finally
                {
                    preCloseAction?.Invoke();

                    if (!dialogClosed)
                        TryClose(popup);
                }
            });
        }

        /// <summary>
        /// Any exception from Close is swallowed, so the finally in ShowPopupAsync does not replace
        /// the original result or exception.
        /// </summary>
        private void TryClose(Popup popup)
        {
            try
            {
                popup?.Close();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Iterates over a snapshot, so Popup_Closed can remove entries without breaking the loop.
        /// </summary>
        public void CloseAllPopups()
        {
            if (_displayedPopups != null)
                foreach (var popup in _displayedPopups.ToList())
                {
                    popup.Value.Close();
                }
        }

        /// <summary>
        /// Uses the platform alert on the current page of the first window, running on the main
        /// thread.
        /// </summary>
        public async Task DisplayAlert(string title, string message, string cancelText)
        {
            await _mainThreadService.InvokeOnMainThreadAsync(() =>
            {
                var page = Application.Current?.Windows[0]?.Page
                    ?? throw new InvalidOperationException("Application Current Page cannot be null.");

                return page.GetCurrentPage().DisplayAlert(title, message, cancelText);
            });
        }

        /// <summary>
        /// True while at least one popup added in Popup_Opened has not yet been removed by
        /// Popup_Closed.
        /// </summary>
        public bool IsDialogVisible() => _displayedPopups != null && _displayedPopups.Count > 0;
    }
}
