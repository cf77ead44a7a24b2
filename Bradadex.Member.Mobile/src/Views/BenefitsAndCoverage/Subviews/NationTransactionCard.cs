/*
 * Shows one transaction from its BindingContext. Merchant name and converted status are stacked on
 * the left, and the amount is right-aligned in an auto-sized column.
 */
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;

/// <summary>
/// One Nations card transaction (bound to a NationTransactionModel): merchant and status beside the amount.
/// </summary>
public class NationTransactionCard : ContentView
{
    public NationTransactionCard()
    {
        var merchant = new Label { FontAttributes = FontAttributes.Bold };
        merchant.SetBinding(Label.TextProperty, new Binding(nameof(NationTransactionModel.MerchantName)));
        var status = new Label();
        // The status is turned into its display title by NationTransactionStatusTitleConverter.
        status.SetBinding(Label.TextProperty, new Binding(nameof(NationTransactionModel.Status), converter: new NationTransactionStatusTitleConverter()));
        var amount = new Label { HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center };
        // "{0:C2}" formats the amount as currency with two decimals in the current culture.
        amount.SetBinding(Label.TextProperty, new Binding(nameof(NationTransactionModel.Amount), stringFormat: "{0:C2}"));
        Grid.SetColumn(amount, 1);
        Content = new Grid
        {
            Padding = new Thickness(16, 12),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Children = { new VerticalStackLayout { Spacing = 4, Children = { merchant, status } }, amount }
        };
    }
}
