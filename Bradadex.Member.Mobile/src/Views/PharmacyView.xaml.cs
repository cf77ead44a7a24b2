/*
 * A pharmacy content view that gets its data from a PharmacyViewModel supplied by the caller.
 */
using Microsoft.Maui.Platform;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PharmacyView : ContentView
{
    public PharmacyView(PharmacyViewModel viewModel)
    {
        InitializeComponent();
        // Child elements inherit this context, so the XAML bindings read from the supplied view
        // model.
        BindingContext = viewModel;
    }
}
