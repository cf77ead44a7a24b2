using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Java.Lang;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Platform;
using System.Linq;
using Exception = System.Exception;
using Class = Java.Lang.Class;
using Math = System.Math;
using Object = Java.Lang.Object;
using String = System.String;
using SpannableString = Android.Text.SpannableString;
using TextView = Android.Widget.TextView;
using Rect = Microsoft.Maui.Graphics.Rect;

namespace Bradadex.Member.Mobile.Droid.Extensions;

/// <summary>
/// Various <see cref="TextView"/> <see cref="Android.Widget.TextView"/> extension methods.
/// </summary>
public static class TextViewExtensions
{
    /// <summary>
    /// Recalculate span positions to include padding, lines, width.
    /// </summary>
    /// <param name="textView">Textview to get layout info from.</param>
    /// <param name="element">Element to set region on.</param>
    public static void RecalculateSpanPositions(this TextView textView, Microsoft.Maui.Controls.Label element)
    {
        // No spans / nothing to calculate.
        if (element?.FormattedText?.Spans is null || element.FormattedText.Spans.Count is 0)
        {
            return;
        }

        // No size, can't calculate.
        if (element.Width <= 0 || element.Height <= 0)
        {
            return;
        }

        // The label's formatted text is wrapped so span transitions and span offsets can be read
        // from it.
        var text = new SpannableString(textView.TextFormatted);
        if (text is null || text.Handle == System.IntPtr.Zero)
        {
            return;
        }

        // This is the native text layout.
        var nativeLayout = textView.Layout;
        if (nativeLayout is null)
        {
            return;
        }

        // Get the element padding.
        var padding = element.Padding;
        // Layout coordinates start at the text origin, so left and top padding are added to put
        // each region in the label's own space.
        var paddingInPlatformUnits = (int)textView.Context.ToPixels(padding.Left);
        var paddingInPlatformUnitsTop = (int)textView.Context.ToPixels(padding.Top);
        var textPosition = 0;
        var spanIndex = 0;

        // Android might not create a span and call this method. Internally it will
        // create the SpannableString and try to set spans, so we don't know ahead of time
        // if spans were actually created.
        while (textPosition < text.Length())
        {
            // Searching for the base Java object type finds transitions between spans of every
            // kind, not just one style.
            var nativeSpanClass = Class.FromType(typeof(Object));
            var mauiSpan = element.FormattedText.Spans[spanIndex];
            // Each pass consumes one MAUI span, so native span runs are paired with MAUI spans in
            // order.
            spanIndex++;

            // Spans may exist but might not be visible to us.
            // For example if Underlined = false, then the underline span isn't visible.
            if (String.IsNullOrEmpty(mauiSpan.Text))
            {
                continue;
            }

            // Moves to the next offset where any span starts or ends; the run up to it gets one
            // region.
            var nextPosition = text.NextSpanTransition(textPosition, text.Length(), nativeSpanClass);
            var spans = text.GetSpans(textPosition, nextPosition, nativeSpanClass)
                        ?? System.Array.Empty<Object>();
            if (spans.Length == 0)
            {
                textPosition = nextPosition;
                continue;
            }
            var firstSpan = spans[0];
            var lastSpan = spans[spans.Length - 1];

            var spanStart = text.GetSpanStart(firstSpan);
            var spanEnd = text.GetSpanEnd(lastSpan);

            // A span can wrap, so each line it touches adds its own rectangle.
            var startLine = nativeLayout.GetLineForOffset(spanStart);
            var endLine = nativeLayout.GetLineForOffset(spanEnd);

            var rects = new List<Rect>();
            for (int i = startLine; i <= endLine; i++)
            {
                // Get the rect representing all space on this line.
                var lineRect = new global::Android.Graphics.Rect();
                nativeLayout.GetLineBounds(i, lineRect);
                var height = lineRect.Height();

                // Figure out the start position of text on this line.
                var lineStart = nativeLayout.GetLineStart(i);

                // Figure out the end position of text on this line.
                var lineEnd = nativeLayout.GetLineVisibleEnd(i) - 1;

                // Figure out the start X value of this line's range.
                var startX = i == startLine ? spanStart : lineStart;
                int lineRectStartX = (int)nativeLayout.GetPrimaryHorizontal(startX);
                // Figure out the end X value for this lines range.
                var endX = i == endLine ? spanEnd : lineEnd;
                // Primary and secondary horizontals are used for the start and end edges; in
                // right-to-left text the start can lie to the right of the end.
                int lineRectEndX = (int)nativeLayout.GetSecondaryHorizontal(endX);

                // Calculate the width and start position based on the two x values.
                var lineRectWidth = lineRectEndX - lineRectStartX;
                var lineRectStart = lineRectStartX;
                // Swaps the edges so the width stays positive, e.g. start 120 and end 40 give
                // start 40, width 80.
                if (lineRectStartX > lineRectEndX)
                {
                    lineRectWidth = lineRectStartX - lineRectEndX;
                    lineRectStart = lineRectEndX;
                }

                // If there's any width at all...
                if (lineRectWidth > 1)
                {
                    var spanTextLocation = new Rect(lineRectStart + paddingInPlatformUnits, lineRect.Top + paddingInPlatformUnitsTop, lineRectWidth, height);
                    rects.Add(spanTextLocation);
                }
            }

            ((Microsoft.Maui.Controls.Internals.ISpatialElement)mauiSpan).Region = Microsoft.Maui.Controls.Region.FromRectangles(rects).Inflate(10);
            textPosition = nextPosition;
        }
    }
}
