/*
 * A MAUI content view, built from its compiled XAML, that exposes one bindable command property
 * for its parent or view model to set.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PCPEmptyView : ContentView
{
    public PCPEmptyView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// No default value is given, so EmptyCommand stays null until a binding or setter assigns it.
    /// </summary>
    public static readonly BindableProperty EmptyCommandProperty = BindableProperty.Create(
        nameof(EmptyCommand),
        typeof(ICommand),
        typeof(PCPEmptyView));
    
    public ICommand EmptyCommand
    {
        get => (ICommand)this.GetValue(EmptyCommandProperty);
        set => this.SetValue(EmptyCommandProperty, value);
    }
}
