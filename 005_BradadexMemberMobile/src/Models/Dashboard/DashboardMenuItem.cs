namespace Bradadex.Member.Mobile.Models.Dashboard;

/// <summary>
/// A row of the dashboard footer's menu lists.
/// </summary>
public class DashboardMenuItem
{
    public ImageSource ImageSource { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }
}
