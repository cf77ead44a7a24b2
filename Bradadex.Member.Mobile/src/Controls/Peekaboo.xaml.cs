/*
 * A XAML-backed content view that exposes a one-way bindable double Value; its constructor only
 * loads the markup through InitializeComponent.
 */
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Controls;

public partial class Peekaboo : ContentView
{

    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(nameof(Value), typeof(double), typeof(Peekaboo), null, BindingMode.OneWay);

    public double Value
    {
        get { return (double)GetValue(ValueProperty); }
        set { SetValue(ValueProperty, value); }
    }
    public Peekaboo()
	{
		InitializeComponent();
	}



}
