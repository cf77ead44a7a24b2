// Stand-in for the CommunityToolkit.Maui package (not served here): MaskedBehavior. It rewrites the text of its
// InputView into Mask: each UnmaskedCharacter takes the next typed character, the other mask characters are
// inserted while typed characters remain, and text past the mask is dropped.
using System.Text;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

public class MaskedBehavior : BaseBehavior<InputView>
{
	public static readonly BindableProperty MaskProperty =
		BindableProperty.Create(nameof(Mask), typeof(string), typeof(MaskedBehavior), propertyChanged: OnMaskChanged);

	public static readonly BindableProperty UnmaskedCharacterProperty =
		BindableProperty.Create(nameof(UnmaskedCharacter), typeof(char), typeof(MaskedBehavior), 'X', propertyChanged: OnMaskChanged);

	public string? Mask
	{
		get => (string?)GetValue(MaskProperty);
		set => SetValue(MaskProperty, value);
	}

	public char UnmaskedCharacter
	{
		get => (char)GetValue(UnmaskedCharacterProperty);
		set => SetValue(UnmaskedCharacterProperty, value);
	}

	protected override void OnAttachedTo(InputView bindable)
	{
		base.OnAttachedTo(bindable);
		bindable.TextChanged += OnTextChanged;
		ApplyMask();
	}

	protected override void OnDetachingFrom(InputView bindable)
	{
		bindable.TextChanged -= OnTextChanged;
		base.OnDetachingFrom(bindable);
	}

	static void OnMaskChanged(BindableObject bindable, object oldValue, object newValue) => ((MaskedBehavior)bindable).ApplyMask();

	void OnTextChanged(object? sender, TextChangedEventArgs e) => ApplyMask();

	void ApplyMask()
	{
		if (View is null || string.IsNullOrEmpty(Mask) || string.IsNullOrEmpty(View.Text))
			return;

		var masked = Format(View.Text, Mask, UnmaskedCharacter);
		if (masked != View.Text)
			View.Text = masked;
	}

	static string Format(string text, string mask, char unmaskedCharacter)
	{
		var literals = mask.Where(c => c != unmaskedCharacter).ToHashSet();
		var typed = new Queue<char>(text.Where(c => !literals.Contains(c)));
		var result = new StringBuilder();

		foreach (var maskCharacter in mask)
		{
			if (typed.Count == 0)
				break;
			result.Append(maskCharacter == unmaskedCharacter ? typed.Dequeue() : maskCharacter);
		}

		return result.ToString();
	}
}
