/*
 * Builds in code the row shown for one purse option: a grid holding a radio button, with a
 * description label as the button's content. Each piece binds to a PurseOptionModel item.
 * Resources are looked up in the page's dictionary first, then in the application's.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class TransactionsFilterPage : FadePage
{
    private Grid LoadPurseOptionTemplate()
    {
        var description = new Label
        {
            FontSize = 16d
        };
        description.Style = LookupResource("BodyText") as Style;
        description.SetBinding(Label.TextProperty, new Binding(nameof(PurseOptionModel.Description)));
        description.TextColor = LookupResource("Gray-700") as Color;

        var content = new ContentView
        {
            Padding = new Thickness(0d, 12d),
            Content = description
        };
        // The content view takes the BindingContext of its nearest RadioButton ancestor, so the
        // label's Description binding resolves against the same item.
        content.SetBinding(
            BindableObject.BindingContextProperty,
            new Binding("BindingContext", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadioButton))));

        // Sharing one GroupName means checking one purse option unchecks the others.
        var radioButton = new RadioButton
        {
            GroupName = "PurseType",
            Content = content
        };
        radioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(PurseOptionModel.IsSelected)));
        // Value is bound to the whole item.
        radioButton.SetBinding(RadioButton.ValueProperty, new Binding("."));

        var grid = new Grid
        {
            Padding = new Thickness(16d, 0d, 0d, 0d),
            HeightRequest = 48d
        };
        grid.SetBinding(Element.AutomationIdProperty, new Binding(nameof(PurseOptionModel.Value)));
        grid.Children.Add(radioButton);

        return grid;
    }

    private object LookupResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        // Comparing with true treats a null Application.Current as not found, so lookup ends with
        // null.
        if (Application.Current?.Resources.TryGetValue(key, out var appValue) == true)
        {
            return appValue;
        }

        return null;
    }
}
