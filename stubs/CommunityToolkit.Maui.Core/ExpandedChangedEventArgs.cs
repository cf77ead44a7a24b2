// Stand-in for the CommunityToolkit.Maui.Core package (not served here): the arguments of Expander.ExpandedChanged.
namespace CommunityToolkit.Maui.Core;

public class ExpandedChangedEventArgs(bool isExpanded) : EventArgs
{
	public bool IsExpanded { get; } = isExpanded;
}
