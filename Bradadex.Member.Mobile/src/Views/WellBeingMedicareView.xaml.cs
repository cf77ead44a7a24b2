/*
 * Builds the view from its markup and binds it to the supplied view model.
 */
using Bradadex.Member.Mobile.ViewModels;



namespace Bradadex.Member.Mobile.Views;

public partial class WellBeingMedicareView : ContentView
{
    public WellBeingMedicareView(WellBeingMedicareViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the markup resolve against this view model.
        BindingContext = viewModel;
    }
}
