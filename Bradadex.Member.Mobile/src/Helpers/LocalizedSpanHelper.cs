/*
 * Builds LocalizedSpan instances for formatted text. Each span takes its style and text colour
 * from application resources by key, with a fallback colour when the key is missing.
 * CreateFormattedString wraps a single normal span. The other factories vary the style key, colour
 * key, font family or underline, and the link factory can attach a tap command.
 */
using Bradadex.Member.Mobile.Models.Observables;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Helpers;

public static class LocalizedSpanHelper
{
    /// <summary>
    /// A null localized string yields an empty FormattedString with no spans rather than null.
    /// </summary>
    public static FormattedString CreateFormattedString(LocalizedString localizedString)
    {
        var formattedString = new FormattedString();

        if (localizedString != null)
        {
            formattedString.Spans.Add(CreateNormalSpan(localizedString, "Gray-700"));
        }

        return formattedString;
    }

    /// <summary>
    /// textColor is a resource key, not a colour value; an unknown key, or a resource that is not a
    /// Color, falls back to Colors.Gray, and a missing style leaves Style null.
    /// </summary>
    public static LocalizedSpan CreateNormalSpan(LocalizedString localizedString, string textColor = "Gray-700")
    {
        return new LocalizedSpan
        {
            LocalizedText = localizedString,
            Style = ResourcesHelper.GetValue<Style>("BodyText-Span", null),
            TextColor = ResourcesHelper.GetValue<Color>(textColor, Colors.Gray)
        };
    }

    public static LocalizedSpan CreateItalicSpan(LocalizedString localizedString)
    {
        return new LocalizedSpan
        {
            LocalizedText = localizedString,
            Style = ResourcesHelper.GetValue<Style>("BodyText-Span", null),
            TextColor = ResourcesHelper.GetValue<Color>("Gray-700", Colors.Gray),
            FontFamily = "SourceSansProItalic"
        };
    }
    public static LocalizedSpan CreateBoldSpan(LocalizedString localizedString)
    {
        return new LocalizedSpan
        {
            LocalizedText = localizedString,
            Style = ResourcesHelper.GetValue<Style>("BodyText-Bold-Span", null),
            TextColor = ResourcesHelper.GetValue<Color>("Gray-700", Colors.Gray),
        };
    }

    /// <summary>
    /// Links use the bold span style and the Primary colour resource, falling back to red when it
    /// is absent.
    /// </summary>
    public static LocalizedSpan CreateLinkSpan(LocalizedString localizedString, ICommand? command = null, bool hasUnderLine = true)
    {
        var span = new LocalizedSpan
        {
            LocalizedText = localizedString,
            Style = ResourcesHelper.GetValue<Style>("BodyText-Bold-Span", null),
            TextColor = ResourcesHelper.GetValue<Color>("Primary", Colors.Red),
            TextDecorations = hasUnderLine ? TextDecorations.Underline : TextDecorations.None
        };

        // Without a command the span still looks like a link but gets no tap recognizer, so
        // tapping it does nothing.
        if (command != null)
        {
            span.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = command
            });
        }

        return span;
    }
}
