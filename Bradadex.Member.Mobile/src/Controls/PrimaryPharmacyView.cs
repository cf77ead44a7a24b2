/*
 * Lists four text lines of Pharmacy above three buttons, all bound with this view as source, so
 * callers set Pharmacy and ActionCommand rather than a binding context. The three buttons share
 * ActionCommand and differ only in their CommandParameter, one DrugPharmacyActionType each, so one
 * handler serves all of them.
 */
using System.Windows.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// The member's pharmacy (name, address, phone) with call, directions and update buttons; each
/// runs ActionCommand with its DrugPharmacyActionType.
/// </summary>
public class PrimaryPharmacyView : ContentView
{
    public static readonly BindableProperty PharmacyProperty =
        BindableProperty.Create(nameof(Pharmacy), typeof(CvsPrimaryPharmacyResult), typeof(PrimaryPharmacyView));

    public static readonly BindableProperty ActionCommandProperty =
        BindableProperty.Create(nameof(ActionCommand), typeof(ICommand), typeof(PrimaryPharmacyView));

    public PrimaryPharmacyView()
    {
        var details = new VerticalStackLayout { Spacing = 4 };
        // Each path is read through Pharmacy, for example Pharmacy.Name; while Pharmacy is null
        // the labels stay empty.
        foreach (var path in new[] { "Name", "Address", "CityStateZip", "PhoneNumber" })
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding($"{nameof(Pharmacy)}.{path}", source: this));
            details.Children.Add(label);
        }

        Content = new VerticalStackLayout
        {
            Spacing = 12,
            Children =
            {
                details,
                ActionButton("DrugCostPharmacySearch_DrugPharmacyPage_CallPharmacy", DrugPharmacyActionType.Call),
                ActionButton("DrugCostPharmacySearch_DrugPharmacyPage_DirectionsToPharmacy", DrugPharmacyActionType.Direction),
                ActionButton("DrugCostPharmacySearch_DrugPharmacyPage_UpdateSelectedPharmacy", DrugPharmacyActionType.Update),
            }
        };
    }

    public CvsPrimaryPharmacyResult Pharmacy
    {
        get => (CvsPrimaryPharmacyResult)GetValue(PharmacyProperty);
        set => SetValue(PharmacyProperty, value);
    }

    public ICommand ActionCommand
    {
        get => (ICommand)GetValue(ActionCommandProperty);
        set => SetValue(ActionCommandProperty, value);
    }

    Button ActionButton(string textKey, DrugPharmacyActionType action)
    {
        var button = new Button { CommandParameter = action };
        // The text is bound to the Value of a LocalizedString built for the key, so it follows
        // whatever that object reports rather than being read once.
        button.SetBinding(Button.TextProperty, new Binding(nameof(LocalizedString.Value), source: new LocalizedString(textKey)));
        // Binding Command instead of assigning it keeps every button on whatever ActionCommand is
        // set later.
        button.SetBinding(Button.CommandProperty, new Binding(nameof(ActionCommand), source: this));
        return button;
    }
}
