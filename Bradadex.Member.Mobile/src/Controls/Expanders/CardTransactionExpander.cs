using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;

namespace Bradadex.Member.Mobile.Controls.Expanders;

/// <summary>
/// A Nations card transaction (bound to a NationTransactionModel) that expands to show its purse and id.
/// </summary>
public class CardTransactionExpander : ContentView
{
    public CardTransactionExpander()
    {
        var wallet = new Label();
        wallet.SetBinding(Label.TextProperty, new Binding(nameof(NationTransactionModel.WalletCode)));
        var id = new Label();
        id.SetBinding(Label.TextProperty, new Binding(nameof(NationTransactionModel.TransactionId)));
        Content = new Expander
        {
            Header = new NationTransactionCard(),
            Content = new VerticalStackLayout { Padding = new Thickness(16, 0, 16, 12), Spacing = 4, Children = { wallet, id } }
        };
    }
}
