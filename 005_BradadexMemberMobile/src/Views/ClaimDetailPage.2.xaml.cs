using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class ClaimDetailPage : FadePage
{
    /// <summary>
    /// The view model comes from the caller; the page holds no other state.
    /// </summary>
    public ClaimDetailPage(ClaimDetailViewModel viewModel)
    {
        // Build the XAML first so its bindings pick up the view model.
        InitializeComponent();
        BindingContext = viewModel;
    }
}
