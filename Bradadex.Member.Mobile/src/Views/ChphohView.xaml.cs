/*
 * Builds the view from XAML, then sets the injected ChphohViewModel as its context.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class ChphohView : ContentView
{
    public ChphohView(ChphohViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = viewModel;
    }
}
