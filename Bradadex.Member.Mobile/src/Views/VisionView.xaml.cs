/*
 * Builds the vision content view from XAML and binds the injected view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class VisionView : ContentView
{
    public VisionView(VisionViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;
    }
}
