/*
 * Page whose constructor builds its XAML content and then binds it to the injected view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class WellBeingRewardsFAQPage : FadePage
{
    public WellBeingRewardsFAQPage(WellBeingRewardsFAQViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
