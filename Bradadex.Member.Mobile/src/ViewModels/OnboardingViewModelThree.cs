/*
 * Builds step three of onboarding, the key-benefits page. After base initialization it reads the
 * member's Family to set IsFutureEffective, then fills the plan list with benefit cards picked
 * from the family's Medicare, cost-share, group and age data plus the onboarding service's
 * well-being limits. Plans returns the same ObservableCollection that LoadPlans clears and
 * refills, so the view sees each change. NextStep goes to step four, or straight to step five when
 * the ID card step would not be usable.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Common.Extensions;
using static Bradadex.Member.Mobile.Constants;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Onboarding;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The onboarding view model three.
/// </summary>
public partial class OnboardingViewModelThree : OnboardingViewModelBase
{
	#region Observable Properties

	/// <summary>
	/// Gets or sets a value indicating whether this instance is future effective.
	/// </summary>
	[ObservableProperty]
	private bool _isFutureEffective;

	#endregion

	#region Observable Properties

	/// <summary>
	/// Benefit Plans of member.
	/// </summary>
	private readonly ObservableCollection<PlanModel> _planModels = [];

	/// <summary>
	/// Gets or sets the list of plans.
	/// </summary>
	public IList<PlanModel> Plans => _planModels;

	#endregion

	#region Constructors

	/// <summary>
	/// Initializes a new instance of the <see cref="OnboardingViewModelThree"/> class.
	/// </summary>
	/// <param name="analyticsService">The analytics tracking service.</param>
	/// <param name="communicationService">The communication service.</param>
	/// <param name="familyService">The family service.</param>
	/// <param name="navigationService">The navigation service.</param>
	/// <param name="logger">The logger.</param>
	/// <param name="bradenoAuthenticationService">The bradeno authentication service.</param>
	/// <param name="localizationManager">The localization manager.</param>
	/// <param name="onboardingService">The onboarding service.</param>
	public OnboardingViewModelThree(
		IAnalyticsService analyticsService,
		ICommunicationService communicationService,
		IFamilyService familyService,
		INavigationService navigationService,
		ITestableLogger<OnboardingViewModelBase> logger,
		IBradenoAuthenticationService bradenoAuthenticationService,
		ILocalizationManager localizationManager,
		IOnboardingService onboardingService)
		: base(analyticsService, communicationService, familyService, navigationService, logger, bradenoAuthenticationService, localizationManager, onboardingService) { }

	#endregion

	#region Methods

	public override async Task InitializeAsync()
	{
		// Returns early once IsInitialized is set, so a repeat call neither reloads the cards nor
		// toggles IsLoading.
		if (IsInitialized)
			return;

		IsLoading = true;

		await base.InitializeAsync();

		// Must run before LoadPlans, which reads IsFutureEffective to choose the virtual care
		// title; a null Family gives false.
		IsFutureEffective = Family?.MedicalPlanStatus == PlanStatus.FutureEffective;

		LoadPlans();

		IsLoading = false;
	}

	protected override void SetTitleAndCurrentStep()
	{
		base.SetTitleAndCurrentStep();

		// Step three is fixed here and formatted with TotalSteps into the localized step label
		// each time the label is evaluated.
		CurrentStep = 3;

		OnboardingStepTitle = new LocalizedString(() => string.Format(LocalizationManager.Current.GetValue("Onboarding_StepLabel_Three"), CurrentStep, TotalSteps));
	}

	public override Task GoToDashboard()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Key Benefits Close", "core_onboarding_key_benefits-close-click");

		return base.GoToDashboard();
	}

	public override async Task NextStep()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Key Benefits Continue Button", "core_onboarding_key_benefits-continue-button-click");

		// Step four is skipped when the ID card is still loading or will be suppressed.
		if (_onboardingService.IsIdCardLoading || _onboardingService.ShouldSuppressIdCard)
		{
			_onboardingService.CancelApiCalls(); // No need to continue...is either a perpetual loading scenario OR we are never going to hit the next steps
			await GoToAsync("OnboardingPageFive");
		}
		else
		{
			await GoToAsync("OnboardingPageFour");
		}
	}

	protected override void LogPageViewAnalyticsEvent()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - View - Key Benefits", "core_onboarding_key_benefits-page-view");
	}

	protected override void LogBackButtonAnalyticsEvent()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Key Benefits Back", " core_onboarding_key_benefits-back-click");
	}

	/// <summary>
	/// Loads the plans.
	/// </summary>
	private void LoadPlans()
	{
		// Virtual care is shown when Family is null or its group number is outside
		// GroupConstants.CHP, unless the member is a dependent under 18; for example, a dependent
		// aged 15 in a non-CHP group gets false, and a null Family gets true because the dependent
		// test is then false.
		bool showVirtualCare = (Family == null || !GroupConstants.CHP.Contains(Family?.GroupNumber)) && !(Family?.IsDependent == true && Family?.Age < 18);
		bool isCostedMember = Family?.HasCostShare == true;
		bool hasMedicalMedicarePlan = Family?.HasMedicalMedicarePlan == true;

		// Clearing first keeps repeated loads from duplicating cards.
		_planModels.Clear();

		// At most one of the Medicare card and the well-being reimbursement card is added; the
		// Medicare card takes precedence.
		if (hasMedicalMedicarePlan)
		{
			_planModels.Add(new PlanModel
			{
				Title = new LocalizedString("Onboarding_Step_Three_Silver_Sneakers_Title"),
				Description = new LocalizedString("Onboarding_Step_Three_Silver_Sneakers_Description"),
				ImageName = "plan_well_being",
			});
		}
		else if (FamilyService?.CanMemberAccessWellBeingReimbursements(Family, _onboardingService.WellBeingLimitsResultData) == true)
		{
			// Uses the first limit flagged as the current reimbursement; with no limits or no
			// flagged one, the amount falls back to 0.
			var limit = _onboardingService.WellBeingLimitsResultData?.WellBeingLimits?.FirstOrDefault(wbl => wbl.IsCurrentReimbursement == true);
			double amount = limit?.ReimbursementAmount ?? 0;

			// The amount is passed as a format argument to both the localized title and
			// description.
			_planModels.Add(new PlanModel
			{
				Title = new LocalizedString("Onboarding_Step_Three_WellBeing_Reimbursements_Title", amount),
				Description = new LocalizedString("Onboarding_Step_Three_WellBeing_Reimbursements_Description", amount),
				ImageName = "plan_well_being"
			});
		}

		if (showVirtualCare)
		{
			// Costed or future-effective members get the standard title; everyone else gets the
			// zero-dollar variant.
			_planModels.Add(new PlanModel
			{
				Title = (isCostedMember || IsFutureEffective) ? new LocalizedString("Onboarding_Step_Three_Virtual_Care_Title") : new LocalizedString("Onboarding_Step_Three_Virtual_Care_Title_0_Dollar"),
				Description = new LocalizedString("Onboarding_Step_Three_Virtual_Care_Description"),
				ImageName = "plan_virtual_care"
			});
		}

		// Preventive care is added unconditionally, so the list ends up with one to three cards.
		_planModels.Add(new PlanModel
		{
			Title = new LocalizedString("Onboarding_Step_Three_Preventive_Care_Title"),
			Description = new LocalizedString("Onboarding_Step_Three_Preventive_Care_Description"),
			ImageName = "plan_preventive_care"
		});
	}

	#endregion
}
