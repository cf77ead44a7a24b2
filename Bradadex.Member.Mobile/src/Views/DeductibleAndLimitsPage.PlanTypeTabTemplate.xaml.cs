/*
 * Builds, in code, the item template for the plan-type tabs: a two-row grid with a 24-by-24 icon
 * above a centred label. The grid takes the templated parent's Content as its binding context, so
 * both children bind to that item's Name through converters. Checked and Unchecked states recolour
 * the label, which they find by name. Resources are resolved by LookupResource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class DeductibleAndLimitsPage : FadePage
{
    private DataTemplate CreatePlanTypeTabTemplate()
    {
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                Padding = new Thickness(0, 10),
                RowDefinitions =
                {
                    new RowDefinition(new GridLength(24)),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 6
            };
            // The state setters find their target only by TargetName, so the label must be
            // registered as "content" in a scope attached to the grid; without it the colours
            // would not apply.
            var nameScope = new Microsoft.Maui.Controls.Internals.NameScope();
            Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(grid, nameScope);
            // Binding to the templated parent's Content makes each "Name" path below resolve
            // against the tab's item, not the parent control.
            grid.SetBinding(BindingContextProperty, new Binding("Content", source: RelativeBindingSource.TemplatedParent));

            var checkedState = new VisualState { Name = "Checked" };
            checkedState.Setters.Add(new Setter
            {
                TargetName = "content",
                Property = Label.TextColorProperty,
                Value = LookupResource("Primary")
            });

            var uncheckedState = new VisualState { Name = "Unchecked" };
            uncheckedState.Setters.Add(new Setter
            {
                TargetName = "content",
                Property = Label.TextColorProperty,
                Value = LookupResource("Gray-600")
            });

            var checkedStates = new VisualStateGroup { Name = "CheckedStates" };
            checkedStates.States.Add(checkedState);
            checkedStates.States.Add(uncheckedState);
            VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList { checkedStates });

            var icon = new Image
            {
                HeightRequest = 24,
                WidthRequest = 24
            };
            Grid.SetRow(icon, 0);
            // If neither dictionary holds the key, the cast receives null and the binding has no
            // converter.
            icon.SetBinding(Image.SourceProperty, new Binding("Name", converter: (IValueConverter)LookupResource("PlanTypeIconConverter")));
            grid.Children.Add(icon);

            var content = new Label
            {
                StyleId = "content",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)LookupResource("TabLabel"),
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(content, 1);
            ((Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("content", content);
            var text = new TranslateExtension
            {
                Path = "Name",
                Converter = (IValueConverter)LookupResource("PlanTypeLocalizerConverter")
            };
            // Used outside XAML, the markup extension is asked for its binding directly, with no
            // service provider.
            content.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)text).ProvideValue(null));
            grid.Children.Add(content);

            return grid;
        });
    }

    /// <summary>
    /// Searches the page's dictionary first, so a page key shadows an application key; for example,
    /// "Primary" defined only app-wide misses the first branch and comes from the application.
    /// Returns null when neither has the key.
    /// </summary>
    private object LookupResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
        {
            return appValue;
        }

        return null;
    }
}
