/*
 * Builds in code the visual tree for a radio button template. The tree is a two-column grid with a
 * circular indicator on the left and the button's content on the right. "Checked" and "Unchecked"
 * visual states restyle the indicator's two ellipses, which they reach by names registered in a
 * name scope on the root. Brushes and the converter come from FindResource, which checks the
 * page's resources first and then the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class PCPSortAndFilterPage : FadePage
{
    /// <summary>
    /// A new tree is built on each call, and this page is the first place resources are looked up.
    /// </summary>
    private object BuildRadioButtonTemplate() => new RadioButtonTemplate(this).LoadDataTemplate();

    private sealed class RadioButtonTemplate
    {
        /// <summary>
        /// May be null, in which case only the application's resources are consulted.
        /// </summary>
        private readonly VisualElement resourceOwner;

        internal RadioButtonTemplate(VisualElement resourceOwner)
        {
            this.resourceOwner = resourceOwner;
        }

        /// <summary>
        /// Returns the root grid itself; the caller receives it typed as object.
        /// </summary>
        internal object LoadDataTemplate()
        {
            INameScope nameScope = new NameScope();

            var background = new Ellipse { StyleId = "bGround" };
            var check = new Ellipse { StyleId = "check" };
            var content = new ContentPresenter();
            var iconGrid = new Grid();
            var root = new Grid();

            // The state setters find their targets by TargetName, so both ellipses must be
            // registered in a scope attached to the root, or "bGround" and "check" could not be
            // resolved.
            NameScope.SetNameScope(root, nameScope);
            nameScope.RegisterName("bGround", background);
            nameScope.RegisterName("check", check);

            root.Margin = new Thickness(0);
            // A 25-unit column holds the 24x24 indicator, and the star column gives all remaining
            // width to the content.
            root.ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(25)),
                new ColumnDefinition(GridLength.Star));

            // When checked, the ring is filled and stroked red and the white inner dot shows at
            // opacity 1, so it reads as a white dot on red.
            var checkedState = new VisualState { Name = "Checked" };
            checkedState.Setters.Add(new Setter
            {
                TargetName = "bGround",
                Property = Shape.FillProperty,
                Value = FindResource("RedBrush")
            });
            checkedState.Setters.Add(new Setter
            {
                TargetName = "bGround",
                Property = Shape.StrokeProperty,
                Value = FindResource("RedBrush")
            });
            checkedState.Setters.Add(new Setter
            {
                TargetName = "check",
                Property = VisualElement.OpacityProperty,
                Value = 1d
            });

            var uncheckedState = new VisualState { Name = "Unchecked" };
            uncheckedState.Setters.Add(new Setter
            {
                TargetName = "bGround",
                Property = Shape.FillProperty,
                Value = FindResource("WhiteBrush")
            });
            // The unchecked ring colour follows IsEnabled of the nearest RadioButton ancestor,
            // passed through the converter, instead of a fixed brush.
            var strokeBinding = new Binding(
                "IsEnabled",
                converter: (IValueConverter)FindResource("RadioButtonColorConverter"),
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton)));
            uncheckedState.Setters.Add(new Setter
            {
                TargetName = "bGround",
                Property = Shape.StrokeProperty,
                Value = strokeBinding
            });
            uncheckedState.Setters.Add(new Setter
            {
                TargetName = "check",
                Property = VisualElement.OpacityProperty,
                Value = 0d
            });

            var checkedStates = new VisualStateGroup { Name = "CheckedStates" };
            checkedStates.States.Add(checkedState);
            checkedStates.States.Add(uncheckedState);
            var visualStateGroups = new VisualStateGroupList { checkedStates };
            // These state names are the ones a RadioButton switches between as IsChecked changes.
            root.SetValue(VisualStateManager.VisualStateGroupsProperty, visualStateGroups);

            Grid.SetColumn(iconGrid, 0);
            iconGrid.HeightRequest = 24;
            iconGrid.HorizontalOptions = LayoutOptions.Start;
            iconGrid.VerticalOptions = LayoutOptions.Center;
            iconGrid.WidthRequest = 24;

            // These are the values used before any state setter applies: a white fill with a black
            // ring 3 units thick.
            background.SetValue(Shape.FillProperty, FindResource("WhiteBrush"));
            background.HeightRequest = 24;
            background.HorizontalOptions = LayoutOptions.Center;
            background.SetValue(Shape.StrokeProperty, FindResource("BlackBrush"));
            background.StrokeThickness = 3;
            background.VerticalOptions = LayoutOptions.Center;
            background.WidthRequest = 24;
            iconGrid.Children.Add(background);

            // Sits in the same cell as the ring, half its size and centred, so it appears as a dot
            // inside it.
            check.SetValue(Shape.FillProperty, FindResource("WhiteBrush"));
            check.HeightRequest = 12;
            check.HorizontalOptions = LayoutOptions.Center;
            check.VerticalOptions = LayoutOptions.Center;
            check.WidthRequest = 12;
            iconGrid.Children.Add(check);

            root.Children.Add(iconGrid);

            Grid.SetColumn(content, 1);
            // Leaves a 10-unit gap between the indicator and the content.
            content.Margin = new Thickness(10, 0, 0, 0);
            content.VerticalOptions = LayoutOptions.Start;
            root.Children.Add(content);

            return root;
        }

        /// <summary>
        /// Only these two dictionaries are searched, owner first, so a page-level key overrides the
        /// application's; a missing key yields null.
        /// </summary>
        private object FindResource(string key)
        {
            if (resourceOwner != null && resourceOwner.Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
