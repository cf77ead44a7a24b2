/*
 * Code-behind for a MAUI content view whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using Bradadex.Member.Mobile.ViewModels.Kickout;

namespace Bradadex.Member.Mobile.Views.Kickout;

public partial class GettingAccountReadyErrorView : ContentView
{
    public GettingAccountReadyErrorView()
    {
        InitializeComponent();
    }
}
