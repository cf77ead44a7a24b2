/*
 * Builds the well-being page from its markup and binds it to the supplied view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class WellBeingView
{
    public WellBeingView(WellBeingViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;
    }
}
