/*
 * Content view whose constructor only builds the layout declared for it through
 * InitializeComponent.
 */
namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacySearchNoResultsView : ContentView
{
	public PharmacySearchNoResultsView()
	{
		InitializeComponent();
	}
}
