/*
 * Shows a page whose bindings run against the view model passed to its constructor, which the
 * typed ViewModel property reads back.
 */
using Bradadex.Member.Mobile.ViewModels.Profile;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UpdatePhoneNumbersPage : FadePage
{
    /// <summary>
    /// Yields null if BindingContext is later set to an object of another type, because of the as
    /// cast.
    /// </summary>
    public UpdatePhoneNumbersViewModel ViewModel => BindingContext as UpdatePhoneNumbersViewModel;
    public UpdatePhoneNumbersPage(UpdatePhoneNumbersViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
