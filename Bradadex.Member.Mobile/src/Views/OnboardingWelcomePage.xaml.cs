using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class OnboardingWelcomePage : BaseOnboardingPage
{
    public OnboardingWelcomePage(OnboardingWelcomePageViewModel viewModel) : base(viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
    }

    /// <summary>
    /// The welcome page starts onboarding; there is nothing to go back to.
    /// </summary>
    protected override bool OnBackButtonPressed() => true;
}
