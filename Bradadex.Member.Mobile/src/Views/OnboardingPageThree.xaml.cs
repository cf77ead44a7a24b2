/*
 * Code-behind for an onboarding XAML page that binds the view model passed to its constructor.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class OnboardingPageThree : BaseOnboardingPage
{
    public OnboardingPageThree(OnboardingViewModelThree viewModel) : base(viewModel)
    {
        // Set before InitializeComponent, so bindings built while the XAML loads already see this
        // view model.
        BindingContext = viewModel;
        InitializeComponent();
    }
}
