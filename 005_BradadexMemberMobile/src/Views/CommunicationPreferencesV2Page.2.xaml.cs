#nullable disable

using Microsoft.Maui.Controls.Xaml;

using Bradadex.Member.Mobile.ViewModels.Members;

namespace Bradadex.Member.Mobile.Views
{
    [XamlFilePath("Views\\Members\\CommunicationPreferencesV2Page.xaml")]
    public partial class CommunicationPreferencesV2Page : FadePage
    {
    }
}
