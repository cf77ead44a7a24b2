using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Onboarding;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Shared state of the onboarding steps: the step counter and title, moving on and leaving for the dashboard.
/// </summary>
public partial class OnboardingViewModelBase : ViewModelBase
{
	protected readonly IBradenoAuthenticationService _authenticationService;
	protected readonly IOnboardingService _onboardingService;

	[ObservableProperty]
	private int _currentStep;

	[ObservableProperty]
	private int _totalSteps;

	[ObservableProperty]
	private LocalizedString _onboardingStepTitle;

	public OnboardingViewModelBase(IAnalyticsService analyticsService, ICommunicationService communicationService, IFamilyService familyService,
		INavigationService navigationService, ITestableLogger<OnboardingViewModelBase> logger, IBradenoAuthenticationService bradenoAuthenticationService,
		ILocalizationManager localizationManager, IOnboardingService onboardingService)
		: base(communicationService, logger, navigationService, familyService, analyticsService)
	{
		_authenticationService = bradenoAuthenticationService;
		_onboardingService = onboardingService;
	}

	/// <summary>
	/// Uses the family onboarding loaded, fetching it only when there is none, then sets the step counter.
	/// </summary>
	public override async Task InitializeAsync()
	{
		Family = _onboardingService?.Family ?? Family;
		if (Family is null)
			await FetchFamilyAsync();

		SetTitleAndCurrentStep();
	}

	/// <summary>
	/// Six steps, one fewer for each step onboarding suppresses (key benefits, ID card).
	/// </summary>
	protected virtual void SetTitleAndCurrentStep()
	{
		TotalSteps = 6 - (_onboardingService?.ShouldSuppressKeyBenefits == true ? 1 : 0) - (_onboardingService?.ShouldSuppressIdCard == true ? 1 : 0);
	}

	[RelayCommand]
	public virtual Task NextStep() => Task.CompletedTask;

	/// <summary>
	/// Leaves onboarding for the member dashboard, cancelling onboarding loads still running.
	/// </summary>
	[RelayCommand]
	public virtual Task GoToDashboard()
	{
		_onboardingService?.CancelApiCalls();
		return GoToAsync("//LoginPage/DashboardPage");
	}
}
