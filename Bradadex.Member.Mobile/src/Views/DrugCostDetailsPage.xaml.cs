/*
 * Builds the drug cost details page, bound to the view model passed in.
 */
using Microsoft.Maui.Devices;

namespace Bradadex.Member.Mobile.Views;

public partial class DrugCostDetailsPage : FadePage
{
    public DrugCostDetailsPage(ViewModels.DrugCostDetailsPageViewModel vm)
    {
        InitializeComponent();

        // Set after InitializeComponent, so the controls built from XAML pick up this context.
        BindingContext = vm;
    }
}
