using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Extensions;

/// <summary>
/// Extensions for the <see cref="Page"/> class.
/// </summary>
public static class PageExtensions
{
    /// <summary>
    /// The page the user sees: the top modal page if any, else the page itself, followed down
    /// through Shell, navigation, flyout and tab containers.
    /// </summary>
    public static Page GetCurrentPage(this Page page)
    {
        var current = page.Navigation.ModalStack.LastOrDefault() ?? page;
        while (true)
        {
            var inner = current switch
            {
                Shell shell => shell.CurrentPage,
                NavigationPage navigationPage => navigationPage.CurrentPage,
                FlyoutPage flyoutPage => flyoutPage.Detail,
                TabbedPage tabbedPage => tabbedPage.CurrentPage,
                _ => null
            };
            if (inner is null || inner == current)
                return current;
            current = inner;
        }
    }
}
