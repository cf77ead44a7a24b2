using Bradadex.Member.Mobile.SavedState.Services;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class DeductibleAndLimitsPage : FadePage
{
    /// <summary>
    /// View model arrives through the constructor, so the page needs DI registration.
    /// </summary>
    public DeductibleAndLimitsPage(DeductibleAndLimitsViewModel viewModel) : this(viewModel, new BradadexService())
    {
        // InitializeComponent and BindingContext (after it, so XAML bindings resolve against this view model)
        // are set by the constructor in DeductibleAndLimitsPage.Initialization.xaml.cs.
    }
}
