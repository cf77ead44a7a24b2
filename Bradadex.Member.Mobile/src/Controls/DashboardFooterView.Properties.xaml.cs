/*
 * Declares the bindable properties of the dashboard footer, a Border, so its open state, two menu
 * item collections and a primary icon limit can be data-bound; every one binds two-way by default.
 */
using System.Collections;
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : Border
{
    /// <summary>
    /// Only this property registers a change callback, so a change in open state runs
    /// OnIsFooterOpenChanged.
    /// </summary>
    public static readonly BindableProperty IsFooterOpenProperty =
        BindableProperty.Create(nameof(IsFooterOpen), typeof(bool), typeof(DashboardFooterView), null,
            BindingMode.TwoWay, propertyChanged: OnIsFooterOpenChanged);

    /// <summary>
    /// Typed as non-generic IEnumerable, so any collection of items can be bound.
    /// </summary>
    public static readonly BindableProperty PrimaryMenuItemsProperty =
        BindableProperty.Create(nameof(PrimaryMenuItems), typeof(IEnumerable), typeof(DashboardFooterView), null,
            BindingMode.TwoWay);

    public static readonly BindableProperty SecondaryMenuItemsProperty =
        BindableProperty.Create(nameof(SecondaryMenuItems), typeof(IEnumerable), typeof(DashboardFooterView), null,
            BindingMode.TwoWay);

    public static readonly BindableProperty MaximumPrimaryIconsProperty =
        BindableProperty.Create(nameof(MaximumPrimaryIcons), typeof(int), typeof(DashboardFooterView), null,
            BindingMode.TwoWay);
}
