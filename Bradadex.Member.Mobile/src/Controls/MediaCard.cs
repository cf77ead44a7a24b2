/*
 * A padded column of an image over a label whose tap runs ClickCommand; IconGlyph and LabelText
 * are copied into the image source and the label text by their change callbacks.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A tappable card of the attachment media panel: an icon above a label; a tap runs ClickCommand.
/// </summary>
public class MediaCard : ContentView
{
	public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(MediaCard));
	/// <summary>
	/// The string reaches Image.Source through the implicit string-to-ImageSource conversion, so
	/// IconGlyph is read as a file name or URI, not as a font glyph.
	/// </summary>
	public static readonly BindableProperty IconGlyphProperty = BindableProperty.Create(nameof(IconGlyph), typeof(string), typeof(MediaCard), propertyChanged: (b, o, n) => ((MediaCard)b)._icon.Source = (string)n);
	public static readonly BindableProperty LabelTextProperty = BindableProperty.Create(nameof(LabelText), typeof(string), typeof(MediaCard), propertyChanged: (b, o, n) => ((MediaCard)b)._label.Text = (string)n);

	readonly Image _icon = new() { HeightRequest = 24, HorizontalOptions = LayoutOptions.Center };
	readonly Label _label = new() { HorizontalOptions = LayoutOptions.Center };

	public MediaCard()
	{
		var tap = new TapGestureRecognizer();
		// CanExecute gets null, the same parameter Execute gets; a null command or a false answer
		// makes the tap do nothing.
		tap.Tapped += (s, e) => { if (ClickCommand?.CanExecute(null) == true) ClickCommand.Execute(null); };
		GestureRecognizers.Add(tap);
		Content = new VerticalStackLayout { Spacing = 4, Padding = 8, Children = { _icon, _label } };
	}

	public ICommand ClickCommand { get => (ICommand)GetValue(ClickCommandProperty); set => SetValue(ClickCommandProperty, value); }
	public string IconGlyph { get => (string)GetValue(IconGlyphProperty); set => SetValue(IconGlyphProperty, value); }
	public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
}
