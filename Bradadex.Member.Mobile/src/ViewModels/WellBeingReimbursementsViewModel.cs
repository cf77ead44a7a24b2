/*
 * Backs the well-being reimbursements page: it loads reimbursement data for each plan year, lets
 * the user switch years, builds the list of purchase-example accordions and routes the request
 * button either to the request page or to the claims page. InitializeAsync runs the fetch first
 * and only then builds the examples, because the fetch sets the eligibility flag that decides
 * whether the financial example is shown. Fetch results are stored in _reimbursementInfos.
 * PlanYears, SelectedPlanYear and ReimbursementInfo are derived from it, and FilterReimbursement
 * keeps ReimbursementInfo in step with the selected year. Almost every user action also logs an
 * analytics event made of an event name and a UX target string.
 */
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class WellBeingReimbursementsViewModel : ViewModelBase
{
    private readonly IWellBeingService _wellBeingService;
    /// <summary>
    /// Holds every plan year's entry from the last fetch that returned a non-empty list. It is
    /// passed whole to the request page, and FilterReimbursement picks single entries from it.
    /// </summary>
    private ICollection<ReimbursementInfo> _reimbursementInfos = [];
    private readonly ILocalizationManager _localizationManager;
    private readonly IDialogService _dialogService;

    /// <summary>
    /// Year labels for the picker. Non-current years come first and the current year comes last, so
    /// the current year is the default selection.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<string> _planYears = [];

    [ObservableProperty]
    private string _selectedPlanYear = string.Empty;

    /// <summary>
    /// The entry for the selected year. It drives the limit check in NavigateToRequestReimbursement
    /// and the year type sent with analytics.
    /// </summary>
    [ObservableProperty]
    private ReimbursementInfo? _reimbursementInfo;

    [ObservableProperty]
    private LocalizedString _toolTipText;

    [ObservableProperty]
    private bool _isToolTipVisible;

    [ObservableProperty]
    private List<ReimbursementExpanderModel> _reimbursementPurchaseExamples = [];

    /// <summary>
    /// Set from the fetch response. It adds the financial example in LoadPurchaseExample and is
    /// passed to the request page.
    /// </summary>
    private bool _isEligibleForFinicalReimbursement;

    /// <summary>
    /// Set only when the fetch fails with status 500, so the page can offer a reload.
    /// </summary>
    [ObservableProperty]
    private bool _showReloadCardView;

    /// <summary>
    /// Set on a 404 or on an empty response without a 500. When set, GoToContactUsPage logs an
    /// extra event.
    /// </summary>
    [ObservableProperty]
    private bool _reimbursementNotReady;

    public WellBeingReimbursementsViewModel(ICommunicationService communicationService,
                                          ITestableLogger<WellBeingReimbursementsViewModel> logger,
                                          INavigationService navigationService,
                                          IFamilyService familyService,
                                          IAnalyticsService analyticsService,
                                          IWellBeingService wellBeingService,
                                          ILocalizationManager localizationManager,
                                          IDialogService dialogService) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _localizationManager = localizationManager;
        _dialogService = dialogService;
        // Loading starts as true so that year changes are ignored until InitializeAsync has
        // finished its first fetch.
        IsLoading = true;
        _wellBeingService = wellBeingService;
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Well-Being Landing Page",
            "core_well-being-reimbursements_landing-page-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Back",
            "core_well-being-reimbursements_back-click");
    }

    public override async Task InitializeAsync()
    {
        if (IsInitialized)
        {
            return;
        }

        // The fetch must come before LoadPurchaseExample, because it sets
        // _isEligibleForFinicalReimbursement.
        await FetchWellbeingReimbursementAsync();

        LoadPurchaseExample();

        IsLoading = false;
    }

    [RelayCommand]
    private void OnPurchaseExamplesExpanded(ReimbursementExpanderModel reimbursementExpander)
    {
        // Examples without a HeapEventState have no analytics attached, so nothing is logged for
        // them.
        if (reimbursementExpander.HeapEventState is null)
        {
            return;
        }

        // Maps the expander's IsExpanded value to the Expand or Collapse key of its event table.
        // The event is logged only when that key exists and both its name and target are set.
        var expand = reimbursementExpander.IsExpanded ? ExpanderState.Expand : ExpanderState.Collapse;

        if (reimbursementExpander.HeapEventState.TryGetValue(expand, out var heapEventInfo))
        {
            if (heapEventInfo is { HeapEventName: not null, HeapUXTarget: not null })
            {
                LogAnalyticsEvent(heapEventInfo.HeapEventName, heapEventInfo.HeapUXTarget, null);
            }
        }
    }

    [RelayCommand]
    private void SelectedPlanYearChanged(string planYear)
    {
        // Ignores selections while a fetch is running, whether it is the initial load or a reload,
        // so the selection set during loading neither refilters nor logs.
        if (IsLoading)
        {
            return;
        }

        IsToolTipVisible = false;
        // Filtering must come before logging, because GetHeapMetadataForSelectedPlanYear reads the
        // ReimbursementInfo that filtering has just replaced.
        FilterReimbursement(planYear);
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Year Toggle",
            "core_well-being-reimbursements_year-toggle-click", GetHeapMetadataForSelectedPlanYear());
    }

    [RelayCommand]
    private void OnToolTipExpanded()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Credit Tooltip Open",
            "core_well-being-reimbursements_credit-tooltip-open-click");
    }

    [RelayCommand]
    private void OnToolTipCollapsed()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Credit Tooltip Close",
            "core_well-being-reimbursements_credit-tooltip-close-click");
    }

    [RelayCommand]
    private async Task NavigateToRequestReimbursement()
    {
        // Once the selected year's limit is reached, the user gets a modal offering the claims
        // page instead of the request form, and the method returns without opening the request
        // page.
        if (ReimbursementInfo != null && ReimbursementInfo.IsReimbursementLimitReached)
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Amount Met Modal",
                "core_well-being-reimbursements_amount-met-modal-view");

            // Fills the localized alert template with the selected entry's maximum amount and
            // eligibility year.
            var txtMaxAmount = string.Format(_localizationManager.GetValue("WellBeing_Reimbursement_Alert_Credit_Text"),
                ReimbursementInfo?.ReimbursementMaxAmount, ReimbursementInfo?.EligibilityYear);

            var message = StringHelper.FormatString((txtMaxAmount, IDialogService.DialogBodyText));

            // The popup's result is negated, so the user goes to claims when the popup returns
            // false. The dismiss text is given as the first button and the go-to-claims text as
            // the second.
            var isNavigateToClaims = !await _dialogService.DisplayConfirmPopupAsync(message,
                _localizationManager.GetValue("WellBeing_Reimbursement_Alert_Dismiss"),
                _localizationManager.GetValue("WellBeing_Reimbursement_Alert_GoToClaims_Button"),
                DialogIcon.Info);

            if (isNavigateToClaims)
            {
                LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Amount Met Modal Go to Claims",
                    "core_well-being-reimbursements_amount met-modal-go-to-claims-click");

                // Opens the claims page filtered to well-being claims from the last 90 days. For
                // example, on the 100th day of a year the start date is the 10th day, both written
                // as short date strings.
                var navigationParams = new ShellNavigationQueryParameters
                {
                    { nameof(ClaimsFilterOptions),
                         new ClaimsFilterOptions
                         {
                             ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Wellbeing,
                             ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                             ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                             DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days
                         }
                    }
                };

                await GoToAsync("ClaimsPage", navigationParams);
            }
            else
            {
                LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Amount Met Modal Dismiss",
                "core_well-being-reimbursements_amount-met-modal-dismiss-click");
            }

            return;
        }

        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Request a Reimbursement",
            "core_well-being-reimbursements_request-a-reimbursement-click");

        // The request page gets the full list of year entries, not just the selected one, together
        // with the eligibility flag.
        await GoToAsync("RequestReimbursementPage", new ShellNavigationQueryParameters
        {
            {
                "ReimbursementRequest", new ReimbursementRequestModel()
                {
                    IsEligibleForFinicalReimbursement = _isEligibleForFinicalReimbursement,
                    ReimbursementLimits = _reimbursementInfos.ToList()
                }
            }
        });
    }

    [RelayCommand]
    private async Task NavigateToFrequentlyAskedQuestions()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - FAQs Click", "core_well-being-reimbursements_faqs-click");

        await GoToAsync("FrequentlyAskedQuestionsPage");
    }

    [RelayCommand]
    private Task OnNavigateToContactUs()
    {
        return GoToAsync("ContactUsPage");
    }

    /// <summary>
    /// Shows the loading state while it fetches the data again. The purchase examples are not
    /// rebuilt here.
    /// </summary>
    [RelayCommand]
    private async Task OnReload()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - FAQs Reload Information",
                          "core_well-being-reimbursements_faqs-reload-information-click");

        IsLoading = true;
        await FetchWellbeingReimbursementAsync();
        IsLoading = false;
    }

    protected override Task GoToContactUsPage()
    {
        // The extra event is logged only while the not-ready state is shown. Navigation then goes
        // through the base implementation in every case.
        if (ReimbursementNotReady)
        {
            LogAnalyticsEvent("Global (Mobile) - Click - Getting Account Ready Customer Care Center Link", "core_error_getting-account-ready-customer-care-center-link");
        }

        return base.GoToContactUsPage();
    }

    private Dictionary<string, string> GetHeapMetadataForSelectedPlanYear()
    {
        // An isCurrentYear value other than true, including no selected entry at all, is reported
        // as "Current Year" only when it is exactly true and as "Previous Year" otherwise.
        var selPlanYearType = ReimbursementInfo?.isCurrentYear == true ? "Current Year" : "Previous Year";

        return new Dictionary<string, string>{
            { "key_WellBeingPlanYearType", selPlanYearType }
        };
    }

    /// <summary>
    /// Builds the accordion list in a fixed order: social, surroundings and physical, then
    /// financial when eligible, then mind and spirit, and non-qualifying purchases last. Each entry
    /// carries its own open and close analytics events.
    /// </summary>
    private void LoadPurchaseExample()
    {
        List<ReimbursementExpanderModel> purchaseExamples =
            [
                new ReimbursementExpanderModel
                {
                    Icon = "reimbursement_social",
                    Title = new LocalizedString("WellBeing_Social_Text"),
                    ContentDescription = new LocalizedString("WellBeing_Social_Description"),
                    HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
                    {
                        {ExpanderState.Collapse, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Social Accordion Close",
                                HeapUXTarget = "core_well-being-reimbursements_social-accordion-close-click"
                            }},
                        {ExpanderState.Expand, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Social Accordion Open",
                                HeapUXTarget = "core_well-being-reimbursements_social-accordion-open-click"
                            }}
                    }
                },
                new ReimbursementExpanderModel
                {
                    Icon = "reimbursement_surroundings",
                    Title = new LocalizedString("WellBeing_Surroundings_Text"),
                    ContentDescription = new LocalizedString("WellBeing_Surroundings_Description"),
                    HeapEventState = new Dictionary<ExpanderState,HeapEventInfo>
                    {
                        {ExpanderState.Collapse, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Surroundings Accordion Close",
                                HeapUXTarget = "core_well-being-reimbursements_surroundings-accordion-close-click"
                            }},
                        {ExpanderState.Expand, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Surroundings Accordion Open",
                                HeapUXTarget = "core_well-being-reimbursements_surroundings-accordion-open-click"
                            }}
                    }
                },
                new ReimbursementExpanderModel
                {
                   Icon = "reimbursement_physical",
                   Title = new LocalizedString("WellBeing_Physical_Text"),
                   ContentDescription = new LocalizedString("WellBeing_Physical_Description"),
                   HeapEventState = new Dictionary<ExpanderState,HeapEventInfo>
                    {
                        {ExpanderState.Collapse, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Physical Accordion Close",
                                HeapUXTarget = "core_well-being-reimbursements_physical-accordion-close-click"
                            }},
                        {ExpanderState.Expand, new HeapEventInfo
                            {
                                HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Physical Accordion Open",
                                HeapUXTarget = "core_well-being-reimbursements_physical-accordion-open-click"
                            }}
                    }
                }
            ];

        // Eligibility is known only after FetchWellbeingReimbursementAsync has run. Calling this
        // earlier leaves the financial example out.
        if (_isEligibleForFinicalReimbursement)
        {
            purchaseExamples.Add(new ReimbursementExpanderModel
            {
                Icon = "reimbursement_financial",
                Title = new LocalizedString("WellBeing_Financial_Text"),
                ContentDescription = new LocalizedString("WellBeing_Financial_Description"),
                HeapEventState = new Dictionary<ExpanderState,HeapEventInfo>
                {
                    {ExpanderState.Collapse, new HeapEventInfo
                        {
                            HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Financial Accordion Close",
                            HeapUXTarget = "core_well-being-reimbursements_financial-accordion-close-click"
                        }},
                    {ExpanderState.Expand, new HeapEventInfo
                        {
                            HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Financial Accordion Open",
                            HeapUXTarget = "core_well-being-reimbursements_financial-accordion-open-click"
                        }}
                }
            });
        }

        purchaseExamples.Add(new ReimbursementExpanderModel
        {
            Icon = "reimbursement_mind_spirit",
            Title = new LocalizedString("WellBeing_Mind_Spirit_Text"),
            ContentDescription = new LocalizedString("WellBeing_Mind_Spirit_Description"),
            HeapEventState = new Dictionary<ExpanderState,HeapEventInfo>
                {
                    {ExpanderState.Collapse, new HeapEventInfo
                        {
                            HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Mindspirit Accordion Close",
                            HeapUXTarget = "core_well-being-reimbursements_mindspirit-accordion-close-click"
                        }},
                    {ExpanderState.Expand, new HeapEventInfo
                        {
                            HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Mindspirit Accordion Open",
                            HeapUXTarget = "core_well-being-reimbursements_mindspirit-accordion-open-click"
                        }}
                }
        });

        // Only the non-qualifying entry overrides its colors. Both its title and icon use the
        // Primary-900 resource key, with Colors.Red passed as the default.
        purchaseExamples.Add(new ReimbursementExpanderModel
        {
            Icon = "reimbursement_non_qualifying_purchase",
            Title = new LocalizedString("WellBeing_Non_Qualifying_Purchases_Text"),
            ContentDescription = new LocalizedString("WellBeing_Non_Qualifying_Purchases_Description"),
            TitleColor = ResourcesHelper.GetValue<Color>("Primary-900", Colors.Red),
            IconColor = ResourcesHelper.GetValue<Color>("Primary-900", Colors.Red),
            HeapEventState = new Dictionary<ExpanderState, HeapEventInfo>
            {
                {ExpanderState.Collapse, new HeapEventInfo
                    {
                        HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Non-Qualifying Accordion Close",
                        HeapUXTarget = "core_well-being-reimbursements_nonqualifying-accordion-close-click"
                    }},
                {ExpanderState.Expand, new HeapEventInfo
                    {
                        HeapEventName = "Well-Being Reimbursements (Mobile) - Click - Non-Qualifying Accordion Open",
                        HeapUXTarget = "core_well-being-reimbursements_nonqualifying-accordion-open-click"
                    }}
            }
        });

        // Assigning a new list, rather than changing the old one, raises the property change for
        // the bound view.
        ReimbursementPurchaseExamples = purchaseExamples;
    }

    private async Task FetchWellbeingReimbursementAsync()
    {
        // Clears both error flags and the picker before each call, so a reload starts from a
        // neutral state.
        ShowReloadCardView = false;
        ReimbursementNotReady = false;
        PlanYears.Clear();
        var response = await _wellBeingService.GetWellbeingReimbursementAsync();

        // A 404 is treated as the account not being ready, and a 500 as a failure that can be
        // retried. Other status codes set neither flag here.
        switch (response?.ApiException?.StatusCode)
        {
            case 404:
                ReimbursementNotReady = true;
                break;
            case 500:
                ShowReloadCardView = true;
                break;
        }

        // An empty result counts as not ready unless the status was 500. For example, a success
        // with no value, or no response at all, sets ReimbursementNotReady, while a 500 sets only
        // ShowReloadCardView.
        if (response?.Value is null && response?.ApiException?.StatusCode != 500)
        {
            ReimbursementNotReady = true;
        }

        // The flag falls back to false when there is no response or no value.
        _isEligibleForFinicalReimbursement = response?.Value?.EligibleForFinicalReimbursement ?? false;

        // An empty or missing list leaves _reimbursementInfos, SelectedPlanYear and
        // ReimbursementInfo as they were, but PlanYears stays cleared.
        if (response?.Value?.ReimbursementInfo is not null &&
            response?.Value?.ReimbursementInfo.Count > 0)
        {
            _reimbursementInfos = response?.Value?.ReimbursementInfo ?? [];

            // Sorts entries that are not current first, keeping their order among themselves, then
            // drops empty year labels. For example, A (current) and B (not current) give [B, A].
            var planYearList = _reimbursementInfos.OrderBy(year => year.isCurrentYear == true ? 1 : 0)
                                                  .Select(year => year.EligibilityYear)
                                                  .Where(year => !string.IsNullOrEmpty(year))
                                                  .Select(year => year)
                                                  .ToList() ?? [];

            PlanYears = new ObservableCollection<string>(planYearList);

            // Picks the last label, which is the current year when one is present. The default is
            // string.Empty when the list is empty.
            SelectedPlanYear = PlanYears.LastOrDefault() ?? string.Empty;
            // Calls FilterReimbursement directly, because the SelectedPlanYearChanged command
            // ignores changes while IsLoading is true.
            FilterReimbursement(SelectedPlanYear);
        }
    }

    private void FilterReimbursement(string year)
    {
        // Without fetched entries there is nothing to select, and the previous tooltip and entry
        // are kept.
        if (_reimbursementInfos.Count == 0)
        {
            return;
        }

        // The localized tooltip format key is given the selected year as its argument.
        ToolTipText = new LocalizedString("WellBeing_Reimbursement_Credit_Header_ToolTip_Format", year);

        // First requires an entry whose EligibilityYear equals the given label. The labels come
        // from this same list through PlanYears.
        ReimbursementInfo = _reimbursementInfos.First(x => x.EligibilityYear == year);
    }
}
