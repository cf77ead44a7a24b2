// Stand-in for the CommunityToolkit.Maui package (not served here): Expander. It lays out Header above Content,
// shows Content only while IsExpanded, and a tap on the header toggles IsExpanded. Each change of IsExpanded
// raises ExpandedChanged and runs Command with CommandParameter.
using System.Windows.Input;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public class Expander : ContentView
{
	public static readonly BindableProperty HeaderProperty =
		BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), propertyChanged: OnHeaderChanged);

	public static new readonly BindableProperty ContentProperty =
		BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), propertyChanged: OnContentChanged);

	public static readonly BindableProperty IsExpandedProperty =
		BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay, propertyChanged: OnIsExpandedChanged);

	public static readonly BindableProperty CommandProperty =
		BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Expander));

	public static readonly BindableProperty CommandParameterProperty =
		BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Expander));

	readonly ContentView headerSlot = new();
	readonly ContentView contentSlot = new() { IsVisible = false };

	public Expander()
	{
		var headerTap = new TapGestureRecognizer();
		headerTap.Tapped += (_, _) => IsExpanded = !IsExpanded;
		headerSlot.GestureRecognizers.Add(headerTap);

		// Header always sits above Content; the library's Expander has a Direction property that
		// can put Content above Header instead.
		base.Content = new VerticalStackLayout { Spacing = 0, Children = { headerSlot, contentSlot } };
	}

	public event EventHandler<ExpandedChangedEventArgs>? ExpandedChanged;

	public View? Header
	{
		get => (View?)GetValue(HeaderProperty);
		set => SetValue(HeaderProperty, value);
	}

	public new View? Content
	{
		get => (View?)GetValue(ContentProperty);
		set => SetValue(ContentProperty, value);
	}

	public bool IsExpanded
	{
		get => (bool)GetValue(IsExpandedProperty);
		set => SetValue(IsExpandedProperty, value);
	}

	public ICommand? Command
	{
		get => (ICommand?)GetValue(CommandProperty);
		set => SetValue(CommandProperty, value);
	}

	public object? CommandParameter
	{
		get => GetValue(CommandParameterProperty);
		set => SetValue(CommandParameterProperty, value);
	}

	static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue) =>
		((Expander)bindable).headerSlot.Content = (View?)newValue;

	static void OnContentChanged(BindableObject bindable, object oldValue, object newValue) =>
		((Expander)bindable).contentSlot.Content = (View?)newValue;

	static void OnIsExpandedChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var expander = (Expander)bindable;
		var isExpanded = (bool)newValue;

		expander.contentSlot.IsVisible = isExpanded;
		expander.ExpandedChanged?.Invoke(expander, new ExpandedChangedEventArgs(isExpanded));

		if (expander.Command is { } command && command.CanExecute(expander.CommandParameter))
			command.Execute(expander.CommandParameter);
	}
}
