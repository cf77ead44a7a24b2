/*
 * Shows the provider-assignment page, bound to the injected view model. Unlike the other pages, it
 * assigns the binding context before InitializeComponent builds the controls.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class MemberAssignmentProviderPage : FadePage
{
    public MemberAssignmentProviderPage(MemberAssignmentProviderViewModel viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
    }
}
