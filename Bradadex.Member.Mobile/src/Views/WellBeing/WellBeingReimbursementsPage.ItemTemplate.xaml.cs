/*
 * Builds, in code, the view for one reimbursement row: an expander bound to the row's model, with
 * a description and a separator as its expandable body. The command comes from the page's view
 * model, while the command parameter, expanded state and model come from the row. Colours and
 * styles are set as dynamic resources so they follow resource changes at runtime.
 */
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Resources.Strings.WellBeing;
using Bradadex.Member.Mobile.Controls.Expanders;
using Bradadex.Member.Mobile.Extensions.Localization;
using System.Runtime.CompilerServices;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Helpers;
using CommunityToolkit.Maui.Views;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class WellBeingReimbursementsPage : FadePage
{
    /// <summary>
    /// A direct cast, so a BindingContext of any other type throws InvalidCastException, while a
    /// null context gives null.
    /// </summary>
    private WellBeingReimbursementsViewModel ViewModel => (WellBeingReimbursementsViewModel)BindingContext;

    public WellBeingReimbursementsPage()
    {
        this.InitializeComponent();
    }

    private static ReimbursementExpander CreateReimbursementItem()
    {
        var expander = new ReimbursementExpander();

        // The row's own context is its item, so the command is found on the nearest ancestor whose
        // BindingContext is a WellBeingReimbursementsViewModel.
        expander.SetBinding(
            Expander.CommandProperty,
            new Binding(
                "PurchaseExamplesExpandedCommand",
                source: new RelativeBindingSource(
                    RelativeBindingSourceMode.FindAncestorBindingContext,
                    typeof(WellBeingReimbursementsViewModel))));
        // The "." path passes the row's item itself, so the command knows which row was tapped.
        expander.SetBinding(Expander.CommandParameterProperty, new Binding("."));
        // TwoWay writes the user's expand or collapse back to the model's IsExpanded.
        expander.SetBinding(Expander.IsExpandedProperty, new Binding(nameof(ReimbursementExpanderModel.IsExpanded), BindingMode.TwoWay));
        expander.SetDynamicResource(ReimbursementExpander.LabelTextStyleProperty, "BodyText-Bold");
        expander.SetBinding(ReimbursementExpander.ModelProperty, new Binding("."));

        var content = new VerticalStackLayout();
        content.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-50");

        var description = new Label
        {
            Margin = new Thickness(64, 0, 64, 24),
            VerticalOptions = LayoutOptions.Start
        };
        description.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-50");
        description.SetDynamicResource(VisualElement.StyleProperty, "BodyText");
        // Reads the Value of the row model's ContentDescription.
        description.SetBinding(Label.TextProperty, new Binding("ContentDescription.Value"));
        description.SetDynamicResource(Label.TextColorProperty, "Gray-800");
        content.Children.Add(description);

        var separator = new BoxView();
        separator.SetDynamicResource(VisualElement.StyleProperty, "ItemSeparator");
        separator.SetDynamicResource(BoxView.ColorProperty, "Line-Grey");
        content.Children.Add(separator);

        expander.Content = content;
        return expander;
    }
}
