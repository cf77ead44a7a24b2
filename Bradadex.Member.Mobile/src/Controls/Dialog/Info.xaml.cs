/*
 * A dialog that displays a formatted message held in its own bindable property and closes when its
 * close handler fires.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Controls.Dialog;

public partial class Info : BradadexDialog
{
	/// <summary>
	/// Defaults to null and binds one way, so the view only reads the value.
	/// </summary>
	public static readonly BindableProperty MessageProperty = BindableProperty.Create("Message", typeof(FormattedString), typeof(Info), default(FormattedString), BindingMode.OneWay, null, null, null, null, null);

	public FormattedString Message
	{
		get
		{
			return (FormattedString)GetValue(MessageProperty);
		}
		set
		{
			SetValue(MessageProperty, value);
		}
	}

	public Info()
	{
		InitializeComponent();
		// Pointing the binding context at the dialog itself lets XAML bindings resolve against
		// Message.
		base.BindingContext = this;
	}

	private void OnCloseClicked(object sender, EventArgs e)
	{
		Close();
	}
}
