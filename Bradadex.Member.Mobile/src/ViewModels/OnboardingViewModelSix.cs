using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Resources.Strings;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Onboarding;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The onboarding view model six.
/// </summary>
/// <remarks>
/// Creates a new instance of the <see cref="OnboardingViewModelSix"/> class.
/// </remarks>
/// <param name="analyticsService">The analytics tracking service.</param>
/// <param name="communicationService">The communication service.</param>
/// <param name="familyService">The family service.</param>
/// <param name="navigationService">The navigation service.</param>
/// <param name="logger">The logger.</param>
/// <param name="bradenoAuthenticationService">The bradeno authentication service.</param>
/// <param name="localizationManager">The localization manager.</param>
/// <param name="onboardingService">The onboarding service.</param>
public partial class OnboardingViewModelSix : OnboardingViewModelBase
{
	/// <summary>
	/// Final onboarding step: offers choosing a primary care provider or going straight to the
	/// dashboard.
	/// </summary>
	public OnboardingViewModelSix(
		IAnalyticsService analyticsService,
		ICommunicationService communicationService,
		IFamilyService familyService,
		INavigationService navigationService,
		ITestableLogger<OnboardingViewModelBase> logger,
		IBradenoAuthenticationService bradenoAuthenticationService,
		ILocalizationManager localizationManager,
		IOnboardingService onboardingService)
		: base(analyticsService, communicationService, familyService, navigationService, logger, bradenoAuthenticationService, localizationManager, onboardingService) { }

	protected override void SetTitleAndCurrentStep()
	{
		base.SetTitleAndCurrentStep();

		// This step always reports itself as the last, so the counter stays right if TotalSteps
		// changes.
		CurrentStep = TotalSteps;

		OnboardingStepTitle = new LocalizedString(() => string.Format(LocalizationManager.Current.GetValue("Onboarding_StepLabel_Six"), CurrentStep, TotalSteps));
	}

	/// <summary>
	/// The close action logs its own event before the shared dashboard navigation.
	/// </summary>
	public override Task GoToDashboard()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Select PCP Close", "core_onboarding_select-pcp-close-click");

		return base.GoToDashboard();
	}

	/// <summary>
	/// Navigates to the Select PCP page.
	/// </summary>
	public override async Task NextStep()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Select PCP Button", "core_onboarding_select-pcp-button-click");

		// An absolute route, so the PCP page opens under the dashboard rather than inside the
		// onboarding stack.
		await GoToAsync("//LoginPage/DashboardPage/SelectPCPPage");
	}

	/// <summary>
	/// Calls the base GoToDashboard directly so skipping logs only the skip event, not the close
	/// event from this class's override.
	/// </summary>
	[RelayCommand]
	public Task SkipForNow()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Select PCP Skip for Now", "core_onboarding_select-pcp-skip-for-now-click");

		return base.GoToDashboard();
	}

	/// <summary>
	/// The base method is not called here, so only the PCP view event is logged for this step.
	/// </summary>
	protected override void LogPageViewAnalyticsEvent()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - View - Select PCP", "core_onboarding_select-pcp-page-view");
	}

	protected override void LogBackButtonAnalyticsEvent()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Select PCP Back", "core_onboarding_select-pcp-back-click");
	}
}
