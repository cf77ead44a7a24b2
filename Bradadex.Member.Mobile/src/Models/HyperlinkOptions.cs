/*
 * Declares span styling options plus a hyperlink extension that adds a command, its parameter, a
 * new-line flag and an automation id.
 */
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// Inherits every font, color, decoration and transform member from ISpanOptions.
/// </summary>
public interface IHyperlinkOptions : ISpanOptions
{
    ICommand Command { get; set; }

    object CommandParameter { get; set; }

    bool UseNewLine { get; set; }

    string AutomationId { get; set; }
}

public interface ISpanOptions
{
    FontAttributes FontAttributes { get; set; }

    string FontFamily { get; set; }

    double FontSize { get; set; }

    Color TextColor { get; set; }

    TextDecorations TextDecorations { get; set; }

    TextTransform TextTransform { get; set; }
}
