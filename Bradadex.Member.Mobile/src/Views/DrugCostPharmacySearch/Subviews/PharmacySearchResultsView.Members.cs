using Microsoft.Maui.Maps;
using Bradadex.Member.Mobile.Controls.Map;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

/// <summary>
/// The members the other pieces of PharmacySearchResultsView name: the named elements, the item
/// template loaders of the hand-built InitializeComponent and AdjustMap.
/// </summary>
public partial class PharmacySearchResultsView
{
	private PharmacySearchResultsView PharmacySearchResults;

	private readonly Entry ZipCodeEntry = new();

	private ICollection<PharmacyMapPin> Pharmacies => (BindingContext as PharmacySearchResultsViewModel)?.Pharmacies;

	private object LoadMapPinTemplate() => LoadPinTemplate().CreateContent();

	private object LoadPharmacyListItemTemplate() => LoadDataTemplate();

	private object LoadPharmacyCollectionItemTemplate() => CreatePharmacyResultCard();

	/// <summary>
	/// Shows the selected pharmacy at the centre of the map, keeping the region's radius; with none
	/// selected the map shows the region.
	/// </summary>
	private void AdjustMap(ICollection<PharmacyMapPin> pharmacies, PharmacyMapPin selectedPharmacy, MapSpan region)
	{
		if ((Content as Grid)?.Children.OfType<BradadexMap>().FirstOrDefault() is not { } map || pharmacies is null || pharmacies.Count == 0)
		{
			return;
		}

		map.Region = selectedPharmacy is null || region is null ? region : MapSpan.FromCenterAndRadius(selectedPharmacy.Location, region.Radius);
	}
}
