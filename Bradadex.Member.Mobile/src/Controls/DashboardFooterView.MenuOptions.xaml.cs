namespace Bradadex.Member.Mobile.Controls;

using Models.Dashboard;
using System.Collections.ObjectModel;

/// <summary>
/// Footer view displayed at the bottom of Dashboard pages.
/// </summary>
public partial class DashboardFooterView : Border
{
    /// <summary>
    /// Collection of menu items to display in the footer menu.
    /// </summary>
    public ObservableCollection<DashboardFooterMenuItem> MenuOptions { get; } = [];

    /// <summary>
    /// Builds one Button per footer entry; each button's bindings resolve against the
    /// DashboardFooterMenuItem it is bound to.
    /// </summary>
    private static DataTemplate CreateMenuItemTemplate() => new(() =>
    {
        var button = new Button();
        // AutomationId is bound so UI tests can locate each footer button.
        button.SetBinding(AutomationIdProperty, nameof(DashboardFooterMenuItem.AutomationId));
        button.SetBinding(Button.CommandProperty, nameof(DashboardFooterMenuItem.Command));
        button.SetBinding(Button.CommandParameterProperty, nameof(DashboardFooterMenuItem.CommandParameter));
        // A null Title gives the button null text rather than throwing.
        button.SetBinding(Button.TextProperty, "Title.Value");
        return button;
    });
}
