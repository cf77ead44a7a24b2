/*
 * Drives the medical tab of the member dashboard. On initialization it loads the family and works
 * out which sections to show. It then builds a plan summary for the expander and starts four
 * injected child card view models at the same time. The child cards are exposed through read-only
 * properties and gathered into one list, which initialization walks. Commands log an analytics
 * event, then navigate with Shell query parameters; the VirtualCare feature flag picks between two
 * destinations. The member guide command downloads a PDF, saves it to the cache and opens it on
 * the foreground.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;
using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services.Dialogs;
using FontAttributes = Microsoft.Maui.Controls.FontAttributes;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class MedicalViewModel : ViewModelBase
    {
        /// <summary>
        /// The card view models are injected, so the instances exposed by the properties below are
        /// the same ones that InitializeAsync starts.
        /// </summary>
        private readonly RecentClaimsCardViewModel _recentClaimsCardViewModel;
        private readonly ManageMyPlanCardViewModel _manageMyPlanCardViewModel;
        private readonly PreventiveCareCardViewModel _preventiveCareCardViewModel;
        private readonly PrimaryCareProviderCardViewModel _primaryCareProviderCardViewModel;
        /// <summary>
        /// The same family service is also passed to the base constructor; this field is used for
        /// the primary care provider card visibility check.
        /// </summary>
        private readonly IFamilyService _familyService;
        private readonly IAppWindowService _appWindowService;
        private readonly IConfigService _configService;
        private readonly IFileDirectoryService _fileDirectoryService;
        private readonly IDialogService _dialogService;
        private readonly ILocalizationManager _localizationManager;

        public MedicalViewModel(IAppWindowService appWindowService, ICommunicationService communicationService, INavigationService navigationService, IFamilyService familyService, IAnalyticsService analyticsService, IConfigService configService, RecentClaimsCardViewModel recentClaimsCardViewModel, ManageMyPlanCardViewModel manageMyPlanCardViewModel, PreventiveCareCardViewModel preventiveCareCardViewModel, PrimaryCareProviderCardViewModel primaryCareProviderCardViewModel, ITestableLogger<MedicalViewModel> logger, IFileDirectoryService fileDirectoryService, IDialogService dialogService, ILocalizationManager localizationManager) : base(communicationService, logger, navigationService, familyService, analyticsService)
        {
            _appWindowService = appWindowService;
            _recentClaimsCardViewModel = recentClaimsCardViewModel;
            _manageMyPlanCardViewModel = manageMyPlanCardViewModel;
            _preventiveCareCardViewModel = preventiveCareCardViewModel;
            _primaryCareProviderCardViewModel = primaryCareProviderCardViewModel;
            _configService = configService;
            _fileDirectoryService = fileDirectoryService;
            _dialogService = dialogService;
            _familyService = familyService;
            // IsLoading starts true, so the view shows its loading state until the finally block
            // of InitializeAsync clears it.
            IsLoading = true;
            _localizationManager = localizationManager;
        }

        public RecentClaimsCardViewModel RecentClaimsCardViewModel => _recentClaimsCardViewModel;

        public ManageMyPlanCardViewModel ManageMyPlanCardViewModel => _manageMyPlanCardViewModel;

        public PreventiveCareCardViewModel PreventiveCareCardViewModel => _preventiveCareCardViewModel;

        public PrimaryCareProviderCardViewModel PrimaryCareProviderCardViewModel => _primaryCareProviderCardViewModel;

        /// <summary>
        /// Changing this runs OnIsMedicalTabExpandedChanged, which logs an open or close analytics
        /// event.
        /// </summary>
        [ObservableProperty]
        private bool _isMedicalTabExpanded;

        /// <summary>
        /// Stays null when no plan matches the category, or when InitializeAsync skips
        /// CreateServiceCategoryModel for IsCHPHOH members with the CHPPostLogin flag on.
        /// </summary>
        [ObservableProperty]
        private ServiceCategory _serviceCategoryModel;

        /// <summary>
        /// OnShowEmptyViewClaimsChanged forwards each change to the recent claims card.
        /// </summary>
        [ObservableProperty]
        private bool _showEmptyViewClaims;

        [ObservableProperty]
        private bool _showPreventiveCare;
        [ObservableProperty]
        private bool _showVirtualCare;
        [ObservableProperty]
        private bool _showPrimaryCareProvider;

        private IList<IDashboardCardViewModel> _cards;

        /// <summary>
        /// Built on first read and cached in _cards. The order is recent claims, preventive care,
        /// manage my plan, then primary care provider.
        /// </summary>
        public IList<IDashboardCardViewModel> DashboardCardViewModels => _cards ??= new List<IDashboardCardViewModel>() { RecentClaimsCardViewModel, PreventiveCareCardViewModel, ManageMyPlanCardViewModel, PrimaryCareProviderCardViewModel };

        public override async Task InitializeAsync()
        {
            try
            {
                // The generated setter only raises a change when the value differs, so this logs a
                // close event only if the tab was open.
                IsMedicalTabExpanded = false;
                var chpCardFeatureEnabled = _configService.GetFeatureValue("CHPPostLogin");

                await FetchFamilyAsync();

                // Default rule: preventive care shows only when the medical plan status is Active.
                // A null Family gives false.
                ShowPreventiveCare = Family?.MedicalPlanStatus == PlanStatus.Active;
                // With the flag on, an IsCHPHOH member's visibility comes only from
                // IsActiveCHPHOH. For example, an Active plan with IsActiveCHPHOH false hides the
                // card. With the flag off, the plan status result stands.
                if (chpCardFeatureEnabled)
                {
                    if (Family?.IsCHPHOH == true)
                    {
                        ShowPreventiveCare = Family?.IsActiveCHPHOH == true;
                    }
                }
                // Shown when HasActiveMedicalPlan is true, otherwise when Age is 17 or under or
                // IsActiveCHPHOH is true. For example, age 18 with no active plan and not active
                // CHPHOH hides it. A null Family makes every comparison false, so the card is
                // hidden.
                ShowVirtualCare = Family?.HasActiveMedicalPlan == true ? true : Family?.Age <= 17 || Family?.IsActiveCHPHOH == true ? true : false;
                ShowPrimaryCareProvider = _familyService.ShouldMemberSeePcpCard(Family);

                // This is the negation of the CHP branch above: the expander summary is built
                // unless the member is IsCHPHOH and the flag is on.
                if (Family?.IsCHPHOH != true || !chpCardFeatureEnabled)
                {
                    CreateServiceCategoryModel("Medical");
                }

                // These are set before the cards are initialized below, so each card starts with
                // the medical tab context.
                RecentClaimsCardViewModel.PlanType = "Medical";
                ManageMyPlanCardViewModel.PlanType = "Medical";
                PrimaryCareProviderCardViewModel.CurrentTab = TabType.Medical;

                // Every card's task is started before any is awaited, so they run concurrently. If
                // one faults, awaiting WhenAll throws into the catch below, after all tasks have
                // finished.
                var cardTasks = new List<Task>();
                foreach (var card in DashboardCardViewModels)
                {
                    cardTasks.Add(card.InitializeAsync());
                }
                await Task.WhenAll(cardTasks);
            }
            catch (Exception err)
            {
                // The error is logged and not rethrown, so the page keeps whatever visibility
                // flags were already set.
                Logger.LogError(err, "Error initializing MedicalViewModel");
            }
            finally
            {
                // Runs on both success and failure, so the loading state always ends.
                IsLoading = false;
            }
        }

        protected override void LogPageViewAnalyticsEvent()
        {
            // The event name and its key are passed as a pair for the page view.
            LogAnalyticsEvent("Medical (Mobile) - View - Medical Tab", "core_medical_view");
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Each appearance adds the handler and each disappearance removes it, so culture
            // changes are handled only while the view is on screen.
            LocalizationManager.Current.PropertyChanged += CurrentCulture_PropertyChanged;
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            LocalizationManager.Current.PropertyChanged -= CurrentCulture_PropertyChanged;
        }

        private void CurrentCulture_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a CurrentCulture change reacts, and only the preventive care card is
            // initialized again.
            if (e.PropertyName == nameof(LocalizationManager.CurrentCulture))
            {
                PreventiveCareCardViewModel?.InitializeAsync();
            }
        }

        private void CreateServiceCategoryModel(string serviceCategory)
        {
            // Takes the first plan whose ProductCatDesc equals the category, compared
            // case-sensitively. A null Family or Plans, or no match, leaves ServiceCategoryModel
            // unchanged.
            var medicalPlan = Family?.Plans?.FirstOrDefault(x => x.ProductCatDesc == serviceCategory);
            if (medicalPlan != null)
            {
                // These are localization keys, not display text; the LocalizedString built from
                // them below resolves them.
                var pcpYesNo = medicalPlan.IsPcpRequired ? "Common_Yes" : "Common_No";

                // Status and EffectiveDate come from the plan's eligibility fields, while the
                // effective date row shows medicalPlan.EffectiveDate. The rows are the bold plan
                // name with a blank value, then effective date, plan year and whether a primary
                // care provider is required. The button is hidden for ASO medical plans and runs
                // ViewMemberGuideCommand.
                ServiceCategoryModel = new MedicalServiceCategory
                {
                    Status = medicalPlan.EligibilityStatus,
                    EffectiveDate = medicalPlan.EligibilityEffectiveDate,
                    ContentList = new ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
                    {
                        new(
                            new LocalizedString(() => medicalPlan.PlanName ?? string.Empty),
                            new LocalizedString(() => string.Empty),
                            FontAttributes.Bold),

                        new(new LocalizedString("BenefitsAndCoverage_EffectiveDate"),
                            new LocalizedString(() => medicalPlan.EffectiveDate),
                            FontAttributes.None),

                        new(new LocalizedString("BenefitsAndCoverage_PlanYear"),
                            new LocalizedString(() => medicalPlan.PlanYearRange),
                            FontAttributes.None),

                        new(new LocalizedString("BenefitsAndCoverage_PCPRequired"),
                            new LocalizedString(pcpYesNo),
                            FontAttributes.None)
                    },

                    ShowButton = !medicalPlan.IsASOMedicalPlan,
                    ButtonLabel = new LocalizedString("BenefitsAndCoverage_Medical_ViewMemberGuide"),
                    ButtonClickCommand = ViewMemberGuideCommand,
                    ButtonAutomationId = "btn_MedicalView_ServiceCategoryExpander_Button"
                };
            }
        }

        /// <summary>
        /// RelayCommand generates RecentClaimsActionButtonTappedCommand for the view to bind.
        /// </summary>
        [RelayCommand]
        private async Task RecentClaimsActionButtonTapped()
        {
            LogAnalyticsEvent("Medical (Mobile) - Click - Recent Medical Claims View All Link", "core_medical_recent-medical-claims_view-all-link");

            // The filter covers the last 90 days up to today. Both dates are formatted with
            // ToShortDateString, so their format follows the current culture.
            var queryParameters = new ShellNavigationQueryParameters
            {
                {
                    "ClaimsFilterOptions", new ClaimsFilterOptions
                    {
                        ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Medical,
                        ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                        ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                        DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days
                    }
                }
            };
            await GoToAsync("ClaimsPage", queryParameters);
        }

        [RelayCommand]
        private async Task CardClicked(string parameter)
        {
            // The event is logged before the flag check, so both branches record the same click.
            LogAnalyticsEvent("Medical (Mobile) - Click- Virtual Urgent Care Card", "core_medical_virtual-urgent-care-card");

            if (_configService.GetFeatureValue("VirtualCare"))
            {
                string costShareText;

                if (Family?.HasCostShare == true)
                {
                    // The cost text comes from the SYTANIXCostShare setting as it is stored, with no
                    // formatting applied. Members without a cost share see "$0".
                    costShareText = $"{_configService.GetSettingValue<string>("SYTANIXCostShare")}";
                }
                else
                {
                    costShareText = "$0";
                }

                // The vendor card is built here and passed as an object through the query
                // parameters. The cost text fills the per-visit localized string.
                var vendorCard = new VendorModel()
                {
                    ImageName = "sytanix_logo",
                    VendorName = "SYTANIX",
                    VisitCost = new LocalizedString("VirtualCare_PerVisit", costShareText),
                    VisitImage = "phone_solid1",
                    VisitType = new LocalizedString("VirtualCare_VisitType_PhoneCall_PillText"),
                    WaitTime = new LocalizedString("VirtualCare_Card_ResponseTime_20min"),
                    Description = new LocalizedString("VirtualCare_AdultAndPediatricUrgentCare_SytanixOverview"),
                    Attributes = new List<LocalizedString>
                    {
                        new LocalizedString("VirtualCare_Attributes_AllAges"),
                    }
                };
                // The care type is fixed to "Urgent Care" here; the command parameter is only used
                // in the other branch.
                var queryParameters = new ShellNavigationQueryParameters
                {
                    {"VirtualCareType", "Urgent Care"},
                    {"VendorCard", vendorCard}
                };
                await GoToAsync("VirtualCareTypeDetailsV2Page", queryParameters);
            }
            else
            {
                // Without the flag, the older details page receives the command parameter as the
                // care type.
                var queryParameters = new ShellNavigationQueryParameters
                {
                    { "VirtualCareType", parameter }
                };
                await GoToAsync("VirtualCareTypeDetailsPage", queryParameters);
            }
        }

        [RelayCommand]
        private async Task AllVirtualCareCategory()
        {
            LogAnalyticsEvent("Medical (Mobile) - Click - All Virtual Care Options Link", "core_medical_all-virtual-care-options-link");

            // The same VirtualCare flag as CardClicked selects the newer or older virtual care
            // page.
            if (_configService.GetFeatureValue("VirtualCare"))
            {
                await GoToAsync("UpdatedVirtualCarePage");
            }
            else
            {
                await GoToAsync("VirtualCarePage");
            }
        }

        [RelayCommand]
        public async Task ViewMemberGuide()
        {
            LogAnalyticsEvent("Medical (Mobile) - Click - View Member Guide Button", "core_medical_view-member-guide-button");

            LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Started Snackbar", "core_my-benefits_member-guide-download-started-snackbar");

            // The started snackbar is shown before the download begins.
            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadStartedMessage"));

            FileResult fileResult = null;
            // A null result skips saving, which leaves fileResult null and leads to the error
            // branch. A save that is not successful leads there too.
            var fileData = await FamilyService.GetMemberMedicalGuideAsync(Family);
            if (fileData != null)
            {
                // The file always has the same name in the cache directory, so each download
                // writes to the same file name.
                fileResult = await _fileDirectoryService.SaveFileAsync("member_guide.pdf", fileData,
                    FileDirectory.CacheDirectory);
            }

            if (fileResult != null && fileResult.IsSuccessful)
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Completed Snackbar", "core_my-benefits_member-guide-download-completed-snackbar");

                // Navigation and the completed snackbar run through the app window service's
                // foreground call. The completed message appears after the viewer page is pushed.
                await _appWindowService.InvokeInForegroundAsync(async () =>
                {
                    var queryParameters = new Dictionary<string, object>
                    {
                        { "PDFFilePath", fileResult.FilePath }
                    };

                    LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Document View", "core_my-benefits_member-guide-download-view-document");
                    await GoToAsync("PdfViewerPage", queryParameters);
                    await _dialogService.DisplaySnackbarAsync(
                        _localizationManager.GetValue("Common_DownloadCompletedMessage"));
                });
            }
            else
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Error Snackbar", "core_my-benefits_member-guide-download-error-snackbar");

                // The two callbacks log separate analytics events for closing the error snackbar
                // and for tapping contact us.
                await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationManager.GetValue("Common_DownloadErrorMessage"),
                    () => LogAnalyticsEvent("MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Close", "core_my-benefits_member-guide-download-error-snackbar-close"),
                    () => LogAnalyticsEvent("MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Contact Us", "core_my-benefits_member-guide-download-error-snackbar-contact-us"));
            }
        }

        partial void OnIsMedicalTabExpandedChanged(bool value)
        {
            // True logs the open event and key; false logs the close pair.
            LogAnalyticsEvent(value ? "Medical (Mobile) - Click - Accordion Open Button" : "Medical (Mobile) - Click - Accordion Close Button", value ? "core_medical_plus-button" : "core_medical_minus-button");
        }

        partial void OnShowEmptyViewClaimsChanged(bool value)
        {
            // Keeps the recent claims card's empty state in step with this view model's flag.
            RecentClaimsCardViewModel.ShowEmptyViewClaims = ShowEmptyViewClaims;
        }
    }
}
