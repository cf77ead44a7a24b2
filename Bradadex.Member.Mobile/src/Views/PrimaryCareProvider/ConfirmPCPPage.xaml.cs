using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class ConfirmPCPPage : FadePage
{
    public ConfirmPCPPage(ConfirmPCPViewModel viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
    }

    // The check box has no command; its change reaches the view model after the binding has
    // stored the new value.
    private void OnEmailCopyCheckedChanged(object sender, CheckedChangedEventArgs e)
        => ((ConfirmPCPViewModel)BindingContext).EmailCopyCheckedCommand.Execute(null);
}
