/*
 * Two icon placements; Start is 0 and so the default value.
 */
namespace Bradadex.Member.Mobile.Controls;

public enum IconPosition
{
    Start,
    End
}
