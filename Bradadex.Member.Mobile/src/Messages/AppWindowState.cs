/*
 * Two window states: Foreground (0, the default) and Background.
 */
namespace Bradadex.Member.Mobile.Messages;

public enum AppWindowState
{
	Foreground,
	Background
}
