using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// The sign-in page, root of the Shell (route "LoginPage").
/// </summary>
public partial class LoginPage : FadePage
{
    public LoginPage(LoginViewModel vm)
    {
        InitializeComponent();

        BindingContext = vm;
    }
}
