/*
 * A collapsible card, built on the toolkit's Expander, that holds a medication history model and
 * two command-and-parameter pairs as bindable properties, so a parent view can set or bind them.
 * Each CLR property reads or writes its backing BindableProperty through GetValue and SetValue, so
 * bindings and direct assignment share one stored value.
 */
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Models;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views.Pharmacy.Subviews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MedicationHistoryCard : Expander
{
    /// <summary>
    /// No default value or change callback is given, so Model stays null until it is set or bound.
    /// </summary>
    public static readonly BindableProperty ModelProperty =
        BindableProperty.Create(nameof(Model), typeof(MedicationHistoryModel), typeof(MedicationHistoryCard));

    public MedicationHistoryModel Model
    {
        get => (MedicationHistoryModel)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }

    public static readonly BindableProperty ClaimDetailsCommandProperty =
        BindableProperty.Create(nameof(ClaimDetailsCommand), typeof(ICommand), typeof(MedicationHistoryCard));

    public ICommand ClaimDetailsCommand
    {
        get => (ICommand)GetValue(ClaimDetailsCommandProperty);
        set => SetValue(ClaimDetailsCommandProperty, value);
    }

    /// <summary>
    /// Typed as object so that any value can be passed; like the other properties, it defaults to
    /// null.
    /// </summary>
    public static readonly BindableProperty ClaimDetailsCommandParameterProperty =
        BindableProperty.Create(nameof(ClaimDetailsCommandParameter), typeof(object), typeof(MedicationHistoryCard));

    public object ClaimDetailsCommandParameter
    {
        get => GetValue(ClaimDetailsCommandParameterProperty);
        set => SetValue(ClaimDetailsCommandParameterProperty, value);
    }

    public static readonly BindableProperty RefillViaCVSCommandProperty =
        BindableProperty.Create(nameof(RefillViaCVSCommand), typeof(ICommand), typeof(MedicationHistoryCard));

    public ICommand RefillViaCVSCommand
    {
        get => (ICommand)GetValue(RefillViaCVSCommandProperty);
        set => SetValue(RefillViaCVSCommandProperty, value);
    }

    public static readonly BindableProperty RefillViaCVSCommandParameterProperty =
        BindableProperty.Create(nameof(RefillViaCVSCommandParameter), typeof(object), typeof(MedicationHistoryCard));

    public object RefillViaCVSCommandParameter
    {
        get => GetValue(RefillViaCVSCommandParameterProperty);
        set => SetValue(RefillViaCVSCommandParameterProperty, value);
    }

    public MedicationHistoryCard()
	{
		// Builds the visual tree from the compiled XAML, which must happen before any named child
		// element is used.
		InitializeComponent();
	}
}
