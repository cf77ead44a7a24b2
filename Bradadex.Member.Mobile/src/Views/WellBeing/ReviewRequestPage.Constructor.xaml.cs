using Bradadex.Member.Mobile.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace Bradadex.Member.Mobile.Views.WellBeing;

/// <summary>
/// Represents the page where user can confirm the newly created Wellbeing request and also
/// start editing any of its fields.
/// </summary>
public partial class ReviewRequestPage : FadePage
{
	/// <summary>
	/// Initializes a new instance of the <see cref="ReviewRequestPage"/> class.
	/// </summary>
	/// <param name="viewModel">The <see cref="ReviewRequestViewModel"/> object that is the binding context for this <see cref="Page"/>.</param>
	public ReviewRequestPage(ReviewRequestViewModel viewModel)
		: base(viewModel)
	{
		// Loads the layout declared in the page's XAML; without this call the page shows none of
		// its controls. It runs after the base constructor receives the view model.
		InitializeComponent();
		_messenger = IPlatformApplication.Current!.Services.GetRequiredService<Messages.IMessengerWrapper>();
	}
}
