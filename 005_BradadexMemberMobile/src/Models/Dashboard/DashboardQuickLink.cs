namespace Bradadex.Member.Mobile.Models.Dashboard;

/// <summary>
/// A tile of the dashboard footer's quick-link row.
/// </summary>
public class DashboardQuickLink
{
    public ImageSource ImageSource { get; set; }

    public string Title { get; set; }
}
