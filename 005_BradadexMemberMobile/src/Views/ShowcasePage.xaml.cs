using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class ShowcasePage : ContentPage
{
    public ShowcasePage()
    {
        InitializeComponent();
        // Each page instance gets its own view model, so state resets per navigation.
        this.BindingContext = new ShowcaseViewModel();
    }
}
