/*
 * Binds the injected view model as the page's data context and disables the hardware back button.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class NonMemberDashboardPage : FadePage
{
    public NonMemberDashboardPage(NonMemberDashboardViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }

    protected override bool OnBackButtonPressed()
    {
        // Returning true marks the back press handled, so navigation stays on this page.
        return true;
    }
}
