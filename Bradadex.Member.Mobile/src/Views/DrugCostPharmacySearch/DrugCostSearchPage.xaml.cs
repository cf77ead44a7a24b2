/*
 * Loads the XAML layout, then makes the view model passed to the constructor the binding context
 * for its bindings.
 */
using Bradadex.Member.Mobile.ViewModels.DrugCostPharmacySearch;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch
{
    public partial class DrugCostSearchPage : FadePage
    {
        public DrugCostSearchPage(DrugCostSearchPageViewModel vm)
        {
            InitializeComponent();
            BindingContext = vm;
        }
    }
}
