/*
 * Rebuilds the grid from a tab list, adding each tab's lazy view hidden and skipping tabs without
 * one.
 */
namespace Bradadex.Member.Mobile.Controls;

public class TabContainer : Grid
{
    public void Setup(IList<TabItems> tabItems)
    {
        // Clearing first stops repeated calls from stacking duplicate views.
        Children.Clear();

        foreach (var tabItem in tabItems)
        {
            if (tabItem.LazyView is not null)
            {
                tabItem.LazyView.IsVisible = false;
                Children.Add(tabItem.LazyView);
            }
        }
    }
}
