/*
 * View model for the onboarding welcome page. It greets the logged-in member by first name and
 * starts the onboarding flow. InitializeAsync logs the page view, reads the first name, runs the
 * base setup and then clears IsLoading. NextStep reports onboarding as completed through the
 * onboarding service before it navigates to page one.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Onboarding;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class OnboardingWelcomePageViewModel : OnboardingViewModelBase
{
    public OnboardingWelcomePageViewModel(IAnalyticsService analyticsService, ICommunicationService communicationService, IFamilyService familyService,
            INavigationService navigationService, ITestableLogger<OnboardingViewModelBase> logger, IBradenoAuthenticationService bradenoAuthenticationService, 
            ILocalizationManager localizationManager, IOnboardingService onboardingService)
            : base(analyticsService, communicationService, familyService, navigationService, logger, bradenoAuthenticationService, localizationManager, onboardingService)
    {
    }

    /// <summary>
    /// Changing the first name also raises a change for Title, so the greeting refreshes when the
    /// name is set during InitializeAsync.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(Title))]
    private string _loggedInUserFirstName;

    /// <summary>
    /// A missing name is passed as an empty string, so the greeting is still built without it.
    /// </summary>
    public LocalizedString Title => new LocalizedString("Onboarding_Welcome_Label", LoggedInUserFirstName ?? string.Empty);

    public override async Task NextStep()
    {
        LogAnalyticsEvent("Onboarding (Mobile) - Click - Welcome Page Get Started Button", "core_onboarding_welcome-get-started-button-click");
        // Completion is awaited before navigation, so page one is shown only after the service
        // call returns.
        await _onboardingService.CompleteOnboardingAsync();
        await GoToAsync("OnboardingPageOne");
    }

    public override async Task InitializeAsync()
    {
        LogPageViewAnalyticsEvent();

        LoggedInUserFirstName = _authenticationService.CurrentlyLoggedInUser?.FirstName;

        await base.InitializeAsync();
        IsLoading = false;
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Onboarding (Mobile) - View - Welcome Page", "core_onboarding_welcome-page-view");
    }
}
