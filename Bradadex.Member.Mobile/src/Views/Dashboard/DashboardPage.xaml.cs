/*
 * Shows the dashboard and hides or reveals its tab header as the user scrolls. The scroll handler
 * compares each position with the previous one and remembers where the current downward or upward
 * run began. The header only moves once a run passes a small threshold. Flags stop a second
 * animation starting in the same direction while one is playing. A size handler keeps the scroll
 * content lined up under the header, and changing tab scrolls back to the top.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.Dashboard;

public partial class DashboardPage : FadePage
{
	public DashboardPage(DashboardViewModel vm)
	{
		InitializeComponent();

		BindingContext = vm;
	}

    private double _lastScrollY = 0;
    private double? _downwardsStartingScrollY;
    private double? _upwardsStartingScrollY;
    private bool _isTabHeaderAppearing = false;
    private bool _isTabHeaderDisappearing = false;
    private const double SCROLL_VARIANCE = 5;
    private const double TAB_CONTAINER_BOTTOM_MARGIN = 87;
    private const double TAB_CONTAINER_BOTTOM_MARGIN_WITHOUT_TAB_BAR = 32;

    protected override bool OnBackButtonPressed()
    {
        // Do not allow back navigation
        return true;
    }

    /// <summary>
    /// A negative top margin pulls the scroll view up under the header, and the container's top
    /// margin pushes its content back below it, so the header overlays content that can scroll
    /// beneath it.
    /// </summary>
    private void TabHeader_SizeChanged(object sender, EventArgs e)
    {
        // Need to add margin to TabScrollView to match the TabHeader height
        TabScrollView.Margin = new Thickness(0, -TabHeader.Height, 0, 0);

        // Add margin to the TabContainer to ensure it is not hidden behind the TabHeader
        if (TabBar.IsVisible)
        {
            TabContainer.Margin = new Thickness(0, TabHeader.Height, 0, TAB_CONTAINER_BOTTOM_MARGIN);
        }
        else
        {
            TabContainer.Margin = new Thickness(0, TabHeader.Height, 0, TAB_CONTAINER_BOTTOM_MARGIN_WITHOUT_TAB_BAR);
        }
    }

    private async void TabScrollView_Scrolled(object sender, ScrolledEventArgs e)
    {
        // Flooring drops fractional jitter, so 12.7 and 12.2 both count as 12 and register no
        // movement.
        var scrollY = Math.Floor(e.ScrollY);

        if (scrollY > _lastScrollY)
        {
            // Clearing the opposite run's start makes every change of direction restart the
            // threshold count.
            _upwardsStartingScrollY = null;

            _downwardsStartingScrollY ??= scrollY;

            // Going down
            if (!_isTabHeaderDisappearing && scrollY > TabHeader.Height )
            {
                // For example, a downward run starting at 100 with a 60-high header hides it only
                // after passing 105.
                if (scrollY > _downwardsStartingScrollY + SCROLL_VARIANCE)
                {
                    baseView.IsHeaderHidden = true;
                    _isTabHeaderDisappearing = true;
                    await Task.WhenAll(
                        TabHeader.TranslateTo(0, -TabHeader.Height, 300, Easing.Linear),
                        TabHeader.FadeTo(0, 400, Easing.CubicIn)
                    );
                    _isTabHeaderDisappearing = false;
                }
            }
        }
        else if (scrollY < _lastScrollY)
        {
            _downwardsStartingScrollY = null;

            _upwardsStartingScrollY ??= scrollY;

            // Going up
            if (!_isTabHeaderAppearing)
            {
                // Unlike hiding, showing does not depend on the header height: a run starting at
                // 300 shows it below 295.
                if (scrollY < _upwardsStartingScrollY - SCROLL_VARIANCE)
                {
                    _isTabHeaderAppearing = true;
                    baseView.IsHeaderHidden = false;
                    await Task.WhenAll(
                    TabHeader.TranslateTo(0, 0, 200, Easing.Linear),
                    TabHeader.FadeTo(1, 200, Easing.CubicOut)
                    );
                    _isTabHeaderAppearing = false;
                }
            }   
        }

        // Recorded after the checks so the next event compares against this position.
        _lastScrollY = scrollY;
    }

    private async void TabBar_SelectedTabChanged(object sender, EventArgs e)
    {
        await TabScrollView.ScrollToAsync(TabScrollView, ScrollToPosition.Start, false);
    }
}
