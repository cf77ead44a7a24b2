/*
 * Shows one primary care provider as a reusable MAUI view. A provider model and three commands are
 * exposed as bindable properties, so a containing page can supply them through data binding.
 */
using System.Windows.Input;
using Bradadex.Member.Mobile.Models;


namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews;

public partial class PCPCard : ContentView
{
    /// <summary>
    /// Created with no default value, so a command that is never bound stays null. Each wrapper
    /// property below only calls GetValue or SetValue, so a binding and a direct assignment share
    /// one stored value.
    /// </summary>
    public static readonly BindableProperty DetailsCommandProperty =
        BindableProperty.Create(nameof(DetailsCommand), typeof(ICommand), typeof(PCPCard));

    public static readonly BindableProperty CallOfficeCommandProperty =
        BindableProperty.Create(nameof(CallOfficeCommand), typeof(ICommand), typeof(PCPCard));

    public static readonly BindableProperty SelectCommandProperty =
        BindableProperty.Create(nameof(SelectCommand), typeof(ICommand), typeof(PCPCard));

    public static readonly BindableProperty ModelProperty =
        BindableProperty.Create(nameof(Model), typeof(PrimaryCareProviderModel), typeof(PCPCard));

    public ICommand DetailsCommand
    {
        get => (ICommand)GetValue(DetailsCommandProperty);
        set => SetValue(DetailsCommandProperty, value);
    }

    public ICommand CallOfficeCommand
    {
        get => (ICommand)GetValue(CallOfficeCommandProperty);
        set => SetValue(CallOfficeCommandProperty, value);
    }

    public ICommand SelectCommand
    {
        get => (ICommand)GetValue(SelectCommandProperty);
        set => SetValue(SelectCommandProperty, value);
    }

    /// <summary>
    /// Returns null until a model is set or bound.
    /// </summary>
    public PrimaryCareProviderModel Model
    {
        get => (PrimaryCareProviderModel)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }

    public PCPCard()
    {
        // Builds the view's visual tree from its paired XAML, so it must run before the card is
        // shown.
        InitializeComponent();
    }
}
