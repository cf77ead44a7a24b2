/*
 * Builds the behavioral health care page from XAML, then binds the injected view model as its
 * context.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class BehavioralHealthCarePage : FadePage
{
    public BehavioralHealthCarePage(BehavioralHealthCareViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
