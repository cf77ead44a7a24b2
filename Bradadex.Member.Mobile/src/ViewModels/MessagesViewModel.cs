/*
 * Drives a secure-messaging screen with an inbox tab and an archive tab, loading both thread lists
 * from ISecureMessageService and letting the user open, reply to, star, archive and bulk-update
 * threads. InitializeAsync builds the tabs once, loads the family, then fetches both lists
 * concurrently while a notification-permission primer may be shown. Each tab keeps its own sort
 * and filter options, indexed by selectedTabIndex, which OnSelectedTabItemChanged keeps in step
 * with the selected tab. Single-thread and bulk commands call the service, show a snackbar and,
 * for most of them, reload both lists. Load failures raise a flag that InitializeAsync reads in
 * its finally block to pick an error snackbar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Bradadex.Common;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Permission.Notification;
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.ViewModels;

[QueryProperty(nameof(ShowMessageDiscardSnackbar), nameof(ShowMessageDiscardSnackbar))]
public partial class MessagesViewModel : ViewModelBase
{
    private readonly IServiceProvider _serviceProvider;

    private readonly IDeviceDisplay deviceDisplay;
    private readonly ISecureMessageService _secureMessageService;
    private readonly IDialogService _dialogService;
    private readonly ILocalizationManager _localizationManager;
    private readonly IMessengerWrapper _messengerWrapper;
    private readonly ITestableLogger<MessagesViewModel> _logger;
    private readonly IPermissionService _permissionService;
    private readonly IConfigService _configService;
    protected readonly IConnectivity connectivity;

    private const int TAB_INDEX_INBOX = 0;
    private const int TAB_INDEX_ARCHIVE = 1;

    /// <summary>
    /// Position of the selected tab in TabItems, where 0 is the inbox and 1 is the archive. It is
    /// set only in OnSelectedTabItemChanged. It selects the filter options slot, the list that
    /// GetThreadById searches and which list gets reversed when sorting.
    /// </summary>
    private int selectedTabIndex;

    /// <summary>
    /// Baseline that ActiveSortAndFilterCount compares against to count how many options differ
    /// from their defaults.
    /// </summary>
    private static readonly InboxFilterOptions DefaultSortAndFilterOptions = new();

    /// <summary>
    /// Set by ShowErrorPopup when a thread load throws. It is read and cleared only in
    /// InitializeAsync's finally block, which then shows one error snackbar for both lists.
    /// </summary>
    private bool _showApiErrorSnackbarForInboxAndArchive = false;

    /// <summary>
    /// Holds two entries indexed by TAB_INDEX_INBOX and TAB_INDEX_ARCHIVE, so a filter chosen on
    /// one tab does not affect the other.
    /// </summary>
    private readonly List<InboxFilterOptions> _inboxFilterOptionsList;

    /// <summary>
    /// Starts the collections empty rather than null. This lets ClearBulkSelection and
    /// GetThreadById run before the first load, and lets InitializeAsync detect an empty TabItems
    /// and build the tabs.
    /// </summary>
    public MessagesViewModel(
        IServiceProvider serviceProvider,
        IDeviceDisplay deviceDisplay,
        ISecureMessageService secureMessageService,
        IDialogService dialogService,
        ILocalizationManager localizationManager,
        IMessengerWrapper messengerWrapper,
        ITestableLogger<MessagesViewModel> logger,
        IPermissionService permissionService,
        IConfigService configService,
        IConnectivity connectivity,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _serviceProvider = serviceProvider;
        this.deviceDisplay = deviceDisplay;
        _secureMessageService = secureMessageService;
        _dialogService = dialogService;
        _localizationManager = localizationManager;
        _messengerWrapper = messengerWrapper;
        _logger = logger;
        _permissionService = permissionService;
        _configService = configService;
        this.connectivity = connectivity;
        // One set of options per tab: inbox, then archive.
        _inboxFilterOptionsList = [new InboxFilterOptions(), new InboxFilterOptions()];
        _tabItems = [];
        _inboxMessageList = [];
        _archiveMessageList = [];
    }

    /// <summary>
    /// Filled from the navigation query of the same name. When true, InitializeAsync shows the
    /// discard snackbar before loading the threads.
    /// </summary>
    [ObservableProperty]
    private bool _showMessageDiscardSnackbar = false;

    /// <summary>
    /// Changing the tab changes which options SortAndFilterAppliedCount reads, so both dependent
    /// properties are re-raised here.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowBulkUnstar), nameof(SortAndFilterAppliedCount))]
    private TabItems _selectedTabItem;

    [ObservableProperty]
    private ObservableCollection<TabItems> _tabItems;

    [ObservableProperty]
    private double _tabWidth;

    [ObservableProperty]
    private bool _isSubscriberWithDependents;

    /// <summary>
    /// Toggled by ChangeViewMode and cleared after bulk actions and tab changes.
    /// OnIsEditModeChanged derives the per-tab edit flags from it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowBulkUnstar))]
    private bool _isEditMode;

    /// <summary>
    /// True only while in edit mode on the inbox tab. GetSelectedThreads and BulkArchive treat
    /// false as meaning the archive tab, so BulkArchive archives from the inbox and unarchives from
    /// the archive.
    /// </summary>
    [ObservableProperty]
    private bool _isInboxEditMode;

    [ObservableProperty]
    private bool _isArchiveEditMode;

    [ObservableProperty]
    private ObservableCollection<Threads> _inboxMessageList;

    /// <summary>
    /// Holds the thread that FavoriteClicked is acting on, so setting IsFavorite on it updates the
    /// visible card without a reload.
    /// </summary>
    [ObservableProperty]
    private Threads _thread;

    [ObservableProperty]
    private ObservableCollection<Threads> _archiveMessageList;

    [ObservableProperty]
    private string _popupText;

    [ObservableProperty]
    private string _popupTitle;

    /// <summary>
    /// Counts inbox threads whose HasNewMessage is true, with null counting as read.
    /// UpdateTabTitles uses it to caption the inbox tab.
    /// </summary>
    [ObservableProperty]
    private int _unreadMessageCount;

    [ObservableProperty]
    private bool _isPopupVisible;

    /// <summary>
    /// True only in edit mode with at least one selected thread and every selected thread starred;
    /// a null IsFavorite counts as unstarred. For example, with three selected threads of which two
    /// are starred, the result is false, so BulkStar stars all three.
    /// </summary>
    public bool ShowBulkUnstar => IsEditMode && GetSelectedThreads() is { } threads && threads.Any() && threads.All(t => t.IsFavorite.GetValueOrDefault());

    /// <summary>
    /// Ranges from 0 to 2 and reflects only the current tab's options. It is re-raised on tab
    /// change and when new options arrive in ApplyQueryAttributes.
    /// </summary>
    public int SortAndFilterAppliedCount => ActiveSortAndFilterCount();

    [RelayCommand]
    private void SelectedTabChanged(TabItems tabItem)
    {
        SelectedTabItem = tabItem;
    }

    /// <summary>
    /// Logs the card click and then opens the thread page, passing the id as MessageThreadId.
    /// </summary>
    [RelayCommand]
    private async Task MessageNavigate(string messageId)
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Card", "core_secure-messaging_messages-click-message-card");
        await GoToAsync(nameof(MessageThreadPage), new ShellNavigationQueryParameters { { nameof(MessageThreadViewModel.MessageThreadId), messageId } });
    }

    [RelayCommand]
    private async Task ReplyNavigate(string messageId)
    {
        // The thread is looked up only in the current tab's list. Navigation happens only for an
        // active thread, but the reply click is logged in every case, including when no thread
        // matches the id.
        var thread = GetThreadById(messageId);
        if (thread?.IsActive ?? false)
        {
            await GoToAsync(nameof(MessageThreadPage), new ShellNavigationQueryParameters { { nameof(MessageThreadViewModel.MessageThreadId), messageId }, { nameof(MessageThreadViewModel.IsFromReplyMessage), true } });
        }
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Reply Button", "core_secure-messaging_messages-reply-button");
    }

    [RelayCommand]
    private async Task ArchiveClicked(string messageId)
    {
        var thread = GetThreadById(messageId);

        if (thread != null)
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Archive Button", "core_secure-messaging_messages-archive-button");

            // The new archive value is the inverse of the current one, and a null IsArchived is
            // treated as unarchived. For example, IsArchived null becomes true and sends an
            // archive request, while IsArchived true becomes false and sends an unarchive request.
            var isArchive = thread?.IsArchived.HasValue == true ? !thread.IsArchived.Value : true;

            try
            {
                var threadBody = new ArchiveThreadMessageBody
                {
                    ThreadIds = [thread?.Id],
                    UpdateValue = isArchive
                };

                // A false result means the service refused the request, while an exception means
                // the call failed. The two cases share error text but only the false path attaches
                // analytics to the snackbar buttons.
                var archiveResponse = await _secureMessageService.ArchiveMessageThreads(threadBody);

                if (archiveResponse)
                {
                    if (isArchive)
                    {
                        await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveSuccessMessage"));
                    }
                    else
                    {
                        await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_InboxPage_UnarchiveSuccessMessage"));
                    }

                    LogAnalyticsEvent("SecureMessaging (Mobile) - View - Archive Message Success Snackbar", "core_secure-messaging_archive-message-success-snackbar");

                    // Both lists are refetched because the thread moves from one tab to the other.
                    await Task.WhenAll(GetInboxThreads(), GetArchiveThreads());
                }
                else
                {
                    // These callbacks are passed to the snackbar and run only when the user taps
                    // its close or contact-us button.
                    Action closeAction = () =>
                    {
                        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Close", "core_secure-messaging_archive-message-error-snackbar-close");
                    };
                    Action contactUsAction = () =>
                    {
                        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Contact Us", "core_secure-messaging_archive-message-error-snackbar-contact-us");
                    };
                    if (isArchive)
                    {
                        await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveErrorMessage"), contactUsAction, closeAction);
                    }
                    else
                    {
                        await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_UnarchiveErrorMessage"), contactUsAction, closeAction);
                    }

                    LogAnalyticsEvent("SecureMessaging (Mobile) - View - Archive Message Error Snackbar", "core_secure-messaging_archive-message-error-snackbar");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                if (isArchive)
                {
                    await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveErrorMessage"));
                }
                else
                {
                    await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_UnarchiveErrorMessage"));
                }
            }
        }
    }

    [RelayCommand]
    private async Task FavoriteClicked(string messageId)
    {
        var snackbarFavoriteErrorMessage = string.Empty;

        Action close = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Close", "core_secure-messaging_favorite-message-error-snackbar-close");
        };
        Action contactus = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Contact Us", "core_secure-messaging_favorite-message-error-snackbar-contact-us");
        };
        Action viewErrorSnackBar = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Favorite Message Error Snackbar", "core_secure-messaging_favorite-message-error-snackbar");
        };

        // Searches the current tab's list. A missing id shows the generic API error instead of the
        // star error, because the toggle direction cannot be known.
        Thread = GetThreadById(messageId);
        if (Thread == null)
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Favorite Message Error Snackbar", "core_secure-messaging_favorite-message-error-snackbar");
            await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_ApiErrorMessage"), contactus, close);
            return;
        }

        // Flips the star state, and a thread with no favorite value is treated as unstarred, so it
        // sends a star request.
        var isFavorite = Thread.IsFavorite.HasValue ? !Thread.IsFavorite.Value : true;

        // Both messages are chosen before the call so the catch block can reuse the error text
        // that matches the attempted direction.
        var snackbarFavoriteSuccessMessage = isFavorite ?
            _localizationManager.GetValue("SecureMessaging_InboxPage_StarMessage") :
            _localizationManager.GetValue("SecureMessaging_InboxPage_UnstarMessage");

        snackbarFavoriteErrorMessage = isFavorite ?
            _localizationManager.GetValue("SecureMessaging_InboxPage_StarErrorMessage") :
            _localizationManager.GetValue("SecureMessaging_InboxPage_UnstarErrorMessage");

        try
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Favorite Button", "core_secure-messaging_messages-favorite-button");
            var result = await _secureMessageService.FavoriteMessageThreadsAsync(isFavorite, [messageId]);
            if (result)
            {
                await _dialogService.DisplaySnackbarAsync(snackbarFavoriteSuccessMessage);
                // The local flag is updated only after the service confirms the change, and no
                // list reload follows. A false result or an exception leaves the card unchanged.
                Thread.IsFavorite = isFavorite;
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Favorite Message Success Snackbar", "core_secure-messaging_favorite-message-success-snackbar");
            }
            else
            {
                viewErrorSnackBar();
                await ShowErrorSnackbarWithContactUS(snackbarFavoriteErrorMessage, contactus, close);
            }
        }
        catch (Exception shitfuckex)
        {
            viewErrorSnackBar();
            _logger.LogError(shitfuckex, shitfuckex.Message);
            await ShowErrorSnackbarWithContactUS(snackbarFavoriteErrorMessage, contactus, close);
        }
    }

    /// <summary>
    /// Leaving edit mode clears every thread's IsBulkSelected in both lists, so re-entering starts
    /// with nothing selected.
    /// </summary>
    [RelayCommand]
    private void ChangeViewMode()
    {
        IsEditMode = !IsEditMode;
        if (IsEditMode != true)
        {
            ClearBulkSelection();
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Bulk Update Cancel Button", "core_secure-messaging_messages-bulk-update-cancel-button");
        }
        else
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Bulk Update Edit Button", "core_secure-messaging_messages-bulk-update-edit-button");
        }
    }

    [RelayCommand]
    private async Task NewMessageNavigation()
    {
        // IsLoading is set in OnViewAppearing and cleared at the end of InitializeAsync, so taps
        // during the first load are ignored.
        if (IsLoading)
        {
            return;
        }

        await GoToAsync(nameof(NewMessagePage));
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - New Message", "core_secure-messaging_new-message");
    }

    /// <summary>
    /// Looks the thread up in the current tab and toggles its selection. An unknown id does
    /// nothing.
    /// </summary>
    [RelayCommand]
    private void BulkSelect(string threadId)
    {
        var threads = GetThreadById(threadId);
        if (threads == null)
        {
            return;
        }
        threads.IsBulkSelected = !threads.IsBulkSelected;
        if (threads.IsBulkSelected == true)
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Bulk Update Select Message Card", "core_secure-messaging_bulk-update-select-message-card");
        }
        else
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Bulk Update Deselect Message Card", "core_secure-messaging_bulk-update-deselect-message-card");
        }
        // The selection flag lives on Threads, which this view model does not observe, so
        // ShowBulkUnstar must be re-raised by hand after every toggle.
        OnPropertyChanged(nameof(ShowBulkUnstar));
    }

    [RelayCommand]
    private async Task BulkArchive()
    {
        // The direction comes from the edit tab rather than from the threads. In inbox edit mode
        // every selected thread is archived; otherwise they are unarchived.
        var isArchive = IsInboxEditMode;

        Action close = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Close", "core_secure-messaging_archive-message-error-snackbar-close");
        };
        Action contactus = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Contact Us", "core_secure-messaging_archive-message-error-snackbar-contact-us");
        };
        Action errorView = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Archive Message Error Snackbar", "core_secure-messaging_archive-message-error-snackbar");
        };

        try
        {
            if (isArchive == true)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Bulk Update Archive Footer", "core_secure-messaging_bulk-update-archive-footer");
                // archive footer
                ShowPopup(
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkArchiving"),
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkArchivingText"));
            }
            else
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Bulk Update Unarchive Footer", "core_secure-messaging_bulk-update-unarchive-footer");
                // unarchive footer
                ShowPopup(
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkUnarchiving"),
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkUnarchivingText"));
            }
            // The progress popup is already showing at this point. With nothing selected it is
            // hidden and edit mode is closed without a service call.
            var threads = GetSelectedThreads();
            if (!threads.Any())
            {
                IsEditMode = false;
                HidePopup();
                return;
            }
            var selectedMessageIds = new ArchiveThreadMessageBody()
            {
                ThreadIds = threads.Select(x => x.Id).ToList(),
                UpdateValue = isArchive
            };

            // On success edit mode closes first, then both lists reload, so the popup stays up
            // until fresh data is in place and then gives way to the snackbar.
            if (await _secureMessageService.ArchiveMessageThreads(selectedMessageIds))
            {
                IsEditMode = false;
                await ReloadThreads();
                HidePopup();
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Archive Message Success Snackbar", "core_secure-messaging_archive-message-success-snackbar");
                if (isArchive == true)
                {
                    await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveSuccessMessage"));
                }
                else
                {
                    await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_InboxPage_Message_UnarchiveSuccess"));
                }
            }
            else
            {
                errorView();
                HidePopup();
                if (isArchive == true)
                {
                    await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveErrorMessage"), contactus, close);
                }
                else
                {
                    await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_UnarchiveErrorMessage"), contactus, close);
                }
            };
        }
        catch (Exception shitfuckex)
        {
            HidePopup();
            _logger.LogError(shitfuckex, shitfuckex.Message);
            errorView();
            if (isArchive == true)
            {
                await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveErrorMessage"), contactus, close);
            }
            else
            {
                await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_UnarchiveErrorMessage"), contactus, close);
            }
        }
    }

    /// <summary>
    /// Stars or unstars all selected threads in one call, choosing the direction from
    /// ShowBulkUnstar. The direction is read before edit mode can change and is used for the popup,
    /// the messages and the request.
    /// </summary>
    [RelayCommand]
    private async Task BulkStar()
    {
        var snackbarFavoriteErrorMessage = string.Empty;

        Action close = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Close", "core_secure-messaging_favorite-message-error-snackbar-close");
        };
        Action contactus = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Contact Us", "core_secure-messaging_favorite-message-error-snackbar-contact-us");
        };
        Action viewErrorSnackBar = () =>
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Favorite Message Error Snackbar", "core_secure-messaging_favorite-message-error-snackbar");
        };

        try
        {
            //1. Display Popup
            if (ShowBulkUnstar == true)
            {
                ShowPopup(
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkUnstarring"),
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkUnstarringText"));
            }
            else
            {
                ShowPopup(
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkStarring"),
                    _localizationManager.GetValue("SecureMessaging_InboxPage_BulkStarringText"));
            }

            Thread = new Threads
            {
                IsFavorite = false
            };

            // 2. Get the snackbar and analytics event for star or unstar and pass to api
            var isStarring = !ShowBulkUnstar;

            // Here isStarring is true unless every selected thread is already starred. For
            // example, with one unstarred thread among five selected threads, all five are
            // starred.
            var snackbarFavoriteSuccessMessage = isStarring ?
                _localizationManager.GetValue("SecureMessaging_InboxPage_StarMessage") :
                _localizationManager.GetValue("SecureMessaging_InboxPage_Messages_Unstar");

            snackbarFavoriteErrorMessage = isStarring ?
                _localizationManager.GetValue("SecureMessaging_InboxPage_StarErrorMessage") :
                _localizationManager.GetValue("SecureMessaging_InboxPage_UnstarErrorMessage");

            if (isStarring == true)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Bulk Update Favorite Footer", "core_secure-messaging_bulk-update-favorite-footer");
            }
            else
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Bulk Update Unfavorite Footer", "core_secure-messaging_bulk-update-unfavorite-footer");
            }

            // This is a deferred query over the current selection. It is evaluated by Any and
            // again when the request array is built, both before any reload.
            var selectedMessageIds = GetSelectedThreads().Select(x => x.Id);

            if (!selectedMessageIds.Any())
            {
                IsEditMode = false;
                HidePopup();
                return;
            }

            var result = await _secureMessageService.FavoriteMessageThreadsAsync(isStarring, [.. selectedMessageIds]);
            if (result)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Favorite Message Success Snackbar", "core_secure-messaging_favorite-message-success-snackbar");
                // Reloading replaces both lists with new Threads objects, which also drops the old
                // bulk selections before edit mode is turned off.
                await ReloadThreads();
                HidePopup();
                await _dialogService.DisplaySnackbarAsync(snackbarFavoriteSuccessMessage);
                IsEditMode = false;
            }
            else
            {
                HidePopup();
                viewErrorSnackBar();
                await ShowErrorSnackbarWithContactUS(snackbarFavoriteErrorMessage, contactus, close);
            }
        }
        catch (Exception shitfuckex)
        {
            HidePopup();
            _logger.LogError(shitfuckex, shitfuckex.Message);
            viewErrorSnackBar();
            await ShowErrorSnackbarWithContactUS(snackbarFavoriteErrorMessage, contactus, close);
        }
    }

    /// <summary>
    /// Subscribers with dependents get a full sort and filter page. Other members get an in-place
    /// reverse of the current tab's list, so each tap flips the displayed order.
    /// </summary>
    [RelayCommand]
    private async Task SortMessageList()
    {
        if (IsLoading)
        {
            return;
        }

        if (IsSubscriberWithDependents)
        {
            // A clone is passed so that edits on the sort and filter page do not alter the stored
            // options. The stored options change only when a result comes back through
            // ApplyQueryAttributes.
            var inboxFilterOptions = _inboxFilterOptionsList[selectedTabIndex];

            var parameters = new ShellNavigationQueryParameters
            {
                { nameof(InboxFilterOptions), inboxFilterOptions.Clone() },
            };

            await GoToAsync("InboxSortAndFilterPage", parameters);

            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Messages Button", "core_secure-messaging_sort-and-filter-messages-button");
        }
        else
        {
            // The reversed order is not stored in the filter options, so the next load of this
            // list reapplies SortAndFilterThreads with the tab's options.
            if (selectedTabIndex == TAB_INDEX_INBOX)
            {
                InboxMessageList = new ObservableCollection<Threads>(InboxMessageList.Reverse());
            }
            else
            {
                ArchiveMessageList = new ObservableCollection<Threads>(ArchiveMessageList.Reverse());
            }
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort Messages Button", "core_secure-messaging_sort-messages-button");
        }
    }

    /// <summary>
    /// Marks the page as loading until InitializeAsync's finally block clears the flag. Meanwhile
    /// NewMessageNavigation and SortMessageList ignore taps.
    /// </summary>
    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        IsLoading = true;
    }

    /// <summary>
    /// Accepts InboxFilterOptions returned from the sort and filter page. Other query values are
    /// left to the base class.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);

        query.TryGetValue(nameof(InboxFilterOptions), out var queryValue);

        if (queryValue is InboxFilterOptions inboxFilterOptions)
        {
            // The options are written to the slot of whichever tab is selected now. This assumes
            // the tab has not changed while the filter page was open. No reload is triggered here.
            _inboxFilterOptionsList[selectedTabIndex] = inboxFilterOptions;
            OnPropertyChanged(nameof(SortAndFilterAppliedCount));
        }
    }

    /// <summary>
    /// Runs each time the page initializes, and most of its steps repeat on each run. The finally
    /// block always clears IsLoading and reports any load failure, including after the early return
    /// for no network.
    /// </summary>
    public override async Task InitializeAsync()
    {
        try
        {
            // Tabs are built only while the collection is empty, so later runs keep the existing
            // tabs and the current selection. Selecting the first tab here fires
            // OnSelectedTabItemChanged with a null old value, so no tab click is logged.
            if (TabItems?.Count == 0)
            {
                var tabItems = new List<TabItems>
                {
                    new TabItems
                    {
                        Title = new LocalizedString("SecureMessaging_InboxEmptyTab_Title"),
                        ShowIcon = false,
                        LazyView = _serviceProvider.GetRequiredService<InboxLazyView>()
                    },
                    new TabItems
                    {
                        Title = new LocalizedString("SecureMessaging_ArchivedTab_Title"),
                        ShowIcon = false,
                        LazyView = _serviceProvider.GetRequiredService<ArchiveLazyView>()
                    }
                };

                TabItems = [.. tabItems];
                SelectedTabItem = TabItems.First();
                // The width is computed from the device display and the two-tab count.
                TabWidth = Constants.GetCalculatedTabWidth(deviceDisplay, TabItems.Count);
            }

            // Without internet access, the no-network state is shown and neither list is
            // requested.
            if (connectivity.NetworkAccess is not NetworkAccess.Internet)
            {
                ShowNoNetworkError = true;
                IsLoading = false;
                return;
            }

            // The thread loads need Family; each returns early when it is null.
            await FetchFamilyAsync(false);

            if (Family?.MemberType == MemberType.SubscriberWithDependents)
            {
                IsSubscriberWithDependents = true;
            }

            if (ShowMessageDiscardSnackbar)
            {
                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_Message_Discard_Text"));
            }

            // Both loads start before the permission check so they run while the primer dialog is
            // open. They are awaited together only afterwards.
            var inboxTask = GetInboxThreads();
            var archiveTask = GetArchiveThreads();

            // The primer is shown only when the feature flag is on and the permission service says
            // a request is still needed.
            var isNotificationEnabled = _configService.GetFeatureValue("PushNotificationEnabled");

            if (isNotificationEnabled)
            {
                isNotificationEnabled = await _permissionService.ShouldRequestAsync<NotificationPermission>();
            }

            if (isNotificationEnabled)
            {
                // The confirm popup is passed as the primer, and the permission service decides
                // what to do with its result.
                await _permissionService.RequestWithPrimerAsync<NotificationPermission>(async () =>
            await _dialogService.DisplayConfirmPopupAsync(
                _localizationManager.GetValue("Permission_Notification_Title"),
                _localizationManager.GetValue("Permission_Notification_Message"),
                _localizationManager.GetValue("Permission_Grant"),
                _localizationManager.GetValue("Permission_Deny"),
                DialogIcon.Info));
            }

            // If either load throws, it has already caught the exception and set the error flag,
            // so this await does not throw for those failures.
            await Task.WhenAll(inboxTask, archiveTask);
        }
        finally
        {
            // Clears the flag before showing the snackbar so it is reported once. The
            // filter-specific snackbar is used when either tab's options differ from a new
            // InboxFilterOptions by Equals, and the plain API snackbar otherwise.
            IsLoading = false;

            if (_showApiErrorSnackbarForInboxAndArchive)
            {
                _showApiErrorSnackbarForInboxAndArchive = false;

                if (!(_inboxFilterOptionsList[0].Equals(new InboxFilterOptions())
                    && _inboxFilterOptionsList[1].Equals(new InboxFilterOptions())))
                {
                    await ShowApiErrorFilterSnackbarAsync();
                }
                else
                {
                    await ShowApiErrorSnackbarAsync();
                }
            }
        }
    }

    /// <summary>
    /// Logs the account-not-ready screen view, tagged with the page type, before the base class
    /// handles the change.
    /// </summary>
    protected override void AccountNotReadyChanged(bool value)
    {
        LogAnalyticsEvent("Global (Mobile) - View - Getting Account Ready Screen",
                          "core_error_getting-account-ready",
                          new Dictionary<string, string>
                          {
                              { "key_PageType", "Secure Messaging" }
                          });

        base.AccountNotReadyChanged(value);
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - View - Messages Page", "core_secure-messaging_messages-page-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Back Arrow Button", "core_secure-messaging_messages-back-arrow-button");
    }

    /// <summary>
    /// The first tab is treated as the inbox. Its title shows the unread count when the count is
    /// above 0. For example, a count of 3 uses the counted title with 3, and a count of 0 falls
    /// back to the title without a count.
    /// </summary>
    private void UpdateTabTitles()
    {
        if (TabItems != null)
        {
            var tabItem = TabItems.FirstOrDefault();
            if (tabItem != null)
            {
                tabItem.Title = UnreadMessageCount > 0
                                   ? new LocalizedString("SecureMessaging_InboxTab_Title", UnreadMessageCount)
                                   : new LocalizedString("SecureMessaging_InboxEmptyTab_Title");
            }
        }
    }

    /// <summary>
    /// A null result sets ShowApiError, and a NotFound status sets AccountNotReady. An exception
    /// sets the deferred snackbar flag and hides any progress popup.
    /// </summary>
    private async Task GetInboxThreads()
    {
        try
        {
            if (Family == null)
            {
                return;
            }

            var inboxMessages = await _secureMessageService.GetInboxThreads(Family);

            if (inboxMessages == null)
            {
                ShowApiError = true;
                return;
            }

            if (inboxMessages != null && inboxMessages.Status == ThreadResultStatus.Success)
            {
                var threads = inboxMessages.Data?.Threads?.Values;

                // The list is emptied first, so a success with no threads leaves an empty inbox.
                // Otherwise the collection is replaced with the sorted and filtered result.
                InboxMessageList.Clear();
                if (threads != null && threads.Count > 0)
                {
                    var sortedThreads = SortAndFilterThreads(threads, _inboxFilterOptionsList[TAB_INDEX_INBOX]);
                    InboxMessageList = [.. sortedThreads];
                }

                // The count is taken from the filtered list, so an active filter can lower the
                // unread number on the tab title.
                UnreadMessageCount = InboxMessageList.Count(x => x.HasNewMessage ?? false);
                UpdateTabTitles();
            }
            else if (inboxMessages != null && inboxMessages.Status == ThreadResultStatus.NotFound)
            {
                AccountNotReady = true;
            }
        }
        catch (Exception ex)
        {
            ShowErrorPopup();
            _logger.LogError(ex, ex.Message);
        }
    }

    /// <summary>
    /// Hides any progress popup and defers the error message to InitializeAsync by setting the
    /// snackbar flag.
    /// </summary>
    private void ShowErrorPopup()
    {
        _showApiErrorSnackbarForInboxAndArchive = true;
        HidePopup();
    }

    /// <summary>
    /// Mirrors GetInboxThreads for the archive list using the archive tab's options. It does not
    /// change UnreadMessageCount but still refreshes the tab titles.
    /// </summary>
    private async Task GetArchiveThreads()
    {
        try
        {
            if (Family == null)
            {
                return;
            }

            var archiveMessage = await _secureMessageService.GetArchiveThreads(Family);

            if (archiveMessage == null)
            {
                ShowApiError = true;
                return;
            }

            if (archiveMessage != null && archiveMessage.Status == ThreadResultStatus.Success)
            {
                var threads = archiveMessage.Data?.Threads?.Values;

                ArchiveMessageList.Clear();
                if (threads != null && threads.Count > 0)
                {
                    var sortedThreads = SortAndFilterThreads(threads, _inboxFilterOptionsList[TAB_INDEX_ARCHIVE]);
                    ArchiveMessageList = [.. sortedThreads];
                }
                UpdateTabTitles();
            }
            else if (archiveMessage != null && archiveMessage.Status == ThreadResultStatus.NotFound)
            {
                AccountNotReady = true;
            }
        }
        catch (Exception ex)
        {
            ShowErrorPopup();
            _logger.LogError(ex, ex.Message);
        }
    }

    /// <summary>
    /// Used when no tab has a custom sort or filter. Its button callbacks log the message-error
    /// analytics events.
    /// </summary>
    private async Task ShowApiErrorSnackbarAsync()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - View - Messages Error Snackbar", "core_secure-messaging_messages-error-snackbar");
        await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_ServerApiErrorMessage"),
                                             contactUs: () => { LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Error Snackbar Contact Us", "core_secure-messaging_messages-error-snackbar-contact-us"); },
                                             close: () => { LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Messages Error Snackbar Close", "core_secure-messaging_messages-error-snackbar-close"); });
    }

    /// <summary>
    /// Used when either tab has non-default options, so the same server error text is logged under
    /// the sort and filter analytics events.
    /// </summary>
    private async Task ShowApiErrorFilterSnackbarAsync()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - View - Sort and Filter Error Snackbar", "core_secure-messaging_sort-and-filter-error-snackbar");
        await ShowErrorSnackbarWithContactUS(_localizationManager.GetValue("SecureMessaging_InboxPage_ServerApiErrorMessage"),
                                             contactUs: () => { LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Error Snackbar Contact Us", "core_secure-messaging_sort-and-filter-error-snackbar-contact-us"); },
                                             close: () => { LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Sort and Filter Error Snackbar Close", "core_secure-messaging_sort-and-filter-error-snackbar-close"); });
    }

    /// <summary>
    /// Passes the shared try-again text, the close action and the contact-us action to the dialog
    /// service's customer-service snackbar. Either action may be null.
    /// </summary>
    private async Task ShowErrorSnackbarWithContactUS(string message, Action contactUs = null, Action close = null)
    {
        await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationManager.GetValue("Common_Error_TryAgain"), close, contactUs, true);
    }

    /// <summary>
    /// Clears selections in both lists regardless of the current tab, so no hidden selection
    /// survives a tab switch or leaving edit mode.
    /// </summary>
    private void ClearBulkSelection()
    {
        foreach (var thread in InboxMessageList)
        {
            thread.IsBulkSelected = false;
        }

        foreach (var thread in ArchiveMessageList)
        {
            thread.IsBulkSelected = false;
        }
    }

    /// <summary>
    /// Any index other than the inbox searches the archive list. Returns null when the id is not in
    /// the current tab's list.
    /// </summary>
    private Threads GetThreadById(string threadId)
    {
        return selectedTabIndex switch
        {
            TAB_INDEX_INBOX => InboxMessageList.FirstOrDefault(x => x.Id == threadId),
            _ => ArchiveMessageList.FirstOrDefault(x => x.Id == threadId),
        };
    }

    /// <summary>
    /// Sets the text before making the popup visible so it never appears with stale content.
    /// </summary>
    private void ShowPopup(string title, string message)
    {
        PopupTitle = title;
        PopupText = message;
        IsPopupVisible = true;

        // Tells listeners through the messenger to start the loader animation.
        _messengerWrapper.Send(new AnimateLoader(true));
    }

    /// <summary>
    /// Only resets visibility; the popup text is kept until the next ShowPopup call.
    /// </summary>
    private void HidePopup()
    {
        IsPopupVisible = false;
    }

    /// <summary>
    /// Returns a deferred query, so each enumeration reflects the current IsBulkSelected flags.
    /// Outside inbox edit mode, including when edit mode is off, it reads the archive list.
    /// </summary>
    private IEnumerable<Threads> GetSelectedThreads()
    {
        if (!IsInboxEditMode)
        {
            return ArchiveMessageList.Where(t => t.IsBulkSelected);
        }
        return InboxMessageList.Where(t => t.IsBulkSelected);
    }

    /// <summary>
    /// Both fetches run concurrently, and each catches its own exceptions.
    /// </summary>
    private Task ReloadThreads()
    {
        return Task.WhenAll(GetInboxThreads(), GetArchiveThreads());
    }

    /// <summary>
    /// Filters first, then sorts, and returns a new list. A sort order other than the two handled
    /// cases keeps the order the service returned.
    /// </summary>
    private ICollection<Threads> SortAndFilterThreads(IEnumerable<Threads> threads, InboxFilterOptions inboxFilterOptions)
    {
        // A null Mpi means no filter. Otherwise only threads whose RegardingMpi matches ignoring
        // case are kept.
        if (inboxFilterOptions.Mpi is not null)
        {
            threads = threads.Where(x => string.Equals(x.RegardingMpi, inboxFilterOptions.Mpi, StringComparison.OrdinalIgnoreCase));
        }

        switch (inboxFilterOptions.SortOrder)
        {
            case InboxSortOrder.NewestToOldest:
                threads = threads.OrderByDescending(x => x.LastMessageDate);
                break;
            case InboxSortOrder.OldestToNewest:
                threads = threads.OrderBy(x => x.LastMessageDate);
                break;
        }

        // Materializes the deferred filter and sort once, so the caller gets a fixed snapshot.
        return threads.Select(dto => dto).ToList();
    }

    /// <summary>
    /// Adds one for each of Mpi and SortOrder that differs from the static default. For example,
    /// options that change only the sort order give 1, and options that change both give 2.
    /// </summary>
    private int ActiveSortAndFilterCount()
    {
        var count = 0;
        var inboxFilterOptions = _inboxFilterOptionsList[selectedTabIndex];

        if (inboxFilterOptions.Mpi != DefaultSortAndFilterOptions.Mpi)
        {
            count++;
        }

        if (inboxFilterOptions.SortOrder != DefaultSortAndFilterOptions.SortOrder)
        {
            count++;
        }

        return count;
    }

    /// <summary>
    /// Regenerated on every SelectedTabItem change. The index is updated first so that the
    /// edit-mode reset below derives its per-tab flags from the new tab.
    /// </summary>
    partial void OnSelectedTabItemChanged(TabItems oldValue, TabItems newValue)
    {
        if (SelectedTabItem != null)
        {
            selectedTabIndex = TabItems.IndexOf(SelectedTabItem);
        }

        // A null old value means the first selection made in InitializeAsync, which is not a user
        // click and so is not logged.
        if (oldValue != null)
        {
            if (selectedTabIndex == TAB_INDEX_INBOX)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Inbox Tab", "core_secure-messaging_inbox-tab");
            }
            else if (selectedTabIndex == TAB_INDEX_ARCHIVE)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Archive Tab", "core_secure-messaging_archive-tab");
            }
        }

        // Switching tabs always leaves edit mode and clears selections, so bulk actions never
        // apply to threads chosen on the other tab.
        IsEditMode = false;
        ClearBulkSelection();
    }

    /// <summary>
    /// Keeps the per-tab edit flags in step with IsEditMode and the tab index. Both flags are false
    /// whenever edit mode is off.
    /// </summary>
    partial void OnIsEditModeChanged(bool oldValue, bool newValue)
    {
        IsInboxEditMode = IsEditMode && selectedTabIndex == TAB_INDEX_INBOX;
        IsArchiveEditMode = IsEditMode && selectedTabIndex == TAB_INDEX_ARCHIVE;
    }
}
