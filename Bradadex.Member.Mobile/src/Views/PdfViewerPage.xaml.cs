/*
 * Binds the injected PdfViewerViewModel as the page's context once the XAML components are built.
 */
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class PdfViewerPage : FadePage
{
    public PdfViewerPage(PdfViewerViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
