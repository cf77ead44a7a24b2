/*
 * Builds the page's XAML content, then uses the injected view model as its binding context.
 */
using Bradadex.Member.Mobile.ViewModels.Kickout;

namespace Bradadex.Member.Mobile.Views.Kickout;

public partial class NoNetworkErrorPage : FadePage
{
    public NoNetworkErrorPage(NoNetworkViewModel vm)
    {
        InitializeComponent();

        BindingContext = vm;
    }
}
