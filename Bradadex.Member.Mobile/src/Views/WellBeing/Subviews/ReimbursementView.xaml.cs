/*
 * Presents a reimbursement entry as a reusable MAUI view whose inputs are bindable properties: a
 * model, tooltip visibility and text, collapse and expand commands, a chip style and an automation
 * identifier. Each CLR property only wraps GetValue/SetValue, so a binding and a direct assignment
 * read and write the same stored value.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;

using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Views.WellBeing.Subviews;

public partial class ReimbursementView : ContentView
{
	/// <summary>
	/// No default is given, so Model stays null until a binding or a caller supplies one.
	/// </summary>
	public static readonly BindableProperty ModelProperty = BindableProperty.Create(nameof(Model), typeof(ReimbursementInfo), typeof(ReimbursementView));

	public ReimbursementInfo Model
	{
		get => (ReimbursementInfo)GetValue(ModelProperty);
		set => SetValue(ModelProperty, value);
	}

	/// <summary>
	/// Two-way mode lets a value set on this view flow back to the bound source, and the false
	/// default keeps the tooltip hidden until something sets it.
	/// </summary>
	public static readonly BindableProperty IsToolTipVisibleProperty = BindableProperty.Create(nameof(IsToolTipVisible), typeof(bool), typeof(ReimbursementView), false, BindingMode.TwoWay);

	public bool IsToolTipVisible
	{
		get => (bool)GetValue(IsToolTipVisibleProperty);
		set => SetValue(IsToolTipVisibleProperty, value);
	}


	/// <summary>
	/// Both command properties default to null until they are bound.
	/// </summary>
	public static readonly BindableProperty CollapsedCommandProperty = BindableProperty.Create(nameof(CollapsedCommand), typeof(ICommand), typeof(ReimbursementView));

	public ICommand CollapsedCommand
	{
		get => (ICommand)GetValue(CollapsedCommandProperty);
		set => SetValue(CollapsedCommandProperty, value);
	}


	public static readonly BindableProperty ExpandedCommandProperty = BindableProperty.Create(nameof(ExpandedCommand), typeof(ICommand), typeof(ReimbursementView));

	public ICommand ExpandedCommand
	{
		get => (ICommand)GetValue(ExpandedCommandProperty);
		set => SetValue(ExpandedCommandProperty, value);
	}

	/// <summary>
	/// Defaults to LocalizedString.Empty, so an unbound view holds that value rather than null.
	/// </summary>
	public static readonly BindableProperty ToolTipTextProperty = BindableProperty.Create(nameof(ToolTipText), typeof(LocalizedString), typeof(ReimbursementView), LocalizedString.Empty);

	public LocalizedString ToolTipText
	{
		get => (LocalizedString)GetValue(ToolTipTextProperty);
		set => SetValue(ToolTipTextProperty, value);
	}

	/// <summary>
	/// Also two-way; with no binding the style stays null.
	/// </summary>
	public static readonly BindableProperty ClaimChipStyleProperty = BindableProperty.Create(nameof(ClaimChipStyle), typeof(Style), typeof(ReimbursementView), null, BindingMode.TwoWay);

	public Style ClaimChipStyle
	{
		get => (Style)GetValue(ClaimChipStyleProperty);
		set => SetValue(ClaimChipStyleProperty, value);
	}

    public static readonly BindableProperty ReimbursementCreditTooltipAutomationIdProperty = BindableProperty.Create(nameof(ReimbursementCreditTooltipAutomationId), typeof(string), typeof(ReimbursementView));

    public string ReimbursementCreditTooltipAutomationId
    {
        get => (string)GetValue(ReimbursementCreditTooltipAutomationIdProperty);
        set => SetValue(ReimbursementCreditTooltipAutomationIdProperty, value);
    }

    public ReimbursementView()
    {
        // Builds the elements declared in the paired XAML, so it must run before any of them is
        // used.
        InitializeComponent();
    }
}
