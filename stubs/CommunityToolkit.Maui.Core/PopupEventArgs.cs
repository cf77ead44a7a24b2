// Stand-in for the CommunityToolkit.Maui.Core package (not served here): the arguments of Popup.Opened and Popup.Closed.
namespace CommunityToolkit.Maui.Core;

public class PopupOpenedEventArgs : EventArgs
{
}

public class PopupClosedEventArgs(object? result, bool wasDismissedByTappingOutsideOfPopup) : EventArgs
{
	public object? Result { get; } = result;

	public bool WasDismissedByTappingOutsideOfPopup { get; } = wasDismissedByTappingOutsideOfPopup;
}
