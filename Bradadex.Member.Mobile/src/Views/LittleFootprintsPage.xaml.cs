/*
 * Shows the little footprints page, with the injected view model as its binding context.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class LittleFootprintsPage : FadePage
{
    public LittleFootprintsPage(LittleFootprintsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
