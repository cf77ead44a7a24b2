using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacySearchResultsView
{
    private static object CreatePharmacyResultCard()
    {
        var resultCardPin = new PharmacySearchResultsCard();

        resultCardPin.SetBinding(PharmacySearchResultsCard.AddressProperty, new Binding("Address"));
        resultCardPin.SetBinding(PharmacySearchResultsCard.DistanceProperty, new Binding("Distance", stringFormat: "{0:F1}"));
        resultCardPin.SetBinding(PharmacySearchResultsCard.IndexProperty, new Binding("Index"));
        resultCardPin.SetBinding(PharmacySearchResultsCard.IsActiveProperty, new Binding("IsActive"));
        resultCardPin.SetBinding(PharmacySearchResultsCard.PharmacyNameProperty, new Binding("PharmacyName"));
        resultCardPin.SetBinding(
            PharmacySearchResultsCard.SelectedCommandProperty,
            new Binding(
                "ListPharmacySelectedCommand",
                source: new RelativeBindingSource(
                    RelativeBindingSourceMode.FindAncestorBindingContext,
                    typeof(PharmacySearchResultsViewModel))));
        resultCardPin.SetBinding(PharmacySearchResultsCard.StreetProperty, new Binding("Street"));

        return resultCardPin;
    }
}
