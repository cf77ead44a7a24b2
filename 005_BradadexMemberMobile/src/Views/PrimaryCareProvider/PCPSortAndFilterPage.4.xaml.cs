using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Shared.Resources;
using Bradadex.Member.Mobile.ViewModels.PrimaryCareProvider;
using Bradadex.Member.Mobile.Views.Controls;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

[XamlFilePath("Views\\PrimaryCareProvider\\PCPSortAndFilterPage.xaml")]
public partial class PCPSortAndFilterPage : FadePage
{
    /// <summary>
    /// One static template is shared across pages, but the factory runs once per item, so every row
    /// gets its own controls.
    /// </summary>
    internal static readonly DataTemplate GenderItemTemplate = new DataTemplate(() =>
    {
        var checkBox = new CheckBox
        {
            VerticalOptions = LayoutOptions.Center
        };
        // TwoWay so that ticking the box writes back into GenderItem.IsChecked, which is how the
        // selection reaches the filter.
        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(GenderItem.IsChecked), BindingMode.TwoWay));

        var title = new Label
        {
            VerticalOptions = LayoutOptions.Center
        };
        // The binding path goes through GenderTitle to the localized Value, not to the
        // LocalizedString itself.
        title.SetBinding(Label.TextProperty, new Binding($"{nameof(GenderItem.GenderTitle)}.{nameof(LocalizedString.Value)}"));

        return new HorizontalStackLayout
        {
            Children = { checkBox, title }
        };
    });

    [UnconditionalSuppressMessage("Trimming", "IL2072")]
    public PCPSortAndFilterPage(PCPSortAndFilterPageViewModel viewModel)
    {
        // The view model is assigned before InitializeComponent so bindings created while the XAML
        // loads resolve against it at once.
        base.BindingContext = viewModel;
        InitializeComponent();
    }
}
