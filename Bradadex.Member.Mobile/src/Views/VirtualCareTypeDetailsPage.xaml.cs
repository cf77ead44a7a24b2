/*
 * Builds the virtual care type details page from XAML and binds the injected view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class VirtualCareTypeDetailsPage : FadePage
{
    public VirtualCareTypeDetailsPage(VirtualCareTypeDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
