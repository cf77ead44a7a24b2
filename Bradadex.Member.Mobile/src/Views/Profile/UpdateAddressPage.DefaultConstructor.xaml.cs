/*
 * Parameterless page constructor that builds the controls declared in the page's XAML markup.
 */
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.Views.Profile;

public partial class UpdateAddressPage : FadePage
{
    public UpdateAddressPage()
    {
        InitializeComponent();
    }
}
