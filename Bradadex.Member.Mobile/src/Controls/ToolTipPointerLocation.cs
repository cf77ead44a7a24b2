/*
 * Two pointer positions for a tooltip; Start is 0, the default.
 */
namespace Bradadex.Member.Mobile.Controls;

public enum ToolTipPointerLocation
{
    Start,
    End
}
