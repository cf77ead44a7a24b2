/*
 * Syncs the results view with a newly assigned PharmacySearchResultsViewModel by updating
 * availability, the ZIP entry and the map; other binding contexts are ignored.
 */
using HeapInc.Maui;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Maps;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacySearchResultsView : ContentView
{
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        switch (BindingContext)
        {
            case PharmacySearchResultsViewModel vm:
                // A null Pharmacies counts as zero, so PharmaciesAvailable is false.
                vm!.PharmaciesAvailable = ((Pharmacies?.Count ?? 0) > 0);
                ZipCodeEntry.Text = vm!.ZipCode;

                // Positions the map from the view model's pharmacies, selected pharmacy and center
                // position.
                AdjustMap(vm!.Pharmacies, selectedPharmacy: vm!.SelectedPharmacy, vm!.CenterPosition);
                break;
        }
    }
}
