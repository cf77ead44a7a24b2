/*
 * Android text view that draws a dashed line under every line of text, taking thickness, offset,
 * dash and gap from the connected DashUnderlineLabel at draw time. The handler calls Connected
 * after its own connection, calls Update on any underline property change, and calls Disconnected
 * on teardown. The label is held only weakly. If the label is gone or was never connected, no
 * extra height is reserved and nothing is drawn.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using AndroidX.AppCompat.Widget;
using Microsoft.Maui.Platform;

namespace Bradadex.Member.Mobile.Controls;

public class DashedUnderlineTextView : MauiTextView, IPlatformDashUnderlineLabel
{
	// Store only weak references to the Label so we don't leak it
	WeakReference<DashUnderlineLabel>? _label;

	public DashedUnderlineTextView(Context context) : base(context) { }

	DashUnderlineLabel? Label
	{
		get => _label?.TryGetTarget(out var label) == true ? label : null;
		set => _label = value is not null ? new WeakReference<DashUnderlineLabel>(value) : null;
	}

	int UnderlineHeight
	{
		get
		{
			var label = Label;
			if (label is null)
				return 0;

			// Extra height reserved below the text, scaled to pixels by screen density, rounded up;
			// e.g. at density 1, thickness 1.0 and offset 1.5 give 3. Absolute values keep negative
			// settings from shrinking the view.
			var density = Context?.Resources?.DisplayMetrics?.Density ?? 1f;
			return (int)Math.Ceiling((Math.Abs(label.UnderlineThickness) + Math.Abs(label.UnderlineOffset)) * density);
		}
	}

	protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
	{
		base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
		// The base measure is taken first, then the underline height is added, so the dashes under
		// the last line fit inside the view.
		SetMeasuredDimension(MeasuredWidth, MeasuredHeight + UnderlineHeight);
	}

	protected override void OnDraw(Canvas canvas)
	{
		base.OnDraw(canvas);

		var label = Label;
		// Nothing is drawn when there is no label, when the underline is off, or when the text has
		// no layout yet.
		if (label is null || !label.IsUnderlined || Layout is not { } layout)
			return;

		canvas.Save();

		var density = Context?.Resources?.DisplayMetrics?.Density ?? 1f;
		// Each value is converted to pixels, e.g. at density 2 a DashLength of 4 gives 8 px
		// dashes.
		var thickness = (float)(label.UnderlineThickness * density);
		var offset = (float)(label.UnderlineOffset * density);
		var dashLength = (float)(label.DashLength * density);
		var dashSpacing = (float)(label.DashSpacing * density);

		using var paint = new global::Android.Graphics.Paint(PaintFlags.AntiAlias);
		paint.Color = new global::Android.Graphics.Color(CurrentTextColor);
		paint.StrokeWidth = thickness;
		paint.SetStyle(global::Android.Graphics.Paint.Style.Stroke);
		// The interval array is dash then gap, and phase 0 starts each line with a full dash.
		paint.SetPathEffect(new DashPathEffect(new[] { dashLength, dashSpacing }, 0f));

		// One segment per text line, from that line's left edge to its right edge, placed offset
		// pixels below the baseline that GetLineBounds returns.
		for (var line = 0; line < LineCount; line++)
		{
			var bounds = new global::Android.Graphics.Rect();
			var baseline = GetLineBounds(line, bounds);
			var left = layout.GetLineLeft(line);
			var right = layout.GetLineRight(line);
			var y = baseline + offset;
			canvas.DrawLine(left, y, right, y, paint);
		}

		canvas.Restore();
	}

	public void Connected(DashUnderlineLabel virtualView)
	{
		Label = virtualView;
	}

	public void Disconnected()
	{
		Label = null;
	}

	public void Update()
	{
		// Invalidate only schedules OnDraw, which rereads every value from the label.
		Invalidate();
	}
}
