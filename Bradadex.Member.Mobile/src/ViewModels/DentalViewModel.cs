/*
 * Backs the dental tab: initialization loads the member's family, builds a service-category
 * summary from one of the family's plans, and then either starts the recent-claims and manage-plan
 * cards or hides them and expands the tab for certain plan types. Family flags drive every branch:
 * which plan feeds the summary, whether a disclaimer row and a manage button appear, and where
 * that button leads (an external URL, an in-app web view page, or nowhere). The two card view
 * models are injected, exposed as properties, and shared through a lazily built list. Analytics
 * events are logged for taps, for the page view, and for accordion toggles made outside loading.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Platform;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Resources.Localization;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class DentalViewModel : ViewModelBase
{
	/// <summary>
	/// Built on the first read of DashboardCardViewModels and reused afterwards, so card
	/// initialization and the view work with the same list instance.
	/// </summary>
	private IList<IDashboardCardViewModel> _cards;
	private readonly RecentClaimsCardViewModel _recentClaimsCardViewModel;
	private readonly ManageMyPlanCardViewModel _manageMyPlanCardViewModel;
	private readonly ICommunicationService _communicationService;
	private readonly IConfigService _configService;

	/// <summary>
	/// Changing this runs OnIsDentalTabExpandedChanged, which logs an open or close event unless
	/// IsLoading is true.
	/// </summary>
	[ObservableProperty]
	private bool _isDentalTabExpanded;

	[ObservableProperty]
	private ServiceCategory _serviceCategoryModel;

	/// <summary>
	/// Both visibility flags start true; InitializeDashboardCardsAsync sets them false for plan
	/// types that skip the cards.
	/// </summary>
	[ObservableProperty]
    private bool _canSeeRecentClaims = true;

	[ObservableProperty]
    private bool _canSeeManageMyPlan = true;

    public DentalViewModel(
        RecentClaimsCardViewModel recentClaimsCardViewModel,
		ManageMyPlanCardViewModel manageMyPlanCardViewModel,
		IAnalyticsService analyticsService,
		ICommunicationService communicationService,
		IConfigService configService,
		INavigationService navigationService,
		IFamilyService familyService,
		ITestableLogger<DentalViewModel> logger)
	:base(communicationService, logger, navigationService, familyService, analyticsService)
	{
		_recentClaimsCardViewModel = recentClaimsCardViewModel;
		_manageMyPlanCardViewModel = manageMyPlanCardViewModel;
		_communicationService = communicationService;
		_configService = configService;
	}

	public RecentClaimsCardViewModel RecentClaimsCardViewModel => _recentClaimsCardViewModel;

	public ManageMyPlanCardViewModel ManageMyPlanCardViewModel => _manageMyPlanCardViewModel;

	public IList<IDashboardCardViewModel> DashboardCardViewModels
	{
		get
		{
			// The ??= creates the list only while _cards is null, in the order recent claims, then
			// manage plan.
			return
				_cards ??= new List<IDashboardCardViewModel>
				{
					RecentClaimsCardViewModel,
					ManageMyPlanCardViewModel
				};
		}
	}

	/// <summary>
	/// Opens the claims page filtered to dental claims over the last 90 days.
	/// </summary>
	[RelayCommand]
    private Task RecentClaimsActionButtonTapped()
    {
		LogAnalyticsEvent("Dental (Mobile) - Click - Recent Dental Claims View All Link", "core_dental_recent-dental-claims_view-all-link");

        return GoToAsync("ClaimsPage", new ShellNavigationQueryParameters
        {
            { "ClaimsFilterOptions",
                new ClaimsFilterOptions{
                    ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Dental,
                    ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                    ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                    DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days,
                }
            }
        });
    }

    /// <summary>
    /// With concurrent executions disabled, repeated taps cannot start a second run while one is
    /// still awaiting. The branches are tested in order, so a family with several flags takes the
    /// first match; if none is true, nothing opens and no event is logged.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = false)]
    private async Task OnGoToDental()
    {
		if (Family?.HasDeltaDentalPlan == true)
        {
			LogAnalyticsEvent("Dental (Mobile) - Click - Manage Dental Benefits Button", " core_dental_manage-dental-benefits-button", new Dictionary<string, string> { { "key_DentalType", "Delta Dental" } });

            await CommunicationService.OpenAsync("https://www.deltadental.com");
        }
		else if (Family?.HasDentaQuestDentalPlan ?? false)
		{
			LogAnalyticsEvent("Dental (Mobile) - Click - Manage Dental Benefits Button", " core_dental_manage-dental-benefits-button", new Dictionary<string, string> { { "key_DentalType", "DentaQuest" } });

			await CommunicationService.OpenAsync(_configService.GetSettingValue<string>("DentaQuestUrl"));
		}
		else if (Family?.HasNationsDentalPlan ?? false)
		{
			LogAnalyticsEvent("Dental (Mobile) - Click - Manage Dental Benefits Button", " core_dental_manage-dental-benefits-button", new Dictionary<string, string> { { "key_DentalType", "Nations Dental" } });

			// The feature flag chooses between an in-app web view page and opening a configured
			// URL.
			if (_configService.GetFeatureValue("FlexCard"))
            {
				var queryParameters = new ShellNavigationQueryParameters
				{
					{"BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.NationsBenefits}
				};

				await GoToAsync("BaseWebViewPage", queryParameters);
            }
            else
            {
				await CommunicationService.OpenAsync(_configService.GetSettingValue<string>("NationsUrl"));
            }
		}
    }

    /// <summary>
    /// Family must be fetched before the summary and the cards read it. The tab is collapsed while
    /// IsLoading is already true, so the change handler logs nothing for this reset.
    /// </summary>
    public override async Task InitializeAsync()
    {
		IsLoading = true;

        IsDentalTabExpanded = false;

        await FetchFamilyAsync();

        CreateServiceCategoryModel();

		await InitializeDashboardCardsAsync();

        IsLoading = false;
    }

	protected override void LogPageViewAnalyticsEvent()
	{
		LogAnalyticsEvent("Dental (Mobile) - View - Dental Tab", "core_dental_view");
	}

	private async Task InitializeDashboardCardsAsync()
	{
        // For these plan types both cards are hidden and the tab is expanded without initializing
        // any card; IsLoading is still true here, so the expansion logs no event.
        if (Family?.HasDentaQuestDentalPlan == true || Family?.HasIntegratedNationsDentalPlan == true || Family?.HasNationsDentalPlan == true)
        {
            CanSeeManageMyPlan = false;
			CanSeeRecentClaims = false;
			IsDentalTabExpanded = true;
            return;
        }

		// PlanType is set on both cards before they are initialized; the cards then start together
		// and are awaited as a group.
		ManageMyPlanCardViewModel.PlanType = "Dental";

		RecentClaimsCardViewModel.PlanType = "Dental";

		var initializedCards = new List<Task>();

		foreach (var card in DashboardCardViewModels)
		{
			initializedCards.Add(card.InitializeAsync());
		}

		await Task.WhenAll(initializedCards);
	}

	private void CreateServiceCategoryModel()
    {
		// When HasDentaQuestDentalPlan is exactly false, the first plan with category "Dental" is
		// chosen; when it is true, or Family is null, the first "Medical" plan is chosen instead.
		var plan = Family?.HasDentaQuestDentalPlan == false ?
            Family?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Dental") : // Dental plan for Standard and Nations Dental
            Family?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Medical"); // Medical plan for DentaQuest

        // Only when nothing matched and HasNationsDentalPlan is true does this try a plan marked
        // IsNationsDental and then the first "Medical" plan; otherwise plan stays null.
        plan = plan ??
               ((Family?.HasNationsDentalPlan == true) ? Family?.Plans?.FirstOrDefault(x => x.IsNationsDental) ?? // Nations Dental plan fallback
               Family?.Plans?.FirstOrDefault(x => x.ProductCatDesc == "Medical") : null); // Medical plan fallback for Nations Dental

        // With no plan, no summary is built and ServiceCategoryModel keeps its previous value.
        if (plan is null)
		{
            return;
		}

		var dentalContent = new ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
		{
            new(new LocalizedString(nameof(AppResources.BenefitsAndCoverage_EffectiveDate)), new LocalizedString(() => plan.EffectiveDate), FontAttributes.None),
            new(new LocalizedString(nameof(AppResources.BenefitsAndCoverage_PlanYear)), new LocalizedString(() => plan.PlanYearRange), FontAttributes.None)
        };

		// A note and disclaimer row is appended when any of the flags is set or when the family
		// has any of the listed bcat codes.
		if (Family?.HasDentaQuestDentalPlan == true || Family?.HasNationsDentalPlan == true || Family?.HasDentalBcat("DM", "DN", "DP", "DV") == true)
			dentalContent.Add(new Tuple<LocalizedString, LocalizedString, FontAttributes?>(new LocalizedString(nameof(AppResources.BenefitsAndCoverage_Manage_Dental_Note_Text)),
				new LocalizedString( nameof(AppResources.BenefitsAndCoverage_Manage_Dental_Disclaimer)), FontAttributes.None));

        // The label uses the allowance text only when HasNationsDentalPlan is true; the button
        // runs the same command that backs OnGoToDental.
        ServiceCategoryModel = new DentalServiceCategory
        {
			Status = plan.EligibilityStatus,
			EffectiveDate = plan.EligibilityEffectiveDate,
			ButtonLabel = new LocalizedString(Family?.HasNationsDentalPlan == true ? nameof(AppResources.BenefitsAndCoverage_Manage_Dental_Allowance) : nameof(AppResources.BenefitsAndCoverage_Manage_Dental_Benefits)),
			ShowButton = CanDentalPlanBeManaged(plan),
			ButtonClickCommand = GoToDentalCommand,
			ContentList = dentalContent,
            ButtonAutomationId = $"btn_DentalView_ServiceCategoryExpander_Button"
        };
    }

    /// <summary>
    /// True only when the eligibility status equals "Active" ignoring case (a null status gives
    /// false) and at least one of the three flags handled by OnGoToDental is set, so a visible
    /// button always reaches a branch there.
    /// </summary>
    private bool CanDentalPlanBeManaged(MemberPlan plan)
    {
	    return plan.EligibilityStatus?.Equals("Active", StringComparison.OrdinalIgnoreCase) == true
	           && (Family?.HasDeltaDentalPlan == true
	               || Family?.HasDentaQuestDentalPlan == true
	               || Family?.HasNationsDentalPlan == true);
    }

	/// <summary>
	/// The IsLoading guard keeps changes made during InitializeAsync from being logged as accordion
	/// clicks.
	/// </summary>
	partial void OnIsDentalTabExpandedChanged(bool value)
	{
		if (IsLoading)
			return;
		
		LogAnalyticsEvent(value ? $"Dental (Mobile) - Click - Accordion Open Button" : $"Dental (Mobile) - Click - Accordion Close Button", value ? "core_dental_plus-button" : "core_dental_minus-button");
	}
}
