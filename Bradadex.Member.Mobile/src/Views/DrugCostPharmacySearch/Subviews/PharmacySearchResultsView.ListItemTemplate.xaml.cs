/*
 * Builds the card for one pharmacy search result, binding its display fields to the item it shows
 * and its selection command to the enclosing search view model.
 */
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacySearchResultsView : ContentView
{
    /// <summary>
    /// Each call returns a new card, and bindings without a source resolve against that card's
    /// binding context.
    /// </summary>
    private object LoadDataTemplate()
    {
        var card = new PharmacySearchResultsCard();

        card.SetBinding(PharmacySearchResultsCard.AddressProperty, new Binding(nameof(PharmacyMapPin.Address)));

        // The distance is shown with one decimal, so 2.36 displays as "2.4".
        card.SetBinding(PharmacySearchResultsCard.DistanceProperty, new Binding(nameof(PharmacyMapPin.Distance), stringFormat: "{0:F1}"));

        card.SetBinding(PharmacySearchResultsCard.IndexProperty, new Binding(nameof(PharmacyMapPin.Index)));

        card.SetBinding(PharmacySearchResultsCard.IsActiveProperty, new Binding(nameof(PharmacyMapPin.IsActive)));

        card.SetBinding(PharmacySearchResultsCard.PharmacyNameProperty, new Binding(nameof(PharmacyMapPin.PharmacyName)));

        // The command is taken from the nearest ancestor whose binding context is a
        // PharmacySearchResultsViewModel. Its path is a plain string, so renaming that command
        // goes unnoticed at compile time.
        card.SetBinding(PharmacySearchResultsCard.SelectedCommandProperty, new Binding(
            "ListPharmacySelectedCommand",
            source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(PharmacySearchResultsViewModel))));

        card.SetBinding(PharmacySearchResultsCard.StreetProperty, new Binding(nameof(PharmacyMapPin.Street)));

        return card;
    }
}
