/*
 * A reusable grid control that exposes three command slots and one drug-price model as bindable
 * properties, so a host page can supply behavior and data through bindings. Each CLR property only
 * reads or writes its backing BindableProperty, so bindings and direct assignments share one store
 * and raise the same change notifications.
 */
using Bradadex.Member.Mobile.Models;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

public partial class DrugSearchControl : Grid
{
    #region Constructor
    public DrugSearchControl()
    {
        // Builds the visual tree declared in the paired XAML, so it must run before any named
        // element is used.
        InitializeComponent();
    }
    #endregion

    #region Public Bindable Properties
    /// <summary>
    /// Registered with no default value, so the command stays null until a binding or setter
    /// supplies one; the other three properties follow this pattern.
    /// </summary>
    public static readonly BindableProperty CostDetailsCommandProperty =
        BindableProperty.Create(
            nameof(CostDetailsCommand),
            typeof(ICommand),
            typeof(DrugSearchControl));

    public ICommand CostDetailsCommand
    {
        get { return (ICommand)GetValue(CostDetailsCommandProperty); }
        set { SetValue(CostDetailsCommandProperty, value); }
    }

    public static readonly BindableProperty ShowDrugRejectionMessagesCommandProperty =
        BindableProperty.Create(
            nameof(ShowDrugRejectionMessagesCommand),
            typeof(ICommand),
            typeof(DrugSearchControl));

    public ICommand ShowDrugRejectionMessagesCommand
    {
        get { return (ICommand)GetValue(ShowDrugRejectionMessagesCommandProperty); }
        set { SetValue(ShowDrugRejectionMessagesCommandProperty, value); }
    }

    public static readonly BindableProperty ExpandRejectionMessageCommandProperty =
        BindableProperty.Create(
            nameof(ExpandRejectionMessageCommand),
            typeof(ICommand),
            typeof(DrugSearchControl));

    public ICommand ExpandRejectionMessageCommand
    {
        get { return (ICommand)GetValue(ExpandRejectionMessageCommandProperty); }
        set { SetValue(ExpandRejectionMessageCommandProperty, value); }
    }

    public static readonly BindableProperty DrugPriceDataProperty =
        BindableProperty.Create(
            nameof(DrugPriceData),
            typeof(PriceADrugModel),
            typeof(DrugSearchControl));

    public PriceADrugModel DrugPriceData
    {
        // The cast returns null while no model has been assigned.
        get { return (PriceADrugModel)GetValue(DrugPriceDataProperty); }
        set { SetValue(DrugPriceDataProperty, value); }
    }
    #endregion
}
