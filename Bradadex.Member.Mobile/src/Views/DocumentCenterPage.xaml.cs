/*
 * Code-behind for a MAUI page that loads its XAML controls and binds them to the view model it
 * receives.
 */
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

[XamlFilePath("Views\\DocumentCenter\\DocumentCenterPage.xaml")]
public partial class DocumentCenterPage : FadePage
{
    public DocumentCenterPage(DocumentCenterViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the page's XAML resolve against this view model.
        BindingContext = viewModel;
    }
}
