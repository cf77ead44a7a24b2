using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile;

/// <summary>
/// The app's Shell. Its root is the sign-in page (route "LoginPage"), so the dashboard is reached as
/// "//LoginPage/DashboardPage" and "///LoginPage" returns to sign-in; the other pages are routes
/// registered in MauiProgram.
/// </summary>
public partial class AppShell : Shell
{
    public AppShell(AppShellViewModel vm)
    {
        InitializeComponent();

        BindingContext = vm;
    }
}
