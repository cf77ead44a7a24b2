namespace Bradadex.Member.Mobile.Views;

public partial class DrugCostAndPharmacySearchPage : global::Bradadex.Member.Mobile.Views.FadePage
{
	public DrugCostAndPharmacySearchPage(ViewModels.DrugCostAndPharmacySearchViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}
}
