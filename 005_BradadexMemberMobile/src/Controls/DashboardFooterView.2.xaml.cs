using CommunityToolkit.Maui.Converters;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Models.Dashboard;

namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : Border
{
	public DashboardFooterView()
	{
		InitializeComponent();
	}

    /// <summary>
    /// Referenced by the tile FlexLayout's SizeChanged in XAML, so removing it breaks the build.
    /// </summary>
    private async void PrimaryMenuItemsLayout_SizeChanged(object sender, EventArgs e)
    {
    }
}
