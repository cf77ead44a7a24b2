/*
 * Builds the page from its XAML markup, then binds it to the view model passed to its constructor.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.Pharmacy;

public partial class MedicationFilterPage
{
    public MedicationFilterPage(MedicationFilterViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
