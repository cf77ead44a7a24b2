/*
 * Page that receives its view model through the constructor and binds its XAML to it.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class WomensHealthPage : FadePage
{
    public WomensHealthPage(WomensHealthViewModel viewModel)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, once the XAML elements exist to bind.
        this.BindingContext = viewModel;
    }
}
