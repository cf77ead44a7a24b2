/*
 * Loads the page's XAML layout and binds it to the view model passed to the constructor.
 */
using Bradadex.Member.Mobile.ViewModels.DeductibleAndLimits;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits;

public partial class OtherLimitsPage : FadePage
{
    public OtherLimitsPage(OtherLimitsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
