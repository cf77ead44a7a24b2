/*
 * Builds, in code, the control template for radio buttons on the transactions filter page. The
 * first column, 25 units wide, holds a 24-unit ringed circle with a 12-unit dot on top of it. The
 * second column presents the button's own content. A name scope on the root lets the visual-state
 * setters reach both ellipses by name, so the "Checked" and "Unchecked" states recolour the ring
 * and show or hide the dot. Brushes and the converter come from FindResource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Views;

public partial class TransactionsFilterPage : FadePage
{
    internal ControlTemplate CreateRadioButtonTemplate() => new ControlTemplate(() =>
    {
        var root = new Grid
        {
            Margin = new Thickness(0),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(25)),
                new ColumnDefinition(GridLength.Star)
            }
        };

        var background = new Ellipse
        {
            Fill = (Brush)FindResource("WhiteBrush"),
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.Center,
            Stroke = (Brush)FindResource("BlackBrush"),
            StrokeThickness = 3,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 24,
            StyleId = "bGround"
        };

        var check = new Ellipse
        {
            Fill = (Brush)FindResource("WhiteBrush"),
            HeightRequest = 12,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 12,
            StyleId = "check"
        };

        // Setters below locate their targets by TargetName through this scope on the root, so both
        // ellipses must be registered here under the same names the setters use.
        var nameScope = new NameScope();
        NameScope.SetNameScope(root, nameScope);
        ((INameScope)nameScope).RegisterName("bGround", background);
        ((INameScope)nameScope).RegisterName("check", check);

        var checkedState = new VisualState { Name = "Checked" };
        checkedState.Setters.Add(new Setter { TargetName = "bGround", Property = Shape.FillProperty, Value = FindResource("RedBrush") });
        checkedState.Setters.Add(new Setter { TargetName = "bGround", Property = Shape.StrokeProperty, Value = FindResource("RedBrush") });
        // Only the dot's opacity changes between states, 1 when checked and 0 when unchecked, so
        // it keeps its white fill and shows as a white centre inside the red ring.
        checkedState.Setters.Add(new Setter { TargetName = "check", Property = VisualElement.OpacityProperty, Value = 1d });

        var uncheckedState = new VisualState { Name = "Unchecked" };
        uncheckedState.Setters.Add(new Setter { TargetName = "bGround", Property = Shape.FillProperty, Value = FindResource("WhiteBrush") });
        // When unchecked, the ring's stroke is bound to IsEnabled of the nearest ancestor
        // RadioButton through the converter resource, so the ring colour follows whether the
        // button is enabled.
        uncheckedState.Setters.Add(new Setter
        {
            TargetName = "bGround",
            Property = Shape.StrokeProperty,
            Value = new Binding(
                "IsEnabled",
                converter: (IValueConverter)FindResource("RadioButtonColorConverter"),
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton)))
        });
        uncheckedState.Setters.Add(new Setter { TargetName = "check", Property = VisualElement.OpacityProperty, Value = 0d });

        var checkedStates = new VisualStateGroup { Name = "CheckedStates" };
        checkedStates.States.Add(checkedState);
        checkedStates.States.Add(uncheckedState);

        var stateGroups = new VisualStateGroupList();
        stateGroups.Add(checkedStates);
        VisualStateManager.SetVisualStateGroups(root, stateGroups);

        var indicator = new Grid
        {
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 24
        };
        Grid.SetColumn(indicator, 0);
        // The ring is added before the dot, so the dot is drawn over it.
        indicator.Children.Add(background);
        indicator.Children.Add(check);
        root.Children.Add(indicator);

        var presenter = new ContentPresenter
        {
            Margin = new Thickness(10, 0, 0, 0),
            VerticalOptions = LayoutOptions.Start
        };
        Grid.SetColumn(presenter, 1);
        root.Children.Add(presenter);

        return root;
    });

    /// <summary>
    /// Searches the page's own Resources first, then the current application's resources, and
    /// returns null when neither holds the key or there is no current application.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
