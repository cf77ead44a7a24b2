/*
 * A card view that exposes a command, two icon names and a display name as bindable properties so
 * a page can fill them through bindings. Each CLR property only reads or writes its bindable
 * value, so direct assignment and binding updates share the same stored value.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacyToolsCard : Border
{
    /// <summary>
    /// With the default OneWay mode, values flow only from the binding source into the card, never
    /// back out; unset, the command is null.
    /// </summary>
    public static readonly BindableProperty ActionCommandProperty =
      BindableProperty.Create(
          nameof(ActionCommand),
          typeof(ICommand),
          typeof(PharmacyToolsCard),
          defaultValue: default(ICommand),
          defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty IconNameProperty =
      BindableProperty.Create(
          nameof(IconName),
          typeof(string),
          typeof(PharmacyToolsCard),
          defaultValue: default(string),
          defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty RightIconNameProperty =
      BindableProperty.Create(
          nameof(RightIconName),
          typeof(string),
          typeof(PharmacyToolsCard),
          defaultValue: default(string),
          defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty NameProperty =
      BindableProperty.Create(
          nameof(Name),
          typeof(string),
          typeof(PharmacyToolsCard),
          defaultValue: default(string),
          defaultBindingMode: BindingMode.OneWay);

    public ICommand ActionCommand
    {
        // The cast returns null when no command was bound.
        get => (ICommand)GetValue(ActionCommandProperty);
        set => SetValue(ActionCommandProperty, value);
    }

    public string IconName
    {
        get => (string)GetValue(IconNameProperty);
        set => SetValue(IconNameProperty, value);
    }

    public string RightIconName
    {
        get => (string)GetValue(RightIconNameProperty);
        set => SetValue(RightIconNameProperty, value);
    }

    public string Name
    {
        get => (string)GetValue(NameProperty);
        set => SetValue(NameProperty, value);
    }

    public PharmacyToolsCard()
    {
        // Loads the markup-defined layout for this partial class.
        InitializeComponent();
    }
}
