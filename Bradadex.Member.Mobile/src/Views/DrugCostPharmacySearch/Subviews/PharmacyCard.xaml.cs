/*
 * A reusable view with two bindable properties, a command and a pharmacy result, that a hosting
 * page can set through data binding.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Behaviors;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacyCard : ContentView
{
    /// <summary>
    /// Registered with no default value or change callback, so it reads null until a binding or
    /// caller sets it.
    /// </summary>
    public static readonly BindableProperty ActionCommandProperty =
        BindableProperty.Create(nameof(ActionCommand), typeof(ICommand), typeof(PharmacyCard));

    public static readonly BindableProperty ModelProperty =
        BindableProperty.Create(nameof(Model), typeof(CvsPrimaryPharmacyResult), typeof(PharmacyCard));

    public ICommand? ActionCommand
    {
        get => (ICommand?)GetValue(ActionCommandProperty);
        set => SetValue(ActionCommandProperty, value);
    }

    public CvsPrimaryPharmacyResult? Model
    {
        get => (CvsPrimaryPharmacyResult?)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }

    public PharmacyCard()
    {
        // Loads the view's XAML-defined layout.
        InitializeComponent();
    }
}
