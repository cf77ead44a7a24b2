using System.Windows.Input;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews;

[XamlFilePath("Views\\PrimaryCareProvider\\Subviews\\PCPCard.xaml")]
public partial class PCPCard : ContentView
{
    /// <summary>
    /// Registered under nameof(DetailsCommand) so XAML bindings resolve by name; the CLR wrapper
    /// must use this same name or bindings silently fail.
    /// </summary>
    public static readonly BindableProperty DetailsCommandProperty = BindableProperty.Create(
        nameof(DetailsCommand),
        typeof(ICommand),
        typeof(PCPCard));

    public static readonly BindableProperty CallOfficeCommandProperty = BindableProperty.Create(
        nameof(CallOfficeCommand),
        typeof(ICommand),
        typeof(PCPCard));

    public static readonly BindableProperty SelectCommandProperty = BindableProperty.Create(
        nameof(SelectCommand),
        typeof(ICommand),
        typeof(PCPCard));

    /// <summary>
    /// No default or propertyChanged callback, so the card shows nothing until a page binds Model;
    /// null leaves bound fields empty.
    /// </summary>
    public static readonly BindableProperty ModelProperty = BindableProperty.Create(
        nameof(Model),
        typeof(PrimaryCareProviderModel),
        typeof(PCPCard));
}
