using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;
namespace Bradadex.Member.Mobile.Views;

public partial class ClaimDetailPage : FadePage
{
    /// <summary>
    /// Binds to whether the claim belongs to a dependent over twelve.
    /// </summary>
    private static BindingBase DependentOver12Binding =>
        new Binding($"{nameof(ClaimDetailViewModel.Claim)}.{nameof(ClaimSummary.IsDependentOver12)}");

    /// <summary>
    /// Two-way binding to the view model's loading state.
    /// </summary>
    private static BindingBase IsLoadingBinding =>
        new Binding(nameof(ClaimDetailViewModel.IsLoading), BindingMode.TwoWay);

    /// <summary>
    /// Binds to the command that opens a supporting document.
    /// </summary>
    private static BindingBase OpenDocumentCommandBinding =>
        new Binding(nameof(ClaimDetailViewModel.OpenDocumentCommand));
}
