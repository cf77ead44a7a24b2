namespace Bradadex.Member.Mobile.Views;

using Bradadex.Member.Mobile.ViewModels;

public partial class ClaimDetailPage : FadePage
{
    /// <summary>
    /// Initializes a new instance of the ClaimDetailPage class.
    /// </summary>
    /// <param name="viewModel">The view model.</param>
    public ClaimDetailPage(ClaimDetailViewModel viewModel)
        : base(viewModel)
    {
        // Loads the XAML layout after the base constructor has run; named controls stay null until
        // this call.
        this.InitializeComponent();
    }
}
