// The host stand-in for the phone's platform: what Android's MauiApplication and activity do for the app. It plays
// the device (UI thread, Essentials, trusted sign-in certificate, system browser), starts the backend stand-in,
// creates the app from MauiProgram.CreateMauiApp(), opens its window and starts it, and then takes the commands a
// person's fingers would give (tap, type, go, back) and shows the current page as text. Tests drive it the same way.
using System.Diagnostics;
using System.Globalization;
using Bradadex.Backend;
using Bradadex.Device;
using CommunityToolkit.Maui.Views;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Hosting;

namespace Bradadex.Host;

public static class HostedApp
{
	private static WebApplication _backend;
	private static int _requests;

	/// <summary>Where the device prints what it was asked to open (browser, launcher, dialer, e-mail, SMS, share).</summary>
	public static TextWriter Output { get; set; } = Console.Out;
	public static DeviceDispatcher Dispatcher { get; private set; }
	/// <summary>The backend stand-in as started: its services hold what the app wrote.</summary>
	public static WebApplication Backend => _backend;
	public static DeviceBrowser Browser { get; private set; }
	/// <summary>The app as created: its services are the app's container.</summary>
	public static MauiApp MauiApp { get; private set; }
	public static Application Application { get; private set; }
	public static Window Window { get; private set; }

	/// <summary>The page in front: the top modal page, else the Shell's current page, else the window's page.</summary>
	public static Page CurrentPage => Window.Page?.Navigation.ModalStack.LastOrDefault() ?? (Window.Page as Shell)?.CurrentPage ?? Window.Page;

	/// <summary>Starts, once per process, the device's UI thread and the backend stand-in (sign-in on 5081, its certificate trusted).</summary>
	public static void StartBackend()
	{
		if (Dispatcher != null)
			return;
		// A phone always has a locale; a machine without one (the invariant culture) gets the app's home one.
		if (CultureInfo.CurrentCulture.Equals(CultureInfo.InvariantCulture))
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		Dispatcher = new DeviceDispatcher();
		DispatcherProvider.SetCurrent(Dispatcher);
		DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
		_backend = BackendServer.Start(5080, null, 5081);
		DeviceSignIn.TrustCertificate(BackendServer.SignInCertificate);
	}

