/*
 * Page that loads its XAML layout, then binds it to an injected view model.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class MemberSelectPage : FadePage
{
    public MemberSelectPage(MemberSelectPageViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
