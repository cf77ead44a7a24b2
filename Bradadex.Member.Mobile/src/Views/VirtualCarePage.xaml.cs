/*
 * Builds the virtual care page and binds its XAML to the supplied view model.
 */
namespace Bradadex.Member.Mobile.Views;

public partial class VirtualCarePage : FadePage
{
    public VirtualCarePage(ViewModels.VirtualCareViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
