// The host stand-in for the phone's platform: its web view (Android's WebView behind MAUI's WebViewHandler). It loads
// what the app's WebView is given: pages of the local stand-ins are fetched (redirects followed, as a browser does),
// anything else is printed instead of fetched; then it reports Navigating/Navigated with the address it ended on.
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace Bradadex.Host;

public sealed class DeviceWebView : ViewHandler<IWebView, object>, IWebViewDelegate
{
	private static readonly HttpClient Client = new(new HttpClientHandler { AllowAutoRedirect = false });

	// It runs no scripts: a script the app evaluates answers nothing.
	public DeviceWebView() : base(new PropertyMapper<IWebView, DeviceWebView>(ViewMapper) { [nameof(IWebView.Source)] = (h, v) => v.Source?.Load(h) },
		new CommandMapper<IWebView, DeviceWebView>(ViewCommandMapper) { [nameof(IWebView.EvaluateJavaScriptAsync)] = (h, v, request) => (request as EvaluateJavaScriptAsyncRequest)?.TrySetResult(null) })
	{
	}

	/// <summary>The device's web view for a page's web view of any kind (a PDF view too).</summary>
	public DeviceWebView(IMauiContext context) : this() => SetMauiContext(context);

	protected override object CreatePlatformView() => new();

	public void LoadHtml(string html, string baseUrl) => VirtualView?.Navigated(WebNavigationEvent.NewPage, baseUrl ?? "", WebNavigationResult.Success);

	public async void LoadUrl(string url)
	{
		var view = VirtualView;
		if (view == null || view.Navigating(WebNavigationEvent.NewPage, url))
			return;
		var result = WebNavigationResult.Success;
		try
		{
			for (var hops = 0; Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.IsLoopback && hops < 10; hops++)
			{
				using var answer = await Client.GetAsync(uri);
				if (answer.Headers.Location is not { } next)
				{
					if (!answer.IsSuccessStatusCode)
						result = WebNavigationResult.Failure;
					break;
				}
				url = new Uri(uri, next).ToString();
			}
			if (!Uri.TryCreate(url, UriKind.Absolute, out var end) || !end.IsLoopback)
				HostedApp.Output.WriteLine($"[webview] {url}");
		}
		catch (HttpRequestException)
		{
			result = WebNavigationResult.Failure;
		}
		view.Navigated(WebNavigationEvent.NewPage, url, result);
	}
}
