/*
 * A claim summary view that exposes view, collapse and expand command slots as bindable
 * properties, so a hosting page can bind its own commands to them. Each property reads and writes
 * through the view's bindable property store.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views.Claims.Subviews;

public partial class ClaimSummaryView : ContentView
{
    /// <summary>
    /// Registered with no default value, so the command stays null until a binding or setter
    /// supplies one.
    /// </summary>
    public static readonly BindableProperty ViewClaimCommandProperty =
        BindableProperty.Create(
            nameof(ViewClaimCommand),
            typeof(ICommand),
            typeof(ClaimSummaryView));

    public ICommand ViewClaimCommand
    {
        // A null stored value casts to null rather than throwing.
        get => (ICommand)GetValue(ViewClaimCommandProperty);
        set => SetValue(ViewClaimCommandProperty, value);
    }

    public static readonly BindableProperty CollapsedCommandProperty =
        BindableProperty.Create(
            nameof(CollapsedCommand),
            typeof(ICommand),
            typeof(ClaimSummaryView));

    public ICommand CollapsedCommand
    {
        get => (ICommand)GetValue(CollapsedCommandProperty);
        set => SetValue(CollapsedCommandProperty, value);
    }

    public static readonly BindableProperty ExpandedCommandProperty =
        BindableProperty.Create(
            nameof(ExpandedCommand),
            typeof(ICommand),
            typeof(ClaimSummaryView));

    public ICommand ExpandedCommand
    {
        get => (ICommand)GetValue(ExpandedCommandProperty);
        set => SetValue(ExpandedCommandProperty, value);
    }

    public ClaimSummaryView()
    {
        // Loads the view's XAML layout, creating its child controls.
        InitializeComponent();
    }
}
