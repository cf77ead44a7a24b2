using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;

/// <summary>
/// Shown in place of the Nations card transactions when the chosen range has none.
/// </summary>
public class TransactionEmptyView : ContentView
{
    public TransactionEmptyView()
    {
        var label = new Label { HorizontalTextAlignment = TextAlignment.Center };
        label.SetBinding(Label.TextProperty, new Binding(nameof(LocalizedString.Value), source: new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions_EmptyText")));
        Content = new VerticalStackLayout { Padding = new Thickness(16, 24), Children = { label } };
    }
}
