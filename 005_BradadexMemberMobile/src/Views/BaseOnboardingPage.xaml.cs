using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class BaseOnboardingPage : FadePage
{
    /// <summary>
    /// Each onboarding step passes its own view model; the page shows it full-screen.
    /// </summary>
    public BaseOnboardingPage(OnboardingViewModelBase viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so XAML bindings resolve against this view model.
        BindingContext = viewModel;
    }
}
