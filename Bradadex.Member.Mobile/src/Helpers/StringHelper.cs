using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Helpers;

public static class StringHelper
{
    /// <summary>
    /// Title case in the current culture: "enero" gives "Enero", "NEW YORK" gives "New York".
    /// </summary>
    public static string ToCapitalize(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return value;

        var textInfo = CultureInfo.CurrentCulture.TextInfo;
        return textInfo.ToTitleCase(textInfo.ToLower(value));
    }

    /// <summary>
    /// Formats an amount with a currency format such as "c0" or "c2" in the current culture.
    /// </summary>
    public static string FormatAsCurrency(double value, string format) =>
        value.ToString(format, CultureInfo.CurrentCulture);

    /// <summary>
    /// Formats a number given as text; false, with a null output, when it is not a number.
    /// </summary>
    public static bool TryFormatAsCurrency(string value, out string output, string format)
    {
        output = null;
        if (!double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out var amount))
            return false;

        output = FormatAsCurrency(amount, format);
        return true;
    }

    public static bool IsPdf(string fileName) =>
        string.Equals(Path.GetExtension(fileName), ".pdf", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// One span per part, each with its own formatting; a part given link options is tappable.
    /// </summary>
    public static FormattedString FormatString(params (string Text, ISpanOptions Options)[] parts)
    {
        var formattedString = new FormattedString();
        foreach (var (text, options) in parts)
        {
            formattedString.Spans.Add(options is IHyperlinkOptions link ? CreateLinkSpan(text, link) : CreateSpan(text, options));
        }

        return formattedString;
    }

    public static FormattedString FormatWithHyperlinks(this string text, params HyperlinkOptions[] hyperlinks) =>
        FormatWithHyperlinks(text, null, hyperlinks);

    /// <summary>
    /// Splits the text into plain spans and tappable link spans. Each link's Text is looked up
    /// after the previous link, in the order given; a link whose Text is not found is left out.
    /// </summary>
    public static FormattedString FormatWithHyperlinks(this string text, ISpanOptions textOptions, params HyperlinkOptions[] hyperlinks)
    {
        var formattedString = new FormattedString();
        text ??= string.Empty;
        var position = 0;

        foreach (var hyperlink in hyperlinks ?? [])
        {
            var linkText = hyperlink.Text;
            var index = string.IsNullOrEmpty(linkText) ? -1 : text.IndexOf(linkText, position, StringComparison.Ordinal);
            if (index < 0)
                continue;

            if (index > position)
                formattedString.Spans.Add(CreateSpan(text[position..index], textOptions));

            formattedString.Spans.Add(CreateLinkSpan(hyperlink.UseNewLine ? Environment.NewLine + linkText : linkText, hyperlink));
            position = index + linkText.Length;
        }

        if (position < text.Length)
            formattedString.Spans.Add(CreateSpan(text[position..], textOptions));

        return formattedString;
    }

    /// <summary>
    /// Turns every URL in the text into a link span that runs the command with the URL.
    /// </summary>
    public static FormattedString FormatUrlsAsHyperlinks(string text, Color linkColor, ICommand command)
    {
        var hyperlinks = Regex.Matches(text ?? string.Empty, RegexConstants.UrlRegex)
            .Select(match => new HyperlinkOptions
            {
                Text = match.Value,
                TextColor = linkColor,
                TextDecorations = TextDecorations.Underline,
                Command = command,
                CommandParameter = match.Value
            })
            .ToArray();

        return FormatWithHyperlinks(text, hyperlinks);
    }

    private static Span CreateSpan(string text, ISpanOptions options)
    {
        var span = new Span { Text = text };
        if (options is null)
            return span;

        span.FontAttributes = options.FontAttributes;
        span.TextDecorations = options.TextDecorations;
        span.TextTransform = options.TextTransform;
        if (!string.IsNullOrEmpty(options.FontFamily))
            span.FontFamily = options.FontFamily;
        if (options.FontSize > 0)
            span.FontSize = options.FontSize;
        if (options.TextColor is not null)
            span.TextColor = options.TextColor;

        return span;
    }

    private static Span CreateLinkSpan(string text, IHyperlinkOptions options)
    {
        var span = CreateSpan(text, options);
        span.AutomationId = options.AutomationId;
        span.GestureRecognizers.Add(new TapGestureRecognizer
        {
            Command = options.Command,
            CommandParameter = options.CommandParameter
        });

        return span;
    }
}
