/*
 * Drives a find-a-dentist page that shows a header and a list of FAQ expanders, each with text and
 * analytics events that depend on whether the page serves commercial dental or Medicare members.
 * ApplyQueryAttributes copies two navigation flags into IsCommercialDental and IsASOMember.
 * InitializeAsync then fetches the family and builds the FAQ list from whatever those flags hold
 * at that moment, so the flags need to be set first. Each FAQ carries a map from expander state to
 * analytics event, and FAQExpandedChanged reads that map whenever an item is toggled. Some answers
 * are rich text whose link spans call this view model's commands, which open external pages or
 * download, save and show the member guide PDF.
 */
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.BrowserExtended;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;

namespace Bradadex.Member.Mobile.ViewModels;

public sealed partial class FindDentistViewModel : ViewModelBase
{
    /// <summary>
    /// The constructor fills these and they are never reassigned. The browser opens external links,
    /// the dialog service shows snackbars, and the file service writes the guide PDF to cache. The
    /// window service runs the post-download navigation through its foreground invoker.
    /// </summary>
    private readonly ITestableBrowser _testableBrowser;
    private readonly IDialogService _dialogService;
    private readonly IFileDirectoryService _fileDirectoryService;
    private readonly IAppWindowService _appWindowService;
    private readonly ILocalizationManager _localizationManager;

    /// <summary>
    /// The generated DentistFAQs property is replaced with a whole new collection on each load
    /// rather than changed in place, so bindings are notified through the property change itself.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<FAQExpanderModel> _dentistFAQs;

    /// <summary>
    /// Only read on the commercial path, where true drops the third FAQ about the member guide.
    /// </summary>
    [ObservableProperty]
    private bool _isASOMember;

    /// <summary>
    /// Selects the header text, the FAQ set and the page-type analytics value. Setting it also
    /// raises change notifications for the three header properties, because they are computed from
    /// this flag and have no backing fields.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HeaderTitle), nameof(HeaderSubTitle), nameof(HeaderDescription))]
    private bool _isCommercialDental;

