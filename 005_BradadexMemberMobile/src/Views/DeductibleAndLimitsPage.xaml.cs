using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class DeductibleAndLimitsPage : FadePage
{
    /// <summary>
    /// View model arrives through the constructor, so the page needs DI registration.
    /// </summary>
    public DeductibleAndLimitsPage(DeductibleAndLimitsViewModel viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so XAML bindings resolve against this view model.
        BindingContext = viewModel;
    }
}
