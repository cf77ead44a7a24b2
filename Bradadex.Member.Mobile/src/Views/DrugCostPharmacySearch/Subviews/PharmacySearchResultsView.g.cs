using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacySearchResultsView
{
    private static object CreatePharmacyResultCard()
    {
        var card = new PharmacySearchResultsCard();

        card.SetBinding(PharmacySearchResultsCard.AddressProperty, new Binding("Address"));
        card.SetBinding(PharmacySearchResultsCard.DistanceProperty, new Binding("Distance", stringFormat: "{0:F1}"));
        card.SetBinding(PharmacySearchResultsCard.IndexProperty, new Binding("Index"));
        card.SetBinding(PharmacySearchResultsCard.IsActiveProperty, new Binding("IsActive"));
        card.SetBinding(PharmacySearchResultsCard.PharmacyNameProperty, new Binding("PharmacyName"));
        card.SetBinding(
            PharmacySearchResultsCard.SelectedCommandProperty,
            new Binding(
                "ListPharmacySelectedCommand",
                source: new RelativeBindingSource(
                    RelativeBindingSourceMode.FindAncestorBindingContext,
                    typeof(PharmacySearchResultsViewModel))));
        card.SetBinding(PharmacySearchResultsCard.StreetProperty, new Binding("Street"));

        return card;
    }
}
