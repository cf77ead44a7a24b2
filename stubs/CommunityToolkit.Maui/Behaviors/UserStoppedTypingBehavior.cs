// Stand-in for the CommunityToolkit.Maui package (not served here): UserStoppedTypingBehavior. Once the text of
// its InputView has stopped changing for StoppedTypingTimeThreshold ms and is at least MinimumLengthThreshold
// long, it runs Command with the text (and first unfocuses the view if ShouldDismissKeyboardAutomatically).
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

public class UserStoppedTypingBehavior : BaseBehavior<InputView>
{
	public static readonly BindableProperty CommandProperty =
		BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(UserStoppedTypingBehavior));

	public static readonly BindableProperty StoppedTypingTimeThresholdProperty =
		BindableProperty.Create(nameof(StoppedTypingTimeThreshold), typeof(int), typeof(UserStoppedTypingBehavior), 1000);

	public static readonly BindableProperty MinimumLengthThresholdProperty =
		BindableProperty.Create(nameof(MinimumLengthThreshold), typeof(int), typeof(UserStoppedTypingBehavior), 0);

	public static readonly BindableProperty ShouldDismissKeyboardAutomaticallyProperty =
		BindableProperty.Create(nameof(ShouldDismissKeyboardAutomatically), typeof(bool), typeof(UserStoppedTypingBehavior), false);

	CancellationTokenSource? typingTimer;

	public ICommand? Command
	{
		get => (ICommand?)GetValue(CommandProperty);
		set => SetValue(CommandProperty, value);
	}

	public int StoppedTypingTimeThreshold
	{
		get => (int)GetValue(StoppedTypingTimeThresholdProperty);
		set => SetValue(StoppedTypingTimeThresholdProperty, value);
	}

	public int MinimumLengthThreshold
	{
		get => (int)GetValue(MinimumLengthThresholdProperty);
		set => SetValue(MinimumLengthThresholdProperty, value);
	}

	public bool ShouldDismissKeyboardAutomatically
	{
		get => (bool)GetValue(ShouldDismissKeyboardAutomaticallyProperty);
		set => SetValue(ShouldDismissKeyboardAutomaticallyProperty, value);
	}

	protected override void OnAttachedTo(InputView bindable)
	{
		base.OnAttachedTo(bindable);
		bindable.TextChanged += OnTextChanged;
	}

	protected override void OnDetachingFrom(InputView bindable)
	{
		bindable.TextChanged -= OnTextChanged;
		typingTimer?.Cancel();
		typingTimer = null;
		base.OnDetachingFrom(bindable);
	}

	async void OnTextChanged(object? sender, TextChangedEventArgs e)
	{
		typingTimer?.Cancel();
		var timer = typingTimer = new CancellationTokenSource();
		var view = View;
		var text = e.NewTextValue;

		try
		{
			await Task.Delay(StoppedTypingTimeThreshold, timer.Token);
		}
		catch (TaskCanceledException)
		{
			return;
		}

		if (view is null || (text?.Length ?? 0) < MinimumLengthThreshold)
			return;

		void Run()
		{
			if (ShouldDismissKeyboardAutomatically)
				view.Unfocus();

			// The command always receives the text; the library's behavior also has a
			// CommandParameter that, when set, is passed instead of the text.
			if (Command is { } command && command.CanExecute(text))
				command.Execute(text);
		}

		if (view.Dispatcher is { } dispatcher)
			dispatcher.Dispatch(Run);
		else
			Run();
	}
}
