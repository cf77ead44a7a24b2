/*
 * Injected view model becomes the binding context after the XAML tree is built.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class EverydayVirtualCarePage : FadePage
{
    public EverydayVirtualCarePage(EverydayVirtualCareViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
