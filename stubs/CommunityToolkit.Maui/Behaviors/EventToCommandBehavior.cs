// Stand-in for the CommunityToolkit.Maui package (not served here): EventToCommandBehavior. It subscribes to the
// named event of its view by reflection and runs Command with CommandParameter, else the event args passed
// through EventArgsConverter, else the event args themselves.
using System.Globalization;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Subscription needs both an attached view and a non-blank EventName, so it happens on attach or
/// on a later EventName change, and each change first removes the old handler; an event name the
/// view lacks throws ArgumentException, and the command runs only when CanExecute accepts the
/// chosen parameter.
/// </summary>
public class EventToCommandBehavior : BaseBehavior<VisualElement>
{
	public static readonly BindableProperty EventNameProperty =
		BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), propertyChanged: OnEventNameChanged);

	public static readonly BindableProperty CommandProperty =
		BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

	public static readonly BindableProperty CommandParameterProperty =
		BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

	public static readonly BindableProperty EventArgsConverterProperty =
		BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

	static readonly MethodInfo handlerMethod =
		typeof(EventToCommandBehavior).GetMethod(nameof(OnEventRaised), BindingFlags.Instance | BindingFlags.NonPublic)!;

	EventInfo? eventInfo;
	Delegate? eventHandler;

	public string? EventName
	{
		get => (string?)GetValue(EventNameProperty);
		set => SetValue(EventNameProperty, value);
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

	public IValueConverter? EventArgsConverter
	{
		get => (IValueConverter?)GetValue(EventArgsConverterProperty);
		set => SetValue(EventArgsConverterProperty, value);
	}

	protected override void OnAttachedTo(VisualElement bindable)
	{
		base.OnAttachedTo(bindable);
		Subscribe();
	}

	protected override void OnDetachingFrom(VisualElement bindable)
	{
		Unsubscribe();
		base.OnDetachingFrom(bindable);
	}

	static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var behavior = (EventToCommandBehavior)bindable;
		behavior.Unsubscribe();
		behavior.Subscribe();
	}

	void Subscribe()
	{
		if (View is null || string.IsNullOrWhiteSpace(EventName))
			return;

		eventInfo = View.GetType().GetRuntimeEvent(EventName)
			?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {View.GetType().Name}.");
		eventHandler = handlerMethod.CreateDelegate(eventInfo.EventHandlerType!, this);
		eventInfo.AddEventHandler(View, eventHandler);
	}

	void Unsubscribe()
	{
		if (eventInfo is not null && eventHandler is not null && View is not null)
			eventInfo.RemoveEventHandler(View, eventHandler);

		eventInfo = null;
		eventHandler = null;
	}

	void OnEventRaised(object? sender, object? eventArgs)
	{
		if (Command is not { } command)
			return;

		var parameter = CommandParameter
			?? (EventArgsConverter is { } converter
				? converter.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture)
				: eventArgs);

		if (command.CanExecute(parameter))
			command.Execute(parameter);
	}
}
