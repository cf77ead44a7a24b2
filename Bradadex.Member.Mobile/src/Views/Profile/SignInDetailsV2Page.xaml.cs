/*
 * Runs a sign-in details web view: navigating events are handed to the view model, and once a
 * navigation finishes at a URL the view model does not treat as an action URL, the page waits one
 * second and then runs script that hides the first sign-in-message element. Failures there are
 * logged and swallowed.
 */
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.ViewModels.Profile;

namespace Bradadex.Member.Mobile.Views.Profile;

public partial class SignInDetailsV2Page : BaseWebViewPage
{
	private readonly ITestableLogger<SignInDetailsV2Page> _logger;
	/// <summary>
	/// Returns null when the binding context is not a SignInDetailsV2ViewModel, which is why each
	/// handler guards it.
	/// </summary>
	public SignInDetailsV2ViewModel ViewModel => BindingContext as SignInDetailsV2ViewModel;

	public SignInDetailsV2Page(SignInDetailsV2ViewModel viewModel, ITestableLogger<SignInDetailsV2Page> logger) : base(viewModel)
	{
		BindingContext = viewModel;
		_logger = logger;
		InitializeComponent();
	}

	public override async Task OnWebViewNavigated(WebNavigatedEventArgs e)
	{
		// Awaited first, and it catches its own errors, so the base call below is reached either
		// way.
		await WebViewNavigated(e);
		// Call the base method to ensure indeterminate progress bar is turned off
		if (e.NavigationEvent != default)
		{
			await base.OnWebViewNavigated(e);
		}
	}
	
	public override async Task OnWebViewNavigating(WebNavigatingEventArgs e)
	{
		if (ViewModel != null && e != null)
		{
			await ViewModel.WebViewNavigating(e);
		}
	}	
	
	public async Task WebViewNavigated(WebNavigatedEventArgs e)
	{
		try
		{
			// Guard case to ignore any navigation to a url with an action query parameter
			if (ViewModel == null || ViewModel.ContainsActionUrl(e.Url))
			{
				return;
			}

			await Task.Delay(1000);
			await webView.EvaluateJavaScriptAsync("document.getElementsByClassName(\"sign-in-message\")[0].hidden = true;");
		}
		catch (Exception ex)
		{
			// Uses the exception's own message as the log text.
			_logger.LogError(ex, ex.Message);
		}
	}
}
