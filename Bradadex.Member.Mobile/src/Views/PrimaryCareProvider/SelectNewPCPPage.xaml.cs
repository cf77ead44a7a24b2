/*
 * Creates the new-PCP selection page and binds it to the given view model before loading its XAML.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SelectNewPCPPage : FadePage
{
    public SelectNewPCPPage(SelectNewPCPViewModel viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
    }
}
