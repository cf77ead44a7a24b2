#nullable disable

using Microsoft.Maui.Controls.Xaml;

using Bradadex.Member.Mobile.ViewModels.Members;

namespace Bradadex.Member.Mobile.Views
{
    public partial class CommunicationPreferencesV2Page : FadePage
    {
    }
}
