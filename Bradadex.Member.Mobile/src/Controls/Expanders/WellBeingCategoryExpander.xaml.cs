/*
 * A collapsible control for a well-being category that exposes its model and commands as bindable
 * properties, so a page can set them through bindings. Its tap handlers decide what a tap does: a
 * header tap toggles expansion and then runs the select command, while a content tap only runs the
 * select command. Both handlers pass the control's binding context to the command.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Views;

namespace Bradadex.Member.Mobile.Controls.Expanders;

public partial class WellBeingCategoryExpander : Expander
{
	public WellBeingCategoryExpander()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Registers Model with no default value or change callback, so it stays null until a binding
	/// or caller sets it.
	/// </summary>
	public static readonly BindableProperty ModelProperty = BindableProperty.Create(
		nameof(Model), typeof(Models.WellBeingCategoryExpanderModel), typeof(WellBeingCategoryExpander));

	public Models.WellBeingCategoryExpanderModel Model
	{
		get => (Models.WellBeingCategoryExpanderModel)GetValue(ModelProperty);
		set => SetValue(ModelProperty, value);
	}


	public static readonly BindableProperty ExpandCommandProperty = BindableProperty.Create(nameof(ExpandCommand), typeof(ICommand), typeof(WellBeingCategoryExpander));

	public ICommand ExpandCommand
	{
		get => (ICommand)GetValue(ExpandCommandProperty);
		set => SetValue(ExpandCommandProperty, value);
	}


	public static readonly BindableProperty ExpandCommandParameterProperty = BindableProperty.Create(nameof(ExpandCommandParameter), typeof(object), typeof(WellBeingCategoryExpander));

	public object ExpandCommandParameter
	{
		get => GetValue(ExpandCommandParameterProperty);
		set => SetValue(ExpandCommandParameterProperty, value);
	}


	public static readonly BindableProperty SelectCommandProperty = BindableProperty.Create(nameof(SelectCommand), typeof(ICommand), typeof(WellBeingCategoryExpander));

	public ICommand SelectCommand
	{
		get => (ICommand)GetValue(SelectCommandProperty);
		set => SetValue(SelectCommandProperty, value);
	}


	public static readonly BindableProperty SelectCommandParameterProperty = BindableProperty.Create(nameof(SelectCommandParameter), typeof(object), typeof(WellBeingCategoryExpander));

	public object SelectCommandParameter
	{
		get => GetValue(SelectCommandParameterProperty);
		set => SetValue(SelectCommandParameterProperty, value);
	}

	/// <summary>
	/// Acts only when a select command is set and reports it can run, and flips IsExpanded before
	/// the command executes.
	/// </summary>
	void OnHeaderTapped(object sender, TappedEventArgs e)
	{
		if (SelectCommand?.CanExecute(null) ?? false)
		{
			IsExpanded = !IsExpanded;
			SelectCommand.Execute(BindingContext);
		}
	}

	/// <summary>
	/// Leaves expansion unchanged, and with no select command set the check is false and the tap is
	/// ignored.
	/// </summary>
	void OnContentTapped(object sender, TappedEventArgs e)
	{
		if (SelectCommand?.CanExecute(null) ?? false)
		{
			SelectCommand.Execute(BindingContext);
		}
	}
}
