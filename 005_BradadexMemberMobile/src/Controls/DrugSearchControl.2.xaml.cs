using System.Windows.Input;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Controls;

public partial class DrugSearchControl : Grid
{
    /// <summary>
    /// These commands are null until a consumer assigns them, so any view invoking them must
    /// tolerate a missing command.
    /// </summary>
    public ICommand CostDetailsCommand { get; set; }
    public ICommand ShowDrugRejectionMessagesCommand { get; set; }
    public ICommand ExpandRejectionMessageCommand { get; set; }

    public PriceADrugModel DrugPriceData { get; set; }

    /// <summary>
    /// Each property uses nameof so its registered name always matches the CLR property name that
    /// XAML resolves it by; with no default given, each starts as null.
    /// </summary>
    public static readonly BindableProperty
        CostDetailsCommandProperty = BindableProperty.Create(
            propertyName: nameof(CostDetailsCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(DrugSearchControl));

    public static readonly BindableProperty
        ShowDrugRejectionMessagesCommandProperty = BindableProperty.Create(
            propertyName: nameof(ShowDrugRejectionMessagesCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(DrugSearchControl));

    public static readonly BindableProperty
        ExpandRejectionMessageCommandProperty = BindableProperty.Create(
            propertyName: nameof(ExpandRejectionMessageCommand),
            returnType: typeof(ICommand),
            declaringType: typeof(DrugSearchControl));

    /// <summary>
    /// Holds the price lookup result that the panel displays.
    /// </summary>
    public static readonly BindableProperty
        DrugPriceDataProperty = BindableProperty.Create(
            propertyName: nameof(DrugPriceData),
            returnType: typeof(PriceADrugModel),
            declaringType: typeof(DrugSearchControl));
}
