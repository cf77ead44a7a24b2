using Microsoft.Maui.Handlers;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Draws a BradadexBaseControl as a plain content view on every platform.
/// </summary>
public class BradadexBaseControlHandler : ContentViewHandler
{
}
