/*
 * Binds the injected view model as the page's context and sets its loading flag each time the page
 * appears, before base appearance handling runs.
 */
namespace Bradadex.Member.Mobile.Views;

public partial class BenefitsAndCoveragePage : FadePage
{
    public BenefitsAndCoveragePage(ViewModels.BenefitsAndCoverageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    protected override void OnAppearing()
    {
        // Any context that doesn't implement IViewModelBase is left untouched.
        if (BindingContext is ViewModels.IViewModelBase vm)
        {
            vm.IsLoading = true;
        }

        base.OnAppearing();
    }
}
