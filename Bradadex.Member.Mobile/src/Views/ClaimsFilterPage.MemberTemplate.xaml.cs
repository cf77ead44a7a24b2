/*
 * Builds one row of the member list in the claims filter page. Column 0 sizes to a bold name
 * label, and column 1 takes the remaining width for a switch pinned to the right edge. Each row
 * binds to its own item, which supplies Name, MemberID and EnableFilter. Toggling the switch runs
 * MemberToggledCommand on the enclosing ClaimsFilterViewModel.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// This class handles the view logic.
/// </summary>
public partial class ClaimsFilterPage : FadePage
{
    #region methods
    /// <summary>
    /// Creates new controls on every call, so each row gets its own grid.
    /// </summary>
    private Grid DynamicContentTemplate()
    {
        var grid = new Grid 
        { 
            Margin = new Thickness(left: 0, top: 0, right: 0, bottom: 0), 
            Padding = new Thickness(left: 0, top: 0, right: 0, bottom: 0),
            ColumnDefinitions =
            {
                new ColumnDefinition{ Width = GridLength.Auto },
                new ColumnDefinition{ Width = GridLength.Star }
            }, 
            RowDefinitions = { new RowDefinition { Height = GridLength.Auto } }
        };

        var label = new Label
        {
            Margin = new Thickness(horizontalSize: 20, verticalSize: 10),
            Style = (Style)Application.Current.Resources["BodyText-Bold"],
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(label, 0);
        Grid.SetColumn(label, 0);
        label.SetBinding(Label.TextProperty, binding: new Binding(path: "Name"));
        // A dynamic resource lets the colour follow later changes to the "Black-80" entry.
        label.SetDynamicResource(Label.TextColorProperty, key: "Black-80");
        grid.Children.Add(label);

        var switch_ = new Controls.PlainSwitch
        {
            Margin = new Thickness(left: 0, top: 0, right: 20, bottom: 0),
            HeightRequest = 32,
            HorizontalOptions = LayoutOptions.End

        };
        Grid.SetRow(switch_, 0);
        Grid.SetColumn(switch_, 1);
        // The ID comes from the item's MemberID, so member 7 gives
        // btn_ClaimsFilter_MemberToggled_7, one distinct ID per row.
        switch_.SetBinding(Controls.PlainSwitch.AutomationIdProperty, binding: new Binding(path: "MemberID", stringFormat: "btn_ClaimsFilter_MemberToggled_{0}"));
        // TwoWay writes each toggle back into the item's EnableFilter.
        switch_.SetBinding(Controls.PlainSwitch.IsToggledProperty, binding: new Binding(path: "EnableFilter", mode: BindingMode.TwoWay));
        switch_.SetDynamicResource(Controls.PlainSwitch.OnColorProperty, key: "Primary");
        // The row's binding context is the item, so the source walks up to the nearest ancestor
        // whose binding context is a ClaimsFilterViewModel.
        switch_.SetBinding(Controls.PlainSwitch.ToggledCommandProperty, binding: new Binding(path: "MemberToggledCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClaimsFilterViewModel))));
        switch_.VerticalOptions = LayoutOptions.Center;
        switch_.WidthRequest = 52;
        grid.Children.Add(switch_);
        return grid;
    }
    #endregion
}
