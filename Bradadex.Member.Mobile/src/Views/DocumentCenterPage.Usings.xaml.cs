using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Helpers;

namespace Bradadex.Member.Mobile.Views
{
    public partial class DocumentCenterPage : FadePage
    {

    }
}
