/*
 * A FadePage screen that builds its markup-defined layout and binds it to the view model passed
 * into its constructor.
 */
namespace Bradadex.Member.Mobile.Views
{
	public partial class NationsPrepaidExpenseFAQPage : global::Bradadex.Member.Mobile.Views.FadePage 
	{
		public const string ScreenName = nameof(NationsPrepaidExpenseFAQPage);

		public NationsPrepaidExpenseFAQPage(global::Bradadex.Member.Mobile.ViewModels.NationsPrepaidExpenseFAQViewModel viewModel)
		{
			InitializeComponent();
			// Set after InitializeComponent, so the layout's bindings resolve against this view
			// model.
			BindingContext = viewModel;
		}
	}
}
