using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.ViewModels.Kickout;

namespace Bradadex.Member.Mobile.Views.Kickout;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MFAErrorPage : FadePage
{
    /// <summary>
    /// Gets the bound view model
    /// </summary>
    public MFAErrorPageViewModel ViewModel => BindingContext as MFAErrorPageViewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="MFAErrorPage"/> class
    /// </summary>
    /// <param name="viewModel">The bound view model</param>
    public MFAErrorPage(MFAErrorPageViewModel viewModel)
    {
        // InitializeComponent must run first: it builds the XAML tree, and setting BindingContext
        // afterwards pushes the view model to the compiled bindings, including the sign-in button
        // command.
        InitializeComponent();

        // ViewModel returns null if BindingContext is later replaced by another type.
        this.BindingContext = viewModel;
    }
}
