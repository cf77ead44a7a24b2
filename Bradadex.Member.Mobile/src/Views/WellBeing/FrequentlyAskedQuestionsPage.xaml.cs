/*
 * A FadePage that builds its XAML layout, then binds it to the constructor's view model.
 */
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class FrequentlyAskedQuestionsPage : FadePage
{
    public FrequentlyAskedQuestionsPage(FrequentlyAskedQuestionsViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the page's XAML read from this view model.
        BindingContext = viewModel;
    }
}
