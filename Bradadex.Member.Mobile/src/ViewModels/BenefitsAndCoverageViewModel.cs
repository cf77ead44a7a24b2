/*
 * Drives a benefits-and-coverage page, showing plan details for one selected household member, one
 * collapsible tab per category. InitializeAsync fetches the family, builds the member list and
 * picks a selected member, then builds each tab's ServiceCategory. Each builder also sets its
 * tab's visibility flag as a side effect. Changing SelectedMember rebuilds every tab, and the
 * NavigatedFrom query value decides which tab starts expanded. Commands open external links, phone
 * or email, or navigate to in-app web views and a PDF viewer, and almost every user action logs an
 * analytics event with a display name and a key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using static Bradadex.Member.Mobile.Constants;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;

namespace Bradadex.Member.Mobile.ViewModels
{
    using Member = Bradadex.Member.Mobile.Models.Member;

    [QueryProperty(nameof(NavigatedFrom), "BenefitsNavigatedFrom")]
    public partial class BenefitsAndCoverageViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts as an empty collection from the constructor, so the member picker has something
        /// to bind to before the family loads. It is replaced, not mutated, in
        /// LoadMemberAndDependents.
        /// </summary>
        [ObservableProperty] private ObservableCollection<Member> _members;

        /// <summary>
        /// Built from the family record itself. Several buttons appear only when SelectedMember has
        /// the same MemberId as this member, so other household members see details but not the
        /// manage actions.
        /// </summary>
        [ObservableProperty] private Member _loggedInMember;

        /// <summary>
        /// Every change runs both OnSelectedMemberChanged partials, which rebuild all tabs and,
        /// after the first assignment, log a dropdown analytics event.
        /// </summary>
        [ObservableProperty] private Member _selectedMember;

        [ObservableProperty] private bool _showDropDown;

        /// <summary>
        /// Each Is…TabExpanded flag except the last logs an open or close analytics event through
        /// its partial change handler. InitializeAsync sets four of them from NavigatedFrom.
        /// </summary>
        [ObservableProperty] private bool _isMedicalTabExpanded;

        [ObservableProperty] private bool _isPharmacyTabExpanded;

        [ObservableProperty] private bool _isDentalTabExpanded;

        [ObservableProperty] private bool _isVisionTabExpanded;

        [ObservableProperty] private bool _isSpendingAccountsTabExpanded;

        [ObservableProperty] private bool _isOtherInsuranceTabExpanded;

        [ObservableProperty] private bool _isNationsBenefitCardTabExpanded;

        /// <summary>
        /// The Is…TabVisible flags are written only by the Get… builders below, which set them when
        /// the member or family qualifies. LoadServiceCategories clears the first four before
        /// rebuilding.
        /// </summary>
        [ObservableProperty] private bool _isMedicalTabVisible;

        [ObservableProperty] private bool _isPharmacyTabVisible;

        [ObservableProperty] private bool _isDentalTabVisible;

        [ObservableProperty] private bool _isVisionTabVisible;

        [ObservableProperty] private bool _isSpendingAccountsTabVisible;

        [ObservableProperty] private bool _isOtherInsuranceTabVisible;

        [ObservableProperty] private bool _isNationsBenefitCardTabVisible;

        /// <summary>
        /// Each model is null when the selected member has no matching plan. The builders for
        /// spending accounts, other insurance and the prepaid card return a non-null model or null
        /// by their own rules.
        /// </summary>
        [ObservableProperty] private ServiceCategory _serviceCategoryMedicalModel;

        [ObservableProperty] private ServiceCategory _serviceCategoryPharmacyModel;

        [ObservableProperty] private ServiceCategory _serviceCategoryDentalModel;

        [ObservableProperty] private ServiceCategory _serviceCategoryVisionModel;

        [ObservableProperty] private ServiceCategory _serviceCategorySpendingAccountsModel;

        [ObservableProperty] private ServiceCategory _serviceCategoryOtherInsuranceModel;

        [ObservableProperty] private ServiceCategory _serviceCategoryNationsBenefitCardModel;

        /// <summary>
        /// Filled by Shell from the "BenefitsNavigatedFrom" query key through the QueryProperty
        /// attribute on the class, before InitializeAsync reads it.
        /// </summary>
        [ObservableProperty] private string _navigatedFrom;

        /// <summary>
        /// Rich text with a tappable link, rebuilt on every call to GetNationsBenefitCard.
        /// </summary>
        [ObservableProperty] private FormattedString _nationsBenefitCardFormattedString;

        /// <summary>
        /// Rich text with three tappable links (sign-in, phone, email), rebuilt by
        /// GetSpendingAccount, including when the UI culture changes.
        /// </summary>
        [ObservableProperty] private FormattedString _spendingAccountsFormattedString;

        private readonly IAppWindowService _appWindowService;
        private readonly IConfigService _configService;
        private readonly IAppStoreServices _appStoreServices;
        private readonly ILocalizationManager _localizationManager;
        private readonly Models.Config.Settings _settings;
        private readonly IFileDirectoryService _fileDirectoryService;
        private readonly IDialogService _dialogService;

        /// <summary>
        /// Five services go to ViewModelBase and are reached through its members
        /// (CommunicationService, FamilyService, Logger). The rest are stored here.
        /// </summary>
        public BenefitsAndCoverageViewModel(IAppWindowService appWindowService, ICommunicationService communicationService,
            IConfigService configService, IAppStoreServices appStoreServices, IFamilyService familyService, INavigationService navigationService,
            ITestableLogger<BenefitsAndCoverageViewModel> logger, IAnalyticsService analyticsService, ILocalizationManager localizationManager,
            Models.Config.Settings settings, IFileDirectoryService fileDirectoryService, IDialogService dialogService) : base(communicationService, logger,
            navigationService, familyService, analyticsService)
        {
            _appWindowService = appWindowService;
            _configService = configService;
            _appStoreServices = appStoreServices;
            _localizationManager = localizationManager;
            _settings = settings;
            _fileDirectoryService = fileDirectoryService;
            _dialogService = dialogService;
            _members = new ObservableCollection<Member>();
        }

        /// <summary>
        /// AllowConcurrentExecutions = false keeps the command unavailable while the app-open call
        /// is pending, so a double tap cannot launch the link twice.
        /// </summary>
        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task OpenMyHealthSpend()
        {
            // A missing link is only logged. No analytics event is sent and nothing opens.
            if (string.IsNullOrEmpty(_settings.MyHealthSpendLink))
            {
                Logger.LogError("MyHealthSpendLink is null or empty");
                return;
            }

            LogAnalyticsEvent("MyBenefits (Mobile) - Click - Spending Accounts Sign In Link", "core_my-benefits_spending-accounts-sign-in-link");
            await _appStoreServices.OpenAppAsync(_settings.MyHealthSpendLink);
        }

        /// <summary>
        /// Dials the fixed number from MyHealthSpendPhone, the same value that is shown and
        /// hyperlinked in the spending-accounts text.
        /// </summary>
        [RelayCommand]
        private void CallForMyHealthSpend()
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - Click - Spending Accounts Phone Number Link", "core_my-benefits_spending-accounts-phone-number-link");
            CommunicationService.MakePhoneCall(MyHealthSpendPhone);
        }

        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task EmailForMyHealthSpend()
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - Click - Spending Accounts Email Link", "core_my-benefits_spending-accounts-email-link");
            await CommunicationService.SendEmail(MyHealthSpendEmail);
        }

        /// <summary>
        /// Both values come from constants. GetSpendingAccount inserts them into the text and also
        /// passes them as link text, so the link text matches the inserted text exactly.
        /// </summary>
        public string MyHealthSpendPhone => AffiliateApps.MyHealthSpend.Phone;

        public string MyHealthSpendEmail => AffiliateApps.MyHealthSpend.Email;

        /// <summary>
        /// Step order matters: Family must be fetched before members are derived from it, and
        /// members must exist before categories are built from SelectedMember.
        /// </summary>
        public override async Task InitializeAsync()
        {
            IsLoading = true;
            await FetchFamilyAsync(true);
            LoadMemberAndDependents();
            // Setting SelectedMember above already rebuilds the tabs through
            // OnSelectedMemberChanged. This explicit call also covers the case where the
            // assignment leaves the same value in place, in which case no change callback runs.
            LoadServiceCategories();

            // Case-insensitive match against four tab names. For example, "dental" sets
            // IsDentalTabExpanded true and the other three false. Only a real change fires a
            // handler, so only the opened tab logs an "Accordion Open" event.
            if (!string.IsNullOrEmpty(NavigatedFrom))
            {
                IsMedicalTabExpanded = NavigatedFrom.Equals("Medical", StringComparison.OrdinalIgnoreCase);
                IsPharmacyTabExpanded = NavigatedFrom.Equals("Pharmacy", StringComparison.OrdinalIgnoreCase);
                IsDentalTabExpanded = NavigatedFrom.Equals("Dental", StringComparison.OrdinalIgnoreCase);
                IsVisionTabExpanded = NavigatedFrom.Equals("Vision", StringComparison.OrdinalIgnoreCase);
            }

            IsLoading = false;
        }



        /// <summary>
        /// Subscribes to culture changes only while the page is visible. OnViewDisappearing removes
        /// the same handler, so repeated appearances do not stack subscriptions.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            LocalizationManager.Current.PropertyChanged += CurrentCulture_PropertyChanged;
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            LocalizationManager.Current.PropertyChanged -= CurrentCulture_PropertyChanged;
        }

        /// <summary>
        /// The spending-accounts text is a single string joined from resource values at build time,
        /// so a language switch must rebuild it. Only the side effect on
        /// SpendingAccountsFormattedString is used here; the returned category is not stored.
        /// </summary>
        private void CurrentCulture_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ILocalizationManager.CurrentCulture))
            {
                GetSpendingAccount();
            }
        }

        /// <summary>
        /// Rebuilds every tab from SelectedMember and Family. The four plan-tab flags are reset
        /// first, so a member without that plan hides the tab. The matching builder sets its flag
        /// back to true when it finds a plan.
        /// </summary>
        private void LoadServiceCategories()
        {
            IsMedicalTabVisible = false;
            IsPharmacyTabVisible = false;
            IsDentalTabVisible = false;
            IsVisionTabVisible = false;
            ServiceCategoryMedicalModel = GetMedicalServiceCategory();
            ServiceCategoryPharmacyModel = GetPharmacyServiceCategory();
            ServiceCategoryDentalModel = GetDentalServiceCategory();
            ServiceCategoryVisionModel = GetVisionServiceCategory();
            ServiceCategorySpendingAccountsModel = GetSpendingAccount();
            ServiceCategoryOtherInsuranceModel = GetOtherInsurance();
            ServiceCategoryNationsBenefitCardModel = GetNationsBenefitCard();
        }

        /// <summary>
        /// Logs the pharmacy button event and opens the shared BaseWebViewPage with the CVS page
        /// type. This is the Pharmacy tab's button command.
        /// </summary>
        [RelayCommand]
        public async Task GoToCVSSSO()
        {
            LogCVSSSOButtonEvent();
            var dic = new ShellNavigationQueryParameters
            {
                {"BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.CVS}
            };

            await GoToAsync("BaseWebViewPage", dic);
        }

        /// <summary>
        /// Uses the member's first plan whose ProductCatDesc equals "Medical" exactly
        /// (case-sensitive). With no such plan, the tab stays hidden and the model is null.
        /// </summary>
        private ServiceCategory GetMedicalServiceCategory()
        {
            var plan = SelectedMember?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Medical");

            if (plan != null)
            {
                IsMedicalTabVisible = true;
                // Passes a resource key, not display text, so the answer is localized through the
                // LocalizedString key constructor like the row labels.
                var pcpRequired = plan.IsPcpRequired ? "Common_Yes" : "Common_No";
                // Each row is a Tuple of label, value and font weight. The first row is the bolded
                // plan name with an empty value. The string overload of LocalizedString takes
                // resource keys, and the lambda overload supplies plan values. The View Member
                // Guide button is hidden for ASO medical plans.
                return new MedicalServiceCategory
                {
                    Status = plan.EligibilityStatus,
                    EffectiveDate = plan.EligibilityEffectiveDate,
                    ContentList = new ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
                    {
                        new(new LocalizedString(() => plan.PlanName ?? string.Empty), new LocalizedString(() => string.Empty), FontAttributes.Bold),
                        new(new LocalizedString("BenefitsAndCoverage_EffectiveDate"), new LocalizedString(() => plan.EffectiveDate), FontAttributes.None),
                        new(new LocalizedString("BenefitsAndCoverage_PlanYear"), new LocalizedString(() => plan.PlanYearRange), FontAttributes.None),
                        new(new LocalizedString("BenefitsAndCoverage_PCPRequired"), new LocalizedString(pcpRequired), FontAttributes.None)
                    },
                    ShowButton = !plan.IsASOMedicalPlan,
                    ButtonLabel = new LocalizedString("BenefitsAndCoverage_Medical_ViewMemberGuide"),
                    ButtonClickCommand = ViewMemberGuideCommand,
                    ButtonAutomationId = "btn_BenefitsAndCoverage_MedicalTab_ServiceCategoryExpander_Button"
                };
            }

            return null;
        }

        /// <summary>
        /// The Pharmacy tab is hidden for families whose group number appears in
        /// GroupConstants.GlobalFoundries, even when a plan exists. The manage button needs the
        /// selected member to pass IsUserManagePrescriptionQualified.
        /// </summary>
        private ServiceCategory GetPharmacyServiceCategory()
        {
            var plan = SelectedMember?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Pharmacy");

            if (plan != null)
            {
                IsPharmacyTabVisible = !GroupConstants.GlobalFoundries.Contains(Family?.GroupNumber);
                return new PharmacyServiceCategory
                {
                    Status = plan.EligibilityStatus,
                    EffectiveDate = plan.EligibilityEffectiveDate,
                    ShowButton = SelectedMember != null ? IsUserManagePrescriptionQualified(SelectedMember) : false,
                    ButtonClickCommand = GoToCVSSSOCommand,
                    ContentList = new ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
                    {
                        new(new LocalizedString("BenefitsAndCoverage_EffectiveDate"), new LocalizedString(() => plan.EffectiveDate), FontAttributes.None),
                        new(new LocalizedString("BenefitsAndCoverage_PlanYear"), new LocalizedString(() => plan.PlanYearRange), FontAttributes.None)
                    },
                    ButtonAutomationId = "btn_BenefitsAndCoverage_PharmacyTab_ServiceCategoryExpander_Button"
                };
            }

            return null;
        }


        /// <summary>
        /// Chooses which plan supplies the dental dates. With HasDentaQuestDentalPlan, the member's
        /// Medical plan is used. Otherwise the Dental plan is used. If that finds nothing and
        /// HasNationsDentalPlan is set, the fallback is a plan flagged IsNationsDental, then the
        /// Medical plan. Example: a Nations family member with only a Medical plan finds no Dental
        /// plan, then no IsNationsDental plan, and lands on Medical, so the tab shows the Medical
        /// plan's dates.
        /// </summary>
        private ServiceCategory GetDentalServiceCategory()
        {
            var plan = Family?.HasDentaQuestDentalPlan == true
                ? SelectedMember?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Medical")
                : SelectedMember?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Dental");

            if (plan == null)
            {
                // When HasNationsDentalPlan is false, the expression yields plan, which is still
                // null here, so the method returns null below.
                plan = Family?.HasNationsDentalPlan == true
                    ? SelectedMember?.Plans?.FirstOrDefault(x => x.IsNationsDental) ??
                       SelectedMember?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Medical")
                    : plan;
            }

            if (plan == null) return null;

            IsDentalTabVisible = true;
            // Unlike the other tabs, dental rows use ServiceCategoryContentItem objects, which
            // allows a rich-text row to be added below.
            var contentlist = new ObservableCollection<ServiceCategoryContentItem>
            {
                new()
                {
                    Label = new LocalizedString("BenefitsAndCoverage_EffectiveDate"),
                    ContentText = new LocalizedString(() => plan.EffectiveDate)
                },
                new()
                {
                    Label = new LocalizedString("BenefitsAndCoverage_PlanYear"),
                    ContentText = new LocalizedString(() => plan.PlanYearRange)
                }
            };

            // The note row is added for any of the three dental-provider flags, or when
            // HasDentalBcat matches one of the listed codes.
            if (Family?.HasDentaQuestDentalPlan == true || Family?.HasNationsDentalPlan == true ||
                Family?.HasDentalBcat("DM", "DN", "DP", "DV") == true)
            {
                contentlist.Add(new ServiceCategoryContentItem
                {
                    Label = new LocalizedString("BenefitsAndCoverage_Manage_Dental_Note_Text"),
                    ContentText = new LocalizedString("BenefitsAndCoverage_Manage_Dental_Disclaimer"),
                });
            }

            // Three spans, normal, italic, normal, give one disclaimer with an italic middle
            // phrase. "Gray-700" names the color for the normal parts.
            if (Family?.HasIntegratedNationsDentalPlan == true)
            {
                var formattedString = new FormattedString();
                formattedString.Spans.Add(LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part1"), "Gray-700"));
                formattedString.Spans.Add(LocalizedSpanHelper.CreateItalicSpan(new LocalizedString("BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part2")));
                formattedString.Spans.Add(LocalizedSpanHelper.CreateNormalSpan(new LocalizedString("BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part3"), "Gray-700"));

                contentlist.Add(new ServiceCategoryContentItem
                {
                    ContentRichText = formattedString
                });
            }

            // Nations families get the allowance label and everyone else the benefits label. Both
            // buttons run GoToDentalCommand, which picks the destination from the same family
            // flags.
            return new DentalServiceCategory
            {
                Status = plan.EligibilityStatus,
                EffectiveDate = plan.EligibilityEffectiveDate,
                ShowButton = CanDentalPlanBeManaged(plan),
                ButtonLabel = new LocalizedString(Family?.HasNationsDentalPlan == true
                    ? "BenefitsAndCoverage_Manage_Dental_Allowance"
                    : "BenefitsAndCoverage_Manage_Dental_Benefits"),
                ButtonClickCommand = GoToDentalCommand,
                ContentItems = contentlist,
                ButtonAutomationId = "btn_BenefitsAndCoverage_DentalTab_ServiceCategoryExpander_Button"
            };
        }

        /// <summary>
        /// The first plan with ProductCatDesc "Vision" decides the tab. The button needs
        /// CanVisionPlanBeManaged and the logged-in member to be the selected member.
        /// </summary>
        private ServiceCategory GetVisionServiceCategory()
        {
            var plan = SelectedMember?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Vision");
            if (plan != null)
            {
                IsVisionTabVisible = true;
                // Both resource lookups sit inside the lambda, so the word "Vision" and the
                // surrounding "manage benefits" phrase are fetched together. The first value is
                // passed as the argument to the second.
                var buttonText =
                    new LocalizedString(() =>
                    {
                        var vision = _localizationManager.GetValue("BenefitsAndCoverage_Vision");
                        return _localizationManager.GetValue("BenefitsAndCoverage_ManageBenefits", vision);
                    });

                return new VisionServiceCategory
                {
                    Status = plan.EligibilityStatus,
                    EffectiveDate = plan.EligibilityEffectiveDate,
                    ContentList = new ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
                    {
                        new(new LocalizedString("BenefitsAndCoverage_EffectiveDate"), new LocalizedString(() => plan.EffectiveDate), FontAttributes.None),
                        new(new LocalizedString("BenefitsAndCoverage_PlanYear"), new LocalizedString(() => plan.PlanYearRange), FontAttributes.None)
                    },
                    ButtonLabel = buttonText,
                    ShowButton = plan.CanVisionPlanBeManaged && LoggedInMember?.MemberId == SelectedMember?.MemberId,
                    ButtonClickCommand = GoToEyeMedCommand,
                    ButtonAutomationId = "btn_BenefitsAndCoverage_VisionTab_ServiceCategoryExpander_Button"
                };
            }

            return null;
        }

        /// <summary>
        /// The age and status check returns a nullable result compared with "== true", so null
        /// counts as not qualified. The MemberId match is an exact, case-sensitive comparison.
        /// </summary>
        private bool IsUserManagePrescriptionQualified(Member member)
        {
            return member.IsActiveAnd12YearsOrOlder() == true && string.Equals(member.MemberId, LoggedInMember?.MemberId, StringComparison.Ordinal);
        }

        /// <summary>
        /// Example: a plan with status "ACTIVE" passes the case-insensitive check. A null status
        /// fails it through "== true". Either way, one of the three provider flags must also be
        /// set, and the selected member must be the logged-in member.
        /// </summary>
        private bool CanDentalPlanBeManaged(MemberPlan plan)
        {
            var isEligible = plan.EligibilityStatus?.Equals("Active", StringComparison.OrdinalIgnoreCase) == true &&
                             (Family?.HasDeltaDentalPlan == true || Family?.HasDentaQuestDentalPlan == true || Family?.HasNationsDentalPlan == true);
            return isEligible && LoggedInMember?.MemberId == SelectedMember?.MemberId;
        }

        /// <summary>
        /// Looks the vision plan up again for the current SelectedMember instead of reusing the
        /// built category. When IsMedicareEyeMed holds, it opens the Vsp web view type, otherwise
        /// Eyemed. With no vision plan, it completes without navigating or logging.
        /// </summary>
        [RelayCommand]
        private Task OnGoToEyeMed()
        {
            var plan = SelectedMember?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Vision");

            if (plan != null)
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - Click - Vision Manage Vision Benefits Button", "core_my-benefits_vision-manage-vision-benefits-button");
                var navigationParameters = new ShellNavigationQueryParameters
                {
                    ["BaseWebViewPageType"] = plan?.IsMedicareEyeMed ?? true
                        ? BaseWebViewViewModel.BaseWebViewPageType.Vsp
                        : BaseWebViewViewModel.BaseWebViewPageType.Eyemed
                };
                return GoToAsync("BaseWebViewPage", navigationParameters);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// The flags are tested in a fixed order and the first true one wins, so a family with
        /// several dental flags always goes to the earliest branch. With no flag set, the command
        /// does nothing.
        /// </summary>
        [RelayCommand(AllowConcurrentExecutions = false)]
        private async Task OnGoToDental()
        {
            if (Family?.HasDeltaDentalPlan == true)
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - Click - Dental Manage Dental Benefits Button", " core_my-benefits_dental-manage-dental-benefits-button", new Dictionary<string, string>{
                    {"key_DentalType","Delta Dental"}
                });
                await CommunicationService.OpenAsync("https://www.deltadental.com");
            }
            else if (Family?.HasDentaQuestDentalPlan == true)
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - Click - Dental Manage Dental Benefits Button", " core_my-benefits_dental-manage-dental-benefits-button", new Dictionary<string, string>{
                    {"key_DentalType","DentaQuest"}
                });
                await CommunicationService.OpenAsync(_configService.GetSettingValue<string>("DentaQuestUrl"));
            }
            else if (Family?.HasNationsDentalPlan == true)
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - Click - Dental Manage Dental Benefits Button", " core_my-benefits_dental-manage-dental-benefits-button", new Dictionary<string, string>{
                    {"key_DentalType","Nations Dental"}
                });
                // The "FlexCard" feature flag chooses between an in-app web view and an external
                // URL read from configuration.
                if (_configService.GetFeatureValue("FlexCard"))
                {
                    var dic = new ShellNavigationQueryParameters
                    {
                        {"BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.NationsBenefits}
                    };
                    await GoToAsync("BaseWebViewPage", dic);
                }
                else
                {
                    string nationsUrl = _configService.GetSettingValue<string>("NationsUrl");
                    await CommunicationService.OpenAsync(_configService.GetSettingValue<string>("NationsUrl"));
                }
            }
        }

        [RelayCommand]
        private void OnDropDownFocusChanged(bool isFocused)
        {
        }

        /// <summary>
        /// Bound as the sign-in link inside the spending-accounts text. It logs the same event as
        /// OpenMyHealthSpend but opens the Alegeus web view type in-app.
        /// </summary>
        [RelayCommand]
        public async Task GoToAlegeusSSO()
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - Click - Spending Accounts Sign In Link", "core_my-benefits_spending-accounts-sign-in-link");
            var dic = new ShellNavigationQueryParameters
            {
                {"BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.Alegeus}
            };

            await GoToAsync("BaseWebViewPage", dic);
        }

        /// <summary>
        /// Flow: a started snackbar, then the download through FamilyService, then a save to the
        /// cache directory as member_guide.pdf, then the PDF viewer. A null download and an
        /// unsuccessful save both end in the same error snackbar.
        /// </summary>
        [RelayCommand]
        public async Task ViewMemberGuide()
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - Click - Medical View Member Guide Button", "core_my-benefits_medical-view-member-guide-button");
            LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Started Snackbar", "core_my-benefits_member-guide-download-started-snackbar");
            await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadStartedMessage"));

            FileResult fileResult = null;

            var content = await FamilyService.GetMemberMedicalGuideAsync(Family);

            if (content != null)
            {
                var result = await _fileDirectoryService.SaveFileAsync("member_guide.pdf", content, FileDirectory.CacheDirectory);
                fileResult = result;
            }
            if (fileResult != null && fileResult.IsSuccessful)
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Completed Snackbar", "core_my-benefits_member-guide-download-completed-snackbar");
                // Navigation and the completed snackbar run through InvokeInForegroundAsync. The
                // completed message appears after the viewer page has been pushed.
                await _appWindowService.InvokeInForegroundAsync(async () =>
                {
                    var dic = new Dictionary<string, object>
                    {
                        { "PDFFilePath", fileResult.FilePath}
                    };
                    LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Document View", "core_my-benefits_member-guide-download-view-document");
                    await GoToAsync("PdfViewerPage", dic);
                    await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_DownloadCompletedMessage"));
                });
            }
            else
            {
                LogAnalyticsEvent("MyBenefits (Mobile) - View - Member Guide Download Error Snackbar", "core_my-benefits_member-guide-download-error-snackbar");
                // The two callbacks only log analytics for the snackbar's close and contact
                // actions. The snackbar service handles the actions themselves.
                await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationManager.GetValue("Common_DownloadErrorMessage"),
                    () => LogAnalyticsEvent("MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Close", "core_my-benefits_member-guide-download-error-snackbar-close"),
                    () => LogAnalyticsEvent("MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Contact Us", "core_my-benefits_member-guide-download-error-snackbar-contact-us"));
            }
        }

        [RelayCommand]
        public async Task GoToNationsPrepaidExpenseCard()
        {
            await GoToAsync("NationsPrepaidExpenseCardPage", null);
        }

        /// <summary>
        /// Example: a subscriber with MemberId "002" and filtered family members "003" and "001"
        /// adds themselves, giving "001", "002", "003", with "002" selected. With IsCHPHOH and at
        /// least one member, the first member by MemberId is selected instead. With no Family, the
        /// list is empty, SelectedMember is null and every plan tab is hidden.
        /// </summary>
        private void LoadMemberAndDependents()
        {
            LoggedInMember = Family?.ToMember();

            var familyMembers = Family?.FilteredFamilyMembers?.ToList() ?? new List<Member>();

            if (Family?.IsCHPHOH == true && familyMembers.Count > 0)
            {
                Members = new ObservableCollection<Member>(familyMembers.OrderBy(x => x.MemberId));
                SelectedMember = Members.FirstOrDefault();
            }
            else
            {
                // The logged-in member is added only when they are a subscriber and have at least
                // one filtered family member. Otherwise the list holds only the filtered members,
                // possibly none.
                if (LoggedInMember?.IsSubscriber == true && familyMembers.Count > 0)
                {
                    familyMembers.Add(LoggedInMember);
                }

                Members = new ObservableCollection<Member>(familyMembers.OrderBy(x => x.MemberId));
                SelectedMember = LoggedInMember;
            }
        }

        /// <summary>
        /// Rebuilds all tabs and visibility flags for the newly selected member. This also runs on
        /// the first assignment from null during load.
        /// </summary>
        partial void OnSelectedMemberChanged(Member value)
        {
            LoadServiceCategories();
        }

        partial void OnSelectedMemberChanged(Member oldValue, Member newValue)
        {
            // this is to prevent analytic event call if the value is set on load
            if (oldValue == null)
            {
                return;
            }
            LogAnalyticsEvent("MyBenefits (Mobile) - Change - Select Member Dropdown", "core_my-benefits_select-member-dropdown");
        }

        /// <summary>
        /// These handlers run only when the value actually changes, so reopening an already open
        /// tab logs nothing.
        /// </summary>
        partial void OnIsMedicalTabExpandedChanged(bool value)
        {
            LogAnalyticsEvent(value ? "MyBenefits (Mobile) - Click - Medical Accordion Open" : "MyBenefits (Mobile) - Click - Medical Accordion Close",
                value ? "core_my-benefits_medical-accordion-open" : "core_my-benefits_medical-accordion-close");
        }

        partial void OnIsPharmacyTabExpandedChanged(bool value)
        {
            LogAnalyticsEvent(value ? "MyBenefits (Mobile) - Click - Pharmacy Accordion Open" : "MyBenefits (Mobile) - Click - Pharmacy Accordion Close",
                value ? "core_my-benefits_pharmacy-accordion-open" : "core_my-benefits_pharmacy-accordion-close");
        }

        partial void OnIsDentalTabExpandedChanged(bool value)
        {
            LogAnalyticsEvent(value ? "MyBenefits (Mobile) - Click - Dental Accordion Open" : "MyBenefits (Mobile) - Click - Dental Accordion Close",
                value ? "core_my-benefits_dental-accordion-open" : "core_my-benefits_dental-accordion-close");
        }

        partial void OnIsVisionTabExpandedChanged(bool value)
        {
            LogAnalyticsEvent(value ? "MyBenefits (Mobile) - Click - Vision Accordion Open" : "MyBenefits (Mobile) - Click - Vision Accordion Close",
                value ? "core_my-benefits_vision-accordion-open" : "core_my-benefits_vision-accordion-close");
        }

        partial void OnIsSpendingAccountsTabExpandedChanged(bool value)
        {
            LogAnalyticsEvent(value ? "MyBenefits (Mobile) - Click - Spending Accounts Accordion Open" : "MyBenefits (Mobile) - Click - Spending Accounts Accordion Close",
                value ? "core_my-benefits_spending-accounts-open" : "core_my-benefits_spending-accounts-close");
        }

        partial void OnIsOtherInsuranceTabExpandedChanged(bool value)
        {
            LogAnalyticsEvent(value ? "MyBenefits (Mobile) - Click - Other Insurance Accordion Open" : "MyBenefits (Mobile) - Click - Other Insurance Accordion Close",
                value ? "core_my-benefits_other-insurance-accordion-open" : "core_my-benefits_other-insurance-accordion-close");
        }

        /// <summary>
        /// Visibility depends on the whole family's plans, not on SelectedMember. A plan matches
        /// when ProductCatDesc ends with "Saving", ignoring case. Example: "Health Saving" matches,
        /// while "Savings" does not because its last letter is "s".
        /// </summary>
        private ServiceCategory GetSpendingAccount()
        {
            if (Family?.Plans?.Any(plan => plan.ProductCatDesc?.EndsWith("Saving", StringComparison.OrdinalIgnoreCase) ?? false) != true)
            {
                return null;
            }

            // Uses the app's "Primary" color resource, falling back to red if the resource cannot
            // be read.
            var linkColor = ResourcesHelper.GetValue<Color>("Primary", Colors.Red);

            var text = new System.Text.StringBuilder();
            text.Append(_localizationManager.GetValue("BenefitsAndCoverage_SpendingAccount_SignIn_1"));
            text.Append(_localizationManager.GetValue("BenefitsAndCoverage_SpendingAccount_SingIn_2"));
            // The first AppendLine ends the sign-in sentence and the second adds an empty line, so
            // the not-registered paragraph sits one blank line below.
            text.AppendLine();
            text.AppendLine();
            text.Append(_localizationManager.GetValue("BenefitsAndCoverage_SpendingAccount_NotRegistered_BeforePhone"));
            text.Append(MyHealthSpendPhone);
            text.Append(_localizationManager.GetValue("BenefitsAndCoverage_SpendingAccount_NotRegistered_Or"));
            text.Append(MyHealthSpendEmail);
            text.Append(_localizationManager.GetValue("BenefitsAndCoverage_SpendingAccount_NotRegistered_AfterEmail"));

            // Each HyperlinkOptions.Text reuses a value appended above: the same "SingIn_2"
            // resource, the phone and the email. The link text therefore matches a piece of the
            // built string, and each link gets its own command and automation id.
            SpendingAccountsFormattedString = text.ToString().FormatWithHyperlinks(
                new HyperlinkOptions
                {
                    Text = _localizationManager.GetValue("BenefitsAndCoverage_SpendingAccount_SingIn_2"),
                    TextColor = linkColor,
                    Command = GoToAlegeusSSOCommand,
                    TextDecorations = TextDecorations.Underline,
                    FontFamily = "SourceSansProSemiBold",
                    AutomationId = "btn_BenefitsAndCoverage_SpendingAccountsTab_GoToAlegeusSSO"
                },
                new HyperlinkOptions
                {
                    Text = MyHealthSpendPhone,
                    TextColor = linkColor,
                    Command = CallForMyHealthSpendCommand,
                    AutomationId = "btn_BenefitsAndCoverage_SpendingAccountsTab_CallForMyHealthSpend"
                },
                new HyperlinkOptions
                {
                    Text = MyHealthSpendEmail,
                    TextColor = linkColor,
                    Command = EmailForMyHealthSpendCommand,
                    AutomationId = "btn_BenefitsAndCoverage_SpendingAccountsTab_EmailForMyHealthSpend"
                });

            IsSpendingAccountsTabVisible = true;

            // The returned model carries only the expander's automation id. The tab's content
            // comes from SpendingAccountsFormattedString.
            return new SpendingAccountsServiceCategory
            {
                ButtonAutomationId = "btn_BenefitsAndCoverage_SpendingAccountsTab_ServiceCategoryExpander_Button"
            };
        }

        /// <summary>
        /// Always returns a model and always shows the tab. A member with no coverage entries, or a
        /// null or empty collection, gets a single "no other insurance" row.
        /// </summary>
        private ServiceCategory GetOtherInsurance()
        {
            var contentList = new List<Tuple<LocalizedString, LocalizedString, FontAttributes?>>();

            var cob = SelectedMember?.CoordinationOfBenefits?.FirstOrDefault();

            if (cob == null)
            {
                contentList = new List<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
                {
                    new(new LocalizedString("BenefitsAndCoverage_OtherInsurance_NoOtherInsurance"), new LocalizedString(() => string.Empty), FontAttributes.None)
                };
            }
            else
            {
                // Each entry contributes four rows: a bold carrier name, then plan type, order
                // applied and effective date, with "---" for missing values. A blank row separates
                // entries but does not follow the last one, so two entries give 4 + 1 + 4 = 9
                // rows.
                for (var i = 0; i < SelectedMember.CoordinationOfBenefits.Count; i++)
                {
                    // cob1 is declared inside the loop, so each lambda below captures its own
                    // entry. Capturing the loop counter instead would make every lambda read the
                    // final value of i.
                    var cob1 = SelectedMember.CoordinationOfBenefits.ElementAt(i);
                    var content = new List<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
                    {
                        new(new LocalizedString(() => cob1.CarrierName ?? "---"), new LocalizedString(() => string.Empty), FontAttributes.Bold),
                        new(new LocalizedString("BenefitsAndCoverage_PlanType"), new LocalizedString(() => cob1.Type ?? "---"), FontAttributes.None),
                        new(new LocalizedString("BenefitsAndCoverage_OrderApplied"), new LocalizedString(() => cob1.OrderApplied ?? "---"), FontAttributes.None),
                        new(new LocalizedString("BenefitsAndCoverage_EffectiveDate"), new LocalizedString(() => cob1.EffectiveDate?.ToString("MM/dd/yyyy") ?? "---"),
                            FontAttributes.None)
                    };
                    contentList.AddRange(content);
                    if (i < SelectedMember.CoordinationOfBenefits.Count - 1)
                    {
                        contentList.Add(new Tuple<LocalizedString, LocalizedString, FontAttributes?>(new LocalizedString(() => string.Empty), new LocalizedString(() => string.Empty), FontAttributes.None));
                    }
                }
            }

            IsOtherInsuranceTabVisible = true;
            return new OtherInsuranceServiceCategory
            {
                ContentList = new ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>>(contentList),
                ButtonAutomationId = "btn_BenefitsAndCoverage_OtherInsuranceTab_ServiceCategoryExpander_Button"
            };
        }

        /// <summary>
        /// The text and link are always built. Visibility needs both the "FlexCard" feature flag
        /// and a family flagged eligible for the card, so the tab stays hidden without a Family.
        /// </summary>
        private ServiceCategory GetNationsBenefitCard()
        {
            var linkColor = ResourcesHelper.GetValue<Color>("Primary", Colors.Red);

            var text = new System.Text.StringBuilder();
            text.Append(_localizationManager.GetValue("BenefitsAndCoverage_NationsBenefitCard_Description"));
            text.Append(_localizationManager.GetValue("BenefitsAndCoverage_NationsBenefitCard_DescriptionLink"));

            NationsBenefitCardFormattedString = text.ToString().FormatWithHyperlinks(
                new HyperlinkOptions
                {
                    Text = _localizationManager.GetValue("BenefitsAndCoverage_NationsBenefitCard_DescriptionLink"),
                    TextColor = linkColor,
                    Command = GoToNationsPrepaidExpenseCardCommand,
                    TextDecorations = TextDecorations.Underline,
                    FontFamily = "SourceSansProSemiBold",
                    AutomationId = "btn_BenefitsAndCoverage_NationsBenefitCardTab_NationsPrepaidExpenseCard"
                });

            IsNationsBenefitCardTabVisible = _configService.GetFeatureValue("FlexCard") && Family?.IsEligibleForNationsBenefitCard == true;

            return new NationsBenefitCardServiceCategory
            {
                ButtonAutomationId = "btn_BenefitsAndCoverage_NationsBenefitCardTab_ServiceCategoryExpander_Button"
            };
        }

        /// <summary>
        /// Supplies this page's names for the page-view event that ViewModelBase raises.
        /// </summary>
        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - View - Page", "core_my-benefits_view");
        }

        /// <summary>
        /// Supplies this page's names for the back-button event that ViewModelBase raises.
        /// </summary>
        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - Click - Back Button", "core_my-benefits_back-button");
        }

        /// <summary>
        /// Called from GoToCVSSSO before navigation, so the event is logged even if navigation
        /// fails.
        /// </summary>
        private void LogCVSSSOButtonEvent()
        {
            LogAnalyticsEvent("MyBenefits (Mobile) - Click - Pharmacy Manage Prescriptions Button", "core_my-benefits_pharmacy-manage-prescriptions-button");
        }
    }
}
