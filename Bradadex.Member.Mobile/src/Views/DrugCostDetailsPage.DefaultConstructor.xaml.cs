/*
 * Gives the drug cost details page a parameterless constructor that loads its XAML layout.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class DrugCostDetailsPage : FadePage
{
	public DrugCostDetailsPage()
	{
		InitializeComponent();
	}
}
