// Stand-in for the CommunityToolkit.Maui package (not served here): showing a Popup on a page (v1 API).
// ShowPopupAsync completes with the result the popup is closed with.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public static class PopupExtensions
{
	public static void ShowPopup(this Page page, Popup popup) => _ = popup.Open(page);

	public static Task<object?> ShowPopupAsync(this Page page, Popup popup, CancellationToken token = default) =>
		popup.Open(page).WaitAsync(token);
}
