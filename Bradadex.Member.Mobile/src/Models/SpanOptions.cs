using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// Span formatting; unset values (null, 0) leave the span's own defaults.
/// </summary>
public class SpanOptions : ISpanOptions
{
    public FontAttributes FontAttributes { get; set; }

    public string FontFamily { get; set; }

    public double FontSize { get; set; }

    public Color TextColor { get; set; }

    public TextDecorations TextDecorations { get; set; }

    public TextTransform TextTransform { get; set; }
}

/// <summary>
/// A link: the Text to find in a message and what tapping it runs.
/// </summary>
public class HyperlinkOptions : SpanOptions, IHyperlinkOptions
{
    public string Text { get; set; }

    public ICommand Command { get; set; }

    public object CommandParameter { get; set; }

    public bool UseNewLine { get; set; }

    public string AutomationId { get; set; }

    /// <summary>
    /// A copy with the given command, so a shared instance can serve several links.
    /// </summary>
    public HyperlinkOptions SetCommand(ICommand command)
    {
        var copy = (HyperlinkOptions)MemberwiseClone();
        copy.Command = command;
        return copy;
    }
}
