/*
 * An expander control that shows a ReimbursementExpanderModel and styles its labels with a style
 * that callers can replace.
 */
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Controls.Expanders;

public partial class ReimbursementExpander : Expander
{
    /// <summary>
    /// Defaults to null, so the markup's bindings see no model until one is set.
    /// </summary>
    public static readonly BindableProperty ModelProperty = BindableProperty.Create(nameof(Model), typeof(ReimbursementExpanderModel), typeof(ReimbursementExpander), null);

    public ReimbursementExpanderModel? Model
    {
        get => (ReimbursementExpanderModel?)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }

    /// <summary>
    /// The default style is fetched once by ResourcesHelper, when this static field is initialized,
    /// and every instance shares it.
    /// </summary>
    public static readonly BindableProperty LabelTextStyleProperty = BindableProperty.Create(nameof(LabelTextStyle), typeof(Style), typeof(ReimbursementExpander), ResourcesHelper.GetValue<Style>("HeaderTextXSmall"));

    public Style LabelTextStyle
    {
        get => (Style)GetValue(LabelTextStyleProperty);
        set => SetValue(LabelTextStyleProperty, value);
    }

    public ReimbursementExpander()
    {
        InitializeComponent();
    }
}
