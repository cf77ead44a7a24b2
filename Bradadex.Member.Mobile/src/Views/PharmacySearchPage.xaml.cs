/*
 * Builds the page's XAML-defined layout, then sets the constructor-supplied view model as its
 * binding source.
 */
namespace Bradadex.Member.Mobile.Views;

using Bradadex.Member.Mobile.ViewModels;

public partial class PharmacySearchPage : FadePage
{
    public PharmacySearchPage(PharmacySearchViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }

}