    /// <summary>
    /// The first five services go to ViewModelBase, which provides FamilyService, Family, GoToAsync
    /// and LogAnalyticsEvent. The rest are kept here.
    /// </summary>
    public FindDentistViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        ITestableLogger<FindDentistViewModel> logger,
        ITestableBrowser testableBrowser,
        IFamilyService familyService,
        IDialogService dialogService,
        IFileDirectoryService fileDirectoryService,
        IAppWindowService appWindowService,
        ILocalizationManager localizationManager) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _testableBrowser = testableBrowser;
        _dialogService = dialogService;
        _fileDirectoryService = fileDirectoryService;
        _appWindowService = appWindowService;
        _localizationManager = localizationManager;
        // Starts empty so bindings have a non-null list before InitializeAsync fills it.
        _dentistFAQs = [];
    }

    /// <summary>
    /// Each header property builds a fresh LocalizedString on every read, choosing the key by
    /// IsCommercialDental. For example, true gives the key ending in _Commercial_Title and false
    /// gives Dental_FindDentist_Header_Title.
    /// </summary>
    public LocalizedString HeaderTitle
    {
        get
        {
            return IsCommercialDental
               ? new LocalizedString("Dental_FindDentist_Header_Commercial_Title")
               : new LocalizedString("Dental_FindDentist_Header_Title");
        }
    }
    public LocalizedString HeaderSubTitle
    {
        get
        {
            return IsCommercialDental
               ? new LocalizedString("Dental_FindDentist_Header_Commercial_SubTitle")
               : new LocalizedString("Dental_FindDentist_Header_SubTitle");
        }
    }
    public LocalizedString HeaderDescription
    {
        get
        {
            return IsCommercialDental
               ? new LocalizedString("Dental_FindDentist_Header_Commercial_Description")
               : new LocalizedString("Dental_FindDentist_Header_Description");
        }
    }

    #region Commands 
    /// <summary>
    /// Runs after an expander toggles. It maps the item's current IsExpanded to an ExpanderState
    /// and logs the matching event. Items with no HeapEventState, no entry for that state, or a
    /// null name or target are ignored without logging.
    /// </summary>
    [RelayCommand]
    private void FAQExpandedChanged(FAQExpanderModel faqExpander)
    {
        if (faqExpander.HeapEventState == null)
        {
            return;
        }

        // IsExpanded is read as the state just reached. So true looks up the Expand entry, which
        // for the first FAQ is the "Q1 Accordion Open" event.
        var currentExpanderState = faqExpander.IsExpanded
            ? ExpanderState.Expand
            : ExpanderState.Collapse;

        if (faqExpander.HeapEventState.TryGetValue(currentExpanderState, out var heapEventInfo) &&
            heapEventInfo?.HeapEventName != null &&
            heapEventInfo.HeapUXTarget != null)
        {
            LogAnalyticsEvent(heapEventInfo.HeapEventName, heapEventInfo.HeapUXTarget);
        }
    }

    /// <summary>
    /// Tapped from the second link in the fourth Medicare FAQ through the generated
    /// OpenNationsBenefitsUrlCommand. The click is logged before the browser opens.
    /// </summary>
    [RelayCommand]
    private async Task OpenNationsBenefitsUrl()
    {
        LogAnalyticsEvent("CareDrawer (Mobile) - Click - Find Dentist Benefits Online Account Link",
                          "core_care-drawer_find-dentist-benefits-online-account-link");
        await _testableBrowser.OpenAsync("https://benefits-portal.example/");
    }

    /// <summary>
    /// Tapped from the last link in the fourth Medicare FAQ through OpenOTCBenefitsUrlCommand. It
    /// logs, then opens the external page.
    /// </summary>
    [RelayCommand]
    private async Task OpenOTCBenefitsUrl()
    {
        LogAnalyticsEvent("CareDrawer (Mobile) - Click - Find Dentist OTC Benefit Page",
                          "core_care-drawer_find-dentist-otc-benefit-page");
        await _testableBrowser.OpenAsync("https://www.healthplan.example/plans/medicare/supplemental-benefits/over-the-counter");
    }

    /// <summary>
    /// Reached from the guide link in both the Medicare and commercial rich-text FAQs. The started
    /// snackbar is shown before the fetch so the user sees a response at once. The PDF for the
    /// current Family is then fetched and saved to the cache directory as member_guide.pdf. Success
    /// opens PdfViewerPage on the saved file; any other outcome shows an error snackbar with
    /// customer-service actions.
    /// </summary>
    [RelayCommand]
    public async Task ViewMemberGuide()
    {
        LogAnalyticsEvent("CareDrawer (Mobile) - Click - Find Dentist Member Guide Link",
                          "core_care-drawer_find-dentist-member-guide-link");
        LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Started Snackbar",
                          "core_my-benefits_member-guide-download-started-snackbar");
        await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadStartedMessage"),
                                                  SnackbarType.Default);
        // Stays null when no PDF comes back, so a missing PDF ends up on the same error path as a
        // failed save.
        FileResult? fileResult = null;

        var pdf = await FamilyService.GetMemberMedicalGuideAsync(Family);

        if (pdf != null)
        {
            var saveGuideFileResult = await _fileDirectoryService.SaveFileAsync("member_guide.pdf", pdf, FileDirectory.CacheDirectory);
            fileResult = saveGuideFileResult;
        }

        // Matches only a non-null result whose IsSuccessful is true; a null result or a false flag
        // goes to the else branch.
        if (fileResult is { IsSuccessful: true })
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Completed Snackbar",
                              "core_my-benefits_member-guide-download-completed-snackbar");
            // The viewer navigation and the completion snackbar run inside the app window
            // service's foreground invoker, after the fetch and save have finished.
            await _appWindowService.InvokeInForegroundAsync(async () =>
            {
                // The key comes from nameof on the viewer's PDFFilePath property, so it tracks
                // that property's name if it is renamed.
                var queryParams = new Dictionary<string, object?>
                    {
                        { nameof(PdfViewerViewModel.PDFFilePath), fileResult.FilePath }
                    };

                LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Document View",
                                  "core_my-benefits_member-guide-download-view-document");
                // Navigation is awaited before the completion snackbar is requested, so that
                // snackbar comes after the page push.
                await GoToAsync("PdfViewerPage", queryParams);
                await _dialogService.DisplaySnackbarAsync(
                    _localizationManager.GetValue("Common_DownloadCompletedMessage"),
                    SnackbarType.Default);
            });
        }
        else
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Error Snackbar",
                              "core_my-benefits_member-guide-download-error-snackbar");
            // The two callbacks log the snackbar's close and contact-us clicks separately; neither
            // does anything else.
            await _dialogService.DisplayCustomerServiceSnackBarAsync(
                _localizationManager.GetValue("Common_DownloadErrorMessage"),
                () =>
                    LogAnalyticsEvent("MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Close",
                                      "core_my-benefits_member-guide-download-error-snackbar-close"),
                () =>
                    LogAnalyticsEvent("MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Contact Us",
                    "core_my-benefits_member-guide-download-error-snackbar-contact-us"), true);
        }
    }
    #endregion

    /// <summary>
    /// Calls the base first, then reads two optional bool keys. An absent key leaves its flag
    /// unchanged. Each consumed key is removed, so a later pass over the same dictionary does not
    /// apply it again.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object?> query)
    {
        base.ApplyQueryAttributes(query);
        
        // The incoming key is named IsFromCommercialDental even though the property it sets is
        // IsCommercialDental.
        if (query.TryGetValue<bool>("IsFromCommercialDental", out var isCommercialDental))
        {
            IsCommercialDental = isCommercialDental;
            query.Remove("IsFromCommercialDental");
        }

        if (query.TryGetValue<bool>("IsASOMember", out var isASOMember))
        {
            IsASOMember = isASOMember;
            query.Remove("IsASOMember");
        }
    }

    public override void OnViewAppearing()
    {
        // This sets the loading to true as soon as possible on appear
        // to prevent an empty looking view
        base.OnViewAppearing();
        // Stays true until InitializeAsync finishes its work and clears it.
        IsLoading = true;
    }

    /// <summary>
    /// Order matters here. The family is fetched before the FAQs are built, and LoadFAQs reads the
    /// flags set by ApplyQueryAttributes. IsLoading is cleared only after the list has been
    /// assigned.
    /// </summary>
    public override async Task InitializeAsync()
    {
        IsLoading = true;
        await base.InitializeAsync();
        // Loads Family, which ViewMemberGuide later passes to the guide fetch.
        await FetchFamilyAsync(refetch: false);
        LoadFAQs();
        IsLoading = false;
    }

    /// <summary>
    /// Tags the page view with key_PageType, giving "Commercial" when IsCommercialDental is true
    /// and "Medicare" otherwise.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("CareDrawer (Mobile) - View - Find Dentist Page",
                          "core_care-drawer_find-dentist-page-view",
                          new Dictionary<string, string>()
                          {
                              { "key_PageType", IsCommercialDental ? "Commercial" : "Medicare" }
                          });
    }

    /// <summary>
    /// Logs the back-arrow click for this page; the base class decides when it is called.
    /// </summary>
    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("CareDrawer (Mobile) - Click - Find Dentist Page Back Arrow",
                          "core_care-drawer_find-dentist-page-back-arrow");
    }

    #region Helper Methods
    /// <summary>
    /// Exactly one of the two loaders runs, chosen by IsCommercialDental, and either one replaces
    /// DentistFAQs.
    /// </summary>
    private void LoadFAQs()
    {
        if (IsCommercialDental)
        {
            LoadCommercialFAQs();
            return;
        }

        LoadMedicareFAQs();
    }

    /// <summary>
    /// Builds four FAQs. The first three are plain text; the fourth has rich text with links. Every
    /// item maps Collapse and Expand to its own Q1 to Q4 close and open events, which
    /// FAQExpandedChanged looks up.
    /// </summary>
    private void LoadMedicareFAQs()
    {
        var localizationDentistFAQ = new List<FAQExpanderModel>()
        {
            new()
            {
                Title = new LocalizedString("Dental_FindDentist_FAQ_Title1"),
                ContentText = new LocalizedString("Dental_FindDentist_FAQ_Description1"),
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                {
                    { ExpanderState.Collapse, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q1 Accordion Close",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q1-accordion-close-click"
                    }},
                    { ExpanderState.Expand, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q1 Accordion Open",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q1-accordion-open-click"
                    }},
                }
            },
            new()
            {
                Title = new LocalizedString("Dental_FindDentist_FAQ_Title2"),
                ContentText = new LocalizedString("Dental_FindDentist_FAQ_Description2"),
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                {
                    { ExpanderState.Collapse, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q2 Accordion Close",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q2-accordion-close-click"
                    }},
                    { ExpanderState.Expand, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q2 Accordion Open",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q2-accordion-open-click"
                    }},
                }
            },
            new()
            {
                Title = new LocalizedString("Dental_FindDentist_FAQ_Title3"),
                ContentText = new LocalizedString("Dental_FindDentist_FAQ_Description3"),
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                {
                    { ExpanderState.Collapse, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q3 Accordion Close",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q3-accordion-close-click"
                    }},
                    { ExpanderState.Expand, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q3 Accordion Open",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q3-accordion-open-click"
                    }},
                }
            },
            new()
            {
                Title = new LocalizedString("Dental_FindDentist_FAQ_Title4"),

                ContentRichText = GetContentRichtext(),
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                {
                    { ExpanderState.Collapse, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q4 Accordion Close",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q4-accordion-close-click"
                    }},
                    { ExpanderState.Expand, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q4 Accordion Open",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q4-accordion-open-click"
                    }},
                }
            },
        };
        // Assigning through the generated property raises the change notification that refreshes
        // the bound list.
        DentistFAQs = new ObservableCollection<FAQExpanderModel>(localizationDentistFAQ);
    }

    /// <summary>
    /// The spans appear in reading order: text, member guide link, text, benefits link, period,
    /// text, OTC link, period. The link spans are bound to the generated commands, so tapping them
    /// runs ViewMemberGuide, OpenNationsBenefitsUrl or OpenOTCBenefitsUrl. The normal spans pass
    /// the Gray-700 key.
    /// </summary>
    private FormattedString GetContentRichtext()
    {
        return new FormattedString()
        {
            Spans =
                        {
                           LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Dental_FindDentist_FAQ_Description4_Line1"), "Gray-700"),
                           LocalizedSpanHelper.CreateLinkSpan(new LocalizedString("Dental_FindDentist_FAQ_Description4_Line2"), ViewMemberGuideCommand,true),
                           LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Dental_FindDentist_FAQ_Description4_Line3"), "Gray-700"),
                           LocalizedSpanHelper.CreateLinkSpan(new LocalizedString("Dental_FindDentist_FAQ_Description4_Line4"), OpenNationsBenefitsUrlCommand, true),
                           LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Common_Period"), "Gray-700"),
                           LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Dental_FindDentist_FAQ_Description4_Line5"), "Gray-700"),
                           LocalizedSpanHelper.CreateLinkSpan(new LocalizedString("Dental_FindDentist_FAQ_Description4_Line6"), OpenOTCBenefitsUrlCommand, true),
                           LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Common_Period"), "Gray-700")
                        }
        };
    }

    /// <summary>
    /// Always builds the two commercial FAQs and adds a third only when IsASOMember is false. So an
    /// ASO member gets two items and any other commercial member gets three. The event names repeat
    /// the Medicare Q1 to Q3 strings, so only the page-view event's key_PageType separates the two
    /// page types in analytics.
    /// </summary>
    private void LoadCommercialFAQs()
    {
        var localizationDentistFAQ = new List<FAQExpanderModel>()
        {
            new()
            {
                Title = new LocalizedString("Dental_FindDentist_FAQ_Commercial_Title1"),
                ContentText = new LocalizedString("Dental_FindDentist_FAQ_Commercial_Description1"),
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                {
                    { ExpanderState.Collapse, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q1 Accordion Close",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q1-accordion-close-click"
                    }},
                    { ExpanderState.Expand, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q1 Accordion Open",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q1-accordion-open-click"
                    }},
                }
            },
            new()
            {
                Title = new LocalizedString("Dental_FindDentist_FAQ_Commercial_Title2"),
                ContentText = new LocalizedString("Dental_FindDentist_FAQ_Commercial_Description2"),
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                {
                    { ExpanderState.Collapse, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q2 Accordion Close",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q2-accordion-close-click"
                    }},
                    { ExpanderState.Expand, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q2 Accordion Open",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q2-accordion-open-click"
                    }},
                }
            },


        };
        // The flag is read only at load time. Nothing else calls the loaders, so changing
        // IsASOMember afterwards does not rebuild the list.
        if (!IsASOMember)
        {
            localizationDentistFAQ.Add(new FAQExpanderModel()
            {
                Title = new LocalizedString("Dental_FindDentist_FAQ_Commercial_Title3"),
                ContentRichText = GetCommercialContentRichtext(),
                HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>()
                {
                    { ExpanderState.Collapse, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q3 Accordion Close",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q3-accordion-close-click"
                    }},
                    { ExpanderState.Expand, new ()
                    {
                        HeapEventName = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q3 Accordion Open",
                        HeapUXTarget = "core_care-drawer_find-dentist_faqs-q3-accordion-open-click"
                    }},
                }
            });
        }

        DentistFAQs = new ObservableCollection<FAQExpanderModel>(localizationDentistFAQ);
    }

    /// <summary>
    /// Three spans, where the middle link runs ViewMemberGuideCommand to download and show the
    /// member guide.
    /// </summary>
    private FormattedString GetCommercialContentRichtext()
    {
        return new FormattedString()
        {
            Spans =
                        {
                           LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Dental_FindDentist_FAQ_Commercial_Description3_Line1"), "Gray-700"),
                           LocalizedSpanHelper.CreateLinkSpan(new LocalizedString("Dental_FindDentist_FAQ_Commercial_Description3_Line2"), ViewMemberGuideCommand,true),
                           LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("Dental_FindDentist_FAQ_Commercial_Description3_Line3"), "Gray-700"),
                        }
        };
    }
    #endregion
}
