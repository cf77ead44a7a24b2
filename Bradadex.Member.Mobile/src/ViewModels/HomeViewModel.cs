/*
 * Builds the member home dashboard by choosing and initializing a set of card view models, and
 * handles the dashboard's navigation commands. InitializeAsync loads the member's family, derives
 * visibility flags from the family, the family service and the "FlexCard" feature flag, and then
 * builds the ordered card list from those flags. The card list is then initialized in the finally
 * block. Each tap command logs an analytics event and navigates through Shell with query
 * parameters, except GoToMyNationsBenefits, which only navigates. NavigateToPayments is shared by
 * the payments title command and the manage-plan card's PaymentsCommand.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;
using ClaimsConstants = Bradadex.Member.Mobile.ClaimsConstants;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class HomeViewModel : ViewModelBase
{
	private IConfigService configService;
	/// <summary>
	/// The injected card view models live as long as this view model; SetupDashboardCards decides
	/// which of them appear, and the read-only properties below expose them to the view.
	/// </summary>
	private readonly PaymentsCardViewModel paymentsCardViewModel;
	private readonly RecentClaimsCardViewModel recentClaimsCardViewModel;
	private readonly DeductiblesAndLimitCardViewModel deductibleAndLimitsViewModel;
	private readonly ManageMyPlanCardViewModel manageMyPlanCardViewModel;
	private readonly PrimaryCareProviderCardViewModel primaryCareProviderCardViewModel;
	private readonly MyNationsBenefitsCardViewModel myNationsBenefitsCardViewModel;
	
	/// <summary>
	/// Reset to false at the start of every InitializeAsync.
	/// </summary>
	[ObservableProperty]
	bool showEmptyViewClaims;

	[ObservableProperty]
	bool canSeePaymentCenter;

	/// <summary>
	/// The view binds to this list. InitializeDashboardCards replaces it as a whole, so the
	/// generated setter raises a change notification.
	/// </summary>
	[ObservableProperty]
	IList<IDashboardCardViewModel> dashboardCards;

	[ObservableProperty]
	bool hasActiveOrTermedMedicalPlan;

	[ObservableProperty]
	bool canSeePrimaryCareProvider;

	[ObservableProperty]
	bool canSeeMyNationsBenefits;

	/// <summary>
	/// Working list rebuilt by SetupDashboardCards. If InitializeAsync throws before setup, the
	/// previous list, or the constructor's empty one, is what gets initialized.
	/// </summary>
	private List<IDashboardCardViewModel> _cardViewModels;

	#region Commands

	[RelayCommand]
	private Task PaymentsTitleButtonTapped()
	{
		LogAnalyticsEvent("Home (Mobile) - Click - Payments View More Link",
			"core_home_payments_view-more-link");
		return NavigateToPayments();
	}

	[RelayCommand]
	private async Task PaymentsActionButtonTapped()
	{
		LogAnalyticsEvent("Home (Mobile) - Click - Payments Make a Payment Button",
			"core_home_payments_make-payment-button");
		// False when no summary is loaded, or when the summary is flagged for a termed or active
		// Medicare member with withhold coverage. The summary is passed either way.
		var userCanMakePayment = paymentsCardViewModel.StatementSummary is not null
			&& !paymentsCardViewModel.StatementSummary.IsTermedOrActiveMedicareMemberWithEffectiveWithholdCoverage;

		var @params = new ShellNavigationQueryParameters
		{
			{ "StatementSummary", paymentsCardViewModel.StatementSummary },
			{ "ShowMakePaymentView", userCanMakePayment }
		};

		await GoToAsync(nameof(Pages.PaymentCenterPage), @params);
	}

	[RelayCommand]
	private Task RecentClaimsActionButtonTapped()
	{
		LogAnalyticsEvent("Home (Mobile) - Click - Recent Claims View All Link",
			"core_home_recent-claims_view-all-link");

		// Sends a fresh 90-day window ending today, with both dates formatted by the current
		// culture's short date format.
		return GoToAsync(nameof(Pages.ClaimsPage), new ShellNavigationQueryParameters
		{
			{
				"ClaimsFilterOptions",
				new ClaimsFilterOptions
				{
					//Reset filters to not send stale filter data to Claims Page
					ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.AllTypes,
					ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
					ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
					DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days
				}
			}
		});
	}

	[RelayCommand]
	private async Task GoToDeductibleAndLimits()
	{
		LogAnalyticsEvent("Home (Mobile) - Click - Learn More About Deductibles and Limits Link",
			$"core_home_learn-more-about_deductibles-and-limits");

		await GoToAsync($"{nameof(Pages.DeductibleAndLimitsPage)}");
	}

	[RelayCommand]
	private async Task GoToBenefitsAndCoverage()
	{
		LogAnalyticsEvent("Home (Mobile) - Click - Learn More About Benefits and Coverage Link",
			$"core_home_learn-more-about_benefits-and-coverage");

		// Tells the benefits page that it was reached from the medical context.
		var @params = new ShellNavigationQueryParameters()
		{ { "BenefitsNavigatedFrom", "Medical" } };

		await GoToAsync($"{nameof(Pages.BenefitsAndCoveragePage)}", @params);
	}

	[RelayCommand]
	private Task GoToMyNationsBenefits()
	{
		return GoToAsync(nameof(Pages.NationsPrepaidExpenseCardPage));
	}

	#endregion

	public HomeViewModel(
		IAnalyticsService analyticsService,
		ICommunicationService communicationService,
		INavigationService navigationService,
		IFamilyService familyService,
		IConfigService configService,
		PaymentsCardViewModel paymentsCardViewModel,
		RecentClaimsCardViewModel recentClaimsCardViewModel,
		DeductiblesAndLimitCardViewModel deductibleAndLimitsViewModel,
		ManageMyPlanCardViewModel manageMyPlanCardViewModel,
		PrimaryCareProviderCardViewModel primaryCareProviderCardViewModel,
		MyNationsBenefitsCardViewModel myNationsBenefitsCardViewModel,
		ITestableLogger<HomeViewModel> logger)
		: base(communicationService, logger, navigationService, familyService, analyticsService)
	{
		this.configService = configService;
		this.paymentsCardViewModel = paymentsCardViewModel;
		this.recentClaimsCardViewModel = recentClaimsCardViewModel;
		this.deductibleAndLimitsViewModel = deductibleAndLimitsViewModel;
		this.manageMyPlanCardViewModel = manageMyPlanCardViewModel;
		this.primaryCareProviderCardViewModel = primaryCareProviderCardViewModel;
		this.myNationsBenefitsCardViewModel = myNationsBenefitsCardViewModel;

		// Start with empty lists so SetupDashboardCards can call Clear and
		// InitializeDashboardCards can loop without null checks.
		DashboardCards = [];
		_cardViewModels = [];
	}

	public IConfigService ConfigService => configService;
	public PaymentsCardViewModel PaymentsCardViewModel => paymentsCardViewModel;
	public RecentClaimsCardViewModel RecentClaimsCardViewModel => recentClaimsCardViewModel;
	public DeductiblesAndLimitCardViewModel DeductibleAndLimitsViewModel => deductibleAndLimitsViewModel;
	public ManageMyPlanCardViewModel ManageMyPlanCardViewModel => manageMyPlanCardViewModel;
	public PrimaryCareProviderCardViewModel PrimaryCareProviderCardViewModel => primaryCareProviderCardViewModel;
	public MyNationsBenefitsCardViewModel MyNationsBenefitsCardViewModel => myNationsBenefitsCardViewModel;

	public override async Task InitializeAsync()
	{
		// Any exception from loading the family or reading flags is swallowed; every flag falls
		// back to false when Family is null.
		try
		{
			//Initialize the EmptyView with false. Will update later as needed.
			ShowEmptyViewClaims = false;

			//Initialize member family info
			var freshLoginLoad = false;
			await FetchFamilyAsync(freshLoginLoad);

			// Determine if the user has any plans that can pay
			CanSeePaymentCenter = Family?.CanManagePayments ?? false;
			HasActiveOrTermedMedicalPlan = Family?.HasActiveOrTermedMedicalPlan ?? false;
			// Family is passed even when null; a null FamilyService gives false.
			CanSeePrimaryCareProvider = FamilyService?.ShouldMemberSeePcpCard(Family) ?? false;
			var flexCardFeatureFlag = ConfigService.GetFeatureValue("FlexCard");

			// Both conditions must hold: the feature flag is on and the family is explicitly
			// eligible.
			CanSeeMyNationsBenefits =
				flexCardFeatureFlag
				&& Family?.IsEligibleForNationsBenefitCard == true;

			// Must run after the flags above, since it reads them to pick the cards.
			SetupDashboardCards();
		}
		catch (Exception)
		{
		}
		finally
		{
			//Assume tool tip is not visible and hide it.  It's visibility will be determined within Benefits and Coverage Class.
			DeductibleAndLimitsViewModel.IsToolTipVisible = false;

			// Runs in finally, so cards are initialized even after a failure in the try block.
			await InitializeDashboardCards();
		}
	}

	protected override void LogPageViewAnalyticsEvent()
	{
		LogAnalyticsEvent("Home (Mobile) - View - Home Tab",
			"core_home_view");
	}

	public async Task InitializeDashboardCards()
	{
		// Set before the cards initialize, so the provider card knows it is shown on the home tab.
		PrimaryCareProviderCardViewModel.CurrentTab = TabType.Home;

		// Gives the manage-plan card the same payment routing as the payments title link.
		ManageMyPlanCardViewModel.PaymentsCommand = new AsyncRelayCommand(NavigateToPayments);

		var tasks = new List<Task>();

		// All initializations start before any is awaited, so they run concurrently.
		foreach (var vm in _cardViewModels)
		{
			tasks.Add(vm.InitializeAsync());
		}

		// Assigned before awaiting, so the view shows the cards while they load. If any card
		// fails, the await rethrows after all cards finish.
		DashboardCards = _cardViewModels;
		await Task.WhenAll(tasks);

	}

	/// <summary>
	/// With 2 statement summaries, the whole list goes to the multi-plan page and no event is
	/// logged. With 0 or 1, the single-plan event is logged; a null StatementSummary then sends
	/// null parameters.
	/// </summary>
	private async Task NavigateToPayments()
	{
		var cashPlanTotal = paymentsCardViewModel.StatementSummaries.Count;
		if (cashPlanTotal > 1)
		{
			var @params = new ShellNavigationQueryParameters
			{
				{"StatementSummaries", paymentsCardViewModel.StatementSummaries}
			};

			await GoToAsync($"{nameof(Pages.MultiPaymentCenterPage)}", @params);
			return;
		}

		LogAnalyticsEvent("Payments (Mobile) - View - Single Plan Page",
			"core_payments_single-plan-page");

		var singleCashPlanParam = paymentsCardViewModel.StatementSummary is null
				? null
				: new ShellNavigationQueryParameters
				{
					{"StatementSummary", paymentsCardViewModel.StatementSummary}
				};

		await GoToAsync($"{nameof(Pages.PaymentCenterPage)}", singleCashPlanParam);
	}

	private void SetupDashboardCards()
	{
		// A new list is made and the old one, still held by DashboardCards, is emptied. The view
		// may show no cards until InitializeDashboardCards assigns the new list.
		_cardViewModels = new List<IDashboardCardViewModel>();
		DashboardCards.Clear();

		if (CanSeePaymentCenter)
		{
			_cardViewModels.Add(PaymentsCardViewModel);
		}

		// Recent claims and manage-my-plan are always added. For example, a member without
		// payments or flex eligibility but with a medical plan gets RecentClaims,
		// DeductiblesAndLimits, ManageMyPlan.
		_cardViewModels.Add(RecentClaimsCardViewModel);

		if (HasActiveOrTermedMedicalPlan)
		{
			// Set here because the deductibles card uses the family when it initializes later.
			DeductibleAndLimitsViewModel.Family = Family;
			_cardViewModels.Add(DeductibleAndLimitsViewModel);
		}

		if (CanSeeMyNationsBenefits)
		{
			_cardViewModels.Add(MyNationsBenefitsCardViewModel);
		}

		if (CanSeePrimaryCareProvider)
		{
			_cardViewModels.Add(PrimaryCareProviderCardViewModel);
		}

		_cardViewModels.Add(ManageMyPlanCardViewModel);
	}
}
