using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Represents the page that displays all of the user's statements available for payment.
/// </summary>
public partial class MultiPaymentCenterPage : FadePage
{
    /// <summary>
    /// Initializes a new class of <see cref="MultiPaymentCenterPage"/>.
    /// </summary>
    public MultiPaymentCenterPage(MultiPaymentCenterViewModel viewModel)
    {
        InitializeComponent();

        // The view model is injected and set after the XAML loads so the header back command and
        // the statement list bind to it.
        BindingContext = viewModel;
    }
}
