/*
 * Backs a secure-messaging thread page. It loads one thread's messages by id and shows them oldest
 * first with their links made tappable. It also lets the member download attachments, toggle the
 * archive and favorite flags, and compose a reply with up to five attachments. Navigation query
 * values set ThreadId and the reply flag; OnViewAppearing raises IsLoading and InitializeAsync
 * loads the thread and lowers it. The reply text, NewAttachments, ShowMediaPanel and
 * _navigateBackOnDiscard make up the draft state that the picker, delete, send and close commands
 * read and reset. The view is driven by bound properties and by ScrollTo and entry-focus messages
 * sent through the messenger, and most user-triggered server calls report their outcome with
 * snackbars and analytics events.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Enums;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using AttachmentStatus = Bradadex.Member.Mobile.Models.AttachmentEnums.AttachmentStatus;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;
using ScrollTo = Bradadex.Member.Mobile.Messages.ScrollTo;

namespace Bradadex.Member.Mobile.ViewModels;

[QueryProperty(nameof(ThreadId), "MessageThreadId")]
[QueryProperty(nameof(IsFromNewMessage), "IsFromNewMessage")]
[QueryProperty(nameof(IsFromReplyMessage), "IsFromReplyMessage")]
public partial class MessageThreadViewModel : ViewModelBase
{
    private readonly ITestableLogger<MessageThreadViewModel> _logger;
    private readonly ISecureMessageService _secureMessageService;
    private readonly IBrowser _browser;
    private readonly IDialogService _dialogService;
    private readonly IMessengerWrapper _messenger;
    private readonly IDocumentService _documentService;
    private readonly IFileDirectoryService _fileDirectoryService;
    private readonly IAppWindowService _appWindowService;
    private readonly IFilePicker _filePicker;
    private readonly IMediaPicker _mediaPicker;
    private readonly IPermissionService _permissionService;
    private readonly IConfiguration _configuration;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Latched to true the first time the view reports being scrolled to the bottom while the page
    /// is in reply mode. Once set, discarding a reply pops the page instead of clearing the draft
    /// in place. Nothing in this class sets it back to false.
    /// </summary>
    private bool _navigateBackOnDiscard;
    /// <summary>
    /// Holds the stream of the file being attached only while AddAttachment reads it into memory.
    /// </summary>
    private Stream? stream;

    public MessageThreadViewModel(
        IAnalyticsService analyticsService,
        IAppWindowService appWindowService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        ISecureMessageService secureMessageService,
        ITestableLogger<MessageThreadViewModel> logger,
        IBrowser browser,
        IDialogService dialogService,
        IDocumentService documentService,
        IFileDirectoryService fileDirectoryService,
        IMessengerWrapper messenger,
        IFilePicker filePicker,
        IMediaPicker mediaPicker,
        IPermissionService permissionService,
        IConfiguration configuration,
        ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, null, analyticsService)
    {
        _appWindowService = appWindowService;
        _secureMessageService = secureMessageService;
        _logger = logger;
        _browser = browser;
        _dialogService = dialogService;
        _documentService = documentService;
        _fileDirectoryService = fileDirectoryService;
        _messenger = messenger;
        _filePicker = filePicker;
        _mediaPicker = mediaPicker;
        _permissionService = permissionService;
        _configuration = configuration;
        _localizationManager = localizationManager;

        // Uploads start enabled because NewAttachments is empty; UpdateAttachmentStatus recomputes
        // this after every add or delete.
        CanUploadAttachments = true;

        MessageOpacity = 0;
        // The reply starts empty and carries a not-null-or-empty rule, so Validate fails until
        // text is typed, even when attachments are present.
        Reply = new ValidatableObject<string> { Value = string.Empty };
        Reply.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new LocalizedString("SecureMessaging_Message_Empty_Text")
        });
        CanUploadAttachments = true;
        // MessageThread is still null here, so this sets both IsArchive and IsFavorite to false
        // until a thread loads.
        UpdateGlyph();
        // A thread counts as active until GetMessagesByThread finds an InactiveThread alert.
        IsActiveThread = true;
    }

    [ObservableProperty]
    public partial string? ThreadId { get; set; }

    /// <summary>
    /// Read-only alias that exposes the same value as ThreadId under the navigation key's name.
    /// </summary>
    public string? MessageThreadId => ThreadId;

    [ObservableProperty]
    public partial string? ThreadStatus { get; set; }

    [ObservableProperty]
    public partial bool CanUploadAttachments { get; set; } = true;

    [ObservableProperty]
    public partial bool IsArchive { get; set; }

    [ObservableProperty]
    public partial bool IsFromReplyMessage { get; set; }

    [ObservableProperty]
    public partial bool IsFromNewMessage { get; set; }

    [ObservableProperty]
    public partial bool IsFavorite { get; set; }

    [ObservableProperty]
    public partial bool ShowMediaPanel { get; set; }

    [ObservableProperty]
    public partial bool IsActiveThread { get; set; } = true;

    [ObservableProperty]
    public partial float MessageOpacity { get; set; }

    [ObservableProperty]
    public partial ValidatableObject<string> Reply { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<AttachmentModel> NewAttachments { get; set; } = new();

    [ObservableProperty]
    public partial ObservableCollection<AttachmentModel> AllAttachments { get; set; } = new();

    [ObservableProperty]
    public partial ObservableCollection<MessagesModel> MessageList{ get; set; } = new();

    [ObservableProperty]
    public partial MessageThread? MessageThread { get; set; }

    [ObservableProperty]
    public partial GridLength AttachmentViewHeight { get; set; }

    [ObservableProperty]
    public partial bool IsPopupVisible { get; set; }

    [ObservableProperty]
    public partial bool ViewScrolledToBottom { get; set; }

    partial void OnViewScrolledToBottomChanged(bool oldValue, bool newValue)
    {
        // Fires only while the latch is still false: the page must be in reply mode and
        // _navigateBackOnDiscard must not yet match it. The latch and the focus request therefore
        // happen once per view model, on the first change of ViewScrolledToBottom.
        if (IsFromReplyMessage && IsFromReplyMessage != _navigateBackOnDiscard)
        {
            // This is useful when view is coming from a new message,
            // It should not be reset back to the message thread once clicked any navigation button
            _navigateBackOnDiscard = IsFromReplyMessage;
            // Asks the view to focus the reply entry once the thread has been scrolled into place.
            _messenger.Send(new SecureMessagingEntryFocusEvent(true));
        }
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Set here and cleared only at the end of InitializeAsync, so the loading indicator spans
        // the whole thread fetch.
        IsLoading = true;
    }

    public override async Task InitializeAsync()
    {
        await GetMessagesByThread();
        // GetMessagesByThread catches its own exceptions, so this line is reached even when
        // loading fails and the indicator is always cleared.
        IsLoading = false;
    }

    private async Task GetMessagesByThread()
    {
        try
        {
            // Cleared before the id check, so a missing ThreadId leaves an empty list rather than
            // a previous thread's messages.
            MessageList.Clear();

            if (string.IsNullOrEmpty(ThreadId))
            {
                return;
            }

            ThreadMessagesResult? data = await _secureMessageService.GetMessagesByThreadId(ThreadId);
            // Cleared before the null check on the response. If the service returns no thread, the
            // page keeps no attachments from an earlier load.
            AllAttachments.Clear();

            if (data?.Data?.Threads != null)
            {
                MessageThread = data.Data.Threads;

                // Refreshes the archive and favorite flags from the thread that just loaded.
                UpdateGlyph();

                if (data.Data.Threads.Messages != null)
                {
                    // Link color comes from the "Primary" resource, with red used when that
                    // resource cannot be found.
                    Color linkColor = ResourcesHelper.GetValue<Color>("Primary", Colors.Red);
                    // Messages are added in ascending Timestamp order. The oldest message is first
                    // and the newest last, which is where the later ScrollTo End message lands.
                    foreach (MessagesModel messageModel in data.Data.Threads.Messages.OrderBy(x => x.Timestamp))
                    {
                        // Turns URLs in the body into hyperlink spans whose tap runs
                        // OpenUrlCommand. A null body is formatted as an empty string.
                        messageModel.FormattedMessageBody = StringHelper.FormatUrlsAsHyperlinks(messageModel.MessageBody ?? string.Empty, linkColor,
                            OpenUrlCommand);
                        MessageList.Add(messageModel);
                    }
                }

                List<AttachmentModel> attachmentList = new List<AttachmentModel>();

                // Flattens the attachments of every loaded message into one list.
                // SaveAttachmentClicked searches this list by id.
                foreach (MessagesModel item in MessageList)
                {
                    foreach (AttachmentModel attachment in item.AllAttachments)
                    {
                        attachmentList.Add(attachment);
                    }
                }

                // A new collection instance is assigned, not filled in place, so the change goes
                // out as a property change on AllAttachments.
                AllAttachments = new ObservableCollection<AttachmentModel>(attachmentList);

                if (data.Data.Threads.HasNewMessage)
                {
                    // Tells the server the thread has been viewed, but only when it reports unread
                    // messages.
                    await _secureMessageService.ViewMessageThreadAsync(ThreadId);
                }

                if (data.Data.Threads.MessageAlerts is { } alerts && alerts.Any())
                {
                    // The status is picked by GetThreadStatus's fixed priority order. When the
                    // alert list is null or empty, ThreadStatus is left at its earlier value and
                    // only IsActiveThread is reset.
                    ThreadStatus = GetThreadStatus(alerts);
                    IsActiveThread = !alerts.Contains("InactiveThread");
                } 
                else
                {
                    IsActiveThread = true;
                }

                // Sent only after a thread was found, so the view jumps to the newest message once
                // the list is rebuilt.
                _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End));
            }
        }
        catch (Exception exception)
        {
            // Load failures are only logged; the user sees whatever the cleared collections now
            // hold.
            _logger.LogError(exception, "{Message}", exception.Message);
        }
    }

    /// <summary>
    /// Returns the first entry of the fixed list below that appears in alerts, so list order sets
    /// the priority. For example, alerts ["ResponseTime", "ThreadExpiring"] yield "ThreadExpiring".
    /// If none of the four names is present, the result is an empty string, whatever other alerts
    /// exist.
    /// </summary>
    private string GetThreadStatus(List<string> alerts)
    {
        var statuses = new List<string>
        {
            "DependentAge",
            "ThreadExpiring",
            "InactiveThread",
            "ResponseTime"
        };

        foreach (string status in statuses)
        {
            if (alerts.Contains(status))
            {
                return status;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Mirrors the thread's archive and favorite flags into the bound properties, and treats a
    /// missing thread as neither archived nor favorite. Call it after every change to MessageThread
    /// or its flags, or the glyphs go stale.
    /// </summary>
    private void UpdateGlyph()
    {
        IsArchive = MessageThread?.IsArchived ?? false;
        IsFavorite = MessageThread?.IsFavorite ?? false;
    }

    [RelayCommand]
    async Task OpenUrl(string url)
    {
        try
        {
            // The pattern is not anchored, so any url that contains an http or https scheme
            // anywhere is opened unchanged.
            Regex regex = new Regex("(?:http[s]?:\\/\\/)");
            // Without a scheme, leading slashes are trimmed and the http scheme is prefixed. A
            // value of two slashes followed by a host name becomes that host name with the http
            // scheme in front. The page always opens in the external browser.
            await _browser.OpenAsync(regex.IsMatch(url) ? url : $"http://{url.TrimStart('/')}", BrowserLaunchMode.External);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "{Message}", exception.Message);
        }
    }

    [RelayCommand]
    async Task SaveAttachmentClicked(string attachmentId)
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Message Thread Document Link",
            "core_secure-messaging_message-thread-document-link");

        try
        {
            if (string.IsNullOrEmpty(attachmentId))
            {
                // Thrown on purpose so that an empty id ends in the catch block below and shows
                // the download error snackbar.
                throw new ArgumentNullException("Document Id was empty.");
            }
            // The id match ignores case. When no attachment matches, nothing is downloaded and no
            // snackbar appears.
            AttachmentModel? attachment = AllAttachments
                .FirstOrDefault(x => string.Equals(x.Id, attachmentId, StringComparison.OrdinalIgnoreCase));

            if (attachment?.Id != null)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - File Download Started Snackbar",
                    "core_secure-messaging_file-download-started-snackbar");

                // The started snackbar is shown before the download, so it appears even when the
                // download then fails.
                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadStartedMessage"));

                byte[]? data = await _documentService.GetDocumentAsync(attachment.Id);
                if (data != null)
                {
                    // A null attachment name is passed as an empty file name. The file is written
                    // to the documents directory.
                    var saveResult =
                        await _fileDirectoryService.SaveFileAsync(attachment.Name ?? string.Empty, data, FileDirectory.DocumentsDirectory);
                    if (!saveResult.IsSuccessful)
                    {
                        // A failed save is raised as an exception, so it takes the same error path
                        // as a failed download.
                        throw new Exception("Saving document data to file failed.");
                    }

                    LogAnalyticsEvent("SecureMessaging (Mobile) - View - File Download Completed Snackbar",
                        "core_secure-messaging_file-download-completed-snackbar");
                    await ShowDownloadCompletedSnackbarAsync(saveResult);
                }
                else
                {
                    throw new Exception("Downloading document data failed.");
                }
            }
        }
        catch (Exception exception)
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - File Download Error Snackbar",
                "core_secure-messaging_file-download-error-snackbar");

            _logger.LogError(exception, "Failed to download document.");

            // Local handlers passed to the error snackbar. Each only logs which snackbar button
            // was tapped.
            void ContactUs()
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - File Download Error Snackbar Contact Us", "core_secure-messaging_file-download-error-snackbar-contact-us");
            }

            void Close()
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - File Download Error Snackbar Close", "core_secure-messaging_file-download-error-snackbar-close");
            }
            await ShowErrorSnackbarAsync(_localizationManager.GetValue("Common_DownloadErrorMessage"), ContactUs, Close);
        }
    }

    /// <summary>
    /// Runs on the foreground through the window service, because it navigates and shows UI. PDFs
    /// open straight in the PDF viewer page with the saved path and name, followed by a plain
    /// completion snackbar. Any other file gets a two-line snackbar whose "view file" text is a
    /// hyperlink that opens the saved path in the files app.
    /// </summary>
    private async Task ShowDownloadCompletedSnackbarAsync(FileResult fileResult)
    {
        await _appWindowService.InvokeInForegroundAsync(async () =>
        {
            if (StringHelper.IsPdf(fileResult.FileName))
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - File Download Document View", "core_secure-messaging_file-download-view-document");
                await GoToAsync("PdfViewerPage", new Dictionary<string, object>
                {
                    { "pageTitle", fileResult.FileName },
                    { "PDFFilePath", fileResult.FilePath },
                });
                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadCompletedMessage"));
            }
            else
            {
                var value = $"{_localizationManager.GetValue("Common_DownloadCompletedMessage")}{Environment.NewLine}{_localizationManager.GetValue("Common_ViewFile")}";
                FormattedString text = StringHelper.FormatWithHyperlinks(value, new HyperlinkOptions[]
                {
                    new()
                    {
                        // The hyperlink text must equal the second line of the value above, so
                        // that FormatWithHyperlinks can match it and attach the command.
                        Text = _localizationManager.GetValue("Common_ViewFile"),
                        TextColor = ResourcesHelper.GetValue<Color>("White", Colors.White),
                        FontFamily = "SourceSansProRedUnderline",
                        Command = new RelayCommand(async () =>
                        {
                            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - File Download Completed Snackbar View File", "core_secure-messaging_file-download-completed-snackbar-view-file");
                            await _fileDirectoryService.OpenFilesAppAsync(fileResult.FilePath);
                        })
                    }
                });

                await _dialogService.DisplaySnackbarAsync(text);
            }
        });
    }

    /// <summary>
    /// With the discard latch set, the page is popped. When showsnackbarOnInbox is true, the
    /// ShowMessageDiscardSnackbar query value is passed to the page it returns to. Without the
    /// latch, the draft is cleared and the page stays.
    /// </summary>
    private async Task ResetReply(bool showsnackbarOnInbox = false)
    {
        if (_navigateBackOnDiscard)
        {
            if (showsnackbarOnInbox)
            {
                await NavigationService.PopAsync(new ShellNavigationQueryParameters { { "ShowMessageDiscardSnackbar", true } });
            }
            else
            {
                await NavigationService.PopAsync();
            }
        }
        else
        {
            ResetFields();
        }
    }

    /// <summary>
    /// Puts the page back into thread-view mode: unfocuses the entry, leaves reply mode, drops
    /// draft attachments and hides the attachment area and media panel. It also replaces Reply with
    /// a fresh validated object. _navigateBackOnDiscard is left as it is.
    /// </summary>
    private void ResetFields()
    {
        _messenger.Send(new SecureMessagingEntryFocusEvent(false));
        // Once this is false, CloseOrDiscardClick no longer offers to discard and goes straight
        // back instead.
        IsFromReplyMessage = false;
        NewAttachments.Clear();
        AttachmentViewHeight = 0;
        ShowMediaPanel = false;
        // A new ValidatableObject is created instead of clearing Value, so no earlier validation
        // result stays attached to the new draft.
        Reply = new ValidatableObject<string> { Value = string.Empty };
        Reply.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new LocalizedString(() => _localizationManager.GetValue("SecureMessaging_Message_Empty_Text"))
        });
    }

    [RelayCommand]
    private void OnFocused()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Enter Message Response Text Field", "core_secure-messaging_message-response-text-field");
        // Focusing the entry scrolls to the newest message and closes the media panel, the reverse
        // of OpenMediaPanel.
        _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End));
        ShowMediaPanel = false;
    }

    [RelayCommand]
    private void EditorUnFocused()
    {
        // Runs validation on focus loss so the empty-message error can show before send is
        // pressed.
        Reply.Validate();
    }

    [RelayCommand]
    private void ReplyClicked()
    {
        _messenger.Send(new SecureMessagingEntryFocusEvent(true));
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Message Thread Reply Button", "core_secure-messaging_message-thread-reply-button");
    }
    
    [RelayCommand]
    async Task PickPhoto()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Upload Photos Button", "core_secure-messaging_reply-upload-photos-button");
        try
        {
            Microsoft.Maui.Storage.FileResult? result = await _mediaPicker.PickPhotoAsync();
            if (result != null)
            {
                // Photo library picks go through the same attachment path as files and camera
                // captures.
                await AddAttachment(result);
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "{Message}", exception.Message);
        }
    }

    [RelayCommand]
    async Task TakePhoto()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Upload Camera Button", "core_secure-messaging_reply-upload-camera-button");
        try
        {
            // Returns silently on devices without a camera. A denied permission below also ends
            // without any message.
            if (!_mediaPicker.IsCaptureSupported)
            {
                return;
            }

            var takePhotoPermissionGranted = await _permissionService.RequestAsync<Permissions.Camera>();
            if (takePhotoPermissionGranted)
            {
                Microsoft.Maui.Storage.FileResult? result = await _mediaPicker.CapturePhotoAsync();
                if (result != null)
                {
                    await AddAttachment(result, isFromCapture: true);
                }
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "{Message}", exception.Message);
        }
    }

    [RelayCommand]
    private async Task PickFile()
    {
        try
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Upload Files Button", "core_secure-messaging_reply-upload-files-button");
            Microsoft.Maui.Storage.FileResult? result = await _filePicker.PickAsync();
            if (result != null)
            {
                await AddAttachment(result);
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "{Message}", exception.Message);
        }
    }

    /// <summary>
    /// Reads the whole file into memory and appends it to NewAttachments, checking it against the
    /// "FileSizeLimit" setting and the accepted file types. The attachment is added even when it
    /// fails either check: it then carries status Invalid and its error flags, and SendMessage
    /// refuses to send while it remains.
    /// </summary>
    private async Task AddAttachment(Microsoft.Maui.Storage.FileResult attachment, bool isFromCapture = false)
    {
        try
        {
            // The field is disposed and nulled after the attachment is added. If any step below
            // throws, the stream stays open in the field until the next pick releases it.
            stream?.Dispose();
            stream = await attachment.OpenReadAsync();
            if (stream != null)
            {
                var fileData = await StreamHelper.ConvertStreamToByteArray(stream);
                var sizeLimit = _configuration.GetSettingValue<float>("FileSizeLimit");
                // The size check runs on the byte array already read, so an oversized file is
                // fully loaded before it is flagged.
                var hasExceeded = FileValidationHelper.HasExceededLimit(fileData, sizeLimit);

                NewAttachments.Add(new AttachmentModel
                {
                    Id = Guid.NewGuid().ToString(),
                    Name = attachment.FileName,
                    File = fileData,
                    IsInvalidType = !FileValidationHelper.IsAcceptableFileType(attachment),
                    HasExceedLimit = hasExceeded,
                    Status = hasExceeded || !FileValidationHelper.IsAcceptableFileType(attachment)
                        ? AttachmentStatus.Invalid.ToString()
                        : AttachmentStatus.Ok.ToString()
                });

                // Recomputes the upload cap and scrolls after the one-second pause inside
                // UpdateAttachmentStatus, so this call takes at least that long.
                await UpdateAttachmentStatus();

                stream?.Dispose();
                stream = null;
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "{Message}", exception.Message);
        }
    }

    [RelayCommand]
    private void CloseMediaPanel()
    {
        ShowMediaPanel = false;

        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Upload Cancel Upload Button", "core_secure-messaging_reply-upload-cancel-upload-button");
    }

    [RelayCommand]
    private void OpenMediaPanel()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Upload Attachments Footer", "core_secure-messaging_reply-upload-attachments-footer");
        ShowMediaPanel = true;
        // Opening the panel unfocuses the reply entry so the panel is not shown together with the
        // keyboard-focused editor.
        _messenger.Send(new SecureMessagingEntryFocusEvent(false));
    }

    [RelayCommand]
    async Task ArchiveClicked()
    {
        void Close()
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Close", "core_secure-messaging_archive-message-error-snackbar-close");
        }

        void ContactUs()
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Contact Us", "core_secure-messaging_archive-message-error-snackbar-contact-us");
        }

        void ViewErrorSnackBar()
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Archive Message Error Snackbar", "core_secure-messaging_archive-message-error-snackbar");
        }

        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Message Thread Archive Button", "core_secure-messaging_message-thread-archive-button");

        // The request is the opposite of the current flag, and a missing thread counts as not
        // archived. With no thread, toArchive is true; ArchiveThread then throws inside its own
        // catch and returns false, which shows the archive error snackbar.
        var toArchive = MessageThread?.IsArchived != true;

        var snackbarArchiveSuccessMessage = toArchive ?
            _localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveSuccessMessage") :
            _localizationManager.GetValue("SecureMessaging_InboxPage_UnarchiveSuccessMessage");
        var snackbarArchiveErrorMessage = toArchive
            ? _localizationManager.GetValue("SecureMessaging_InboxPage_ArchiveErrorMessage")
            : _localizationManager.GetValue("SecureMessaging_InboxPage_UnarchiveErrorMessage");

        try
        {
            // ArchiveThread handles its own exceptions and returns false. The catch below covers
            // exceptions from the success snackbar path.
            bool isArchived = await ArchiveThread(toArchive);
            if (isArchived)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Archive Message Success Snackbar",
                    "core_secure-messaging_archive-message-success-snackbar");
                await _dialogService.DisplaySnackbarAsync(snackbarArchiveSuccessMessage);
            }
            else
            {
                ViewErrorSnackBar();
                await ShowErrorSnackbarAsync(snackbarArchiveErrorMessage, ContactUs, Close);
            }
        } catch (Exception exception)
        {
            ViewErrorSnackBar();
            await ShowErrorSnackbarAsync(snackbarArchiveErrorMessage, ContactUs, Close);
            _logger.LogError(exception, "{Message}", exception.Message);
        }
    }

    [RelayCommand]
    async Task FavoriteClicked()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Message Thread Favorite Button",
            "core_secure-messaging_message-thread-favorite-button");
        // Compares with false, so a null thread gives false. The null checks below then throw and
        // the catch shows the unstar error snackbar.
        var isFavorite = MessageThread?.IsFavorite == false;

        string snackbarFavoriteSuccessMessage = isFavorite ? _localizationManager.GetValue("SecureMessaging_InboxPage_StarMessage") : _localizationManager.GetValue("SecureMessaging_InboxPage_UnstarMessage");
        string snackbarFavoriteErrorMessage = isFavorite
            ? _localizationManager.GetValue("SecureMessaging_InboxPage_StarErrorMessage")
            : _localizationManager.GetValue("SecureMessaging_InboxPage_UnstarErrorMessage");

        void Close()
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Close", "core_secure-messaging_favorite-message-error-snackbar-close");
        }

        void ContactUs()
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Contact Us", "core_secure-messaging_favorite-message-error-snackbar-contact-us");
        }

        void ViewErrorSnackBar()
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Favorite Message Error Snackbar", "core_secure-messaging_favorite-message-error-snackbar");
        }

        try
        {
            ArgumentNullException.ThrowIfNull(ThreadId, nameof(ThreadId));
            ArgumentNullException.ThrowIfNull(MessageThread, nameof(MessageThread));

            var isSuccess = await _secureMessageService.FavoriteMessageThreadsAsync(isFavorite, ThreadId);

            if (isSuccess)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Favorite Message Success Snackbar",
                    "core_secure-messaging_favorite-message-success-snackbar");
                await _dialogService.DisplaySnackbarAsync(snackbarFavoriteSuccessMessage);
                // The local flag changes only after the server confirms the change and the success
                // snackbar has been shown.
                MessageThread.IsFavorite = isFavorite;
            }
            else
            {
                ViewErrorSnackBar();
                await ShowErrorSnackbarAsync(snackbarFavoriteErrorMessage, ContactUs, Close);
            }

            // Runs on both success and failure. After a failure it restores the glyph to the
            // unchanged thread flag.
            UpdateGlyph();
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, exception.Message);
            ViewErrorSnackBar();
            await ShowErrorSnackbarAsync(snackbarFavoriteErrorMessage, ContactUs, Close);
        }
    }

    [RelayCommand]
    async Task CloseClicked()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Page Close",
            "core_secure-messaging_reply-page-close");
        await CloseOrDiscardClick();
    }

    /// <summary>
    /// Shared by the close and discard commands. Outside reply mode it simply navigates back. In
    /// reply mode, a draft with text or attachments must be confirmed before it is thrown away, and
    /// an empty draft is reset without asking.
    /// </summary>
    private async Task CloseOrDiscardClick()
    {
        if (IsFromReplyMessage)
        {
            ShowMediaPanel = false;
            if (!string.IsNullOrEmpty(Reply?.Value) || NewAttachments.Count > 0)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Discard Message Modal", "core_secure-messaging_discard-message-modal-view");

                var additionalSwitchMessageText = _localizationManager.GetValue("SecureMessaging_NewMessage_DiscardDescription");

                var discard = await _dialogService.DisplayConfirmPopupAsync(
                    _localizationManager.GetValue("SecureMessaging_NewMessage_DiscardTitle"),
                    StringHelper.FormatString((additionalSwitchMessageText, IDialogService.DialogBodyText)),
                    _localizationManager.GetValue("SecureMessaging_NewMessage_DiscardMessage_Text"),
                    _localizationManager.GetValue("Common_GenericDialog_OkButtonText"),
                    DialogIcon.Info);

                if (discard)
                {
                    ShowMediaPanel = false;
                    // Passing true asks the previous page for its discard snackbar when ResetReply
                    // pops.
                    await ResetReply(true);

                    LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Discard Message Modal Discard Message Button", "core_secure-messaging_discard-message-modal-discard-message-button");

                    // The local snackbar shows only when the page stayed open; after a pop, the
                    // inbox is asked to show it instead.
                    if (!_navigateBackOnDiscard)
                    {
                        await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_Message_Discard_Text"));
                    }
                }
                else
                {
                    LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Discard Message Modal Cancel Button", "core_secure-messaging_discard-message-modal-cancel-button");
                }
            }
            else
            {
                await ResetReply();
            }
            // Sent after every reply-mode close, including when the user cancels the discard
            // dialog.
            _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End));
        }
        else
        {
            await Back();
        }
    }

    [RelayCommand]
    async Task DiscardClicked()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Discard Message Footer",
            "core_secure-messaging_reply-discard-message-footer");
        await CloseOrDiscardClick();
    }

    [RelayCommand]
    void ViewAttachments()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Message Thread View Attachments Button",
            "core_secure-messaging_message-thread-view-attachments-button");
    }

    [RelayCommand]
    Task ContactUsClick() => GoToAsync("ContactUsPage");

    [RelayCommand]
    private async Task DeleteAttachment(string? index)
    {
        if (!string.IsNullOrEmpty(index))
        {
            // The command parameter is the attachment's GUID string, not a list position. An
            // unmatched id removes nothing.
            var attachmentToRemove = NewAttachments.FirstOrDefault(x => x.Id != null && x.Id.ToString() == index);
            if (attachmentToRemove != null)
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Remove Attachment", "core_secure-messaging_remove-attachment");
                NewAttachments.Remove(attachmentToRemove);
            }

            // Runs even when nothing was removed, so the upload cap is always recomputed.
            await UpdateAttachmentStatus();
        }
    }

    private async Task UpdateAttachmentStatus()
    {
        // Allows at most five draft attachments. With four, uploads stay enabled. Adding a fifth
        // makes the count 5, which disables uploads and closes the media panel.
        CanUploadAttachments = NewAttachments.Count < 5;

        if (!CanUploadAttachments)
        {
            ShowMediaPanel = false;
        }

        // The scroll message goes out only after a one-second pause.
        await Task.Delay(1000);

        _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End));
    }

    [RelayCommand]
    async Task SendMessage()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Reply Send Button", "core_secure-messaging_reply-send-button");

        ShowMediaPanel = false;

        var isReplyValid = Reply.Validate();
        // Any draft attachment with a rejected type or an exceeded size blocks the send. Nothing
        // is shown here beyond what the attachment's own flags display.
        var validWithoutAttachmentErrors = !NewAttachments.Any(x => x.IsInvalidType || x.HasExceedLimit);
        // When either check fails, the method returns without any server call, snackbar or reset.
        if (isReplyValid && validWithoutAttachmentErrors)
        {
            IsPopupVisible = true;
            _messenger.Send(new SecureMessagingEntryFocusEvent(false));
            // Blocks the page with the loading popup and animation until the server answers.
            _messenger.Send(new AnimateLoader(true));
            var postModel = new ReplyMessageBody()
            {
                Body = Reply.Value,
                RegardingMpi = MessageThread?.RegardingMpi,
                ThreadId = ThreadId,
                Attachments = NewAttachments.Select(x => new AttachmentModel()
                    {
                        Name = x.Name,
                        File = x.File,
                    })
                    .ToList()
            };

            var isSent = await _secureMessageService.ReplyMessageAsync(postModel);

            if (isSent)
            {
                // Reloads the thread so the new message shows in the list and in the flattened
                // attachments.
                await GetMessagesByThread();
                if (MessageThread?.IsArchived == true)
                {
                    // Replying to an archived thread moves it back out of the archive. The result
                    // of that call is not checked here.
                    await ArchiveThread(false);
                }

                IsPopupVisible = false;

                // Clears the draft and leaves reply mode, so the next close simply navigates back.
                ResetFields();
                _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End));
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Send Message Success Snackbar",
                    "core_secure-messaging_send-message-success-snackbar");
                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_NewMessage_SuccessSnack"));
            }
            else
            {
                LogAnalyticsEvent("SecureMessaging (Mobile) - View - Send Message Error Snackbar",
                    "core_secure-messaging_send-message-error-snackbar");
                // On failure the draft is kept, so the user can retry without typing the message
                // again.
                IsPopupVisible = false;
                void Close()
                {
                    LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Send Message Error Snackbar Close", "core_secure-messaging_send-message-error-snackbar-close");
                }

                void ContactUs()
                {
                    LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Send Message Error Snackbar Contact Us", "core_secure-messaging_send-message-error-snackbar-contact-us");
                }

                await ShowErrorSnackbarAsync(_localizationManager.GetValue("SecureMessaging_NewMessage_ErrorSnack"),
                    ContactUs, Close);
            }
        }
    }

    /// <summary>
    /// The parameter is the archive value to send, not the current state. The thread's local flag
    /// changes only when the server reports success. Missing ThreadId or MessageThread throws into
    /// the catch, which logs the error and returns false.
    /// </summary>
    private async Task<bool> ArchiveThread(bool isArchived)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(ThreadId, nameof(ThreadId));
            ArgumentNullException.ThrowIfNull(MessageThread, nameof(MessageThread));

            ArchiveThreadMessageBody? postModel = new ArchiveThreadMessageBody()
            {
                ThreadIds = new List<string> { ThreadId },
                UpdateValue = isArchived
            };

            var isSent = await _secureMessageService.ArchiveMessageThreads(postModel);

            if (isSent)
            {
                MessageThread.IsArchived = isArchived;
            }

            // The glyph flags are refreshed whether or not the server accepted the change.
            UpdateGlyph();
            return isSent;
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, exception.Message);
        }

        return false;
    }

    [RelayCommand]
    void AttachmentDrawerOpened()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - View - Message Thread Attachment Drawer",
            "core_secure-messaging_message-thread-view-attachment-drawer");
    }

    [RelayCommand]
    void AttachmentDrawerClosed()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Message Thread Attachment Drawer Close",
            "core_secure-messaging_message-thread-attachment-drawer-close");
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        // The page-view event depends on whether the page was opened in reply mode.
        if (!IsFromReplyMessage)
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Message Thread Page",
                "core_secure-messaging_message-thread-page-view");
        }
        else
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Reply Page", "core_secure-messaging_reply-page-view");
        }
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("SecureMessaging (Mobile) - Click - Message Thread Back Arrow Button",
            "core_secure-messaging_message-thread-back-arrow-button");
    }

    /// <summary>
    /// Shows the customer-service error snackbar on the foreground. The optional handlers only log
    /// which button was tapped, and may be null.
    /// </summary>
    private async Task ShowErrorSnackbarAsync(string message, Action? contactUs = null, Action? close = null)
    {
        await _appWindowService.InvokeInForegroundAsync(async () =>
        {
            await _dialogService.DisplayCustomerServiceSnackBarAsync(
                message, close, contactUs);
        });
    }
}
