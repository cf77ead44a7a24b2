/*
 * Collects receipt attachments for a well-being reimbursement request from the photo library, the
 * camera or a file picker, and checks each one for file type and size. Each pick command passes
 * the chosen FileResult to AddAttachment, which reads the whole file into bytes, marks it Ok or
 * Invalid and appends it to the observable Attachments list. UpdateAttachmentStatus then works out
 * whether more uploads are allowed and sends a ScrollTo message for the end position.
 * InitializeAsync copies any attachments already on the shared ReimbursementRequest, and
 * UpdateReimbursementValues writes the list back. OnContinue opens the review page only when the
 * list is nonempty and no entry fails validation.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class UploadReceiptViewModel : WellBeingViewModelBase
    {
        /// <summary>
        /// Holds the stream of the file being read in AddAttachment, and is null between successful
        /// adds.
        /// </summary>
        private Stream stream;
        private readonly IFilePicker _filePicker;
        private readonly IMediaPicker _mediaPicker;
        private readonly IPermissionService _permissionService;
        private readonly ITestableLogger<UploadReceiptViewModel> _logger;
        private readonly IConfiguration _configuration;
        private readonly IMessengerWrapper _messenger;

        /// <summary>
        /// Only OnContinue sets this to true, when the list is empty; UpdateAttachmentStatus clears
        /// it after every add or delete attempt.
        /// </summary>
        [ObservableProperty]
        private bool _showValidationError;

        [ObservableProperty]
        private bool _showMediaPanel;

        /// <summary>
        /// This is the CanExecute source for OpenMediaPanelCommand, and it is recalculated from the
        /// attachment count in UpdateAttachmentStatus.
        /// </summary>
        [ObservableProperty]
        private bool _canUploadAttachments;

        [ObservableProperty]
        private ObservableCollection<AttachmentModel> attachments = [];

        public UploadReceiptViewModel(ICommunicationService communicationService,
                                      ITestableLogger<UploadReceiptViewModel> logger,
                                      INavigationService navigationService,
                                      IAnalyticsService analyticsService,
                                      IDialogService dialogService,
                                      ILocalizationManager localizationManager,
                                      IFilePicker filePicker,
                                      IMediaPicker mediaPicker,
                                      IPermissionService permissionService,
                                      IConfiguration configuration,
                                      IMessengerWrapper messenger)
            : base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager)
        {
            _logger = logger;
            _filePicker = filePicker;
            _mediaPicker = mediaPicker;
            _permissionService = permissionService;
            _configuration = configuration;
            _messenger = messenger;

            // Uploads start enabled and stay so until UpdateAttachmentStatus first compares the
            // count with the maximum.
            CanUploadAttachments = true;

            // Stays true until InitializeAsync has loaded any existing attachments.
            IsLoading = true;
        }

        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Upload Receipts Page", "core_well-being-reimbursements_upload-receipts-view");
        }

        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Upload Receipts Back", "core_well-being-reimbursements_upload-receipts-back-click");
        }

        protected override void LogCloseButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Upload Receipts Close", "core_well-being-reimbursements_upload-receipts-close-click");
        }

        public override async Task InitializeAsync()
        {
            // With no attachments on the request, the empty collection from the field initializer
            // is kept.
            if (ReimbursementRequest.Attachments != null)
            {
                // The items are copied into a new ObservableCollection, so adds and deletes on
                // this page change only this list until UpdateReimbursementValues stores it.
                Attachments = new ObservableCollection<AttachmentModel>(ReimbursementRequest.Attachments);
            }

            await Task.CompletedTask;
            IsLoading = false;
        }

        protected override void UpdateReimbursementValues()
        {
            // Stores the page's current list on the shared request so that later steps of the flow
            // can read it.
            ReimbursementRequest.Attachments = Attachments;
        }

        [RelayCommand]
        private async Task OnContinue()
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Upload Receipts Continue", "core_well-being-reimbursements_upload-receipts-continue-click");

            // The panel is closed first, so it is hidden even when validation stops navigation
            // below.
            ShowMediaPanel = false;

            // For example, with zero attachments this becomes true, the error shows and the method
            // returns without navigating.
            ShowValidationError = Attachments.Count == 0;

            // An oversized or wrongly typed file blocks navigation without setting
            // ShowValidationError; that entry stays in the list with Invalid status until the user
            // deletes it.
            if (ShowValidationError || Attachments.Any(x => x.IsInvalidType || x.HasExceedLimit))
            {
                return;
            }

            await GoToAsync("ReviewRequestPage");
        }

        [RelayCommand(CanExecute = nameof(CanUploadAttachments))]
        private void OpenMediaPanel()
        {
            ShowMediaPanel = true;
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Upload Attachment", "core_well-being-reimbursements_upload-attachment-click");
        }

        [RelayCommand]
        private void CloseMediaPanel()
        {
            ShowMediaPanel = false;
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Cancel Upload", "core_well-being-reimbursements_cancel-upload-click");
        }

        [RelayCommand]
        private async Task PickPhoto()
        {
            try
            {
                LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Upload Photos", "core_well-being-reimbursements_upload-photos-click");
                // A cancelled pick gives a null result, which AddAttachment ignores.
                var photo = await _mediaPicker.PickPhotoAsync();
                await AddAttachment(photo);
            }
            catch (Exception e)
            {
                // Failures are only logged, so the user sees no message and the list stays
                // unchanged.
                _logger.LogError(e, e.Message);
            }
        }

        [RelayCommand]
        private async Task TakePhoto()
        {
            try
            {
                LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Upload Camera", "core_well-being-reimbursements_upload-camera-click");
                // On a device without camera capture, the command does nothing once the analytics
                // event is logged.
                if (!_mediaPicker.IsCaptureSupported)
                {
                    return;
                }

                // If the user denies camera permission, no photo is taken and nothing is added.
                var hasPermission = await _permissionService.RequestAsync<Permissions.Camera>();
                if (hasPermission)
                {
                    var photo = await _mediaPicker.CapturePhotoAsync();
                    await AddAttachment(photo, true);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
            }
        }

        [RelayCommand]
        private async Task PickFile()
        {
            try
            {
                LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Upload Files", "core_well-being-reimbursements_upload-files-click");
                var file = await _filePicker.PickAsync();
                await AddAttachment(file);
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
            }
        }

        [RelayCommand]
        private async Task DeleteAttachment(string index)
        {
            // The index is the Guid text that AddAttachment stores as the attachment's Id.
            if (string.IsNullOrEmpty(index))
            {
                return;
            }

            // An Id that matches nothing removes no item, but the status below is still refreshed.
            var item = Attachments.FirstOrDefault(x => x.Id?.ToString() == index);

            if (item is not null)
            {
                LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Delete Attachment", "core_well-being-reimbursements_delete-attachment-click");
                Attachments.Remove(item);
            }

            // After a delete brings the count below the maximum, uploads are allowed again.
            await UpdateAttachmentStatus();
        }

        private async Task AddAttachment(FileResult attachment, bool isFromCapture = false)
        {
            try
            {
                if (attachment == null)
                {
                    return;
                }

                // The stream is kept in a field. A stream left over from an earlier call that
                // threw before disposal is released here before the new file is opened.
                stream?.Dispose();
                stream = await attachment.OpenReadAsync();

                if (stream == null)
                {
                    return;
                }

                // The whole file is read into memory before its size is checked.
                var fileByteArray = await StreamHelper.ConvertStreamToByteArray(stream);

                // The limit is read from configuration on every add and passed straight to
                // HasExceededLimit.
                float fileLimitBytes = _configuration.GetSettingValue<float>("FileSizeLimit");

                var hasExceededLimit = FileValidationHelper.HasExceededLimit(fileByteArray, fileLimitBytes);

                // Files that fail validation are still added, flagged and marked Invalid, so they
                // appear in the list and must be deleted before OnContinue proceeds.
                Attachments.Add(new AttachmentModel()
                {
                    Id = Guid.NewGuid().ToString(),
                    Name = attachment.FileName,
                    File = fileByteArray,
                    IsInvalidType = !FileValidationHelper.IsAcceptableFileType(attachment),
                    HasExceedLimit = hasExceededLimit,
                    Status = (hasExceededLimit || !FileValidationHelper.IsAcceptableFileType(attachment)) ?
                        AttachmentEnums.AttachmentStatus.Invalid.ToString() : AttachmentEnums.AttachmentStatus.Ok.ToString(),
                    FileNameColor = ResourcesHelper.GetValue<Color>("Black-80", Colors.Black)
                });

                // This runs before the stream is released, so if it throws, the new attachment is
                // already in the list.
                await UpdateAttachmentStatus();
                // The stream is only disposed and cleared after a successful add. If anything
                // above throws, the field keeps the old stream until the next attempt releases it.
                stream.Dispose();
                stream = null;
            }
            catch (Exception e)
            {
                // Any error here is logged and swallowed, so the calling command's own catch sees
                // nothing from this method.
                _logger.LogError(e, e.Message);
            }
        }

        private async Task UpdateAttachmentStatus()
        {
            ShowValidationError = false;

            // For example, when the count equals MaxFileUploadCount this is false and the media
            // panel cannot be opened; deleting one item makes it true again.
            CanUploadAttachments = Attachments.Count < WellBeingConstants.MaxFileUploadCount;

            if (!CanUploadAttachments)
            {
                // The panel is closed so that no further pick can start once the limit is reached.
                ShowMediaPanel = false;
            }

            // The scroll request is sent one second after the list changes, and the calling
            // command stays pending during that wait.
            await Task.Delay(1000);
            _messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End, scrollView: ScrollTo.ScrollPosition.None));
        }
    }
}
