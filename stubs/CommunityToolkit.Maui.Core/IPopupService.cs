// Stand-in for the CommunityToolkit.Maui.Core package (not served here): IPopupService, which the app only
// takes as a constructor parameter (UseMauiCommunityToolkit registers it); no member of it is called.
namespace CommunityToolkit.Maui.Core;

public interface IPopupService
{
}
