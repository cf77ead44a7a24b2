// Stand-in for the CommunityToolkit.Maui.Core package (not served here): the touch states TouchBehavior.HandleTouch takes.
namespace CommunityToolkit.Maui.Core;

public enum TouchStatus
{
	Started,
	Completed,
	Canceled
}
