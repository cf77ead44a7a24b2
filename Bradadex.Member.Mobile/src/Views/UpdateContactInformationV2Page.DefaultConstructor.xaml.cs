/*
 * Gives the page a parameterless constructor that just builds its XAML-declared layout.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views
{
    public partial class UpdateContactInformationV2Page : FadePage
    {
        public UpdateContactInformationV2Page () => InitializeComponent ();
    }
}
