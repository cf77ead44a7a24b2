// Stand-in for the CommunityToolkit.Maui package (not served here): TouchBehavior's pressed/default look. The
// view shows the Default background and opacity, and the Pressed ones while it is touched: a Button's
// Pressed/Released events, or HandleTouch for any other view (a headless host calls it for a press).
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Behaviors;

public class TouchBehavior : BaseBehavior<VisualElement>
{
	public static readonly BindableProperty DefaultBackgroundColorProperty =
		BindableProperty.Create(nameof(DefaultBackgroundColor), typeof(Color), typeof(TouchBehavior), propertyChanged: OnLookChanged);

	public static readonly BindableProperty PressedBackgroundColorProperty =
		BindableProperty.Create(nameof(PressedBackgroundColor), typeof(Color), typeof(TouchBehavior), propertyChanged: OnLookChanged);

	public static readonly BindableProperty DefaultOpacityProperty =
		BindableProperty.Create(nameof(DefaultOpacity), typeof(double), typeof(TouchBehavior), 1d, propertyChanged: OnLookChanged);

	public static readonly BindableProperty PressedOpacityProperty =
		BindableProperty.Create(nameof(PressedOpacity), typeof(double), typeof(TouchBehavior), 1d, propertyChanged: OnLookChanged);

	bool isPressed;

	public Color? DefaultBackgroundColor
	{
		get => (Color?)GetValue(DefaultBackgroundColorProperty);
		set => SetValue(DefaultBackgroundColorProperty, value);
	}

	public Color? PressedBackgroundColor
	{
		get => (Color?)GetValue(PressedBackgroundColorProperty);
		set => SetValue(PressedBackgroundColorProperty, value);
	}

	public double DefaultOpacity
	{
		get => (double)GetValue(DefaultOpacityProperty);
		set => SetValue(DefaultOpacityProperty, value);
	}

	public double PressedOpacity
	{
		get => (double)GetValue(PressedOpacityProperty);
		set => SetValue(PressedOpacityProperty, value);
	}

	public void HandleTouch(TouchStatus status)
	{
		isPressed = status == TouchStatus.Started;
		ApplyLook();
	}

	/// <summary>
	/// Only a Button's Pressed and Released events change the look here, and the switch is
	/// immediate; the library's TouchBehavior follows touches on any view through platform gesture
	/// handling, so any other view changes only when HandleTouch is called.
	/// </summary>
	protected override void OnAttachedTo(VisualElement bindable)
	{
		base.OnAttachedTo(bindable);
		if (bindable is Button button)
		{
			button.Pressed += OnButtonPressed;
			button.Released += OnButtonReleased;
		}
		ApplyLook();
	}

	protected override void OnDetachingFrom(VisualElement bindable)
	{
		if (bindable is Button button)
		{
			button.Pressed -= OnButtonPressed;
			button.Released -= OnButtonReleased;
		}
		base.OnDetachingFrom(bindable);
	}

	void OnButtonPressed(object? sender, EventArgs e) => HandleTouch(TouchStatus.Started);

	void OnButtonReleased(object? sender, EventArgs e) => HandleTouch(TouchStatus.Completed);

	static void OnLookChanged(BindableObject bindable, object oldValue, object newValue) => ((TouchBehavior)bindable).ApplyLook();

	void ApplyLook()
	{
		if (View is null)
			return;

		var backgroundColor = isPressed ? PressedBackgroundColor : DefaultBackgroundColor;
		if (backgroundColor is not null)
			View.BackgroundColor = backgroundColor;
		View.Opacity = isPressed ? PressedOpacity : DefaultOpacity;
	}
}
