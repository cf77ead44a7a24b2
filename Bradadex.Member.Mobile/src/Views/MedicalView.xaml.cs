/*
 * Builds the compiled XAML layout, then binds it to the injected medical view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MedicalView : ContentView
{
	public MedicalView(MedicalViewModel viewModel)
	{
		InitializeComponent();
        BindingContext = viewModel;
	}
}
