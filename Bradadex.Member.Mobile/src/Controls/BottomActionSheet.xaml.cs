/*
 * A bottom sheet that holds a bindable list of actions and a bindable command, sets its own height
 * from how many actions it has, and closes when its button handler runs.
 */
using System.Collections;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

public partial class BottomActionSheet : BottomSheet
{
    public static readonly BindableProperty ActionCommandProperty = BindableProperty.Create(
        nameof(ActionCommand),
        typeof(ICommand),
        typeof(BottomActionSheet),
        defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty ActionsProperty = BindableProperty.Create(
        nameof(Actions),
        typeof(IList),
        typeof(BottomActionSheet),
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            // Each action adds 80 to the height, so three actions give 240. A null list leaves the
            // height as it was.
            if (bindable is BottomActionSheet sheet && newValue is not null)
                sheet.SheetHeight = ((IList)newValue).Count * 80;
        });

    public ICommand ActionCommand
    {
        get => (ICommand)GetValue(ActionCommandProperty);
        set => SetValue(ActionCommandProperty, value);
    }

    public IList Actions
    {
        get => (IList)GetValue(ActionsProperty);
        set => SetValue(ActionsProperty, value);
    }

    public BottomActionSheet()
    {
        InitializeComponent();
    }

    /// <summary>
    /// This handler only closes the sheet.
    /// </summary>
    private void Button_Clicked(object sender, EventArgs e)
    {
        CloseSheet();
    }
}
