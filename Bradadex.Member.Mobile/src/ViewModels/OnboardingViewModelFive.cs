/*
 * Onboarding step five fills a three-slide carousel with images and localized captions each time
 * the page initializes. The single button's label follows the carousel position: skip-and-continue
 * until the last slide, then continue. The step counter is set to one before the total. The
 * continue action goes either to the dashboard or to page six, depending on a flag from the
 * onboarding service.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Onboarding;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Onboarding step five: a carousel of what the app offers; the button reads "continue" on the last slide.
/// </summary>
public partial class OnboardingViewModelFive : OnboardingViewModelBase
{
	public ObservableCollection<Slide> Slides { get; } = [];

	[ObservableProperty]
	private string _onboardingButtonText;

	public OnboardingViewModelFive(IAnalyticsService analyticsService, ICommunicationService communicationService, IFamilyService familyService,
		INavigationService navigationService, ITestableLogger<OnboardingViewModelBase> logger, IBradenoAuthenticationService bradenoAuthenticationService,
		ILocalizationManager localizationManager, IOnboardingService onboardingService)
		: base(analyticsService, communicationService, familyService, navigationService, logger, bradenoAuthenticationService, localizationManager, onboardingService) { }

	public override async Task InitializeAsync()
	{
		await base.InitializeAsync();

		// Cleared first so that initializing again does not repeat the slides.
		Slides.Clear();
		foreach (var (image, key) in new[] { ("onboarding_slide_one.png", "Onboarding_Carousel_SubText_Slide_One"), ("onboarding_slide_two.png", "Onboarding_Carousel_SubText_Slide_Two"), ("onboarding_slide_three.png", "Onboarding_Carousel_SubText_Slide_Three") })
			Slides.Add(new Slide { Image = image, Label = LocalizationManager.Current.GetValue(key) });
		// Runs after the slides are added, so the label is computed against the real count. At
		// position 0 of three slides it reads skip-and-continue.
		CarouselPositionChanged(0);
	}

	protected override void SetTitleAndCurrentStep()
	{
		base.SetTitleAndCurrentStep();

		// Builds on the base steps, then shows one before the total. For example, a TotalSteps of
		// 6 gives step 5.
		CurrentStep = TotalSteps - 1;
		OnboardingStepTitle = new LocalizedString(() => string.Format(LocalizationManager.Current.GetValue("Onboarding_StepLabel_One"), CurrentStep, TotalSteps));
	}

	[RelayCommand]
	private void CarouselPositionChanged(int position)
	{
		// With three slides, positions 0 and 1 get skip-and-continue and position 2 gets continue.
		// With no slides, Count - 1 is -1, so every position reads continue.
		OnboardingButtonText = LocalizationManager.Current.GetValue(position >= Slides.Count - 1 ? "Onboarding_Button_Continue" : "Onboarding_Button_SkipAndContinue");
	}

	[RelayCommand]
	private Task Continue() => NextStep();

	/// <summary>
	/// On to choosing a primary care provider, or to the dashboard when onboarding suppresses that step.
	/// </summary>
	public override Task NextStep()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Step Five Continue Button", "core_onboarding_step-five-continue-button-click");
		// A null onboarding service counts as not suppressing, so the flow continues to page six.
		return _onboardingService?.ShouldSuppressSelectPCP == true ? base.GoToDashboard() : GoToAsync("OnboardingPageSix");
	}
}
