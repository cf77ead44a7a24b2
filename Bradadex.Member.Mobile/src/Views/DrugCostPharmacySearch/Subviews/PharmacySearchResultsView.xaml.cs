using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

/// <summary>
/// Shows the results of a pharmacy search.
/// </summary>
[XamlCompilation (XamlCompilationOptions.Compile)]
public partial class PharmacySearchResultsView : ContentView
{
	public PharmacySearchResultsView ()
	{
		// Builds the element tree from the compiled XAML; named elements stay null until this
		// runs.
		this.InitializeComponent ();
	}
}
