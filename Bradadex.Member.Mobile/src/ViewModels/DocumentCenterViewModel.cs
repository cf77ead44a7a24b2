/*
 * Backs a document center page. It loads the family, builds a member picker and fetches documents
 * for the selected member, and it can reverse the list order or download one document with
 * snackbar feedback. InitializeAsync runs FetchFamilyAsync, then LoadMemberAndDependents, then
 * LoadDocuments, in that order. Choosing a different member reloads through the generated
 * OnSelectedMemberChanged hook. OnViewAppearing raises IsLoading and InitializeAsync clears it, so
 * a full load is shown as one busy period.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class DocumentCenterViewModel : ViewModelBase
{
    /// <summary>
    /// Sorting and loading both assign a new collection instead of changing this one, so the bound
    /// list refreshes through the property change; only a member switch clears it in place.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<Models.MemberPortal.Document> _documents;
    [ObservableProperty]
    private ObservableCollection<Models.Member> _members;
    /// <summary>
    /// Starts as the family's own member, and the picker changes it later; assignments after the
    /// first trigger a document reload.
    /// </summary>
    [ObservableProperty]
    private Models.Member _selectedMember;
    [ObservableProperty]
    private bool _isDocumentsLoading;
    /// <summary>
    /// True when the picker list holds a non-subscriber aged 12 or more; it is only computed when
    /// the subscriber has dependents.
    /// </summary>
    [ObservableProperty]
    private bool _hasDependentOlderThan12;
    [ObservableProperty]
    private Color _sortButtonColor;
    /// <summary>
    /// CurrentSortImage is compared by reference against these two instances, so they must not be
    /// replaced after construction or the toggle stops flipping.
    /// </summary>
    private ImageSource _downArrowUpArrow = Microsoft.Maui.Controls.ImageSource.FromFile("arrow_down_arrow_up");
    private ImageSource _upArrowDownArrow = Microsoft.Maui.Controls.ImageSource.FromFile("arrow_up_arrow_down");
    [ObservableProperty]
    private ImageSource _currentSortImage;
    private readonly IAppWindowService _appWindowService;
    private readonly ITestableLogger<DocumentCenterViewModel> _logger;
    private readonly IDocumentService _documentService;
    private readonly IDialogService _dialogService;
    private readonly IFileDirectoryService _fileDirectoryService;
    private readonly ILocalizationManager _localizationManager;

    public DocumentCenterViewModel(
        IAnalyticsService analyticsService,
        IAppWindowService appWindowService,
        ICommunicationService communicationService,
        IFamilyService familyService,
        INavigationService navigationService,
        ITestableLogger<DocumentCenterViewModel> logger,
        IDocumentService documentService,
        IDialogService dialogService,
        IFileDirectoryService fileDirectoryService,
        ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _appWindowService = appWindowService;
        _logger = logger;
        _documentService = documentService;
        _dialogService = dialogService;
        _fileDirectoryService = fileDirectoryService;
        _localizationManager = localizationManager;
        // Empty collections let bindings and the Count check in SortDocuments work before any load
        // finishes.
        Documents = [];
        Members = [];
        // The sort button starts grey and only gets the primary colour once documents arrive.
        SortButtonColor = ResourcesHelper.GetValue("Black-38", Colors.Black);
        CurrentSortImage = _downArrowUpArrow;
    }

    public override async Task InitializeAsync()
    {
        await FetchFamilyAsync(true);

        // FetchFamilyAsync is retried once; if Family is still null, no member is selected and
        // LoadDocuments is called with a null Mpi.
        if (Family == null)
        {
            await FetchFamilyAsync(true);
        }

        LoadMemberAndDependents();

        // Fetch member documents
        await LoadDocuments();

        // LoadDocuments catches its own exceptions, so reaching this line does not depend on the
        // documents call succeeding.
        IsLoading = false;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        IsLoading = true;
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("DocumentCenter (Mobile) - View - Document Center Page",
            "core_document-center_page-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("DocumentCenter (Mobile) - Click - Back Arrow Button",
            "core_document-center_back-arrow-button");
    }

    protected override void AccountNotReadyChanged(bool value)
    {
        LogAnalyticsEvent("Global (Mobile) - View - Getting Account Ready Screen",
            "core_error_getting-account-ready",
            new Dictionary<string, string>()
            {
                { "key_PageType", "Document Center" }
            });
        base.AccountNotReadyChanged(value);
    }

    [RelayCommand]
    private void OnDropDownFocusChanged(bool isFocused)
    {
        // Logs only when the dropdown gains focus, not when it loses it.
        if (isFocused)
        {
            LogAnalyticsEvent("DocumentCenter (Mobile) - Click - Member Dropdown",
                "core_document-center_member-dropdown");
        }
    }

    [RelayCommand]
    private void SortDocuments()
    {
        try
        {
            // An empty list leaves the icon unchanged, so the arrow never suggests a sort that did
            // nothing.
            if (Documents.Count == 0)
            {
                return;
            }

            // Reverses whatever order is shown. Loads are newest first, so [C, B, A] becomes [A,
            // B, C] on the first tap and returns to [C, B, A] on the next.
            var sortedList = new ObservableCollection<Models.MemberPortal.Document>(Documents.Reverse());
            Documents = sortedList;

            CurrentSortImage = CurrentSortImage == _downArrowUpArrow ? _upArrowDownArrow : _downArrowUpArrow;

            LogAnalyticsEvent("DocumentCenter (Mobile) - Click - Sort Documents Button",
                "core_document-center_sort-documents-button");
        }
        catch (Exception ex)
        {
            // Failures are only logged; the user sees no error.
            _logger.LogError(ex, ex.Message);
        }
    }

    [RelayCommand]
    public async Task DownloadDocumentAsync(Models.MemberPortal.Document document)
    {
        try
        {
            LogAnalyticsEvent("DocumentCenter (Mobile) - Click - Document Link",
                "core_document-center_document-link");

            // Throwing here routes an empty id into the catch below, so the user gets the same
            // error snackbar as for a failed download.
            if (string.IsNullOrEmpty(document.Id))
            {
                throw new Exception("Document Id was empty.");
            }

            _localizationManager.GetValue("Common_DownloadStartedMessage");
            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadStartedMessage"));
            LogAnalyticsEvent("DocumentCenter (Mobile) - View - File Download Started Snackbar",
                "core_document-center_file-download-started-snackbar");

            // A null byte array counts as a failed download, and the exception below sends it to
            // the error snackbar.
            var fileBytes = await _documentService.GetDocumentAsync(document.Id);

            if (fileBytes != null)
            {
                // A missing name is passed as an empty string rather than null.
                var fileResult = await _fileDirectoryService.SaveFileAsync(document.Name ?? string.Empty, fileBytes, FileDirectory.DocumentsDirectory);

                if (fileResult.IsSuccessful)
                {
                    await ShowDownloadCompletedSnackbarAsync(fileResult);
                }
                else
                {
                    throw new Exception("Saving document data to file failed.");
                }
            }
            else
            {
                throw new Exception("Downloading document data failed.");
            }
        }
        catch (Exception ex)
        {
            // Every failure in this method ends here: an empty id, a download or save failure, or
            // a dialog exception. Each is logged with the same fixed message.
            _logger.LogError(ex, "Failed to download document.");

            await ShowDownloadErrorSnackbarAsync();
        }
    }

    private async Task ShowDownloadErrorSnackbarAsync()
    {
        // The snackbar work is run through the foreground invoker, since it touches UI and may
        // follow awaited service calls.
        await _appWindowService.InvokeInForegroundAsync(async () =>
        {
            LogAnalyticsEvent("DocumentCenter (Mobile) - View - File Download Error Snackbar",
                "core_document-center_file-download-error-snackbar");

            // The first callback only logs the close. The second logs and opens the contact page.
            await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationManager.GetValue("Common_DownloadErrorMessage"),
                () =>
                {
                    LogAnalyticsEvent("DocumentCenter (Mobile) - Click - File Download Error Snackbar Close",
                        "core_document-center_file-download-error-snackbar-close");

                    return;
                },
                () =>
                {
                    LogAnalyticsEvent("DocumentCenter (Mobile) - Click - File Download Error Snackbar Contact Us",
                        "core_document-center_file-download-error-snackbar-contact-us");

                    GoToAsync("ContactUsPage");
                },
                true);

            return;
        });
    }

    /// <summary>
    /// PDFs open in the in-app viewer, followed by a plain completion snackbar. Other files get a
    /// snackbar with a link that opens the files app at the saved path.
    /// </summary>
    private async Task ShowDownloadCompletedSnackbarAsync(Services.Files.FileResult fileResult)
    {
        await _appWindowService.InvokeInForegroundAsync(async () =>
        {
            LogAnalyticsEvent("DocumentCenter (Mobile) - View - File Download Completed Snackbar",
                "core_document-center_file-download-completed-snackbar");

            if (StringHelper.IsPdf(fileResult.FileName))
            {
                LogAnalyticsEvent("DocumentCenter (Mobile) - View - File Download Document View",
                    "core_document-center_file-download-view-document");

                await GoToAsync("PdfViewerPage", new Dictionary<string, object?>()
                {
                    { "pageTitle", fileResult.FileName },
                    { "PDFFilePath", fileResult.FilePath }
                });

                await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadCompletedMessage"));

                return;
            }

            // The message is followed by the "view file" text on a new line; the hyperlink below
            // uses that same localized string as its Text.
            var htmlText = string.Format("{0}{1}{2}",
            _localizationManager.GetValue("Common_DownloadCompletedMessage"),
            Environment.NewLine,
            _localizationManager.GetValue("Common_ViewFile"));

            var hyperlink = new HyperlinkOptions()
            {
                Text = _localizationManager.GetValue("Common_ViewFile"),
                TextColor = ResourcesHelper.GetValue<Color>("White", Colors.White),
                FontFamily = "SourceSansProRedUnderline",
                Command = new AsyncRelayCommand(OpenDownloadedFileAsync)
            };

            await _dialogService.DisplaySnackbarAsync(htmlText.FormatWithHyperlinks(hyperlink));

            return;

            // This local function captures fileResult, so each snackbar's link opens the file
            // saved for that download.
            async Task OpenDownloadedFileAsync()
            {
                LogAnalyticsEvent("DocumentCenter (Mobile) - Click - File Download Completed Snackbar View File",
                    "core_document-center_file-download-completed-snackbar-view-file");

                await _fileDirectoryService.OpenFilesAppAsync(fileResult.FilePath);
            }
        });
    }

    private void LoadMemberAndDependents()
    {
        var member = this.Family?.ToMember();
        // ToList makes a copy, so adding the member below does not change
        // Family.FilteredFamilyMembers.
        var familyMembers = Family?.FilteredFamilyMembers?.ToList();

        if (member != null)
        {
            // Only a subscriber with at least one family member gets a populated picker; otherwise
            // Members is left as it was.
            if (member.IsSubscriber.GetValueOrDefault() && familyMembers?.Count > 0)
            {
                familyMembers.Add(member);
                // The subscriber is added to the list and everyone is ordered by MemberId, so the
                // subscriber takes its MemberId position rather than the top.
                Members = new ObservableCollection<Models.Member>(familyMembers.OrderBy(x => x.MemberId));
                HasDependentOlderThan12 = familyMembers.Any(x => x.Age >= 12 && !x.IsSubscriber.GetValueOrDefault());
            }
        }

        // On the first assignment the old value is null, so OnSelectedMemberChanged does not
        // reload; InitializeAsync loads documents itself right after.
        this.SelectedMember = member;
    }

    partial void OnSelectedMemberChanged(Models.Member oldValue, Models.Member newValue)
    {
        // Skips the first assignment from null and any reselection with the same Mpi, so documents
        // reload only for a real member switch.
        if (oldValue != null && oldValue.Mpi != newValue?.Mpi)
        {
            LoadDocumentsOnMemberChange();
        }
    }

    /// <summary>
    /// This is async void because the property hook cannot await it; LoadDocuments catches its
    /// exceptions, so none escape.
    /// </summary>
    private async void LoadDocumentsOnMemberChange()
    {
        // Clearing first keeps the previous member's documents off screen while the new ones load.
        Documents.Clear();
        this.IsDocumentsLoading = true;
        await LoadDocuments();
        this.IsDocumentsLoading = false;
    }

    public async Task LoadDocuments()
    {
        try
        {
            // With no selected member, a null Mpi is passed to the service.
            var memberDocuments = await _documentService.GetMemberDocuments(SelectedMember?.Mpi);

            if (memberDocuments?.Data != null)
            {
                // The pattern match requires a non-null document list with at least one entry; an
                // empty result only greys the sort button.
                if (memberDocuments.Data.Documents is { } docs && docs.Any())
                {
                    // Newest first by CreatedDate, which is the order SortDocuments reverses.
                    Documents = [.. docs.OrderByDescending(x => x.CreatedDate)];
                    SortButtonColor = ResourcesHelper.GetValue("Primary", Colors.Transparent);
                }
                else
                {
                    SortButtonColor = ResourcesHelper.GetValue("Black-38", Colors.Transparent);
                }
            }
            else
            {
                // A null payload with NotFound status shows the account-not-ready screen. Any
                // other null payload is thrown into the catch and shows the API error instead.
                if (memberDocuments?.Status == Models.MemberPortal.DocumentResultStatus.NotFound)
                {
                    AccountNotReady = true;
                }
                else
                {
                    throw new Exception("Member documents response is null.");
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            ShowApiError = true;
        }
    }
}
