// The host stand-in for the phone's platform: its web view (Android's WebView behind MAUI's WebViewHandler). It loads
// what the app's WebView is given: pages of the local stand-ins are fetched (redirects followed, as a browser does),
// local files are shown, anything else is printed instead of fetched; then it reports Navigating/Navigated with the
// address it ended on. A kind of web view the app gives its own handler (its PDF view) has that handler's mapping too.
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;

namespace Bradadex.Host;

public sealed class DeviceWebView : ViewHandler<IWebView, object>, IWebViewDelegate
{
	private static readonly HttpClient Client = new(new HttpClientHandler { AllowAutoRedirect = false });
	private readonly IElementHandler _own;
	private readonly IPropertyMapper _ownMapper;

	// It runs no scripts: a script the app evaluates answers nothing.
	public DeviceWebView() : base(new PropertyMapper<IWebView, DeviceWebView>(ViewMapper) { [nameof(IWebView.Source)] = (h, v) => v.Source?.Load(h) },
		new CommandMapper<IWebView, DeviceWebView>(ViewCommandMapper) { [nameof(IWebView.EvaluateJavaScriptAsync)] = (h, v, request) => (request as EvaluateJavaScriptAsyncRequest)?.TrySetResult(null) })
	{
	}

	/// <summary>
	/// The device's web view for a page's web view of any kind; <paramref name="own"/> is the app's handler for the
	/// view's kind (its PDF view's), made but not connected, whose mapper maps what that kind adds (the file path).
	/// </summary>
	public DeviceWebView(IMauiContext context, IElementHandler own = null) : this()
	{
		SetMauiContext(context);
		_own = own;
		_ownMapper = own == null ? null : (IPropertyMapper)typeof(ElementHandler).GetField("_mapper", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(own);
	}

	public override void SetVirtualView(IView view)
	{
		base.SetVirtualView(view);
		_ownMapper?.UpdateProperties(_own, view);
	}

	public override void UpdateValue(string property)
	{
		base.UpdateValue(property);
		_ownMapper?.UpdateProperty(_own, VirtualView, property);
	}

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
			for (var hops = 0; Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.IsLoopback && !uri.IsFile && hops < 10; hops++)
			{
				using var answer = await Client.GetAsync(uri);
				if (answer.Headers.Location is not { } next)
				{
					if (!answer.IsSuccessStatusCode)
					{
						// The error page a browser would show.
						result = WebNavigationResult.Failure;
						HostedApp.Output.WriteLine($"[webview] {(int)answer.StatusCode} {url}");
					}
					break;
				}
				url = new Uri(uri, next).ToString();
			}
			if (!Uri.TryCreate(url, UriKind.Absolute, out var end) || !(end.IsLoopback || end.IsFile))
				HostedApp.Output.WriteLine($"[webview] {url}");
		}
		catch (HttpRequestException)
		{
			result = WebNavigationResult.Failure;
		}
		view.Navigated(WebNavigationEvent.NewPage, url, result);
	}
}
