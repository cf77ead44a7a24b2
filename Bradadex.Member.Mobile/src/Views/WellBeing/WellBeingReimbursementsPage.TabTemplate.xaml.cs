/*
 * Builds in code the template content for this page's tab items: a padded grid holding a centred
 * label whose text is bound to the templated parent's Content. The grid carries its own name scope
 * so that visual state setters can reach the label by the name "content". A CheckedStates group
 * switches the label's text colour between the "Primary" and "Gray-600" resources. Resources are
 * looked up on the page first, then on the application.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class WellBeingReimbursementsPage : FadePage
{
    /// <summary>
    /// Private token to fire our message that updates the main tab label color.
    /// </summary>
    private readonly MessageHandler<WellBeingReimbursementsPage, TabLabelColorChangeMessage> labelColorToken;

    /// <summary>
    /// Builds the content of a tab item: a centred label bound to the templated parent's content,
    /// coloured by the checked state of that parent.
    /// </summary>
    private Grid CreateTabTemplateContent()
    {
        var content = new Label
        {
            HorizontalOptions = LayoutOptions.Fill,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = FindResource("TabLabel-Small") as Style,
            VerticalOptions = LayoutOptions.Fill,
            VerticalTextAlignment = TextAlignment.Center,
        };
        // This TemplatedParent binding only resolves once the grid is used as template content for
        // a control.
        content.SetBinding(Label.TextProperty, new Binding("Content", source: RelativeBindingSource.TemplatedParent));

        var grid = new Grid { Padding = new Thickness(22d, 6d) };
        // Setters with a TargetName look the name up in a name scope, so the label must be
        // registered here for both states to find it.
        var nameScope = new NameScope();
        NameScope.SetNameScope(grid, nameScope);
        ((INameScope)nameScope).RegisterName("content", content);

        // The group and state names must match the states the templated control moves into, or no
        // colour is applied.
        var checkedStates = new VisualStateGroup { Name = "CheckedStates" };

        var checkedState = new VisualState { Name = "Checked" };
        checkedState.Setters.Add(new Setter
        {
            TargetName = "content",
            Property = Label.TextColorProperty,
            Value = FindResource("Primary"),
        });
        checkedStates.States.Add(checkedState);

        var uncheckedState = new VisualState { Name = "Unchecked" };
        uncheckedState.Setters.Add(new Setter
        {
            TargetName = "content",
            Property = Label.TextColorProperty,
            Value = FindResource("Gray-600"),
        });
        checkedStates.States.Add(uncheckedState);

        VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList { checkedStates });

        grid.Children.Add(content);
        return grid;
    }

    /// <summary>
    /// Page resources take precedence over application resources for the same key.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        // Returns null when there is no current application or neither dictionary holds the key.
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
