/*
 * Drives the compose screen for a new secure message. InitializeAsync fills the member picker from
 * the family, with the family owner placed first. The focus commands hide the media panel and
 * check the topic and message as the user leaves each field. The photo, camera and file commands
 * all go through AddAttachment. It reads the whole file into memory and marks size and type
 * problems on the attachment instead of rejecting it. Send then refuses to run while any marked
 * attachment is still listed. Attachments, CanUploadAttachments and ShowMediaPanel are shared
 * state that every add, delete and send keeps in step.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using AttachmentStatus = Bradadex.Member.Mobile.Models.AttachmentEnums.AttachmentStatus;
using ScrollTo = Bradadex.Member.Mobile.Messages.ScrollTo;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// New secure message: member, topic, message and up to five attachments; a sent message opens
/// its new thread.
/// </summary>
public partial class NewMessageViewModel : ViewModelBase
{
    private readonly ISecureMessageService _secureMessageService;
    private readonly IDialogService _dialogService;
    private readonly IMessengerWrapper _messenger;
    private readonly IFilePicker _filePicker;
    private readonly IMediaPicker _mediaPicker;
    private readonly IPermissionService _permissionService;
    private readonly IConfiguration _configuration;
    private readonly ILocalizationManager _localizationManager;

    public NewMessageViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        ISecureMessageService secureMessageService,
        ITestableLogger<NewMessageViewModel> logger,
        IDialogService dialogService,
        IMessengerWrapper messenger,
        IFilePicker filePicker,
        IMediaPicker mediaPicker,
        IPermissionService permissionService,
        IConfiguration configuration,
        ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _secureMessageService = secureMessageService;
        _dialogService = dialogService;
        _messenger = messenger;
        _filePicker = filePicker;
        _mediaPicker = mediaPicker;
        _permissionService = permissionService;
        _configuration = configuration;
        _localizationManager = localizationManager;

        // Each field gets one required rule of type OnAction. It runs only when Validate is
        // called, so an untouched form shows no error until the user leaves a field or presses
        // Send. The messages are looked up through the localization manager each time they are
        // read.
        Topic = new ValidatableObject<string> { Value = string.Empty };
        Topic.Validations.Add(new IsNotNullOrEmptyRule<string> { RuleType = RuleType.OnAction, ValidationMessage = new LocalizedString(() => _localizationManager.GetValue("SecureMessaging_Topic_Empty_Text")) });
        Message = new ValidatableObject<string> { Value = string.Empty };
        Message.Validations.Add(new IsNotNullOrEmptyRule<string> { RuleType = RuleType.OnAction, ValidationMessage = new LocalizedString(() => _localizationManager.GetValue("SecureMessaging_Message_Empty_Text")) });
    }

    [ObservableProperty]
    public partial ValidatableObject<string> Topic { get; set; }

    [ObservableProperty]
    public partial ValidatableObject<string> Message { get; set; }

    [ObservableProperty]
    public partial List<Models.Member> MemberOrDependentList { get; set; }

    [ObservableProperty]
    public partial Models.Member SelectedMember { get; set; }

    [ObservableProperty]
    public partial bool ShowDropDown { get; set; }

    /// <summary>
    /// Stays null until InitializeAsync finds a family, so the view can tell "not loaded yet" apart
    /// from false.
    /// </summary>
    [ObservableProperty]
    public partial bool? HasDependentOlderThan12 { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<AttachmentModel> Attachments { get; set; } = new();

    /// <summary>
    /// True while fewer than five attachments are listed. Both AddAttachment and DeleteAttachment
    /// recompute it.
    /// </summary>
    [ObservableProperty]
    public partial bool CanUploadAttachments { get; set; } = true;

    [ObservableProperty]
    public partial bool ShowMediaPanel { get; set; }

    [ObservableProperty]
    public partial bool IsPopupVisible { get; set; }

    public override async Task InitializeAsync()
    {
        IsLoading = true;
        await FetchFamilyAsync();
        if (Family is not null)
        {
            // A family with no filtered members still yields a one-item list holding only the
            // owner, which hides the dropdown below.
            var members = Family.FilteredFamilyMembers?.ToList() ?? new List<Models.Member>();
            members.Insert(0, Family.ToMember());
            MemberOrDependentList = members;
            // IsSubscriber is compared with true, so a null flag counts as a non-subscriber. For
            // example, a 14-year-old whose flag is null makes this true.
            HasDependentOlderThan12 = members.Any(member => member.Age >= 12 && member.IsSubscriber != true);
            ShowDropDown = members.Count > 1;
            SelectedMember = members[0];
        }
        // Without a family the list and SelectedMember stay unset. Send then falls back to the
        // family's own Mpi, which may also be null.
        IsLoading = false;
    }

    [RelayCommand]
    private void Focus(bool isFocused) => ShowMediaPanel = false;

    [RelayCommand]
    private void UnFocus(bool isFocused)
    {
    }

    [RelayCommand]
    private void FocusTopic() => ShowMediaPanel = false;

    [RelayCommand]
    private void UnFocusTopic() => Topic.Validate();

    [RelayCommand]
    private void FocusMessage()
    {
        ShowMediaPanel = false;
        // Asks the view to scroll to the end so the message box stays in sight while the keyboard
        // is up.
        _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End));
    }

    [RelayCommand]
    private void UnFocusMessage() => Message.Validate();

    /// <summary>
    /// Sends only when topic and message are filled and no attachment is invalid; on success opens
    /// the new thread, on failure keeps the draft and shows the error snackbar.
    /// </summary>
    [RelayCommand]
    private async Task Send()
    {
        ShowMediaPanel = false;
        // Both fields are validated into locals before they are combined. Combining them directly
        // with || would short-circuit and leave the message error hidden whenever the topic is
        // empty.
        var isTopicValid = Topic.Validate();
        var isMessageValid = Message.Validate();
        // Marked attachments stay in the list so the user can see and delete them. Sending stays
        // blocked until they are gone.
        if (!isTopicValid || !isMessageValid || Attachments.Any(x => x.IsInvalidType || x.HasExceedLimit))
        {
            return;
        }

        IsPopupVisible = true;
        _messenger.Send(new AnimateLoader(true));
        // Stays null when the service call throws. The error branch below then treats that the
        // same as a reply with no thread id.
        CreateMessageThreadResult result = null;
        try
        {
            result = await _secureMessageService.CreateMessageThreadAsync(new CreateMessageThreadBody
            {
                RegardingMpi = SelectedMember?.Mpi ?? Family?.Mpi,
                Topic = Topic.Value,
                Body = Message.Value,
                Attachments = Attachments.Select(x => new AttachmentModel { Name = x.Name, File = x.File }).ToList()
            });
        }
        catch (Exception exception)
        {
            LogError(exception.Message, exception);
        }
        // Reached on both success and failure, because the catch only logs.
        IsPopupVisible = false;

        // A reply with an empty or missing thread id counts as a failure, even when nothing was
        // thrown.
        if (!string.IsNullOrEmpty(result?.CreatedThreadId))
        {
            LogAnalyticsEvent("SecureMessaging (Mobile) - View - Send Message Success Snackbar", "core_secure-messaging_send-message-success-snackbar");
            // In Shell, the leading "../" pops the compose page before pushing the thread page, so
            // Back from the thread does not return to the draft. The success snackbar is shown
            // only after navigation has finished.
            await GoToAsync($"../{nameof(Views.MessageThreadPage)}", new Dictionary<string, object>
            {
                { "MessageThreadId", result.CreatedThreadId },
                { "IsFromNewMessage", true }
            });
            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("SecureMessaging_NewMessage_SuccessSnack"));
        }
        else
        {
            await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationManager.GetValue("SecureMessaging_NewMessage_ErrorSnack"));
        }
    }

    [RelayCommand]
    private async Task DiscardMessageClick()
    {
        ShowMediaPanel = false;
        // The confirmation is asked only when something was entered. An empty draft closes
        // straight away.
        if (!string.IsNullOrEmpty(Topic.Value) || !string.IsNullOrEmpty(Message.Value) || Attachments.Count > 0)
        {
            var discard = await _dialogService.DisplayConfirmPopupAsync(
                _localizationManager.GetValue("SecureMessaging_NewMessage_DiscardTitle"),
                _localizationManager.GetValue("SecureMessaging_NewMessage_DiscardDescription"),
                _localizationManager.GetValue("SecureMessaging_NewMessage_DiscardMessage_Text"),
                _localizationManager.GetValue("Common_GenericDialog_OkButtonText"),
                DialogIcon.Info);
            if (!discard)
            {
                return;
            }
        }
        await Back();
    }

    [RelayCommand]
    private Task OpenContactUs() => GoToContactUsPage();

    [RelayCommand]
    private void DeleteAttachment(string index)
    {
        // The string is matched against the GUID Id that AddAttachment assigns, not against a list
        // position. An unknown id changes nothing, but the upload flag is still recomputed.
        var attachment = Attachments.FirstOrDefault(x => x.Id == index);
        if (attachment != null)
        {
            Attachments.Remove(attachment);
        }
        CanUploadAttachments = Attachments.Count < 5;
    }

    [RelayCommand]
    private void OpenMediaPanel()
    {
        ShowMediaPanel = true;
        // Opening the panel also sends a focus event with false. The focus commands close the
        // panel again, so the panel and an active entry field are not shown together.
        _messenger.Send(new SecureMessagingEntryFocusEvent(false));
    }

    [RelayCommand]
    private void CloseMediaPanel() => ShowMediaPanel = false;

    [RelayCommand]
    private Task PickPhoto() => AddAttachment(() => _mediaPicker.PickPhotoAsync());

    [RelayCommand]
    private async Task TakePhoto()
    {
        // Nothing happens, and no message is shown, when the device cannot capture or the camera
        // permission is refused.
        if (_mediaPicker.IsCaptureSupported && await _permissionService.RequestAsync<Permissions.Camera>())
        {
            await AddAttachment(() => _mediaPicker.CapturePhotoAsync());
        }
    }

    [RelayCommand]
    private Task PickFile() => AddAttachment(() => _filePicker.PickAsync());

    /// <summary>
    /// Shared by the three pick commands. The delegate supplies the chosen file, and everything
    /// after the pick is the same for photos, camera shots and documents.
    /// </summary>
    private async Task AddAttachment(Func<Task<Microsoft.Maui.Storage.FileResult>> pick)
    {
        try
        {
            var file = await pick();
            // A null result means the picker was cancelled.
            if (file == null)
            {
                return;
            }
            using var stream = await file.OpenReadAsync();
            // The whole file is held in memory as bytes. These same bytes are sent later, and the
            // size check runs against them.
            var fileData = await StreamHelper.ConvertStreamToByteArray(stream);
            // FileSizeLimit is read from configuration on every add. Its unit is whatever
            // FileValidationHelper compares against the byte array.
            var hasExceeded = FileValidationHelper.HasExceededLimit(fileData, _configuration.GetSettingValue<float>("FileSizeLimit"));
            var isInvalidType = !FileValidationHelper.IsAcceptableFileType(file);
            // Marked attachments are still added, with Status set to Invalid, so the user sees why
            // they cannot be sent.
            Attachments.Add(new AttachmentModel
            {
                Id = Guid.NewGuid().ToString(),
                Name = file.FileName,
                File = fileData,
                IsInvalidType = isInvalidType,
                HasExceedLimit = hasExceeded,
                Status = hasExceeded || isInvalidType ? AttachmentStatus.Invalid.ToString() : AttachmentStatus.Ok.ToString()
            });
            // For example, adding the fifth attachment turns the flag false and closes the media
            // panel. Deleting one turns it back on.
            CanUploadAttachments = Attachments.Count < 5;
            if (!CanUploadAttachments)
            {
                ShowMediaPanel = false;
            }
            _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End));
        }
        catch (Exception exception)
        {
            // A failed pick or read adds no attachment and shows nothing to the user. It is only
            // logged.
            LogError(exception.Message, exception);
        }
    }
}