	/// <summary>
	/// Starts the backend stand-in (once per process), plays a freshly set-up phone and starts the app made by
	/// <paramref name="create"/>, as Android starts it, up to its first page. The browser signs in <paramref name="member"/>.
	/// </summary>
	public static void Start(Func<MauiApp> create, string member = null)
	{
		StartBackend();
		Browser = new DeviceBrowser(Output) { Member = member };
		// A phone runs one app: the apps started before in this process hear none of this one's messages (a 401...).
		CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default.Reset();
		DeviceEssentials.Install(Dispatcher, Browser, create.Method.DeclaringType!.Assembly, Output);
		Dispatcher.RunAsync(() =>
		{
			MauiApp = create();
			var services = MauiApp.Services;
			services.GetRequiredService<IMauiHandlersFactory>().GetCollection().AddHandler<WebView, DeviceWebView>();
			Application = (Application)services.GetRequiredService<IApplication>();
			IPlatformApplication.Current = new PlatformApplication(new DeviceServices(services), Application);
			var context = new MauiContext(services);
			Application.Handler = new Handler(context);
			Window = (Window)((IApplication)Application).CreateWindow(new ActivationState(context));
			Window.Handler = new Handler(new MauiContext(new DeviceServices(services.CreateScope().ServiceProvider)));
			((IWindow)Window).Created();
			((IWindow)Window).Activated();
			if (Window.Page is Shell shell && shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
				content.GetOrCreateContent();
			return Task.FromResult(0);
		}).GetAwaiter().GetResult();
		Settle();
	}

	/// <summary>The current page (and any open popup) as text, once the app has settled.</summary>
	public static string Render()
	{
		Settle();
		return OnUi(() => PageText.Render(CurrentPage, Popups())).GetAwaiter().GetResult();
	}

	public static Task TapAsync(string target) => Act(() =>
	{
		// The top popup first (a bar such as a snackbar leaves the page behind it usable).
		if (!(Popups().LastOrDefault() is { } popup && PageText.Tap(popup, target)) && !PageText.Tap(CurrentPage, target))
			throw new InvalidOperationException($"nothing to tap named '{target}'");
		return Task.CompletedTask;
	});

	public static Task TypeAsync(string target, string text) => Act(() =>
	{
		if (!PageText.Type(Popups().LastOrDefault() ?? (Element)CurrentPage, target, text))
			throw new InvalidOperationException($"no entry named '{target}'");
		return Task.CompletedTask;
	});

	public static Task GoAsync(string route) => Act(() => Shell.Current.GoToAsync(route));

	/// <summary>The phone's back button: closes the top popup, else the page handles it (Shell pops its stack).</summary>
	public static Task BackAsync() => Act(() =>
	{
		if (Popups().LastOrDefault() is { } popup)
			return popup.DismissByTappingOutsideAsync();
		if (!Window.Page.SendBackButtonPressed())
			Output.WriteLine("[back] nothing to go back to: the app would close");
		return Task.CompletedTask;
	});

	/// <summary>The phone goes off the network or back on it (the app is told on its UI thread).</summary>
	public static Task SetOnlineAsync(bool online) => Act(() =>
	{
		DeviceEssentials.SetOnline(online);
		return Task.CompletedTask;
	});

	/// <summary>The browser signs in as the member from now on; a visible sign-in button on the page is tapped.</summary>
	public static Task SignInAsync(string member) => Act(() =>
	{
		Browser.Member = member;
		var button = PageText.Walk(CurrentPage).OfType<Button>().FirstOrDefault(b => b.IsEnabled &&
			new[] { b.Text, b.AutomationId }.Any(n => n != null && System.Text.RegularExpressions.Regex.IsMatch(n, @"^(sign|log) ?in", System.Text.RegularExpressions.RegexOptions.IgnoreCase)));
		if (button != null)
			((IButton)button).Clicked();
		return Task.CompletedTask;
	});

	/// <summary>Runs one command line; returns the text to print (the page after commands that change it), null for none.</summary>
	public static async Task<string> RunAsync(string line)
	{
		var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		var rest = parts.Length > 1 ? parts[1].Trim() : "";
		switch (parts.FirstOrDefault()?.ToLowerInvariant())
		{
			case null: return null;
			case "show": break;
			case "signin": await SignInAsync(rest); break;
			case "tap": await TapAsync(rest); break;
			case "go": await GoAsync(rest); break;
			case "back": await BackAsync(); break;
			case "offline": await SetOnlineAsync(false); break;
			case "online": await SetOnlineAsync(true); break;
			case "type":
				var (target, text) = SplitTarget(rest);
				await TypeAsync(target, text);
				return null;
			case "pick":
				DeviceEssentials.PickedFile = File.Exists(rest) ? Path.GetFullPath(rest) : throw new FileNotFoundException($"no file '{rest}'");
				return null;
			default: throw new InvalidOperationException("commands: signin <member>, show, tap <text>, type <entry> <text>, pick <file>, offline, online, go <route>, back, quit");
		}
		return Render();
	}

	/// <summary>Reads commands, one a line, until `quit` or the end of input, printing the page after each.</summary>
	public static void RunCommands(TextReader input)
	{
		Output.WriteLine(Render());
		for (string line; (line = input.ReadLine()) != null && line.Trim() != "quit";)
		{
			try
			{
				if (RunAsync(line).GetAwaiter().GetResult() is { } text)
					Output.WriteLine(text);
			}
			catch (Exception e)
			{
				Output.WriteLine($"error: {e.GetBaseException().Message}");
			}
		}
		_backend?.StopAsync().GetAwaiter().GetResult();
	}

	// "type <entry> <text>": the entry is the longest leading part of the line that names an entry on the page (so
	// placeholders may have spaces); otherwise the first word.
	private static (string, string) SplitTarget(string rest)
	{
		var words = rest.Split(' ');
		for (var n = words.Length - 1; n > 1; n--)
		{
			var target = string.Join(' ', words[..n]);
			if (OnUi(() => PageText.Entries(Popups().LastOrDefault() ?? (Element)CurrentPage, target).Any()).GetAwaiter().GetResult())
				return (target, string.Join(' ', words[n..]));
		}
		return (words[0], string.Join(' ', words.Skip(1)));
	}

	private static IEnumerable<Popup> Popups() =>
		new[] { Window.Page, CurrentPage }.Distinct().SelectMany(p => p.LogicalChildren.OfType<Popup>()).ToList();

	private static async Task Act(Func<Task> action)
	{
		Settle();
		var timers = System.Threading.Timer.ActiveCount;
		await Dispatcher.RunAsync(async () => { await action(); return 0; });
		Settle(timers);
	}

	private static Task<T> OnUi<T>(Func<T> function) => Dispatcher.RunAsync(() => Task.FromResult(function()));

	/// <summary>
	/// Waits (up to 15 s) until the UI thread has been idle a moment and no HTTP request is in flight; while the action
	/// left more timers than there were before it (a short wait of the app's, e.g. before it shows a page or moves on),
	/// the moment is long enough for that wait to run out.
	/// </summary>
	public static void Settle(long timersBefore = long.MaxValue)
	{
		var until = Environment.TickCount64 + 15000;
		while (Environment.TickCount64 < until && !(Volatile.Read(ref _requests) <= 0 && Dispatcher.IsIdleFor(System.Threading.Timer.ActiveCount > timersBefore ? 1500 : 500)))
			Thread.Sleep(25);
	}

	private sealed class PlatformApplication(IServiceProvider services, IApplication application) : IPlatformApplication
	{
		public IServiceProvider Services => services;
		public IApplication Application => application;
	}

	// The application's and the window's handler: no platform view, only the MauiContext over the app's services
	// that Shell and the pages look for.
	private sealed class Handler : ElementHandler<IElement, object>
	{
		public Handler(IMauiContext context) : base(new PropertyMapper<IElement>()) => SetMauiContext(context);
		protected override object CreatePlatformElement() => new();
	}

	// The app's services as the platform hands them on. A page Shell creates through them has its views realised
	// before it is shown: its web views get the device's (with the app's own handler for their kind, if any), and a view with a platform behavior gets a platform view,
	// which the behavior attaches to once the view is loaded.
	private sealed class DeviceServices(IServiceProvider services) : IServiceProvider
	{
		public object GetService(Type type)
		{
			var service = services.GetService(type);
			if (service is not Page page)
				return service;
			var context = new MauiContext(services);
			foreach (var view in new[] { page }.Concat(page.GetVisualTreeDescendants()).OfType<VisualElement>().Where(v => v.Handler == null))
			{
				if (view is WebView)
					view.Handler = new DeviceWebView(context, services.GetRequiredService<IMauiHandlersFactory>().GetHandlerType(view.GetType()) is { } own && own != typeof(DeviceWebView)
						? (IElementHandler)Activator.CreateInstance(own) : null);
				else if (view.Behaviors.Any(b => b.GetType().BaseType?.Name.StartsWith("PlatformBehavior") == true))
					view.Handler = new PlatformViewHandler(context);
			}
			return service;
		}
	}

	// A view's handler with a plain object for its platform view, what a platform behavior needs to attach.
	private sealed class PlatformViewHandler : ViewHandler<IView, object>
	{
		public PlatformViewHandler(IMauiContext context) : base(new PropertyMapper<IView>()) => SetMauiContext(context);
		protected override object CreatePlatformView() => new();
	}

	// Counts the HTTP requests in flight (the app's, MSAL's and the browser's), so a command's result is shown once
	// its answers are in.
	private sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
	{
		public void OnNext(DiagnosticListener listener)
		{
			if (listener.Name == "HttpHandlerDiagnosticListener")
				listener.Subscribe(this, name => name is "System.Net.Http.Request" or "System.Net.Http.Response");
		}

		public void OnNext(KeyValuePair<string, object> e)
		{
			if (e.Key == "System.Net.Http.Request")
				Interlocked.Increment(ref _requests);
			else if (e.Key == "System.Net.Http.Response")
				Interlocked.Decrement(ref _requests);
		}

		public void OnCompleted() { }
		public void OnError(Exception error) { }
	}
}
