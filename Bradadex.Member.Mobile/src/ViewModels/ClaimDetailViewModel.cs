/*
 * Backs the claim detail screen. A navigation query supplies the selected ClaimSummary.
 * InitializeAsync then fetches the full claim and the claim's document info in parallel, and
 * DetermineEOBText turns the EOB response into display state once both have finished. The EOB and
 * ADL documents share one download path in OpenDocument, where a string doctype picks between
 * paired sets of observable flags, responses and cached file results through the small helpers at
 * the end. A document downloaded once is kept and reopened in the PDF viewer without a second
 * download, while the tooltip and expander commands only send analytics events.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HeapInc.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;
using Bradadex.Member.Mobile.Views.Claims.Subviews;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class ClaimDetailViewModel(
    ICommunicationService communicationService,
    IDialogService dialogService,
    INavigationService navigationService,
    ITestableLogger<ClaimDetailViewModel> logger,
    ILauncher launcher,
    IFamilyService familyService,
    IClaimService claimService,
    IAnalyticsService analyticsService,
    ILocalizationManager localizationManager)
    : ViewModelBase(communicationService, logger, navigationService, familyService, analyticsService)
{
    /// <summary>
    /// Only the dependencies this class uses itself are kept in fields; the rest of the primary
    /// constructor parameters go straight to ViewModelBase.
    /// </summary>
    private readonly IDialogService dialogService = dialogService;
    private readonly ILauncher launcher = launcher;
    private readonly IClaimService claimService = claimService;
    private readonly ILocalizationManager localizationManager = localizationManager;

    [ObservableProperty]
    private string? drugName;

    [ObservableProperty]
    private string? drugType;

    [ObservableProperty]
    private ClaimSummary? claimSummary;

    [ObservableProperty]
    private Claim? claim;

    private ExpanderModel? _explainMyBillModel;
    /// <summary>
    /// Built on first access and then reused, so the view is created once per view model.
    /// BindingContext is this view model, so ExplainMyBillView binds directly to Claim and the
    /// other properties here.
    /// </summary>
    public ExpanderModel? ExplainMyBillModel =>
        _explainMyBillModel ??= new ExpanderModel
        {
            Title = new LocalizedString("Claims_ExplainMyBill_Text"),
            Content = new ExplainMyBillView { BindingContext = this }
        };

    private ExpanderModel? _serviceDetailsModel;
    /// <summary>
    /// Lazily built and cached like ExplainMyBillModel; ServiceDetailsView also binds to this view
    /// model.
    /// </summary>
    public ExpanderModel? ServiceDetailsModel =>
        _serviceDetailsModel ??= new ExpanderModel
        {
            Title = new LocalizedString("Claims_ServiceDetails_Text"),
            Content = new ServiceDetailsView { BindingContext = this }
        };

    [ObservableProperty]
    private CommunicationPreferences? commPreferences;


    /// <summary>
    /// Changing EobExists or AdlExists also raises a change for NoDocExists, so bindings to that
    /// computed property refresh.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NoDocExists))]
    private bool _eobExists;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(NoDocExists))]
    private bool _adlExists;

    /// <summary>
    /// Set only when the EOB exists and its display text is the quarterly wording matched in
    /// DetermineEOBText.
    /// </summary>
    [ObservableProperty]
    private bool _isNewYorkRXEob;

    /// <summary>
    /// Set when no EOB exists yet but the response text says one is coming; WillHaveEobByDateText
    /// then holds the sentence to show.
    /// </summary>
    [ObservableProperty]
    private bool _eobWillExist;

    [ObservableProperty]
    private bool _isADLLoaded;

    [ObservableProperty]
    private bool _isADLLoading;

    [ObservableProperty]
    private bool _isEOBLoaded;

    [ObservableProperty]
    private bool _isEOBLoading;

    [ObservableProperty]
    private bool _adlDownloadFailed;

    [ObservableProperty]
    private bool _eobDownloadFailed;

    /// <summary>
    /// True only when neither document was reported found, for example when both IsFound values are
    /// false or both responses are null.
    /// </summary>
    public bool NoDocExists => !EobExists && !AdlExists;

    /// <summary>
    /// Cached result of a successful EOB download; OpenDocument reuses its FilePath on later opens
    /// instead of downloading again.
    /// </summary>
    [ObservableProperty]
    private FileResult? _EOBByteArray;

    [ObservableProperty]
    private FileResult? _ADLByteArray;

    [ObservableProperty]
    private ClaimDocument? _eobResponse;

    [ObservableProperty]
    private ClaimDocument? _adlResponse;

    [ObservableProperty]
    private LocalizedString? _eobDisplayText;

    [ObservableProperty]
    private string? _willHaveEobByDateText;


    [ObservableProperty]
    private LocalizedString? _title;


    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Claims (Mobile) - View - Claims Details Page View",
            "core_claims_view-details-page");
    }

    public override async Task InitializeAsync()
    {
        try
        {
            if (IsInitialized)
            {
                return;
            }

            // Both fetches run concurrently and write separate properties. DetermineEOBText must
            // wait for them because it reads EobResponse and EobExists, which
            // FetchClaimDocInfoAsync sets.
            await new[] { FetchClaimDetailAsync(), FetchClaimDocInfoAsync() }
                .WhenAllWithThrow();
            DetermineEOBText();
        }
        finally
        {
            // Runs on every path, including the early return for an initialized page and any
            // exception, so the loading state set in OnViewAppearing is always cleared.
            IsLoading = false;
        }
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);

        // The value is cast with as, so a missing key keeps the previous ClaimSummary and a value
        // of another type sets it to null; either null case makes both fetches throw during
        // InitializeAsync.
        if (query != null && query.TryGetValue("ClaimDetailSelectedClaim", out var claim))
        {
            ClaimSummary = claim as ClaimSummary;          
        }
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Marks the page as loading each time it appears; InitializeAsync's finally block is what
        // turns it off again.
        IsLoading = true;
    }

    [RelayCommand]
    private void ToolTipExpanded(ClaimDetailsToolTips toolTip)
    {
        LogTooltipAnalyticsEvent(toolTip, true);
    }

    [RelayCommand]
    private void ToolTipCollapsed(ClaimDetailsToolTips toolTip)
    {
        LogTooltipAnalyticsEvent(toolTip, false);
    }

    /// <summary>
    /// Each known tooltip maps to one pair of events, an open event and a matching close event; any
    /// other enum value logs nothing.
    /// </summary>
    private void LogTooltipAnalyticsEvent(ClaimDetailsToolTips toolTip, bool isOpened)
    {
        switch (toolTip)
        {
            case ClaimDetailsToolTips.DiscountToolTip:
                if (isOpened)
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - Your BRADADEX Discount",
                        "core_claims_your-bradadex-discount");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - Your BRADADEX Discount Close",
                        "core_claims_your-bradadex-discount-close");
                }

                break;

            case ClaimDetailsToolTips.BradadexPaymentsTooltip:
                if (isOpened)
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - BRADADEX Payments",
                        "core_claims_bradadex-payments");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - BRADADEX Payments Close",
                        "core_claims_bradadex-payments-close");
                }

                break;

            case ClaimDetailsToolTips.CoPayTooltip:
                if (isOpened)
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - CoPay", "core_claims_co-pay");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - CoPay Close",
                        "core_claims_co-pay-close");
                }

                break;

            case ClaimDetailsToolTips.DeductibleTooltip:
                if (isOpened)
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - Deductible",
                        "core_claims_deductible");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - Deductible Close",
                        "core_claims_deductible-close");
                }

                break;

            case ClaimDetailsToolTips.CoInsuranceTooltip:
                if (isOpened)
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - CoInsurance",
                        "core_claims_co-insurance");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - CoInsurance Close",
                        "core_claims_co-insurance-close");
                }

                break;

            case ClaimDetailsToolTips.NonCoveredInsuranceTooltip:
                if (isOpened)
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - NonCovered Expenses",
                        "core_claims_non-covered-expenses");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - NonCovered Expenses Close",
                        "core_claims_non-covered-expenses-close");
                }

                break;

            case ClaimDetailsToolTips.HiddenProviderTooltip:
                if (isOpened)
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - Provider Hidden",
                        "core_claims_provider-hidden");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - Provider Hidden Close",
                        "core_claims_provider-hidden-close");
                }

                break;
        }
    }

    [RelayCommand]
    private void ExplainMyBillExpanderChanged()
    {
        LogAnalyticsEvent("Claims (Mobile) - Click - Explain My Bill Accordion",
            "core_claims_explain-my-bill-dropdown");
    }

    [RelayCommand]
    private void ServiceDetailsExpanderChanged()
    {
        LogAnalyticsEvent("Claims (Mobile) - Click - Service Details Dropdown",
            "core_claims_service-details-dropdown");
    }

    /// <summary>
    /// Fetches detailed information about the selected claim.
    /// </summary>
    /// <returns>Task</returns>
    private async Task FetchClaimDetailAsync()
    {
        // Throws instead of returning, so a page opened without a selected claim fails
        // InitializeAsync rather than showing empty data.
        if (ClaimSummary is null)
        {
            throw new Exception("ClaimSummary is null");
        }

        Claim = await claimService.GetClaimDetailAsync(ClaimSummary)
            ?? throw new Exception("GetClaimDetailAsync returned null");

        // Claims with IsDependentOver12 get a restricted title with no claim ID. Otherwise the
        // header is formatted with DisplayClaimId, or with an empty string when that ID is null.
        Title = Claim.IsDependentOver12 ?
            new LocalizedString("Claims_Detail_Title_Restricted") :
            new LocalizedString("Claims_Detail_Header", Claim.DisplayClaimId ?? string.Empty);

        // The match is exact and case-sensitive. For any other claim type, DrugName and DrugType
        // keep whatever values they already had.
        if (Claim.ClaimType != "Pharmacy")
        {
            return;
        }

        // Only the first claim line is read; a missing line or missing pharmacy details gives an
        // empty string rather than null.
        DrugName = Claim.ClaimLines?.FirstOrDefault()?.PharmacyDetails?.DrugName ?? string.Empty;
        DrugType = Claim.ClaimLines?.FirstOrDefault()?.PharmacyDetails?.DrugType ?? string.Empty;
    }

    private async Task FetchClaimDocInfoAsync()
    {
        if (ClaimSummary is null)
        {
            // Both flags are cleared before throwing, so NoDocExists reads true when there is no
            // claim to query.
            EobExists = false; AdlExists = false;
            throw new Exception("ClaimSummary is null");
        }

        var request = new ClaimDetailsRequest
        {
            ClaimId = ClaimSummary.ClaimId,
            ClaimSource = ClaimSummary.Source,
            GroupId = ClaimSummary.GroupId,
            MemberId = ClaimSummary.MemberId,
        };

        ClaimDocInfo docInfo = await claimService.GetClaimDocInfoResponseAsync(request)
            ?? throw new Exception("GetClaimDocInfoResponseAsync returned null");

        // The raw responses are stored for later use: DetermineEOBText reads EobResponse, and
        // OpenDocument takes the DocKey and DocType from these responses.
        AdlResponse = docInfo.Adl;
        EobResponse = docInfo.Eob;
        // A null document or a null IsFound counts as not found.
        EobExists = docInfo.Eob?.IsFound ?? false;
        AdlExists = docInfo.Adl?.IsFound ?? false;
    }

    /// <summary>
    /// Determines EOB text based on response.
    /// </summary>
    private void DetermineEOBText()
    {
        // Without an EOB response, EobDisplayText stays null and the other EOB flags stay false.
        if (EobResponse == null)
        {
            return;
        }

        if (EobExists)
        {
            EobDisplayText = new LocalizedString("Claims_Detail_EOB_Text");

            // The match ignores case. Substring(5, 33) skips "View " and takes the 33 characters
            // "Quarterly Explanation of Benefits", dropping the trailing " (EOB)".
            if (EobResponse.DisplayText != null && EobResponse.DisplayText.Equals("View Quarterly Explanation of Benefits (EOB)", StringComparison.OrdinalIgnoreCase))
            {
                EobDisplayText = new LocalizedString(() => EobResponse.DisplayText.Substring(5, 33));
                IsNewYorkRXEob = true;
            }
            return;
        }

        // When no EOB exists yet, text starting with "Your quarterly" is treated as a notice that
        // one will be issued.
        if (EobResponse.DisplayText != null && EobResponse.DisplayText.StartsWith("Your quarterly", StringComparison.OrdinalIgnoreCase))
        {
            EobWillExist = true;
            // Only the text before the first period is kept. For "Your quarterly EOB will be ready
            // soon. More text" this gives "Your quarterly EOB will be ready soon"; text with no
            // period is kept whole.
            var splitString = EobResponse.DisplayText.Split(".");
            WillHaveEobByDateText = splitString[0];
            return;
        }

        // Reached when no EOB exists and the text is not the quarterly notice, so the generic EOB
        // label is shown.
        EobDisplayText = new LocalizedString("Claims_Detail_EOB_Text");
    }

    [RelayCommand]
    public async Task GoToWebsite()
    {
        await launcher.OpenAsync("https://members.healthplan.example");
    }

    [RelayCommand]
    public async Task NavigateToContactUs()
    {
        await GoToAsync("ContactUsPage");
    }

    [RelayCommand(CanExecute = nameof(CanOpenDocument))]
    private async Task OpenDocument(string doctype)
    {
        // The first open, or any open after a failed one, downloads the file. Once a download has
        // succeeded, the else branch reopens the cached file.
        if (!GetDocIsLoaded(doctype))
        {
            await dialogService.DisplaySnackbarAsync(
                localizationManager.GetValue("Common_DownloadStartedMessage"));

            // Sets the per-document loading flag that CanOpenDocument checks, and clears the
            // failure flag left by any earlier failed attempt.
            SetIsLoading(doctype, true);
            SetDocFailState(doctype, false);

            try
            {
                // Every missing input throws here and is handled by the catch block below, which
                // shows the error snackbar and sets the failure flag.
                ArgumentNullException.ThrowIfNull(ClaimSummary?.MemberId);
                ArgumentNullException.ThrowIfNull(ClaimSummary?.GroupId);
                var docResponse = GetDocResponse(doctype);
                ArgumentNullException.ThrowIfNull(docResponse?.DocKey);
                ArgumentNullException.ThrowIfNull(docResponse?.DocType);
                var fileResult = await claimService.GetClaimDocument(
                        docResponse.DocKey, docResponse.DocType,
                        ClaimSummary.MemberId, ClaimSummary.GroupId, doctype);
                ArgumentNullException.ThrowIfNull(fileResult, nameof(fileResult));

                // A result that exists but reports failure is turned into an exception, so it
                // takes the same error path as a failed call.
                if (!fileResult.IsSuccessful)
                {
                    throw new FileNotFoundException("Download was not successful.");
                }

                await dialogService.DisplaySnackbarAsync(
                    localizationManager.GetValue("Common_DownloadCompletedMessage"));

                // Waits 250 ms after the completed snackbar before logging analytics and
                // navigating away.
                await Task.Delay(250);

                // The comparison is ordinal, so any doctype other than exactly "EOB" logs the ADL
                // event.
                if (doctype == "EOB")
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - Explanation of Benefits", "core_claims_explanation-of-benefits");
                }
                else
                {
                    LogAnalyticsEvent("Claims (Mobile) - Click - ADL Link", "core_claims_adl");
                }

                await GoToAsync("PdfViewerPage", routeParameters: new ShellNavigationQueryParameters
                {
                    { "PDFFilePath", fileResult.FilePath },
                    { "pageTitle", GetDocPageTitle(doctype) }
                });

                // These flags and the cached result are set only after navigation returns. An
                // exception from GoToAsync therefore also ends in the catch block, and the file is
                // not cached.
                SetIsLoading(doctype, false);
                SetFileResult(doctype, fileResult);
                SetDocIsLoaded(doctype, true);
            }
            catch
            {
                // Catches every exception from the steps above, resets the loading and loaded
                // flags, and sets the failure flag so the view can show the failed state.
                await dialogService.DisplayCustomerServiceSnackBarAsync(
                    localizationManager.GetValue("Common_DownloadErrorMessage"));

                SetIsLoading(doctype, false);
                SetDocIsLoaded(doctype, false);
                SetDocFailState(doctype, true);
            }
        }
        else
        {
            var fileResult = GetFileResult(doctype);

            // If no result is cached, a second open does nothing.
            if (fileResult != null)
            {
                await GoToAsync("PdfViewerPage", routeParameters: new ShellNavigationQueryParameters
                {
                    { "PDFFilePath", fileResult.FilePath },
                    { "pageTitle", GetDocPageTitle(doctype) }
                });
            }
        }
    }

    /// <summary>
    /// Returns false while either document is downloading, so neither document can be opened during
    /// a download.
    /// </summary>
    public bool CanOpenDocument()
    {
        return !IsEOBLoading && !IsADLLoading;
    }


    /// <summary>
    /// Each helper chooses by an ordinal, case-sensitive match on "EOB"; every other value, "eob"
    /// included, chooses the ADL member. The setters return the assigned value only so they can be
    /// written as expressions.
    /// </summary>
    private bool GetDocIsLoaded(string doctype) => doctype.Equals("EOB", StringComparison.Ordinal) ? IsEOBLoaded : IsADLLoaded;
    private ClaimDocument? GetDocResponse(string doctype) => string.Equals(doctype, "EOB", StringComparison.Ordinal) ? EobResponse : AdlResponse;
    private string GetDocPageTitle(string doctype) => localizationManager.GetValue(doctype.Equals("EOB", StringComparison.Ordinal) ? "Claims_Detail_EOB_Text" : "Claims_Detail_ADL_Text");
    private bool SetIsLoading(string doctype, bool x) => doctype.Equals("EOB", StringComparison.Ordinal) ? IsEOBLoading = x : IsADLLoading = x;
    private bool SetDocIsLoaded(string doctype, bool x) => doctype.Equals("EOB", StringComparison.Ordinal) ? IsEOBLoaded = x : IsADLLoaded = x;
    private FileResult? SetFileResult(string doctype, FileResult? x) => doctype.Equals("EOB", StringComparison.Ordinal) ? EOBByteArray = x : ADLByteArray = x;
    private FileResult? GetFileResult(string doctype) => string.Equals(doctype, "EOB", StringComparison.Ordinal) ? EOBByteArray : ADLByteArray;
    private bool SetDocFailState(string doctype, bool x) => doctype.Equals("EOB", StringComparison.Ordinal) ? EobDownloadFailed = x : AdlDownloadFailed = x;
}
