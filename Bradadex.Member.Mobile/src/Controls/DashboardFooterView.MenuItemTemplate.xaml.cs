/*
 * Builds in code the view for one footer menu item: a 100-wide grid with a 40x40 icon row above an
 * auto-height caption row, each element bound to a DashboardFooterMenuItem binding context. A tap
 * anywhere on the grid runs the item's bound Command with its CommandParameter. The caption shows
 * IconTitle.Value, and a data trigger switches it to Title.Value when IconTitle is null. Styles
 * and the converter come from FindResource, which looks in the control's own resources before the
 * application's.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Models.Dashboard;
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : Border
{
    private Grid LoadMenuItemTemplate()
    {
        var itemGrid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(new GridLength(100)) },
            RowDefinitions = { new RowDefinition(new GridLength(40)), new RowDefinition(GridLength.Auto) },
            HorizontalOptions = LayoutOptions.Center
        };
        itemGrid.SetBinding(Element.AutomationIdProperty, nameof(DashboardFooterMenuItem.AutomationId));

        var tapGesture = new TapGestureRecognizer();
        // The recognizer sits on the grid rather than the icon, so a tap on the caption also runs
        // the command.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(DashboardFooterMenuItem.Command));
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(DashboardFooterMenuItem.CommandParameter));
        itemGrid.GestureRecognizers.Add(tapGesture);

        var icon = new Image
        {
            HeightRequest = 40,
            WidthRequest = 40,
            HorizontalOptions = LayoutOptions.Center
        };
        Grid.SetRow(icon, 0);
        icon.SetBinding(Image.SourceProperty, nameof(DashboardFooterMenuItem.Icon));
        itemGrid.Children.Add(icon);

        var caption = new Label
        {
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = FindResource("BodyTextSmallBold") as Style
        };
        Grid.SetRow(caption, 1);
        caption.SetBinding(Label.TextProperty, "IconTitle.Value");
        // As a dynamic resource, the colour follows later replacements of "Primary" without
        // rebuilding the item.
        caption.SetDynamicResource(Label.TextColorProperty, "Primary");

        var missingCaptionTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IconTitle", converter: FindResource("IsNullConverter") as IValueConverter),
            Value = "True"
        };
        // While the trigger is active, this setter replaces the IconTitle.Value binding; leaving
        // that state restores it.
        missingCaptionTrigger.Setters.Add(new Setter
        {
            Property = Label.TextProperty,
            Value = new Binding("Title.Value")
        });
        caption.Triggers.Add(missingCaptionTrigger);
        itemGrid.Children.Add(caption);

        return itemGrid;
    }

    /// <summary>
    /// Returns null when neither dictionary has the key, so the callers' "as" casts yield a null
    /// Style or converter instead of throwing.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var localValue))
            return localValue;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            return appValue;
        return null;
    }
}
