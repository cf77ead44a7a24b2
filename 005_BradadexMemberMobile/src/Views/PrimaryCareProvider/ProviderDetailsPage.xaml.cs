using Google.Android.Material.AppBar;
using Google.Android.Material.FloatingActionButton;
using Bradadex.Member.Mobile.Config;
using Bradadex.Member.Mobile.Utilities;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class ProviderDetailsPage : FadePage
{
    public ProviderDetailsPage(ProviderDetailsViewModel viewModel)
    {
        // Setting the context before InitializeComponent lets the XAML bindings resolve against
        // the view model as soon as the layout is built.
        BindingContext = viewModel;
        InitializeComponent();
    }
}
