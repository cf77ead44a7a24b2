/*
 * Describes one dashboard footer entry as an observable model whose generated properties carry its
 * command, parameter, icon, titles and tab order. CompareTo orders items by TabBarOrder, and
 * Equals and GetHashCode both key on the Title instance alone.
 */
using System.Windows.Input;

using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Models.Dashboard;

public partial class DashboardFooterMenuItem : ObservableObject, IComparable
{
    [ObservableProperty]
    private ICommand? _command;

    [ObservableProperty]
    private int? _tabBarOrder;

    [ObservableProperty]
    private Models.Observables.LocalizedString? _iconTitle;

    [ObservableProperty]
    private string? _icon;

    [ObservableProperty]
    private Models.Observables.LocalizedString? _title;

    [ObservableProperty]
    private object? _commandParameter;

    [ObservableProperty]
    private string? _automationId;

    /// <summary>
    /// Two set orders compare numerically. An item with an order sorts after one without, so this
    /// at 2 against another at null gives 1. Two unset orders, or an argument that is not a menu
    /// item, give 0.
    /// </summary>
    public int CompareTo(object? obj)
    {
        if (obj is DashboardFooterMenuItem o)
        {
            if (this.TabBarOrder != null)
            {
                if (o.TabBarOrder != null)
                {
                    return (this.TabBarOrder.Value).CompareTo(o.TabBarOrder.Value);
                }
            }

            if (this.TabBarOrder != null)
            {
                return 1;
            }

            if (o.TabBarOrder != null)
            {
                return -1;
            }
        }

        return 0;
    }

    public override bool Equals(object? obj)
    {
        return obj is DashboardFooterMenuItem item &&
                ReferenceEquals(this.Title, item.Title);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(this.Title);
    }
}
