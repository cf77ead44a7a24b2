/*
 * Loads the page's XAML-defined layout, then makes the passed-in view model the source for its
 * data bindings.
 */
namespace Bradadex.Member.Mobile.Views;
using Bradadex.Member.Mobile.ViewModels.Profile;

public partial class SignInAndSecurityPage : FadePage
{
    public SignInAndSecurityPage(SignInAndSecurityViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;
    }
}
