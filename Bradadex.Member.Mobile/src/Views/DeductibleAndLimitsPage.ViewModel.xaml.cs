/*
 * ViewModel is null when BindingContext is unset or of another type, because it uses `as`.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class DeductibleAndLimitsPage : FadePage
{
    DeductibleAndLimitsViewModel ViewModel => BindingContext as DeductibleAndLimitsViewModel;
}
