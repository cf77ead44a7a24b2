using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class EstimateCostPage
{
	public EstimateCostPage(EstimateCostViewModel viewModel)
	{
		// Set before InitializeComponent so the XAML bindings, including the header's BackCommand,
		// resolve against the view model immediately.
		BindingContext = viewModel;
		InitializeComponent();
	}

	/// <summary>
	/// Gets the ViewModel as a <see cref="EstimateCostViewModel"/>.
	/// </summary>
	public EstimateCostViewModel ViewModel => BindingContext as EstimateCostViewModel;
}
