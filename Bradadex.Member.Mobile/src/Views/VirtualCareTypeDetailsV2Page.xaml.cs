/*
 * Builds the second virtual care type details page from XAML and binds the injected view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class VirtualCareTypeDetailsV2Page : FadePage
{
    public VirtualCareTypeDetailsV2Page(VirtualCareTypeDetailsV2ViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
