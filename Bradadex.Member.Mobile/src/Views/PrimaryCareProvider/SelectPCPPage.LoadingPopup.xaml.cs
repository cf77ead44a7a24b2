using CommunityToolkit.Maui.Views;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

/// <summary>
/// The loading popup shown while the view model is loading; one at a time.
/// </summary>
public partial class SelectPCPPage
{
    private Popup? _loadingPopup;

    private void ShowLoadingPopup()
    {
        if (_loadingPopup is not null)
            return;

        _loadingPopup = new Popup
        {
            CanBeDismissedByTappingOutsideOfPopup = false,
            Content = new ActivityIndicator { IsRunning = true }
        };
        this.ShowPopup(_loadingPopup);
    }

    private void CloseLoadingPopup()
    {
        _loadingPopup?.Close();
        _loadingPopup = null;
    }
}
