/*
 * Page code-behind that receives its FindCareViewModel through the constructor and binds the page
 * to it.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class FindCarePage : FadePage
{
    /// <summary>
    /// Yields null if BindingContext is later replaced with another type.
    /// </summary>
    public FindCareViewModel ViewModel => BindingContext as FindCareViewModel;
    
    public FindCarePage(FindCareViewModel viewModel)
    {
        // Assigned before InitializeComponent, so XAML bindings see the view model from the start.
        BindingContext = viewModel;

        InitializeComponent();
    }
}
